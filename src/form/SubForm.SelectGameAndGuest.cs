/*
 * Builds and draws the list screens for choosing games and guests, all sharing the GuestList,
 * select_, scrollValue_ and page_ fields. Init_baseGameSelectCommon and Init_guestSelectCommon
 * fill GuestList according to the screen type, and they pop the form when nothing qualifies.
 * Entries can be base games, guest objects, guest ids wrapped in JInteger, or negative sentinel
 * rows. Update_baseGameSelectCommon moves the cursor and the page with wrap-around and keeps the
 * five-row scroll window on the cursor. The Draw methods render five rows starting at
 * scrollValue_, register one touch area per row, and add columns and footers that depend on type
 * and page. Draw_gameSelectCommon casts entries to GameData and Draw_baseGameSelectCommon casts
 * them to BaseGameData, so each expects the matching list contents.
 */
using surface = kairo.unity.surface;
using java.lang;
using kairo.unity.surface;
using kairo.unity.ui;
using main;
using java.util;
using java.io;
using kairo.common;
using kairo.unity.util;
using data;
namespace form
{
    public partial class SubForm : MyFormBase
    {
        /// <summary>
        /// Handles three screen types. Any other type gets an empty title, no header and no footer,
        /// but still draws the title-bar arrows because arrow_situation defaults to true.
        /// </summary>
        public void Draw_gameSelectCommon(kairo.unity.ui.Graphics g, int type)
        {
            int dy = 3;
            // dy2 = 3 * 5 - 2 = 13. The window grows by 13, and the box, header and scroll bar
            // shift up by 13 / 2 = 6, which makes room for the extra 3-pixel row spacing.
            int dy2 = dy * 5 - 2;
            bool arrow_situation = true;
            string windowTitle = string.Empty;
            if (type == TYPE_VACATION_P2_CAP_SELE_GAME)
            {
                windowTitle = "选择游戏机" + (page_ + 1) + "/2";
            }
            else if (type == TYPE_DEVEL_NV_SELE_GAME)
            {
                windowTitle = "研发游戏机";
                // Only the vacation type keeps the title-bar arrows, which matches the page number
                // it shows in its title.
                arrow_situation = false;
            }
            else if (type == TYPE_GAMEROOM2_SELE_GAME)
            {
                windowTitle = "选择适用的游戏机吧";
                arrow_situation = false;
            }
            apdat_.DrawWindow(g, 220, DEF_WSIZE_H1 + dy2, 0, windowTitle);
            apdat_.DrawBox(g, 17, 74 - dy2 / 2, 219, 74 - dy2 / 2 + 110 + dy2);
            if (arrow_situation)
            {
                Draw_titleBarArrow(g, 220, DEF_WSIZE_H1 + dy2);
            }
            int x = 0;
            int y = 0;
            int posX = 0;
            int posY = 0;
            y = 70 - dy2 / 2;
            g.SetColor(SC_WINDOW_BLACK);
            if (type == TYPE_VACATION_P2_CAP_SELE_GAME)
            {
                // Vacation page 0 heads the name and cost columns and page 1 heads the three
                // parameter columns. The development type below has three page layouts.
                if (page_ == 0)
                {
                    g.DrawString("游戏名", 30, y);
                    posX = 185;
                    g.SetColor(SC_WINDOW_BLACK);
                    g.DrawString("消耗", posX, y);
                }
                else if (page_ == 1)
                {
                    posX = 56;
                    Draw_icon(g, posX, y - 2, 18, 6);
                    g.DrawString(BaseGameData.PARAM_NAME[0], posX + 18, y);
                    posX = 114;
                    Draw_icon(g, posX, y - 2, 18, 5);
                    g.DrawString(BaseGameData.PARAM_NAME[1], posX + 18, y);
                    posX = 169;
                    Draw_icon(g, posX, y - 2, 18, 4);
                    g.DrawString(BaseGameData.PARAM_NAME[2], posX + 18, y);
                }
            }
            else if (type == TYPE_DEVEL_NV_SELE_GAME)
            {
                if (page_ == 0)
                {
                    g.DrawString("种类名称", 30, y);
                    posX = 152;
                    g.DrawString("研发点数", posX, y);
                }
                else if (page_ == 1)
                {
                    g.DrawString("游戏名", 30, y);
                    posX = 91;
                    g.DrawString("容量", posX, y);
                    posX = 152;
                    g.DrawString("研发点数", posX, y);
                }
                else if (page_ == 2)
                {
                    posX = 56;
                    Draw_icon(g, posX, y - 2, 18, 6);
                    g.DrawString(BaseGameData.PARAM_NAME[0], posX + 18, y);
                    posX = 114;
                    Draw_icon(g, posX, y - 2, 18, 5);
                    g.DrawString(BaseGameData.PARAM_NAME[1], posX + 18, y);
                    posX = 169;
                    Draw_icon(g, posX, y - 2, 18, 4);
                    g.DrawString(BaseGameData.PARAM_NAME[2], posX + 18, y);
                }
            }
            else if (type == TYPE_GAMEROOM2_SELE_GAME)
            {
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString("游戏名", 30, y);
                posX = 160;
                g.DrawString("研发点数", posX, y);
            }
            x = 30;
            y = 97 - dy2 / 2;
            for (int i = this.scrollValue_; i < this.GuestList.Size(); i++)
            {
                int row = i - this.scrollValue_;
                if (row >= 5)
                {
                    break;
                }
                data.GameData rowGameData = (data.GameData)this.GuestList.ElementAt(i);
                data.BaseGameData gameData = rowGameData.GetBaseGameData();
                posX = x;
                // Rows are 19 + 3 = 22 apart; with y = 91, row 0 sits at 92 and row 4 at 180.
                posY = y + row * (0x13 + dy) + dy / 2;
                if (i == this.select_)
                {
                    g.SetColor(SC_WINDOW_SELECT);
                    g.FillRect((float)(posX - 7), (float)((posY - 2) - dy / 2), 0xbf, 0x10 + dy);
                }
                kairo.unity.surface.TouchOption opt = kairo.unity.surface.TouchOption.Create().Margin(20, 20, 10, 10);
                opt.Flag(0x10);
                // Mode 10 is used when every row fits in the five-row window and 11 when the list
                // scrolls. The touch id ORs 0x20000 with the list index i.
                int mode = (this.GuestList.Size() <= 5) ? 10 : 11;
                surface.GameView.AddTouch(g, mode, posX - 7, (posY - 2) - dy / 2, 0xbf, 0x10 + dy, 0x20000 | i, opt);
                if (i == this.select_)
                {
                    this.apdat_.resCom_.seb[0x15].Draw(g, (posX - 9), (posY + 8), this.apdat_.resCom_.img, -1);
                }
                bool isKnown = true;
                // A base game with state_ 0 counts as unknown, and its name is masked below.
                if (gameData.state_ == 0)
                {
                    isKnown = false;
                }
                this.Draw_icon(g, posX, posY - 2, 6, gameData.icon_);
                g.SetColor(SC_WINDOW_BLACK);
                // No name is drawn on page 1 of these screens, which leaves the row to the number
                // columns. Page 0 of the development screen shows the base kind's name instead of
                // the row's own name.
                if (((this.page_ == 1) && (((type == TYPE_DEVEL_NV_SELE_GAME) || (type == TYPE_VACATION_P2_CAP_SELE_GAME)) || (type == TYPE_GAMEROOM2_SELE_GAME))))
                {
                }
                else if (((this.page_ == 0) && (type == TYPE_DEVEL_NV_SELE_GAME)))
                {
                    g.DrawString(gameData.name_, posX + 0x14, posY);
                }
                else if (isKnown)
                {
                    g.DrawString(rowGameData.name_, posX + 0x14, posY);
                }
                else
                {
                    g.DrawString("？？？？", posX + 0x14, posY);
                }
                if (type == TYPE_VACATION_P2_CAP_SELE_GAME)
                {
                    if (this.page_ == 0)
                    {
                        this.apdat_.Draw_money(g, posX + 0xb5, posY + 1, rowGameData.GetActivityJoinCost(), 11);
                    }
                    else if (this.page_ == 1)
                    {
                        this.apdat_.DrawNumImage(g, 11, (long)rowGameData.GetParam(0), posX + 0x40, posY + 1, 0, 4);
                        this.apdat_.DrawNumImage(g, 11, (long)rowGameData.GetParam(1), posX + 0x7a, posY + 1, 0, 4);
                        this.apdat_.DrawNumImage(g, 11, (long)rowGameData.GetParam(2), 210, posY + 1, 0, 4);
                    }
                }
                else if (type == TYPE_DEVEL_NV_SELE_GAME)
                {
                    if (this.page_ == 0)
                    {
                        this.apdat_.DrawNumImage(g, 11, (long)gameData.GetDataParam(0), 0xc3, posY + 1, 0, 4);
                    }
                    else if (this.page_ == 1)
                    {
                        // 0x7f - 0x19 = 102 is the x position of the item-count over capacity
                        // value on development page 1.
                        posX = 0x7f - 0x19;
                        int val = rowGameData.GetDevelItemNum();
                        int subVal = rowGameData.GetDevelCapacity();
                        this.apdat_.Draw_divValue(g, posX, posY, (long)val, (long)subVal, 11, 2);
                        this.apdat_.DrawNumImage(g, 11, (long)gameData.GetDataParam(0), 0xc3, posY + 1, 0, 4);
                    }
                    else if (this.page_ == 2)
                    {
                        this.apdat_.DrawNumImage(g, 11, (long)gameData.GetParam(0), posX + 0x40, posY + 1, 0, 4);
                        this.apdat_.DrawNumImage(g, 11, (long)gameData.GetParam(1), posX + 0x7a, posY + 1, 0, 4);
                        this.apdat_.DrawNumImage(g, 11, (long)gameData.GetParam(2), 210, posY + 1, 0, 4);
                    }
                }
                else if (type == TYPE_GAMEROOM2_SELE_GAME)
                {
                    this.apdat_.DrawNumImage(g, 11, (long)gameData.GetDataParam(0), 0xcd, posY + 1, 0, 4);
                }
                
            }
            this.apdat_.DrawVerticalScroll(g, 221, 85 - dy2 / 2, 4, 110 + dy2, this.scrollValue_, this.GuestList.Size() - 1, 5);
            y = 0xc9 + dy2 / 2;
            // Development screens get the kind prompt; the vacation and game-room screens get
            // their own footers below.
            if (type == TYPE_DEVEL_NV_SELE_GAME)
            {
                g.SetColor(SC_WINDOW_BLACK);
                string str = string.Empty;
                if (type == TYPE_VACATION_P2_CAP_SELE_GAME)
                {
                    str = "请选择游戏机";
                }
                else if (type == TYPE_DEVEL_NV_SELE_GAME)
                {
                    str = "请选择种类";
                }
                g.DrawString(str, 120f, y, 2);
            }
            else if (type == TYPE_VACATION_P2_CAP_SELE_GAME)
            {
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString("选择使用的游戏机吧", 120f, y, 2);
            }
            else if (type == TYPE_GAMEROOM2_SELE_GAME)
            {
                // The footer reads the selected entry directly, so it assumes GuestList is not
                // empty and select_ is in range.
                data.GameData data2 = (GameData)this.GuestList.ElementAt(select_);
                data.BaseGameData data3 = data2.GetBaseGameData();
                kairo.unity.ui.Font font = g.GetFont(null);
                x = 24;
                for (int i = 0; i < 2; i++)
                {
                    posX = x + 109 * i;
                    posY = y;
                    if (i == 0)
                    {
                        string kindLabel = "种类:";
                        string name = data3.name_;
                        // The kind name is sized by GetLimitFontSize with the limits 72, 12 and
                        // 10. It is then moved down by (12 - fontSize) / 2 to stay level with the
                        // label; a size of 10 moves it by 1.
                        int fontSize = main.AppData.GetLimitFontSize(g, name, 72, 12, 10);
                        g.SetColor(SC_WINDOW_BLACK);
                        g.DrawString2(kindLabel, (float)posX, (float)posY);
                        // PushFontSize must be paired with the BackFontSize call right after
                        // drawing, so later text returns to the previous size.
                        form.MyFormBase.PushFontSize(g, fontSize);
                        g.DrawString2("<co=0064FF>" + name + "</co>", (float)(posX + font.StringWidth(kindLabel)), (float)(posY + (12 - fontSize) / 2));
                        form.MyFormBase.BackFontSize(g);
                    }
                    else
                    {
                        int favorTotal = 0;
                        // Sums gameFavor_ at this base game's id_ over every guest with state_ 1.
                        for (int j = 0; j < this.apdat_.guestData_.Length; j++)
                        {
                            data.GuestData data4 = this.apdat_.guestData_[j];
                            if (data4.state_ == 1)
                            {
                                favorTotal += data4.gameFavor_[data3.id_];
                            }
                        }
                        g.SetColor(SC_WINDOW_BLACK);
                        g.DrawString("喜好合计:", posX, y);
                        // The label sits at x 133 (24 + 109) and the number at 133 + 48 + 40 =
                        // 221.
                        this.apdat_.DrawNumImageComma(g, 11, favorTotal, ((posX + 0x30) + 40), (posY + 1), 0, 0, 4);
                    }
                }
            }
        }

