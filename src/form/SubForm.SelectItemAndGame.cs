/*
 * Runs the per-frame input handling and drawing for the item-picker sub-forms (character info,
 * tenant info, their UFO prize variants and the develop-item picker), plus the setup, input and
 * confirmation of the game-picker sub-forms. Both pickers share select_ as the highlighted row,
 * scrollValue_ as the first visible row and page_ as the column page, with GuestList holding the
 * rows (ItemData for items, GameData for games). Each Update_ method must run before its matching
 * Draw_ in a frame so the scroll window already contains select_. Init_gameSelectCommon must fill
 * GuestList before Update_gameSelectCommon indexes into it.
 */
using System;
using kairo.unity.form;
using kairo.unity.ui;
using kairo.unity.surface;
using surface = kairo.unity.surface;
using kairo.unity.util;
using java.util;
using main;
using kairo.common.cfg;
using data;

namespace form
{
    
    /// <summary>
    /// 複合型の画面 サブ画面 まだ無理やりやってるところがある
    /// </summary>
    public partial class SubForm : MyFormBase
    {
        /// <summary>
        /// ｱｯﾌﾟﾃﾞｰﾄｾﾚｸﾄｲｯﾃﾑ共通
        /// </summary>
        public void  Update_itemSelectCommon(int type)
        {
            // m is 0 and serves both as the fallback soft-label index and as the row that KEY_DOWN
            // jumps to from the confirm slot.
            int m = 0;
            
            if (type == TYPE_TENANT_INFO_ITEMSELECT_UFO)
            {
                // The selected row is read before the key handling below, so the label reflects
                // last frame's selection.
                ItemData itemData1_ = ((ItemData) GuestList.ElementAt(select_));
                
                // The left soft label shows softLabels_[AppData.SOFT_AUTOSTOCK] only when the
                // selected prize's auto-stock can be toggled. It is re-set only when its text
                // differs.
                System.String t1 = (!itemData1_.IsAutoStockChangeAble())?AppData.softLabels_[m]:AppData.softLabels_[AppData.SOFT_AUTOSTOCK];
                
                if (!GetLeftSoftLabel().Equals(t1))
                {
                    SetSoftLabel(t1, GetRightSoftLabel(), null, null);
                }
            }

            // t is the row count that the wrap-around arithmetic below divides by.
            int t = GuestList.Size();
            // 9999 is a sentinel for the confirm slot rather than a row. Drawing highlights the
            // confirm button for it, and accepting with it selected runs the confirm path instead
            // of adding an item.
            if (select_ == 9999)
            {
                if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
                {
                    // From the confirm slot, UP lands on the last row and DOWN on the first. The
                    // row keys below never lead back to 9999.
                    select_ = t - 1;
                }
                if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
                {
                    select_ = m;
                }
            }
            else
            {
                if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
                {
                    // Adding t before the modulo keeps the result non-negative. With t=7 and
                    // select_=0, UP gives (0-1+7)%7=6, and DOWN from 6 gives 0.
                    select_ = (select_ - 1 + t) % t;
                }
                if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
                {
                    select_ = (select_ + 1) % t;
                }
            }
            
            if (select_ != 9999)
            {
                // disp is how many rows the scroll window keeps in view: five, or four in the
                // develop picker.
                int disp = 5;
                
                if (type == TYPE_DEVEL_NV_SELE_ITEM)
                {
                    disp = 4;
                }

                // These two clamps keep select_ inside [scrollValue_, scrollValue_+disp-1]. With
                // disp=5, scrollValue_=0 and select_=7, the second clamp sets scrollValue_ to 3,
                // so rows 3 to 7 are visible.
                if (scrollValue_ > select_)
                {
                    scrollValue_ = select_;
                }
                if (scrollValue_ + disp <= select_)
                {
                    scrollValue_ = select_ - disp + 1;
                }
            }

            // t2 is the page count that LEFT and RIGHT cycle through: two pages, or three in the
            // develop picker.
            int t2 = 2;
            if (type == TYPE_DEVEL_NV_SELE_ITEM)
            {
                t2 = 3;
            }

            if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
            {
                page_ = (page_ - 1 + t2) % t2;
            }
            if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
            {
                page_ = (page_ + 1) % t2;
            }

            // The popular-guest data is recomputed only when the highlighted row changes.
            // oldSelect_ is stored on every frame so the next frame can detect the change.
            if (select_ != 9999 && type == TYPE_DEVEL_NV_SELE_ITEM && oldSelect_ != select_)
            {
                Update_popularGuestList(select_, GuestParamList);
            }
            oldSelect_ = select_;
            
            if (type == TYPE_DEVEL_NV_SELE_ITEM)
            {
                // The develop road-item state is refreshed every frame in this mode, before any
                // accept or back handling.
                UpdateDevelRoadItem();
            }


            // Both soft-label presses are sampled once, before the accept branch, so the later
            // back and decide checks use the same readings.
            bool backPushed = apdat_.IsPushSoftLabel(AppData.SOFT_MODORU);
            bool decidePushed = apdat_.IsPushSoftLabel(AppData.SOFT_KETTEI);

            if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT) || (Config.DEBUG_CMD && canvas_.CheckKeyState(Canvas.KEY_DEBUG)))
            {
                // t3 stays null when select_ is not a valid row, such as the 9999 confirm slot.
                // Only the develop branch is reached in that state, and it returns before touching
                // t3.
                ItemData t3 = null;

                if (select_ < GuestList.Size())
                {
                    t3 = ((ItemData) GuestList.ElementAt(select_));
                }
                if (type == TYPE_CHARA_INFO_ITEMSELECT)
                {
                    Pop();
                    return;
                }
                else if (type == TYPE_CHARA_INFO_ITEMSELECT_UFO)
                {
                    Pop();
                    return;
                }
                else if (type == TYPE_TENANT_INFO_ITEMSELECT)
                {
                    // The tenant item picker passes the chosen item, machine and base game data to
                    // a new animation sub-form. That form is pushed before this one pops.
                    SubForm subItem1 = new SubForm(TYPE_TENANT_ITEM_ANIME);
                    subItem1.gameMachine_ = gameMachine_;
                    subItem1.baseGameData_ = baseGameData_;
                    subItem1.itemData_ = t3;
                    Push(subItem1);
                    Pop();
                    return;
                }
                else if (type == TYPE_TENANT_INFO_ITEMSELECT_UFO)
                {
                    if (gameMachine_ != null)
                    {
                        // The previous prize is looked up through GetUfoItem before SetUfoItem
                        // overwrites it. Reversing the order would make the comparison below
                        // always find the same id.
                        ItemData itemData2_ = apdat_.itemData_[gameMachine_.GetUfoItem()];
                        gameMachine_.SetUfoItem(t3.id_);
                        gameMachine_.UpdateParam();
                        // Event 106 receives the game name and the prize name joined by a tab.
                        apdat_.ExecEvent(106, gameMachine_.GetGameData().name_ + "\t" + t3.name_, null);
                        if (itemData2_.id_ != t3.id_)
                        {
                            // yearPrize_ is reset only when the prize actually changes, so picking
                            // the same prize again keeps its yearly count.
                            gameMachine_.yearPrize_ = 0;
                        }
                    }
                    Pop();
                    return;
                }
                else if (type == TYPE_DEVEL_NV_SELE_ITEM)
                {
                    if (select_ == 9999)
                    {
                        // On the confirm slot, the develop cost is checked against the funds held
                        // in the developed game's data param 0. With cost 1200 and funds 1000,
                        // event 100 fires and the picker stays open. Otherwise it closes.
                        GameData ds = udat_.GetGameDevelGameData();
                        BaseGameData cbd = ds.GetBaseGameData();
                        int cost = udat_.GetDevelItemCost();
                        int funds = cbd.GetDataParam(0);
                        if (cost > funds)
                        {
                            apdat_.ExecEvent(100, null, null);
                            return;
                        }
                        
                        Pop();
                        return;
                    }
                    
                    // Items with no stock are ignored on accept. Otherwise the item is added both
                    // to the develop item list and to the road display that the back key later
                    // unwinds.
                    if (t3.haveNum_ > 0)
                    {
                        Add_develItem(null, t3);
                        Add_DevelRoadItem(t3);
                    }
                }
            }
            else
            {
                if (backPushed || decidePushed)
                {
                    if (type == TYPE_DEVEL_NV_SELE_ITEM)
                    {
                        // In the develop selector, the back label takes back the last added road
                        // item instead of closing. With one entry left, it falls through to Pop,
                        // so this key never removes that entry.
                        if (backPushed)
                        {
                            if (udat_.develRoadItemList.Size() > 1)
                            {
                                RemoveDevelRoadItem();
                                Remove_develItem();
                                return;
                            }
                        }
                    }
                    Pop();
                    return;
                }
                if (apdat_.IsPushSoftLabel(AppData.SOFT_AUTOSTOCK))
                {
                    // The auto-stock soft label acts on the highlighted row and flips the flag
                    // only for items that allow it, which matches the label shown for UFO tenants
                    // above.
                    ItemData t4 = ((ItemData) GuestList.ElementAt(select_));
                    
                    if (t4.IsAutoStockChangeAble())
                    {
                        t4.isAutoStock_ = !t4.isAutoStock_;
                    }
                }
            }
        }

        /// <summary>
        /// 描画ｱｲﾃﾑｾﾚｸﾄ共通
        /// </summary>
        public void  Draw_itemSelectCommon(Graphics g, int type)
        {
            // In drawing, disp is the extra spacing in pixels between rows, unlike the row count
            // of the same name in Update_itemSelectCommon. size_h starts at 3*5-2=13.
            int disp = 3;
            int size_h = disp * 5 - 2;
            int item_disp_h = disp * 5 - 2;

            System.String title = System.String.Empty;
            if (type == TYPE_CHARA_INFO_ITEMSELECT)
            {
                title = "变更道具";
            }
            else if (type == TYPE_CHARA_INFO_ITEMSELECT_UFO)
            {
                title = "获得抓娃娃机赠品清单";
            }
            else if (type == TYPE_TENANT_INFO_ITEMSELECT)
            {
                title = "使用道具";
            }
            else if (type == TYPE_TENANT_INFO_ITEMSELECT_UFO)
            {
                // The title shows the page as 1/2 or 2/2, because page_ cycles through two values
                // for this type.
                title = "选择赠品" + (page_ + 1) + "/2";
            }
            else if (type == TYPE_DEVEL_NV_SELE_ITEM)
            {
                title = "选择道具";
            }

            int item_disp_h2 = 0;
            if (type == TYPE_DEVEL_NV_SELE_ITEM)
            {
                // The develop picker is 21 pixels taller for its road-item strip, so size_h
                // becomes 34 instead of 13.
                item_disp_h2 = 21;
            }
            size_h += item_disp_h2;

            apdat_.DrawWindow(g, 220, DEF_WSIZE_H1 + size_h, 0, title);
            // The box is centred on size_h. For 13 it spans y=68 to 191, and for 34 it spans y=57
            // to 201.
            apdat_.DrawBox(g, 17, 74 - (size_h / 2), 219, 74 - (size_h / 2) + 110 + size_h);

            if (type == TYPE_TENANT_INFO_ITEMSELECT_UFO)
            {
                Draw_titleBarArrow(g, 220, DEF_WSIZE_H1 + size_h);
            }

            int iw = 0;
            int ih = 0;
            int ix = 0;
            int iy = 0;
            
            // The header row sits at 70-size_h/2, so it moves up as the window grows (64 normally,
            // 53 in the develop picker).
            ih = 70 - size_h / 2;
            g.SetColor(SC_WINDOW_BLACK);
            
            if (type == TYPE_CHARA_INFO_ITEMSELECT || type == TYPE_TENANT_INFO_ITEMSELECT)
            {
                g.DrawString("名字", 30, ih)
                ;
                g.DrawString("拥有的", 185, ih);
            }
            else if (type == TYPE_CHARA_INFO_ITEMSELECT_UFO)
            {
                g.DrawString("名字", 30, ih);
                g.DrawString("获得", 179, ih);
            }
            else if (type == TYPE_TENANT_INFO_ITEMSELECT_UFO)
            {
                g.DrawString("名字", 30, ih);
                if (page_ == 0)
                {
                    g.DrawString("拥有的", 128, ih);
                    g.DrawString(BaseGameData.PARAM_NAME[3], 178, ih);
                }
                else
                {
                    g.DrawString(BaseGameData.PARAM_NAME[1], 126, ih);
                    g.DrawString("价格", 184, ih);
                }
            }
            else if (type == TYPE_DEVEL_NV_SELE_ITEM)
            {
                GameData ds = udat_.GetGameDevelGameData();
                BaseGameData cbd = ds.GetBaseGameData();
                GuestData cgd = udat_.GetGameDevelDeveloperData();

                // The develop header has three columns at x=27, 147 and 183: the developer icon
                // with cost and funds, a stock heading and a cost heading.
                iw = 27;
                for (int i = 0; i < 3; i++)
                {
                    iy = ih;
                    if (i == 0)
                    {
                        ix = iw;
                    }
                    else if (i == 1)
                    {
                        ix = iw + 120;
                    }
                    else if (i == 2)
                    {
                        ix = iw + 156;
                    }
                    if (i == 0)
                    {
                        Draw_icon(g, ix, iy - 2, 24, cgd.id_);

                        int money = cbd.GetDataParam(0);
                        int money2 = udat_.GetDevelItemCost();
                        // The cost is drawn in colour 11 when the funds cover it and in colour 14
                        // when it exceeds them.
                        int color = ((money2 <= money)?11:14);
						int hosei = 20;
                        int shukuhaba = 11;
                        int[] sh_sebInfo = apdat_.resCom_.seb[shukuhaba].GetSprite(0, 0);
                        // sebwidth is the width in pixels of "cost, separator, funds": each
                        // number's GetFig value times the digit sprite width sh_sebInfo[4], plus
                        // 2+7+2 pixels around the separator. The funds are drawn at ix+20+sebwidth
                        // with anchor 4.
                        int sebwidth = AppData.GetFig(money2) * sh_sebInfo[4] + 2 + 7 + 2 + AppData.GetFig(money) * sh_sebInfo[4];
                        apdat_.DrawNumImageComma(g, color, money2, ix + hosei, iy + 1, 0, 0, 1);
                        apdat_.DrawSeb(g, ix + hosei + AppData.GetFig(money2) * sh_sebInfo[4] + 2, iy + 1, apdat_.resCom_.seb[47], apdat_.resCom_.img[85], 5);
                        apdat_.DrawNumImageComma(g, shukuhaba, money, ix + hosei + sebwidth, iy + 1, 0, 0, 4);
                    }
                    else if (i == 1)
                    {
                        g.SetColor(SC_WINDOW_BLACK);
                        g.DrawString("拥有的", ix, iy);
                    }
                    else if (i == 2)
                    {
                        g.SetColor(SC_WINDOW_BLACK);
                        g.DrawString(BaseGameData.DATA_NAME[0], ix, iy);
                    }
                }
            }
            iw = 30;
            ih = 97 - size_h / 2;
            
            // Rows are drawn from scrollValue_ and at most five of them, whatever the disp used in
            // Update.
            for (int i = scrollValue_; i < GuestList.Size(); i++)
            {
                int j2 = i - scrollValue_;
                if (j2 >= 5)
                {
                    break;
                }
                ItemData itemData1_ = ((ItemData) GuestList.ElementAt(i));
                
                ix = iw;
                // Each row is 19+3=22 pixels tall. With size_h=13, ih=91, so row slot 2 sits at
                // y=91+44+1=136.
                iy = ih + j2 * (19 + disp) + disp / 2;
                if (i == select_)
                {
                    g.SetColor(SC_WINDOW_SELECT);
                    g.FillRect(ix - 7, iy - 2 - disp / 2, 191, 16 + disp);
                }
                
                TouchOption touchOption = TouchOption.Create().Margin(20, 20, 10, 10);
                if (type != TYPE_CHARA_INFO_ITEMSELECT_UFO)
                {
                    touchOption.Flag(16);
                }
                int touchType = GuestList.Size() <= 5 ? 10 : 11;
                // Each visible row registers a touch area that matches its highlight rectangle.
                // Its id is 131072 ORed with the row index, so the index travels with the touch.
                // The touch type is 10 when every row fits on screen and 11 when the list scrolls.
                surface.GameView.AddTouch(g, touchType, ix - 7, iy - 2 - disp / 2, 191, 16 + disp, (131072 | i), touchOption);
                
                // The character UFO list leaves the icon out here and draws it below only for
                // prizes the guest has already obtained.
                if (type != TYPE_CHARA_INFO_ITEMSELECT_UFO)
                {
                    itemData1_.Draw_icon(g, ix, iy - 2, 0);
                    
                    if (type == TYPE_TENANT_INFO_ITEMSELECT_UFO)
                    {
                        if (itemData1_.IsAutoStockChangeAble())
                        {
                            apdat_.DrawSeb(
                                g, 
                                ix - 1, 
                                iy - 6, 
                                apdat_.resCom_.seb[97], 
                                apdat_.resCom_.img[381],
                                (itemData1_.isAutoStock_ ? 0 : 1));
                        }
                    }
                    else if (type == TYPE_DEVEL_NV_SELE_ITEM && IsDevelItemCombGood(itemData1_))
                    {
                        // frame_%16/4 steps through frames 0 to 3, moving on every four frames, to
                        // animate the good-combination marker.
                        apdat_.DrawSeb(g, ix - 1, iy - 3, apdat_.resCom_.seb[98], apdat_.resCom_.img[382], (frame_ % 16 / 4));
                    }
                }
                
                // UFO prize rows are always black. Other lists grey out items with zero or
                // negative stock.
                if (type == TYPE_TENANT_INFO_ITEMSELECT_UFO)
                {
                    g.SetColor(SC_WINDOW_BLACK);
                }
                else if (itemData1_.haveNum_ > 0)
                {
                    g.SetColor(SC_WINDOW_BLACK);
                }
                else
                {
                    g.SetColor(SC_WINDOW_GRAY);
                }
                if (type == TYPE_CHARA_INFO_ITEMSELECT || type == TYPE_TENANT_INFO_ITEMSELECT)
                {
                    g.DrawString(itemData1_.name_, ix + 20, iy);
                    if (page_ == 0)
                    {
                        apdat_.DrawNumImage(g, 11, (long) itemData1_.haveNum_, 210, iy + 1, 0, 4);
                    }
                    else
                    {
                        apdat_.DrawNumImage(g, 11, (long) itemData1_.haveNum_, 210, iy + 1, 0, 4);
                    }
                }
                else if (type == TYPE_CHARA_INFO_ITEMSELECT_UFO)
                {
                    GuestData t3 = guestData_;
                    
                    // ufoGetItem_ is indexed by item id. Prizes not yet obtained show a
                    // placeholder text in grey with no icon.
                    if (t3.ufoGetItem_[itemData1_.id_])
                    {
                        itemData1_.Draw_icon(g, ix, iy - 2, 0);
                        g.SetColor(SC_WINDOW_BLACK);
                        g.DrawString(itemData1_.name_, ix + 20, iy);
                        g.DrawImage(apdat_.resCom_.img[148], ix + 100 + 49, iy + 2);
                    }
                    else
                    {
                        g.SetColor(SC_WINDOW_GRAY);
                        g.DrawString("？？？？", ix, iy);
                    }
                }
                else if (type == TYPE_TENANT_INFO_ITEMSELECT_UFO)
                {
                    g.DrawString(itemData1_.name_, ix + 20, iy);
                    
                    int a = 0;
                    if (page_ == 0)
                    {
                        // On page 0 the stock is drawn in colour 14 when it is zero or less.
                        // ufoParam_[1] is shown as a money amount. Page 1 shows ufoParam_[0] and
                        // the shop price.
                        int sa = itemData1_.haveNum_ <= 0 ? 14 : 11;
                        apdat_.DrawNumImage(g, sa, (long) itemData1_.haveNum_, 148, iy + 1, 0, 4);

                        a = itemData1_.ufoParam_[1];
                        apdat_.Draw_plusMoney(g, 210, iy + 1, a, 9, 4);
                    }
                    else
                    {
                        a = itemData1_.ufoParam_[0];
                        apdat_.Draw_plusValue(g, 155, iy + 1, (long) a, 11, 4);
                        // rankShop_ == -1 marks an item with no shop price, so a fixed label is
                        // drawn instead of GetPrice(0).
                        if (itemData1_.rankShop_ == -1)
                        {
                            g.SetColor(SC_WINDOW_BLACK);
                                g.DrawString("非卖品", 210, iy, 4);
                        }
                        else
                        {
                            apdat_.Draw_money(g, 210, iy + 1, (long) itemData1_.GetPrice(0), 9, 4);
                        }
                    }

                }
                else if (type == TYPE_DEVEL_NV_SELE_ITEM)
                {
                    g.DrawString(itemData1_.name_, ix + 20, iy);
                    GameData ds = udat_.GetGameDevelGameData();
                    BaseGameData cbd = ds.GetBaseGameData();
                    
                    int q = itemData1_.haveNum_;
                    apdat_.DrawNumImage(g, 11, (long) q, 165, iy + 1, 0, 4);
                    
                    int money = cbd.GetDataParam(0);
                    int color = 11;
                    // The cost is drawn in colour 14 when adding this item's develGenreCost_ to
                    // the current develop cost would exceed the funds. For example, 800+300
                    // against 1000 funds shows it in colour 14.
                    if (((udat_.GetDevelItemCost() + itemData1_.develGenreCost_) > money))
                    {
                        color = 14;
                    }
                    apdat_.DrawNumImage(g, color, (long) itemData1_.develGenreCost_, 210, iy + 1, 0, 4);
                }
                if (i == select_)
                {
                    // The cursor sprite is drawn after the row content so it sits on top of it.
                    apdat_.resCom_.seb[21].Draw(g, ix - 9, iy + 8, apdat_.resCom_.img, - 1);
                }
            }
            
            if (type == TYPE_DEVEL_NV_SELE_ITEM)
            {
                // item_disp_h/2 is 6, so the road-item strip is drawn at y=193.
                ih = 187 + item_disp_h / 2;
                DrawDevelRoadItem(g, ih);
            }

            // The scroll bar uses the last row index as its range and five rows as its visible
            // span, matching the draw loop.
            apdat_.DrawVerticalScroll(g, 221, 85 - size_h / 2, 4, 110 + size_h, scrollValue_, GuestList.Size() - 1, 5);
            
            // The footer line sits at 201+size_h/2, just below the list box.
            ih = 201 + size_h / 2;
            if (type_ == TYPE_TENANT_INFO_ITEMSELECT_UFO)
            {
                if (gameMachine_ != null)
                {
                    ItemData itemData1_ = ((ItemData) GuestList.ElementAt(select_));
                                        
                    kairo.unity.ui.Font fo = g.GetFont(null);
                    System.String str_u = "获得赠品";
                    System.String str = System.String.Empty;
                    System.String str_u2 = System.String.Empty;
                    int iconSet = 19;
                    int iconIndex = 0;
                    int teiin = itemData1_.ufoItemGetParam_[1];
                    int teikyu = itemData1_.ufoItemGetParam_[2];
                    // ufoItemGetParam_[0] picks the stat shown (0 to 4). iconSet selects icon 18 for
                    // satisfaction points and 19 otherwise, and iconIndex picks the icon frame. Any
                    // other value leaves the name and suffix empty.
                    if (itemData1_.ufoItemGetParam_[0] == 0)
                    {
                        str = data.GuestData.PARAM_NAME[2];
                        str_u2 = "UP!";
                        iconIndex = 2;
                    }
                    else if (itemData1_.ufoItemGetParam_[0] == 1)
                    {
                        str = "满意点数";
                        str_u2 = "獲得!";
                        iconSet = 18;
                        iconIndex = 0;
                    }
                    else if (itemData1_.ufoItemGetParam_[0] == 2)
                    {
                        str = data.GuestData.PARAM_NAME[0];
                        str_u2 = "UP!";
                        iconIndex = 0;
                    }
                    else if (itemData1_.ufoItemGetParam_[0] == 3)
                    {
                        str = data.GuestData.PARAM_NAME[1];
                        str_u2 = "UP!";
                        iconIndex = 1;
                    }
                    else if (itemData1_.ufoItemGetParam_[0] == 4)
                    {
                        str = data.GuestData.PARAM_NAME[3];
                        str_u2 = "UP!";
                        iconIndex = 3;
                    }
                    // The footer is centred on x=120. Its width adds the label, 2 pixels, the
                    // 16-pixel icon, 2 pixels, the stat name and the suffix. The cursor then moves
                    // across by the same amounts (the icon step of 18 is 16+2).
                    int width = fo.StringWidth(str_u) + 2 + 16 + 2 + fo.StringWidth(str) + fo.StringWidth(str_u2);
                    ix = 120 - (width / 2);
                    iy = ih;
                    g.SetColor(SC_WINDOW_BLACK);
                    g.DrawString(str_u, ix, iy);
                    ix += fo.StringWidth(str_u) + 2;
                    Draw_icon(g, ix, iy - 2, iconSet, iconIndex);
                    ix += 18;
                    g.SetColor(SC_WINDOW_BLACK);
                    // DrawString2 takes the colour markup, so only the stat name is coloured.
                    g.DrawString2("<co=0064FF>" + str + "</co>" , ix, iy);
                    ix += fo.StringWidth(str);
                    g.SetColor(SC_WINDOW_BLACK);
                    g.DrawString(str_u2, ix, iy);
                }
            }
            else if (type == TYPE_CHARA_INFO_ITEMSELECT_UFO)
            {
                // GetUfoGetParam gives the number of prizes obtained in slot 0 and the cost per
                // play in slot 1.
                int[] t3 = guestData_.GetUfoGetParam();
                
                ix = 31;
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString("获得", ix, ih);
                g.DrawString2("<co=0065FF>" + t3[0] + "</co>种", ix + 30, ih);
                
                ix = 102;
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString("玩1次的费用", ix, ih);
                apdat_.Draw_plusMoney(g, ix + 106, ih + 1, t3[1], 9, 4);
            }
            else if (type == TYPE_DEVEL_NV_SELE_ITEM)
            {
                System.String str = "决定";
                
                iy = ih;
                ix = 120;
                // The decide button is the text width plus 12, and its highlight and touch
                // rectangles add 8 more pixels, centred on x=120.
                int width = g.GetFont(null).StringWidth(str) + 12;

                if (select_ == 9999)
                {
                    g.SetColor(SC_WINDOW_SELECT);
                    g.FillRect(ix - ((width + 8) / 2), iy - 2, width + 8, 16);
                }
                
                TouchOption t4 = TouchOption.Create();
                t4.Flag(272);
                t4.Margin(20, 20, 10, 10);
                // The decide button's touch area uses one fixed id with flag 272, apart from the
                // row ids built from 131072.
                surface.GameView.AddTouch(g, 10, ix - ((width + 8) / 2), iy - 2, width + 8, 16, (141071), t4);
                
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString(str, ix, iy, 2);
                if (select_ == 9999)
                {
                    apdat_.resCom_.seb[21].Draw(g, ix - ((width + 8) / 2) - 9, iy + 8, apdat_.resCom_.img, - 1);
                }
            }
            else
            {
                // The remaining item lists show the highlighted item's explanation in the footer.
                ItemData itemData1_ = ((ItemData) GuestList.ElementAt(select_));
                itemData1_.Draw_winBtmExplain(g, 120, ih, 2);
            }
        }

        /// <summary>
        /// ｹﾞｰﾑｾﾚｸﾄ共通の初期化処理
        /// </summary>
        public void  Init_gameSelectCommon(int type)
        {
            // The list is rebuilt from scratch on every call, so rows from an earlier selection
            // are not kept.
            GuestList = new Vector();
            
            // Only types TYPE_VACATION_P2_CAP_SELE_GAME, TYPE_DEVEL_NV_SELE_GAME and TYPE_GAMEROOM2_SELE_GAME fill the list.
            // Any other type ends up empty and closes below.
            if (type == TYPE_VACATION_P2_CAP_SELE_GAME || type == TYPE_DEVEL_NV_SELE_GAME || type == TYPE_GAMEROOM2_SELE_GAME)
            {
                for (int i = 0; i < udat_.gameDataList_.Size(); i++)
                {
                    GameData ds = ((GameData) udat_.gameDataList_.ElementAt(i));
                    BaseGameData cbd = ds.GetBaseGameData();
                    
                    // 動かない奴のみ選択具は絞り込む
                    if (type == TYPE_DEVEL_NV_SELE_GAME && ds.setInfo_ != 0)
                        continue;
                    
                    // 開発・稼働中では開発中ｹﾞｰﾑを作れない
                    if (data.GameData.Get_develGameData().uid_ == ds.uid_)
                        continue;
                    
                    // A game is listed only when it passes every filter: its base data's state_ is
                    // 1 and its playHow_ is 0, 2 or 4.
                    if (cbd.state_ != 1)
                        continue;
                    
                    if (cbd.playHow_ == 0 || cbd.playHow_ == 2 || cbd.playHow_ == 4)
                    {
                        GuestList.AddElement(ds);
                    }
                }
            }
            
            // With no usable games, event 121 fires and the form pops at once, so
            // Update_gameSelectCommon is not reached with an empty list and the modulo by the row
            // count is never zero.
            if (GuestList.Size() == 0)
            {
                Log.Info("\u25a0" + "SubForm.java init_gameSelectCommon() ｹﾞｰﾑを所持していません", null);
                apdat_.ExecEvent(121, null, null);
                Pop();
                return ;
            }
        }

        /// <summary>
        /// ｹﾞｰﾑｾﾚｸﾄ共通
        /// </summary>
        public void  Update_gameSelectCommon(int type)
        {
            
            // A pending child form is checked once. A result_ of 0 refreshes the develop list, and
            // subForm_ is cleared either way so the result is not handled again.
            if (subForm_ != null)
            {
                if (subForm_.result_ == 0)
                {
                    UpdateDevelList();
                }
                subForm_ = null;
            }
            
            int t = GuestList.Size();
            
            if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
            {
                select_ = (select_ - 1 + t) % t;
            }
            if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
            {
                select_ = (select_ + 1) % t;
            }

            int disp = 5;
           
            // The same two clamps as in the item picker keep the highlighted game inside a
            // five-row window.
            if (scrollValue_ > select_)
            {
                scrollValue_ = select_;
            }
            if (scrollValue_ + disp <= select_)
            {
                scrollValue_ = select_ - disp + 1;
            }

            // help is the soft-label index checked below for opening the game detail view.
            int help = 21;

            if (type == TYPE_VACATION_P2_CAP_SELE_GAME)
            {
                // Only the vacation picker has two pages. In the other types page_ does not change
                // here.
                int w2 = 2;
                if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
                {
                    page_ = (page_ - 1 + w2) % w2;
                }
                if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
                {
                    page_ = (page_ + 1) % w2;
                }
            }
            
            if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT) || (Config.DEBUG_CMD && canvas_.CheckKeyState(Canvas.KEY_DEBUG)))
            {
                GameData ds = ((GameData) GuestList.ElementAt(select_));
                BaseGameData cbd = ds.GetBaseGameData();
                
                if (type == TYPE_VACATION_P2_CAP_SELE_GAME)
                {
                    // Each picker writes the chosen game's uid_ into its own slot:
                    // activityCapData_[1], grData_[0] or develParam_[1].
                    udat_.activityCapData_[1] = ds.uid_;
                    Pop();
                    return ;
                }
                else if (type == TYPE_GAMEROOM2_SELE_GAME)
                {
                    udat_.grData_[0] = ds.uid_;
                    Pop();
                    return ;
                }
                else if (type == TYPE_DEVEL_NV_SELE_GAME)
                {
                    udat_.develParam_[1] = ds.uid_;
                    // The develop item list is rebuilt from the chosen game before the form pops,
                    // so the item picker that follows sees items for this game.
                    BaseGameData.Update_gameDevelItemList(ds);
                    Pop();
                    return ;
                }
            }
            else
            {
                if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU))
                {
                    Pop();
                    return ;
                }
                else if (apdat_.IsPushSoftLabel(help))
                {
                    GameData ds = ((GameData) GuestList.ElementAt(select_));
                    BaseGameData cbd = ds.GetBaseGameData();
                
                    // The detail view opens only when BitUtil.Check reports bit 16 of the base
                    // data's flag_ as unset. It opens in confirm mode with the highlighted game
                    // and its base data.
                    if (!BitUtil.Check(cbd.flag_, 16))
                    {
                        SubForm gs = new SubForm(TYPE_TENANT_INFO_NEWVER);
                        gs.gameData_ = ds;
                        gs.baseGameData_ = cbd;
                        gs.isConfirm_ = true;
                        Push(gs);
                    }
                }
            }
        }
    }
}