        /// <summary>
        /// Only the development type fills the list, taking base games whose state_ and playInfo_
        /// are both 1. Any other type leaves the list empty, so the form logs and pops.
        /// </summary>
        public void Init_baseGameSelectCommon(int type)
        {
            this.GuestList = new java.util.Vector();
            if (type == TYPE_DEVEL_NV_SELE_GAME)
            {
                for (int i = 0; i < this.apdat_.baseGameData_.Length; i++)
                {
                    data.BaseGameData baseGameData = this.apdat_.baseGameData_[i];
                    if ((baseGameData.state_ == 1) && (baseGameData.playInfo_ == 1))
                    {
                        this.GuestList.AddElement(baseGameData);
                    }
                }
            }
            if (this.GuestList.Size() == 0)
            {
                kairo.unity.util.Log.Info("■SubForm.java init_baseGameSelectCommon() ｹﾞｰﾑを所持していません", null);
                base.Pop();
            }
        }
        
        public void Update_baseGameSelectCommon(int type)
        {
            if (this.subForm_ != null)
            {
                this.subForm_ = null;
            }
            int size = this.GuestList.Size();
            if (this.canvas_.CheckKeyRepeat(Canvas.KEY_UP))
            {
                // Adding size before the modulo keeps the result non-negative: with 7 entries, UP
                // from 0 gives 6.
                this.select_ = ((this.select_ - 1) + size) % size;
            }
            if (this.canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
            {
                this.select_ = (this.select_ + 1) % size;
            }
            int length = 5;
            // These two checks keep select_ inside the five-row window. For example, select_ 6
            // with scrollValue_ 0 moves scrollValue_ to 2, so rows 2 to 6 are shown.
            if (this.scrollValue_ > this.select_)
            {
                this.scrollValue_ = this.select_;
            }
            if ((this.scrollValue_ + length) <= this.select_)
            {
                this.scrollValue_ = (this.select_ - length) + 1;
            }
            // There are two pages, so LEFT and RIGHT both toggle page_ between 0 and 1.
            int pageCount = 2;
            if (this.canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
            {
                this.page_ = ((this.page_ - 1) + pageCount) % pageCount;
            }
            if (this.canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
            {
                this.page_ = (this.page_ + 1) % pageCount;
            }
            // When Config.DEBUG_CMD is set, the debug key state also counts as accept, checked on
            // every update.
            if (this.canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(Canvas.KEY_DEBUG)))
            {
                data.BaseGameData baseGameData = (data.BaseGameData)this.GuestList.ElementAt(this.select_);
                // For these two types, accepting just pops the form; other types stay open.
                if ((type == TYPE_DEVEL_NV_SELE_GAME) || (type == TYPE_CHARA_INFO_FAVORGAME_LIST))
                {
                    base.Pop();
                }
            }
            else if (this.apdat_.IsPushSoftLabel(AppData.SOFT_MODORU))
            {
                base.Pop();
            }
        }
        
        public void Draw_baseGameSelectCommon(kairo.unity.ui.Graphics g, int type)
        {
            // Uses the same geometry as Draw_gameSelectCommon: n2 = 13, and rows are 22 apart
            // starting at y 92.
            int n = 3;
            int n2 = n * 5 - 2;
            string windowTitle = string.Empty;
            if (type == TYPE_CHARA_INFO_FAVORGAME_LIST)
            {
                windowTitle = "关注的人一览表";
            }
            apdat_.DrawWindow(g, 220, DEF_WSIZE_H1 + n2, 0, windowTitle);
            apdat_.DrawBox(g, 17, 74 - n2 / 2, 219, 74 - n2 / 2 + 110 + n2);
            int baseX = 0;
            int y = 0;
            int posX = 0;
            int posY = 0;
            y = 70 - n2 / 2;
            g.SetColor(SC_WINDOW_BLACK);
            if (type == TYPE_CHARA_INFO_FAVORGAME_LIST)
            {
                data.GuestData guestData_ = this.guestData_;
                g.SetColor(SC_WINDOW_BLACK);
                string str = guestData_.name_ + "喜欢的类型";
                // The 18-pixel icon offset and the text width are centred together on x 120, with
                // the icon first and the text 18 to its right.
                int titleWidth = 0x12 + g.GetFont(null).StringWidth(str);
                Draw_icon(g, 120 - titleWidth / 2, y - 2, 0x18, guestData_.id_);
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString(str, (120 - titleWidth / 2) + 0x12, y);
            }
            baseX = 30;
            y = 97 - n2 / 2;
            for (int i = this.scrollValue_; i < this.GuestList.Size(); i++)
            {
                int row = i - this.scrollValue_;
                if (row >= 5)
                {
                    break;
                }
                data.BaseGameData data2 = (data.BaseGameData)this.GuestList.ElementAt(i);
                posX = baseX;
                posY = y + row * (0x13 + n) + n / 2;
                // The favourite-game list draws no row highlight; only the cursor sprite marks the
                // selection there.
                if (type == TYPE_CHARA_INFO_FAVORGAME_LIST)
                {
                }
                else if (i == this.select_)
                {
                    g.SetColor(SC_WINDOW_SELECT);
                    g.FillRect((float)(posX - 7), (float)((posY - 2) - n / 2), 0xbf, 0x10 + (n / 2));
                }
                kairo.unity.surface.TouchOption opt = kairo.unity.surface.TouchOption.Create().Margin(20, 20, 10, 10);
                int mode = (this.GuestList.Size() <= 5) ? 10 : 11;
                surface.GameView.AddTouch(g, mode, posX - 7, (posY - 2) - n / 2, 0xbf, 0x10 + n, 0x20000 | i, opt);
                if (i == this.select_)
                {
                    this.apdat_.resCom_.seb[0x15].Draw(g, (posX - 9), (posY + 8), this.apdat_.resCom_.img, -1);
                }
                this.Draw_icon(g, posX, posY - 2, 6, data2.icon_);
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString(data2.name_, posX + 0x14, posY);
                if (type == TYPE_CHARA_INFO_FAVORGAME_LIST)
                {
                    data.GuestData data3 = this.guestData_;
                    // The number column is this form's guest's gameFavor_ value at the row's base
                    // game id_.
                    this.apdat_.DrawNumImage(g, 11, (long)data3.gameFavor_[data2.id_], 210, posY + 1, 0, 4);
                }
            }
            this.apdat_.DrawVerticalScroll(g, 221, 85 - n2 / 2, 4, 110 + n2, this.scrollValue_, this.GuestList.Size() - 1, 5);
            y = 0xc9 + n2 / 2;
            g.SetColor(SC_WINDOW_BLACK);
            g.DrawString("就是挑战最高纪录的最高分", 120f, y, 2);
        }
        
        /// <summary>
        /// Fills GuestList in two chains keyed on type. The first chain picks candidates. The
        /// second appends sentinels, removes guests already chosen, or builds and sorts the
        /// tournament and friend lists.
        /// </summary>
        public void Init_guestSelectCommon(int type)
        {
            this.GuestList = new java.util.Vector();
            if ((type == TYPE_VACATION_P2_CAP_SELE_GADD) || (type == TYPE_INFO_GUESTLIST))
            {
                for (int i = 0; i < this.apdat_.guestData_.Length; i++)
                {
                    data.GuestData guestData = this.apdat_.guestData_[i];
                    // Only guests with charaType_ 0 and state_ 1 qualify, kept in guestData_
                    // order.
                    if (guestData.charaType_ != 0)
                    {
                        continue;
                    }
                    if (guestData.state_ == 1)
                    {
                        this.GuestList.AddElement(guestData);
                    }
                }
            }
            else if (type == TYPE_GAMEROOM2_SELE_GUESTADD)
            {
                for (int i = 0; i < this.apdat_.guestData_.Length; i++)
                {
                    data.GuestData guestData = this.apdat_.guestData_[i];
                    if (guestData.charaType_ != 0)
                    {
                        continue;
                    }
                    if (guestData.state_ == 1)
                    {
                        this.GuestList.AddElement(guestData);
                    }
                }
                // A second pass appends charaType_ 1 guests, so every type 0 guest comes before
                // every type 1 guest.
                for (int i = 0; i < this.apdat_.guestData_.Length; i++)
                {
                    data.GuestData guestData = this.apdat_.guestData_[i];
                    if (guestData.charaType_ != 1)
                    {
                        continue;
                    }
                    if (guestData.state_ == 1)
                    {
                        this.GuestList.AddElement(guestData);
                    }
                }
            }
            else if (type == TYPE_ASSO_CHALLENGE_SELE_G)
            {
                // The members 68 takes: the guests most fond of the game.
                Vector favorList = new Vector();
                this.SetHscGuestFavorList(favorList, this.hscData_);
                // Takes as many entries of the list filled by SetHscGuestFavorList as hscGuestAry_
                // has slots.
                for (int i = 0; i < this.udat_.hscGuestAry_.Length; i++)
                {
                    data.GuestData item = (data.GuestData)favorList.ElementAt(i);
                    this.GuestList.AddElement(item);
                }
            }
            else if ((type == TYPE_VACATION_P2_CAP_SELE_G) || (type == TYPE_GAMEROOM2_SELE_GUEST))
            {
                for (int i = 0; i < this.udat_.activityCapList_.Size(); i++)
                {
                    data.GuestData guest = (data.GuestData)this.udat_.activityCapList_.ElementAt(i);
                    // These screens store guest ids as JInteger rather than GuestData objects, so
                    // readers must unbox the entries instead of casting them.
                    this.GuestList.AddElement(new java.lang.JInteger(guest.id_));
                }
            }
            else if (type == TYPE_VACATION_P2_CAP_FINISH_BONUS)
            {
                for (int i = 0; i < this.udat_.activityCapList_.Size(); i++)
                {
                    data.GuestData guest = (data.GuestData)this.udat_.activityCapList_.ElementAt(i);
                    this.GuestList.AddElement(guest);
                }
            }
            else if (this.type_ == TYPE_CHARA_INFO_GOODFRIEND_LIST)
            {
                data.GuestData owner = this.guestData_;
                for (int i = 0; i < this.apdat_.guestData_.Length; i++)
                {
                    data.GuestData guest = this.apdat_.guestData_[i];
                    // Candidates are guests with charaType_ 0 or 1 and state_ 1, except the owner,
                    // who is skipped by id_.
                    if (((guest.charaType_ != 0) && (guest.charaType_ != 1)) || (guest.id_ == owner.id_))
                    {
                        continue;
                    }
                    if (guest.state_ == 1)
                    {
                        this.GuestList.AddElement(guest);
                    }
                }
            }
            else if ((type == TYPE_CLERK_MANAGE) || (type == TYPE_DEVEL_NV_SELE_DEVELOPER))
            {
                for (int i = 0; i < this.apdat_.guestData_.Length; i++)
                {
                    data.GuestData guestData = this.apdat_.guestData_[i];
                    if (guestData.state_ != 1)
                    {
                        continue;
                    }
                    if (guestData.charaType_ == 1)
                    {
                        this.GuestList.AddElement(guestData);
                    }
                }
            }
            else if (type == TYPE_GAMEROOM2_FINISH_BONUS)
            {
                for (int i = 0; i < this.udat_.activityCapList_.Size(); i++)
                {
                    data.GuestData guest = (data.GuestData)this.udat_.activityCapList_.ElementAt(i);
                    this.GuestList.AddElement(guest);
                }
            }
            if ((type == TYPE_VACATION_P2_CAP_SELE_G) || (type == TYPE_GAMEROOM2_SELE_GUEST))
            {
                // Two negative sentinel rows follow the ids, so these lists are never empty and
                // never reach the pop at the end.
                this.GuestList.AddElement(new java.lang.JInteger(-1));
                this.GuestList.AddElement(new java.lang.JInteger(-2));
            }
            else if ((type == TYPE_VACATION_P2_CAP_SELE_GADD) || (type == TYPE_GAMEROOM2_SELE_GUESTADD))
            {
                for (int i = 0; i < this.udat_.activityCapList_.Size(); i++)
                {
                    data.GuestData guest = (data.GuestData)this.udat_.activityCapList_.ElementAt(i);
                    // Guests already in activityCapList_ are removed, so the add screens offer
                    // only guests not yet in that list.
                    this.GuestList.RemoveElement(guest);
                }
            }
            else if (type == TYPE_TM_P3_CHARASELECT)
            {
                java.util.Vector vector = new java.util.Vector();
                java.util.Vector vector2 = new java.util.Vector();
                for (int i = 0; i < this.apdat_.guestData_.Length; i++)
                {
                    data.GuestData guest = this.apdat_.guestData_[i];
                    if (guest.state_ != 1)
                    {
                        continue;
                    }
                    if (!this.tmData_.IsEntryAble(guest))
                    {
                        continue;
                    }
                    if (guest.IsTmHoliday())
                    {
                        continue;
                    }
                    // The first pass keeps guests with state_ 1 who pass IsEntryAble and are not
                    // on tournament holiday.
                    vector2.Add(guest);
                }
                for (int i = 0; i < 2; i++)
                {
                    java.util.Vector vector3 = (i == 0) ? vector : vector2;
                    for (int j = 0; j < vector3.Size(); j++)
                    {
                        data.GuestData guest = (data.GuestData)vector3.ElementAt(j);
                        // tempPoint_ is a field on the shared GuestData objects, so this score
                        // overwrites whatever an earlier sort stored there.
                        guest.tempPoint_ = guest.GetTmCharaEva();
                    }
                    // This is a descending exchange sort: for each j, any later entry with a
                    // higher tempPoint_ swaps into j. With points 3, 5, 4, k=2 gives 4, 5, 3, k=1
                    // gives 5, 4, 3, and j=1 leaves it unchanged.
                    for (int j = 0; j < (vector3.Size() - 1); j++)
                    {
                        for (int k = vector3.Size() - 1; k > j; k--)
                        {
                            data.GuestData first = (data.GuestData)vector3.ElementAt(j);
                            data.GuestData second = (data.GuestData)vector3.ElementAt(k);
                            if (second.tempPoint_ > first.tempPoint_)
                            {
                                vector3.SetElementAt(second, j);
                                vector3.SetElementAt(first, k);
                            }
                        }
                    }
                }
                // A second pass appends eligible guests who are on holiday, after the sorted ones
                // and unsorted, so they are always listed last.
                for (int i = 0; i < this.apdat_.guestData_.Length; i++)
                {
                    data.GuestData guest = this.apdat_.guestData_[i];
                    if (guest.state_ != 1)
                    {
                        continue;
                    }
                    if (!this.tmData_.IsEntryAble(guest))
                    {
                        continue;
                    }
                    if (!guest.IsTmHoliday())
                    {
                        continue;
                    }
                    vector2.Add(guest);
                }
                // The list is rebuilt as vector followed by vector2.
                this.GuestList = new java.util.Vector();
                for (int i = 0; i < vector.Size(); i++)
                {
                    this.GuestList.Add(vector.ElementAt(i));
                }
                for (int i = 0; i < vector2.Size(); i++)
                {
                    this.GuestList.Add(vector2.ElementAt(i));
                }
                if (this.GuestList.Size() == 0)
                {
                    // This event fires when no guest can enter. The entry-rule events below still
                    // run before the final check pops the form.
                    this.apdat_.ExecEvent(0x8a, null, null);
                }
                int entry_type_ = this.tmData_.entry_type_;
                // tmpIdx falls back to 0 when entry_value_ is empty.
                int tmpIdx = (this.tmData_.entry_value_.Length <= 0) ? 0 : this.tmData_.entry_value_[0];
                // entry_type_ -1 runs event 0x4b without a message. Otherwise a message built from
                // entry_value_ goes to event 0x88 or 0x89.
                if (entry_type_ == -1)
                {
                    this.apdat_.ExecEvent(0x4b, null, null);
                }
                else
                {
                    string message = string.Empty;
                    if (entry_type_ == 0)
                    {
                        if (this.tmData_.entry_value_.Length == 1)
                        {
                            message = this.apdat_.generationData_[tmpIdx].name_;
                        }
                        else
                        {
                            message = string.Empty;
                            // Generation names are joined with 、 and no trailing separator, so
                            // values {2, 5} give the name of entry 2, then 、, then the name of
                            // entry 5.
                            for (int l = 0; l < this.tmData_.entry_value_.Length; l++)
                            {
                                message = message + this.apdat_.generationData_[this.tmData_.entry_value_[l]].name_;
                                if (l != (this.tmData_.entry_value_.Length - 1))
                                {
                                    message = message + "、";
                                }
                            }
                        }
                    }
                    else if (entry_type_ == 1)
                    {
                        // entry_type_ 1 indexes GENDER_STR2 with the first entry value. Any other
                        // value leaves the message empty.
                        message = data.GuestData.GENDER_STR2[tmpIdx];
                    }
                    // Event 0x88 runs the first time, while CheckAlreadyEvent(0x88) is false, and
                    // 0x89 runs afterwards; both get the same message.
                    if (!this.apdat_.CheckAlreadyEvent(0x88))
                    {
                        this.apdat_.ExecEvent(0x88, message, null);
                    }
                    else
                    {
                        this.apdat_.ExecEvent(0x89, message, null);
                    }
                }
            }
            else if (this.type_ == TYPE_CHARA_INFO_GOODFRIEND_LIST)
            {
                data.GuestData owner = this.guestData_;
                for (int i = 0; i < this.GuestList.Size(); i++)
                {
                    data.GuestData guest = (data.GuestData)this.GuestList.ElementAt(i);
                    // The score is the owner's goodFriend_ value for the guest plus 1000 when
                    // goodFriend_appearWin_ is set. For example, 300 with the flag becomes 1300
                    // and ranks above 900 without it.
                    guest.tempPoint_ = owner.goodFriend_[guest.id_];
                    if (owner.goodFriend_appearWin_[guest.id_])
                    {
                        guest.tempPoint_ += 0x3E8;
                    }
                }
                // Uses the same descending exchange sort as the tournament list, so the highest
                // score comes first.
                for (int i = 0; i < (this.GuestList.Size() - 1); i++)
                {
                    for (int j = this.GuestList.Size() - 1; j > i; j--)
                    {
                        data.GuestData first = (data.GuestData)this.GuestList.ElementAt(i);
                        data.GuestData second = (data.GuestData)this.GuestList.ElementAt(j);
                        if (second.tempPoint_ > first.tempPoint_)
                        {
                            this.GuestList.SetElementAt(second, i);
                            this.GuestList.SetElementAt(first, j);
                        }
                    }
                }
            }
            // Reached for every type. An empty list logs, runs event 0x0f for the two add screens,
            // and then pops the form.
            if (this.GuestList.Size() == 0)
            {
                kairo.unity.util.Log.Info("■SubForm.java init_gameSelectCommon() ゲストがいません", null);
                if ((type == TYPE_VACATION_P2_CAP_SELE_GADD) || (type == TYPE_GAMEROOM2_SELE_GUESTADD))
                {
                    this.apdat_.ExecEvent(0x0f, null, null);
                }
                base.Pop();
            }
        }
    }
}
