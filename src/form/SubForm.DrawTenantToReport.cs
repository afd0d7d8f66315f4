/*
 * Paints, for one frame, the modal window of the sub-form that type_ selects: the tenant info
 * pages, the setting-change dialog, the shop top menu, the item list and quantity dialog, the
 * new-game setup screen, the prize and event pop-ups, the friendship events and the training
 * report. Each branch reads form state such as page_, select_, frame_, frame2_, ary1 to ary3,
 * value1_, value2_ and the getObj fields, draws through apdat_ and the Graphics object, and
 * registers that frame's touch areas with GameView.AddTouch. Most touch values are 131072 ORed
 * with an index that matches the select_ value of the same element, so a tap and a cursor move
 * land on the same choice. Each ClipRect is closed by a PopClip inside the same branch. The only
 * state written back is the arrow centres in workI_, the gameDisplayParam array and the shared
 * display figure in game.UserData.
 */
namespace form
{
    public partial class SubForm : MyFormBase
    {
        /// <summary>
        /// Draws the pop-up selected by type_. Each branch paints one window and registers its
        /// touch areas for this frame. Nothing is kept between frames except what is written into
        /// workI_ and gameDisplayParam.
        /// </summary>
        private void DrawTenantToReport(kairo.unity.ui.Graphics g)
        {
            // baseX and baseY hold the origin of the block being drawn, and x and y hold the
            // position of the element inside it. They are declared once and reassigned from block
            // to block, so each block must set them before use instead of relying on values left
            // by the block before it.
            int baseX = 0;
            int baseY = 0;
            int x = 0;
            int y = 0;
            // The font is fetched once here and used for every StringWidth measurement that
            // centres an icon together with text. The measured widths decide the left edges, so
            // measuring with a different font than the one used to draw would shift those lines
            // off centre.
            kairo.unity.ui.Font font = g.GetFont((kairo.unity.ui.Font)null);
            // type_ selects exactly one branch of this if-else chain. A type that matches none of
            // the branches draws nothing and registers no touch areas for the frame.
            if (type_ == TYPE_TENANT_INFO_NEWVER)
            {
                // ary3 holds one boxed page kind per page, and page_ indexes it, so page_ must be
                // below pageKinds.Size(). The kinds used here are 0 for the main info page, -1 for
                // play records, 1 and 99 for development info, and 2 or more for special-corner
                // pages.
                java.util.Vector<object> pageKinds = (java.util.Vector<object>)ary3;
                // Everything below branches on pageKind, not on page_, so the same page index can
                // show different content depending on how ary3 was filled for the window.
                int pageKind = ((java.lang.JInteger)pageKinds.ElementAt(page_)).IntValue();
                game.GameMachine machine = gameMachine_;
                // Without a placed machine, the window falls back to the form's own baseGameData_
                // and gameData_, so those fields must be set whenever gameMachine_ is null.
                data.BaseGameData baseData = machine != null ? machine.GetBaseGameData() : baseGameData_;
                data.GameData gameData = machine != null ? machine.GetGameData() : gameData_;
                // infoType is read once and used twice: on page kind 0 it chooses between the
                // parameter table and the explanation layout, and at the bottom it selects which
                // case of the bottom line applies.
                int infoType = baseData.GetInfoType();
                // playInfo_ 1 picks the game-machine title, and any other value picks the facility
                // title. The same flag later decides the wording of the prize text for won game
                // data.
                string title = baseData.playInfo_ == 1 ? "游戏机信息" : "设施信息";
                // The window is drawn first, so the box, texts and icons that follow paint over
                // its frame rather than under it.
                apdat_.DrawWindow(g, 220, DEF_WSIZE_H1, 0, title);
                // 110 pixels fits the header-less body of most page kinds. The box bottom
                // therefore lands at 184, or at 199 for kind 1.
                int boxHeight = 110;
                // A kind 1 page needs one more row, so the box grows from 110 to 125 pixels.
                if (pageKind == 1)
                {
                    boxHeight += 15;
                }
                // The box is anchored at the same top edge as the window header row, and boxHeight
                // only moves its bottom edge.
                apdat_.DrawBox(g, 17, 74, 219, 74 + boxHeight);

                // baseY 70 is the header row, just above the box top at 74. Every page kind draws
                // its header on this row, so header items of different kinds line up.
                baseY = 70;
                if (pageKind == 0)
                {
                    // Kind 0 starts its header at x 24, the name at x 24 for build type 0 and at x
                    // 42 when the build icon is drawn in front of it.
                    baseX = 24;
                    g.SetColor(SC_WINDOW_BLACK);
                    if (baseData.buildType_ == 0)
                    {
                        g.DrawString(gameData.name_, baseX, baseY);
                    }
                    else
                    {
                        // The icon goes 2 pixels above the text row, and the name starts 18 pixels
                        // later. Most icon-and-label pairs in this method use the same 2-pixel
                        // lift and 18-pixel advance.
                        Draw_icon(g, baseX, baseY - 2, 6, baseData.icon_);
                        g.DrawString(gameData.name_, baseX + 18, baseY);
                    }
                    if (machine != null)
                    {
                        // With a placed machine, Draw_yearIncome receives two x positions, 130 and
                        // 222 when baseX is 24, plus the row y and the machine, so the income
                        // figure is drawn across the right half of the header.
                        Draw_yearIncome(g, baseX + 111 - 5, baseX + 189 + 9, baseY + 1, machine);
                        // The upkeep line in the header is shown only when playHow_ is not 0, 2 or
                        // 4.
                        if (baseData.playHow_ != 0 && baseData.playHow_ != 2 && baseData.playHow_ != 4)
                        {
                            // The upkeep label starts at x 124 with its icon, the label text at
                            // 142, and the money value at x 216 in colour 14.
                            x = baseX + 100;
                            y = baseY;
                            Draw_icon(g, x, y - 2, 18, 8);
                            g.SetColor(SC_WINDOW_BLACK);
                            g.DrawString(data.BaseGameData.PARAM_NAME[4], x + 16 + 2, y);
                            apdat_.Draw_money(g, x + 92, y + 1, machine.GetParam(4), 14);
                        }
                    }
                    else if (baseData.buildTabType_ == 0 && baseData.GetParam(4) > 0)
                    {
                        // This is a two-column row: column 0 draws the icon and label, and column
                        // 1 draws the value 92 pixels to the right.
                        for (int column = 0; column < 2; column++)
                        {
                            // Without a placed machine, the same upkeep pair is drawn from the
                            // base data, but only when buildTabType_ is 0 and parameter 4 is
                            // positive. Column 0 lands at x 124 and column 1 at x 216, matching
                            // the positions used for a placed machine.
                            x = baseX + 100 + 92 * column;
                            y = baseY;
                            if (column == 0)
                            {
                                Draw_icon(g, x, y - 2, 18, 8);
                                g.SetColor(SC_WINDOW_BLACK);
                                g.DrawString(data.BaseGameData.PARAM_NAME[4], x + 16 + 2, y);
                            }
                            else
                            {
                                // This value comes from baseData.GetParam(4). The parameter table
                                // further down reads gameData when there is no machine.
                                apdat_.Draw_money(g, x, y + 1, baseData.GetParam(4), 14);
                            }
                        }
                    }
                }
                else if (pageKind == -1)
                {
                    // Play-record pages carry only a centred caption in the header. Alignment 2
                    // with x 120 centres text on the middle of the window, and every centred
                    // element in this method uses x 120.
                    g.SetColor(SC_WINDOW_BLACK);
                    g.DrawString("使用信息", 120f, baseY, 2);
                }
                else if (pageKind == 1)
                {
                    // Kind 1 repeats the icon-and-name header, but always draws the icon, whatever
                    // buildType_ says, and adds the popularity at the right.
                    baseX = 24;
                    g.SetColor(SC_WINDOW_BLACK);
                    Draw_icon(g, baseX, baseY - 2, 6, baseData.icon_);
                    g.DrawString(gameData.name_, baseX + 18, baseY);
                    // The popularity image is placed at x 144, one pixel below the header row.
                    x = 144;
                    y = baseY + 1;
                    // Popularity follows the same rule as the other values: a placed machine
                    // supplies its own figure, and without one the form's gameData does.
                    int popular = machine != null ? machine.GetPopular() : gameData.GetPopular();
                    g.DrawImage(apdat_.resCom_.img[207], x, y);
                    // The popularity number is right-aligned against the popularity image drawn
                    // just before it.
                    apdat_.DrawNumImage(g, 9, popular, x + 44 + 30 - 6, y + 12 + 4 - 15, 0, 4);
                }
                else if (pageKind == 99)
                {
                    g.SetColor(SC_WINDOW_BLACK);
                    g.DrawString("开发项目", 120f, baseY, 2);
                }
                else if (pageKind >= 2)
                {
                    // Corner pages start their header at x 30, the same x where the corner names
                    // are listed below, so the labels sit above their columns.
                    baseX = 30;
                    // There are three fixed columns: the corner label, the PARAM_NAME[2] heading,
                    // and the PARAM_NAME[3] heading. They line up with the list drawn further down
                    // for the same kinds.
                    for (int column = 0; column < 3; column++)
                    {
                        y = baseY;
                        if (column == 0)
                        {
                            x = baseX;
                        }
                        else if (column == 1)
                        {
                            // With baseX 30 the three headings start at x 30, 120 and 168.
                            x = baseX + 93 - 3;
                        }
                        else if (column == 2)
                        {
                            x = baseX + 128 + 10;
                        }
                        if (column == 0)
                        {
                            g.SetColor(SC_WINDOW_BLACK);
                            g.DrawString("专属专区", x, y);
                        }
                        else if (column == 1)
                        {
                            Draw_icon(g, x, y - 2, 18, 4);
                            g.SetColor(SC_WINDOW_BLACK);
                            g.DrawString(data.BaseGameData.PARAM_NAME[2], x + 18, y);
                        }
                        else if (column == 2)
                        {
                            Draw_icon(g, x, y - 2, 31, 0);
                            g.SetColor(SC_WINDOW_BLACK);
                            g.DrawString(data.BaseGameData.PARAM_NAME[3], x + 18, y);
                        }
                    }
                }

                // The page kind is tested again for the body, below the header. Both chains list
                // the same kinds, and a kind added to one must be added to the other, or its page
                // gets a header with no body or a body with no header.
                if (pageKind == 0)
                {
                    // Info type 3 has no parameter table. It shows a centred preview and an
                    // explanation text instead.
                    if (infoType != 3)
                    {
                        // The preview frame is 81 by 75 pixels with its top-left corner at (30,
                        // 88), to the left of the parameter table.
                        int frameW = 81;
                        int frameH = 75;
                        baseX = 30;
                        baseY = 88;
                        // Two shades of green are used: the darker one for the outline, then the
                        // lighter one for the fill.
                        g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(181, 219, 166));
                        // The outline is drawn one pixel short on each side, and the fill is inset
                        // by one, so the fill never covers the border.
                        g.DrawRect(baseX, baseY, frameW - 1, frameH - 1);
                        g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(219, 249, 207));
                        g.FillRect(baseX + 1, baseY + 1, frameW - 2, frameH - 2);
                        // Every ClipRect here is paired with a PopClip before anything else is
                        // drawn. Without the pop, later drawing in this window would stay clipped
                        // to the preview frame.
                        g.ClipRect(baseX, baseY, frameW, frameH, true);
                        // The mapchip is drawn at the frame centre. With these values that is (70,
                        // 125), since 81 / 2 is 40 and 75 / 2 is 37.
                        data.MapchipData.DrawMapchip2(g, baseX + frameW / 2, baseY + frameH / 2, baseData.mapchipDataId_, 0);
                        g.PopClip();
                        if (machine != null)
                        {
                            // The level badge sits at y 151, inside the frame, which ends at y
                            // 163. It is drawn only for a placed machine, because gameDifficult_
                            // is read from the machine.
                            x = 41;
                            y = 151;
                            g.DrawImage(apdat_.resCom_.img[385], x + 3, y);
                            // The level marker image is at x 73 and its number at x 94, 21 pixels
                            // to the right.
                            int levelX = x + 34 - 2;
                            g.DrawImage(apdat_.resCom_.img[38], levelX, y + 2);
                            // gameDifficult_ is zero-based, so it is shown plus one: a value of 2
                            // appears as level 3.
                            apdat_.DrawNumImage(g, 17, machine.gameDifficult_ + 1, levelX + 21, y + 1, 0, 2);
                        }
                        // The parameter table starts right of the preview, at x 116. Its five rows
                        // fall at y 96, 115, 134, 153 and 172.
                        baseX = 116;
                        baseY = 96;
                        for (int row = 0; row < 5; row++)
                        {
                            // Every row uses the same left edge. Labels start 18 pixels in, after
                            // the icon.
                            x = baseX;
                            // The five parameter rows are spaced 19 pixels apart, starting at
                            // baseY.
                            y = baseY + 19 * row;
                            // Each row starts from icon set 18, an empty label and a value of 0,
                            // and the row branch below overrides what differs.
                            string paramName = string.Empty;
                            int paramValue = 0;
                            int iconSet = 18;
                            int iconIndex = 0;
                            if (row == 0)
                            {
                                // Row 0 is the only row that switches to icon set 31. The others
                                // keep set 18 and change only the index.
                                iconSet = 31;
                                iconIndex = 0;
                                paramName = data.BaseGameData.PARAM_NAME[3];
                                // For playHow_ 2 the first row is relabelled, and further down its
                                // value is drawn as medals instead of money.
                                if (baseData.playHow_ == 2)
                                {
                                    paramName = "勋章概率";
                                }
                                // Every row prefers the placed machine's parameter and falls back
                                // to the form's gameData, so the table also works for a window
                                // opened without a machine.
                                paramValue = machine != null ? machine.GetParam(3) : gameData.GetParam(3);
                            }
                            else if (row == 1)
                            {
                                iconIndex = 6;
                                paramName = data.BaseGameData.PARAM_NAME[0];
                                paramValue = machine != null ? machine.GetParam(0) : gameData.GetParam(0);
                            }
                            else if (row == 2)
                            {
                                iconIndex = 5;
                                paramName = data.BaseGameData.PARAM_NAME[1];
                                paramValue = machine != null ? machine.GetParam(1) : gameData.GetParam(1);
                            }
                            else if (row == 3)
                            {
                                iconIndex = 4;
                                paramName = data.BaseGameData.PARAM_NAME[2];
                                paramValue = machine != null ? machine.GetParam(2) : gameData.GetParam(2);
                            }
                            else if (row == 4)
                            {
                                iconIndex = 8;
                                paramName = data.BaseGameData.PARAM_NAME[4];
                                // Flag bit 131072 only changes the label of the fifth row. Its
                                // value is still parameter 4.
                                if (kairo.unity.util.BitUtil.Check(baseData.flag_, 131072))
                                {
                                    paramName = "管理费用";
                                }
                                paramValue = machine != null ? machine.GetParam(4) : gameData.GetParam(4);
                            }
                            if (iconIndex != -1)
                            {
                                // The icon is drawn 2 pixels above the text row, like the header
                                // icons.
                                Draw_icon(g, x, y - 2, iconSet, iconIndex);
                            }
                            g.SetColor(SC_WINDOW_BLACK);
                            g.DrawString(paramName, x + 18, y);
                            // Row 0 is drawn as money or medals and row 4 as money in colour 14.
                            // All other rows are plain numbers.
                            if (row == 0)
                            {
                                if (baseData.playHow_ == 2)
                                {
                                    // All row values are drawn at x 212 (116 + 96) with alignment
                                    // 4, so their right edges line up whatever the number of
                                    // digits.
                                    apdat_.Draw_medalValue(g, x + 94 + 2, y + 1, paramValue, 9, 4);
                                }
                                else
                                {
                                    apdat_.Draw_money(g, x + 94 + 2, y + 1, paramValue, 9, 4);
                                }
                            }
                            else if (row == 4)
                            {
                                // Row 4 always uses colour 14, the same colour used below for
                                // negative income.
                                apdat_.Draw_money(g, x + 94 + 2, y + 1, paramValue, 14, 4);
                            }
                            else
                            {
                                // Rows 1 to 3 use number image set 11, the same set used for other
                                // plain counts in the shop and records.
                                apdat_.DrawNumImage(g, 11, paramValue, x + 94 + 2, y + 1, 0, 4);
                            }
                        }
                        // The data line starts at x 24, under the preview frame, and its number is
                        // drawn at x 110.
                        x = 24;
                        y = 173;
                        g.SetColor(SC_WINDOW_BLACK);
                        // DATA_NAME and GetDataParam use index 0 only. Any other data entries are
                        // not shown in this window.
                        g.DrawString(data.BaseGameData.DATA_NAME[0], x, y);
                        // DATA_NAME[0] and GetDataParam(0) are read from the base data even when a
                        // machine exists, so this line does not follow the placed machine.
                        apdat_.DrawNumImage(g, 11, baseData.GetDataParam(0), x + 86, y + 1, 0, 4);
                    }
                    else
                    {
                        int frameW = 81;
                        int frameH = 75;
                        // For info type 3 the same 81 by 75 frame is centred: 120 - 40 gives a
                        // left edge of 80.
                        baseX = 120 - frameW / 2;
                        baseY = 88;
                        g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(181, 219, 166));
                        g.DrawRect(baseX, baseY, frameW - 1, frameH - 1);
                        g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(219, 249, 207));
                        g.FillRect(baseX + 1, baseY + 1, frameW - 2, frameH - 2);
                        g.ClipRect(baseX, baseY, frameW, frameH, true);
                        data.MapchipData.DrawMapchip2(g, baseX + frameW / 2, baseY + frameH / 2, baseData.mapchipDataId_, 0);
                        g.PopClip();
                        // Draw_explain receives both the machine, which may be null here because
                        // no check is made on this path, and gameData. It draws from y 172.
                        data.BaseGameData.Draw_explain(g, 172, machine, gameData);
                    }
                }
                else if (pageKind == -1)
                {
                    // The record rows are at y 103 and 124. Labels start at x 48, and the counts
                    // end at x 186.
                    baseX = 48;
                    baseY = 103;
                    g.SetColor(SC_WINDOW_BLACK);
                    g.DrawString("游戏次数", baseX, baseY);
                    // Both counts default to 0, so the rows still read sensibly when no machine is
                    // placed.
                    int playCount = 0;
                    if (machine != null)
                    {
                        // playData_ slot 0 feeds the play-count row and slot 1 the clear-count
                        // row, as the labels beside them show.
                        playCount = machine.playData_[0];
                    }
                    // Alignment mode 4 right-aligns the count at baseX + 138. Without a machine it
                    // shows 0.
                    g.DrawString(playCount + "次", baseX + 138, baseY, 4);
                    baseY = 124;
                    g.SetColor(SC_WINDOW_BLACK);
                    g.DrawString("通关次数", baseX, baseY);
                    int clearCount = 0;
                    if (machine != null)
                    {
                        clearCount = machine.playData_[1];
                    }
                    g.DrawString(clearCount + "次", baseX + 138, baseY, 4);
                    // The income line is at y 173, the same row as the data line on page kind 0.
                    x = 61;
                    y = 173;
                    g.DrawString("年收益", x, y);
                    int income = 0;
                    if (machine != null)
                    {
                        // GetRecordIncome(true) may return a negative value, which the branch
                        // below draws in a different colour.
                        income = machine.GetRecordIncome(true);
                    }
                    // Negative income is drawn as its magnitude in colour 14. The colour alone
                    // marks the loss, so no minus sign is passed.
                    if (income >= 0)
                    {
                        // Positive income is drawn in colour 9 and right-aligned at x 185 (61 +
                        // 124). Zero falls on this branch as well.
                        apdat_.Draw_money(g, x + 124, y + 1, income, 9);
                    }
                    else
                    {
                        apdat_.Draw_money(g, x + 124, y + 1, -income, 14);
                    }
                }
                else if (pageKind == 1)
                {
                    // Both development pages hand their body to Draw_gameDevelInfoInBody with the
                    // window type and a mode: 1 for kind 1 and 2 for kind 99.
                    Draw_gameDevelInfoInBody(g, type_, 1, gameData);
                }
                else if (pageKind == 99)
                {
                    Draw_gameDevelInfoInBody(g, type_, 2, gameData);
                }
                else if (pageKind >= 2)
                {
                    // Corner rows start at x 30 and y 97, the first row under the box top.
                    baseX = 30;
                    baseY = 97;
                    // ary1 must hold SpCornerData objects whenever a corner page is shown, because
                    // each element is cast to that type below.
                    java.util.Vector<object> corners = (java.util.Vector<object>)ary1;
                    // An empty corner list shows a single "no reward" line instead of rows.
                    if (corners.Size() == 0)
                    {
                        y = baseY;
                        g.SetColor(SC_WINDOW_BLACK);
                        g.DrawString("没有奖励", 120f, y, 2);
                    }
                    else
                    {
                        // Each corner page holds five entries. Kind 2 shows entries 0 to 4, and
                        // kind 3 shows 5 to 9, clamped to the list size. With 7 corners, kind 3
                        // shows only entries 5 and 6.
                        int first = 5 * (pageKind - 2);
                        // first is 5 times the kind minus 2, and last is at most the list size.
                        // With 12 corners and kind 3, first is 5 and last is 10. With 7 corners
                        // and kind 4, first is 10 and last is 7, so the loop draws nothing.
                        int last = main.AppData.ClampMax(first + 5, corners.Size());
                        for (int index = first; index < last; index++)
                        {
                            // The index is absolute into ary1, not relative to the page.
                            data.SpCornerData corner = (data.SpCornerData)corners.ElementAt(index);
                            x = baseX;
                            // Rows are placed by their position inside the page, index - first, so
                            // every corner page starts at y 97 and uses 19-pixel steps.
                            y = baseY + (index - first) * 19;
                            g.SetColor(SC_WINDOW_BLACK);
                            g.DrawString(corner.name_, x, y);
                            // The two effect values share the row: the plus value is right-aligned
                            // at x 155 and the plus money at x 210, both in colour 11.
                            apdat_.Draw_plusValue(g, 155, y + 1, corner.efValue1_, 11, 4);
                            apdat_.Draw_plusMoney(g, 210, y + 1, corner.efValue2_, 11, 4);
                        }
                    }
                }

                // The scroll bar position is the page index, out of the page count minus one.
                apdat_.DrawVerticalScroll(g, 221, 85, 4, 110, page_, pageKinds.Size() - 1, 1, 917504);

                // The bottom line is at y 199, below the box, which ends at 184, or at 199 for
                // kind 1.
                baseY = 199;
                // drawBottomMessage starts true. Only the two-button layouts clear it, because
                // they register their own touch areas.
                bool drawBottomMessage = true;
                string bottomMessage = string.Empty;
                // The bottom line follows a fixed order: a confirm dialog first, then info type 3,
                // then a placed machine on page 0, and finally the corner-page total. Only the
                // first matching case applies.
                if (isConfirm_)
                {
                    // isConfirm_ takes priority over everything else below, including the machine
                    // buttons. On a confirm dialog only page kind 0 gets the acknowledge label.
                    if (pageKind == 0)
                    {
                        bottomMessage = "了解";
                    }
                }
                else if (infoType == 3)
                {
                    // Info type 3 has no machine controls. Page kind 0 gets a close label instead.
                    if (pageKind == 0)
                    {
                        bottomMessage = "关闭";
                    }
                }
                else if (pageKind == 0 && machine != null)
                {
                    // Info type 2 with a placed machine gets two buttons: the prize change and the
                    // settings change.
                    if (infoType == 2)
                    {
                        // The two-button rows draw their own touch areas, so the single bottom
                        // message is turned off.
                        drawBottomMessage = false;
                        y = baseY;
                        // The prize item index is fetched once before the loop and used only by
                        // button 0.
                        int ufoItem = machine.GetUfoItem();
                        for (int button = 0; button < 2; button++)
                        {
                            int buttonSpan = 100;
                            // With a span of 100, the two buttons are centred at x = 70 and x =
                            // 170.
                            x = 120 - buttonSpan / 2 + buttonSpan * button;
                            // Button 0 is the prize-change button and button 1 the settings
                            // button. select_ 0 and 1 refer to them in that order, and the touch
                            // values carry the same 0 and 1.
                            string label = button != 0 ? "变更设定" : "更换赠品";
                            // The first button's width includes 18 pixels for the item icon drawn
                            // in front of its label.
                            int labelWidth = (button != 0 ? 0 : 18) + font.StringWidth(label);
                            // The highlight is drawn before the touch area and the label, so the
                            // label paints on top of it.
                            if (button == select_)
                            {
                                g.SetColor(SC_WINDOW_SELECT);
                                // The highlight is the label width plus 8 pixels of padding on
                                // each side, 16 pixels high, and centred on x. For a 48-pixel
                                // label at x 70 it spans x 38 to 102.
                                g.FillRect(x - (labelWidth + 16) / 2, y, labelWidth + 16, 16f);
                            }
                            // The touch area uses the same rectangle as the highlight, with
                            // margins of 30 on all four sides, and carries flag 256.
                            kairo.unity.surface.TouchOption touch = kairo.unity.surface.TouchOption.Create().Margin(30, 30, 30, 30);
                            touch.Flag(256);
                            // The touch value is 131072 ORed with the button index. The handler
                            // tells the buttons apart by the low bits, so the index must stay
                            // small.
                            kairo.unity.surface.GameView.AddTouch(g, 27, x - (labelWidth + 16) / 2, y, labelWidth + 16, 16, 131072 | button, touch);
                            // Only button 0 draws an item icon, which is why its width above adds
                            // 18 pixels.
                            if (button == 0)
                            {
                                // GetUfoItem() must return a valid index into itemData_.
                                data.ItemData item = apdat_.itemData_[ufoItem];
                                // The item icon starts at the left edge of the label block. The
                                // label follows 18 pixels later, left-aligned with alignment 1, so
                                // icon and text centre on x together.
                                item.Draw_icon(g, x - labelWidth / 2, y, 0);
                                // The auto-stock marker overlaps the icon one pixel to the left
                                // and 4 pixels up.
                                if (item.IsAutoStockChangeAble())
                                {
                                    // The auto-stock marker appears only on items that allow
                                    // toggling it. State 0 means on and 1 means off.
                                    apdat_.DrawSeb(g, x - labelWidth / 2 - 1, y - 4, apdat_.resCom_.seb[97], apdat_.resCom_.img[381], item.isAutoStock_ ? 0 : 1);
                                }
                                // The colour is set again after the icon and marker calls, so the
                                // label is drawn in window black whatever colour those calls left
                                // set.
                                g.SetColor(SC_WINDOW_BLACK);
                                g.DrawString(label, x - labelWidth / 2 + 18, y + 2, 1);
                            }
                            else
                            {
                                g.SetColor(SC_WINDOW_BLACK);
                                // Button 1 has no icon, so its label is simply centred on x with
                                // alignment 2.
                                g.DrawString(label, x, y + 2, 2);
                            }
                            if (button == select_)
                            {
                                // The cursor sprite sits 4 pixels left of the highlight, at half
                                // the 16-pixel button height plus one.
                                apdat_.resCom_.seb[21].Draw(g, x - (labelWidth + 16) / 2 - 4, y + 9, apdat_.resCom_.img, -1);
                            }
                        }
                    }
                    else if (gameData.IsDevelopGameData())
                    {
                        // A development game gets the same two-button row, with a rename button in
                        // place of the prize button, and the same touch values 131072 and 131073.
                        drawBottomMessage = false;
                        y = baseY;
                        for (int button = 0; button < 2; button++)
                        {
                            int buttonSpan = 100;
                            x = 120 - buttonSpan / 2 + buttonSpan * button;
                            // Rename is button 0 and settings button 1, the same order as the
                            // prize row, so the settings action keeps index 1 in both layouts.
                            string label = button != 0 ? "变更设定" : "更改名字";
                            // This label has no icon, so its width is the text width alone, unlike
                            // the item button above.
                            int labelWidth = font.StringWidth(label);
                            if (button == select_)
                            {
                                g.SetColor(SC_WINDOW_SELECT);
                                g.FillRect(x - (labelWidth + 16) / 2, y, labelWidth + 16, 16f);
                            }
                            kairo.unity.surface.TouchOption touch = kairo.unity.surface.TouchOption.Create().Margin(30, 30, 30, 30);
                            touch.Flag(256);
                            // Touch id 27 and flag 256 match the prize row, so one handler can
                            // serve both two-button layouts.
                            kairo.unity.surface.GameView.AddTouch(g, 27, x - (labelWidth + 16) / 2, y, labelWidth + 16, 16, 131072 | button, touch);
                            g.SetColor(SC_WINDOW_BLACK);
                            // With no icon, the label is centred on x, 2 pixels below the top of
                            // the highlight.
                            g.DrawString(label, x, y + 2, 2);
                            if (button == select_)
                            {
                                apdat_.resCom_.seb[21].Draw(g, x - (labelWidth + 16) / 2 - 4, y + 9, apdat_.resCom_.img, -1);
                            }
                        }
                    }
                    else
                    {
                        // Any other placed machine on page 0 gets a single settings label as the
                        // bottom message, with its touch registered by Draw_btmMsg_touch.
                        bottomMessage = "变更设定";
                    }
                }
                else if (pageKind >= 2 && ary1 != null)
                {
                    // The corner pages show the total number of corners on the left, and the
                    // upkeep reduction on the right.
                    java.util.Vector<object> cornerList = (java.util.Vector<object>)ary1;
                    // The total counts the whole corner list, not only the five entries shown on
                    // this page.
                    for (int column = 0; column < 2; column++)
                    {
                        // Both columns share the row at y 200. Column 0 starts at x 35 and column
                        // 1 at x 108.
                        x = 35;
                        y = baseY + 1;
                        if (column == 1)
                        {
                            x = 108;
                        }
                        if (column == 0)
                        {
                            g.SetColor(SC_WINDOW_BLACK);
                            // DrawString2 reads the inline colour tag, so only the count is drawn
                            // in the tagged colour between the plain texts.
                            g.DrawString2("合计 <co=0064DD>" + cornerList.Size() + "</co>个", x, y);
                        }
                        else if (column == 1)
                        {
                            Draw_icon(g, x, y - 2, 18, 8);
                            g.SetColor(SC_WINDOW_BLACK);
                            g.DrawString(data.BaseGameData.PARAM_NAME[4], x + 18, y);
                            // valueX is 203 for column 1 (108 + 70 + 25).
                            int valueX = x + 70 + 25;
                            // Without a machine the reduction is drawn as 0.
                            int cutRate = gameMachine_ != null ? gameMachine_.GetUpkeepCutRate() : 0;
                            int color = 9;
                            // The reduction is drawn as a minus value ending at x 193 in colour 9,
                            // right-aligned with alignment 4.
                            apdat_.Draw_minusValue(g, valueX - 9 - 1, y + 1, cutRate, color, 4);
                            // Frame 0 of seb[47] is drawn at x 194, directly after the reduction
                            // value.
                            apdat_.resCom_.seb[47].DrawFrame(g, valueX - 9, y + 1, apdat_.resCom_.img, 0, -1);
                        }
                    }
                }
                // An empty message draws nothing. Pages that are not covered by the cases above
                // therefore show no bottom line.
                if (drawBottomMessage && bottomMessage.Length > 0)
                {
                    // The message is centred at x 120 on the bottom row, and its touch area is
                    // registered by the same call.
                    Draw_btmMsg_touch(g, bottomMessage, 120, baseY, 0);
                }
            }
            else if (type_ == TYPE_TENANT_INFO_ITEMSELECT || type_ == TYPE_TENANT_INFO_ITEMSELECT_UFO)
            {
                // The normal and UFO item selections are drawn by one shared helper, which
                // receives type_ to tell them apart.
                Draw_itemSelectCommon(g, type_);
            }
            else if (type_ == TYPE_TENANT_ITEM_ANIME)
            {
                // The item animation window is drawn by the shared event helper, keyed by type_.
                Draw_eventCommon(g, type_);
            }
            else if (type_ == TYPE_TENANT_SETUP_CHANGE)
            {
                // The setting value indexes INFO_DIFFICULT_LEVEL and fills five pips, so it is
                // expected to lie in the range 0 to 4.
                int setting = workI_[WORKI_SETTING_VALUE];
                int extraW = 0;
                int extraH = 0;
                int offsetH = 0;
                // extraW, extraH and offsetH are all 0, so the window is the standard 220 by
                // DEF_WSIZE_H1, and the box runs from (17, 57) to (219, 184).
                apdat_.DrawWindow(g, 220 + extraW, DEF_WSIZE_H1 + offsetH + extraH, 0, string.Empty);
                apdat_.DrawBox(g, 17 - extraW / 2, 57 - extraH / 2 + offsetH / 2, 17 - extraW / 2 + 202 + extraW, 57 - extraH / 2 + offsetH / 2 + 110 + extraH + 17);
                // The machine is read into a local once, and every parameter in the dialog comes
                // from it.
                game.GameMachine machine = gameMachine_;
                // This branch reads gameMachine_ without a null check, so the dialog may only be
                // opened for a placed machine.
                data.GameData setGameData = machine.GetGameData();
                // The info type index selects both the caption and the list of level names for
                // this machine's kind.
                int infoIndex = setGameData.GetBaseGameData().GetInfoTypeIndex();
                baseY = 50;
                // The caption is the game name followed by a fixed suffix, in white on the title
                // bar.
                string caption = setGameData.name_ + "的设定变更";
                // The width adds 18 pixels for the icon, so icon and caption are centred together.
                // With a 100-pixel caption the icon starts at x 61 and the caption ends at x 179.
                int captionWidth = 18 + font.StringWidth(caption);
                Draw_icon(g, 120 - captionWidth / 2, baseY - 2, 6, setGameData.GetBaseGameData().icon_);
                g.SetColor(SC_WINDOW_WHITE);
                // The icon and the caption are centred together. The icon sits at the left edge of
                // the combined width, and the caption is right-aligned at the right edge.
                g.DrawString(caption, 120 + captionWidth / 2, baseY, 4);

                // The two control rows start at x 49. Row 0 is the caption and level name, and row
                // 1 holds the arrows and pips.
                baseX = 49;
                baseY = 81;
                for (int row = 0; row < 2; row++)
                {
                    x = baseX;
                    // The rows are 32 pixels apart, at y 81 and 113.
                    y = baseY + 32 * row;
                    if (row == 0)
                    {
                        // The row image is drawn first so the caption and level texts paint over
                        // it.
                        g.DrawImage(apdat_.resCom_.img[361], x, y);
                        g.SetColor(SC_WINDOW_NEW_BLACK);
                        // The caption is left-aligned 8 pixels into the row image. The level name
                        // is centred at x 163 (49 + 8 + 106).
                        g.DrawString(data.BaseGameData.INFO_DIFFICULT_CAPTION[infoIndex], x + 8, y + 5, 1);
                        g.SetColor(SC_WINDOW_NEW_BLUE);
                        // setting indexes the level list directly, so a setting outside the list's
                        // range would fail here before any pip is drawn.
                        g.DrawString(data.BaseGameData.INFO_DIFFICULT_LEVEL[infoIndex][setting], x + 8 + 106, y + 5, 2);
                    }
                    else if (row == 1)
                    {
                        // The left arrow image starts at x 51, and its touch area is the 23 by 23
                        // square at the same position.
                        int leftX = x + 2;
                        int leftY = y;
                        // The arrow image and its touch square share the same top-left corner, so
                        // the centre stored in workI_ is the middle of the image.
                        g.DrawImage(apdat_.resCom_.img[359], x + 2, y);
                        // The arrow centres are stored in screen coordinates, including the origin
                        // Y, as the middle of a 23-pixel button (+11). Code outside this method
                        // can then place effects on them.
                        workI_[WORKI_SETTING_ARROW1_X] = leftX + 11;
                        workI_[WORKI_SETTING_ARROW1_Y] = leftY + 11 + g.GetOriginY();
                        kairo.unity.surface.TouchOption leftTouch = kairo.unity.surface.TouchOption.Create();
                        leftTouch.Margin(20, 20, 20, 20);
                        // Both arrows share touch id 28 and value 131072. They differ only in the
                        // extended value, 65552 for left and 65554 for right.
                        leftTouch.ExtendValues(65552);
                        kairo.unity.surface.GameView.AddTouch(g, 28, leftX, leftY, 23, 23, 131072, leftTouch);
                        // The image at x 76 is drawn before the pips, so the pips and level number
                        // paint over it.
                        g.DrawImage(apdat_.resCom_.img[362], x + 27, y);
                        // Each pip is 6 pixels wide with a 2-pixel gap, so pips start 8 pixels
                        // apart.
                        int pipWidth = 6;
                        int pipGap = 2;
                        for (int pip = 0; pip < 5; pip++)
                        {
                            // The five pips start at x 83, 91, 99, 107 and 115.
                            int pipX = x + 34 + (pipWidth + pipGap) * pip;
                            int pipY = y + 5;
                            // Pips up to and including the current setting use state 0, and the
                            // rest use state 1. A setting of 2 marks pips 0 to 2.
                            apdat_.DrawSeb(g, pipX, pipY, apdat_.resCom_.seb[80], apdat_.resCom_.img[202], pip > setting ? 1 : 0);
                        }
                        // The marker image is at x 129, and the one-based level number follows at
                        // x 150.
                        g.DrawImage(apdat_.resCom_.img[38], x + 80, y + 7);
                        // The setting is shown one-based, from 1 to 5.
                        apdat_.DrawNumImage(g, 17, setting + 1, x + 80 + 21, y + 7 - 1, 0, 2);
                        // The right arrow is at x 164, so the two arrow centres stored in workI_
                        // are x 62 and 175.
                        int rightX = x + 115;
                        int rightY = y;
                        g.DrawImage(apdat_.resCom_.img[360], x + 115, y);
                        workI_[WORKI_SETTING_ARROW2_X] = rightX + 11;
                        // The Y centre adds the graphics origin in the same way as the left arrow,
                        // so both stored points are in the same screen coordinates.
                        workI_[WORKI_SETTING_ARROW2_Y] = rightY + 11 + g.GetOriginY();
                        kairo.unity.surface.TouchOption rightTouch = kairo.unity.surface.TouchOption.Create();
                        rightTouch.Margin(20, 20, 20, 20);
                        rightTouch.ExtendValues(65554);
                        // The right arrow repeats the left arrow's id, value and margins. Only the
                        // extended value set just above differs.
                        kairo.unity.surface.GameView.AddTouch(g, 28, rightX, rightY, 23, 23, 131072, rightTouch);
                    }
                }

                // The lower block starts at x 56 and y 151, below the two control rows.
                baseX = 56;
                baseY = 151;
                x = baseX - 51;
                y = baseY + 15;
                // The base data is read again here, for the mapchip that previews the machine.
                data.BaseGameData setBaseData = setGameData.GetBaseGameData();
                // The mapchip is drawn at (5, 166), left of the two meters.
                data.MapchipData.Draw_mapchip(g, x, y, 0, setBaseData.GetMapchipData(), 1, (int[])null, 0);
                // For info index 0 the scale runs the other way: a setting of 1 gives level 3. Row
                // 0's meter shows the level and row 1's shows 4 minus the level, so the two meters
                // always add up to 4.
                int level = infoIndex == 0 ? 4 - setting : setting;
                for (int row = 0; row < 2; row++)
                {
                    // Meter rows start at x 69, at y 153 and 174, 21 pixels apart.
                    x = baseX + 13;
                    y = baseY + 2 + 21 * row;
                    int iconIndex = 0;
                    string paramName = string.Empty;
                    int paramValue = 0;
                    // With a setting of 3 and an info index other than 0, level is 3, so row 0's
                    // meter shows 3 and row 1's shows 1. With info index 0, a setting of 3 gives
                    // level 1, so row 0 shows 1 and row 1 shows 3.
                    int meter = row != 0 ? 4 - level : level;
                    if (row == 0)
                    {
                        iconIndex = 6;
                        paramName = data.BaseGameData.PARAM_NAME[0];
                        paramValue = machine != null ? machine.GetParam(0) : setGameData.GetParam(0);
                    }
                    else if (row == 1)
                    {
                        iconIndex = 5;
                        paramName = data.BaseGameData.PARAM_NAME[1];
                        paramValue = machine != null ? machine.GetParam(1) : setGameData.GetParam(1);
                    }
                    // Row 0 uses icon 6 and row 1 icon 5 of set 18, the same icons as parameters 0
                    // and 1 in the info window's table.
                    Draw_icon(g, x, y - 2, 18, iconIndex);
                    g.SetColor(SC_WINDOW_BLACK);
                    g.DrawString(paramName, x + 19, y);
                    // The current parameter values are drawn at x 152 (69 + 83) with alignment 4.
                    apdat_.DrawNumImage(g, 11, paramValue, x + 75 + 8, y + 1, 0, 4);
                    // The meter sprite sets and images are picked by row: seb[92 +
                    // row] and img[366 + row].
                    apdat_.DrawSeb(g, x + 84 + 5, y, apdat_.resCom_.seb[92 + row], apdat_.resCom_.img[366 + row], meter);
                    if (row == 0)
                    {
                        // At the right end, row 0 shows icon 0 of set 18 and row 1 shows img[273],
                        // both at x 192.
                        Draw_icon(g, x + 118 + 5, y - 2, 18, 0);
                    }
                    else
                    {
                        // Row 1 draws its end image one pixel lower than row 0's icon, to make up
                        // for the 2-pixel icon lift.
                        g.DrawImage(apdat_.resCom_.img[273], x + 118 + 5, y + 1);
                    }
                    if (row == 0)
                    {
                        // A one-pixel grey rule separates the two rows. It is drawn only under row
                        // 0.
                        g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(223, 223, 223));
                        g.FillRect(x, y + 16, 140f, 1f);
                    }
                }
                // The decide button is on row 199. offsetH is 0, so the added half of it changes
                // nothing.
                baseY = 199 + offsetH / 2;
                // The decide touch uses flag 256 and margins of 30, and is passed into
                // Draw_btmMsg_touch along with the highlight flags.
                kairo.unity.surface.TouchOption decideTouch = kairo.unity.surface.TouchOption.Create();
                decideTouch.Flag(256);
                decideTouch.Margin(30, 30, 30, 30);
                // The decide button is highlighted when select_ is 1, after the two arrow rows.
                Draw_btmMsg_touch(g, "决定", 120, baseY, select_ == 1, select_ == 1, SC_WINDOW_BLACK, 1, decideTouch);
            }
            else if (type_ == TYPE_SHOPPING_TOP)
            {
                // The shop top window is 220 by 146 and has no inner box. Its title is the shop
                // name.
                apdat_.DrawWindow(g, 220, 146, 0, "南瓜协会");
                baseX = 71;
                baseY = 82;
                // img[219] is drawn at (71, 82) behind the greeting line.
                g.DrawImage(apdat_.resCom_.img[219], baseX, baseY);
                x = 52;
                baseY = 86;
                g.SetColor(SC_WINDOW_BLACK);
                // The greeting is left-aligned at x 86, to the right of the character portrait
                // drawn at x 52.
                g.DrawString("欢迎光临", x + 24 + 10, baseY + 1 - 2, 1);
                // The portrait is drawn through a clipped helper with an 18 by 18 area, 3 pixels
                // above the greeting row.
                Draw_eventCharaClip(g, x, baseY - 3, 3, 1, 18, 18);
                baseX = 34;
                baseY = 101;
                // The event image at (34, 101) is drawn before the menu buttons, so the buttons
                // paint over it.
                g.DrawImage(apdat_.resEvent_.img[18], baseX, baseY);
                // The menu holds two entries, buy and sell. Their order gives the index used for
                // select_ and for the touch value.
                string[] menu = new string[] { "购买道具", "出售道具" };
                baseX = 56;
                baseY = 117;
                // Menu rows are 26 pixels apart, at y 117 and 143, each a 134 by 26 button image
                // starting at x 56.
                for (int index = 0; index < menu.Length; index++)
                {
                    y = baseY + 26 * index;
                    if (index == select_)
                    {
                        // The same button image is drawn with offset 0 for the selected row and
                        // offset 26 for the others, at the same 134 by 26 size.
                        g.DrawImage(apdat_.resCom_.img[19], baseX, y, 0, 0, 134, 26);
                    }
                    else
                    {
                        g.DrawImage(apdat_.resCom_.img[19], baseX, y, 0, 26, 134, 26);
                    }
                    // Menu touches use id 10, with margins of 20 and 20 on the first two sides and
                    // 10 and 10 on the last two.
                    kairo.unity.surface.TouchOption touch = kairo.unity.surface.TouchOption.Create().Margin(20, 20, 10, 10);
                    // The touch value is 131072 ORed with the menu index, so the index matches
                    // select_.
                    kairo.unity.surface.GameView.AddTouch(g, 10, baseX, y, 134, 26, 131072 | index, touch);
                    g.SetColor(SC_WINDOW_BLACK);
                    // The label is centred at x 120, 7 pixels below the button top.
                    g.DrawString(menu[index], 120f, y + 7, 2);
                    // The "new" badge appears only on the buy entry, when the shop has unseen
                    // items.
                    if (index == 0 && udat_.IsExistShopSeeItem())
                    {
                        // The badge is drawn at x 164, 14 pixels below the button top.
                        g.DrawImage(apdat_.resCom_.img[147], 164f, y + 14);
                    }
                    else if (index == 2 && udat_.IsExistShopSeeTenant())
                    {
                        g.DrawImage(apdat_.resCom_.img[147], 164f, y + 14);
                    }
                    if (index == select_)
                    {
                        // The cursor sprite is drawn at x 68, 13 pixels into the row, over the
                        // left end of the selected button.
                        apdat_.resCom_.seb[21].Draw(g, 68f, y + 13, apdat_.resCom_.img, -1);
                    }
                }
                // The footer is at y 189. A select_ outside 0 to 2 draws no footer text.
                baseY = 189;
                g.SetColor(SC_WINDOW_BLACK);
                // This footer names the current choice. The values checked match select_ as used
                // by the menu above.
                if (select_ == 0)
                {
                    g.DrawString("购买道具", 120f, baseY, 2);
                }
                else if (select_ == 1)
                {
                    g.DrawString("出售道具", 120f, baseY, 2);
                }
                else if (select_ == 2)
                {
                    g.DrawString("购买设施", 120f, baseY, 2);
                }
            }
            else if (type_ == TYPE_SHOPPING_ITEMSELECT)
            {
                // The shop list has four pages, and the title shows the page one-based, for
                // example "2/4".
                string windowTitle = "南瓜协会" + (page_ + 1) + "/" + 4;
                // The window uses the standard DEF_WSIZE_H1 height with the page counter in its
                // title.
                apdat_.DrawWindow(g, 220, DEF_WSIZE_H1, 0, windowTitle);
                // The list box spans y 74 to 184, enough for five 19-pixel rows starting at y 97.
                // The last row is at y 173.
                apdat_.DrawBox(g, 17, 74, 219, 184);
                // The title-bar arrows are drawn for the same 220 by DEF_WSIZE_H1 window.
                Draw_titleBarArrow(g, 220, DEF_WSIZE_H1);
                baseY = 70;
                // Each page draws its own column headings on row 70, and the list below draws
                // values under the same columns for the same page_.
                if (page_ == 0)
                {
                    g.SetColor(SC_WINDOW_BLACK);
                    // Page 0 headings start at x 30 for the name, x 134 for the owned count, and x
                    // 185 for the price.
                    g.DrawString("名字", 30f, baseY);
                    g.DrawString("拥有的", 134f, baseY);
                    g.DrawString("价格", 185f, baseY);
                }
                else if (page_ == 1)
                {
                    g.SetColor(SC_WINDOW_BLACK);
                    g.DrawString("名字", 30f, baseY);
                    // Page 1 has two headings, the name and the prize bonus at x 139, matching the
                    // bonus block drawn in each row.
                    g.DrawString("获得赠品奖励", 139f, baseY);
                }
                else if (page_ == 2)
                {
                    baseX = 61;
                    // The four columns show parameters in the order 3, 0, 1, 2. This matches
                    // tenantItemUp_[0..3] drawn under them on page 2.
                    for (int column = 0; column < 4; column++)
                    {
                        // Columns are 43 pixels apart, at x 61, 104, 147 and 190.
                        x = baseX + 43 * column;
                        y = baseY;
                        int param = 0;
                        if (column == 0)
                        {
                            param = 3;
                        }
                        else if (column == 1)
                        {
                            param = 0;
                        }
                        else if (column == 2)
                        {
                            param = 1;
                        }
                        else if (column == 3)
                        {
                            param = 2;
                        }
                        // PARAM_ICON_DATA holds an icon set and an index for each parameter, so
                        // these headings use the same icons as the parameter table.
                        int iconSet = data.BaseGameData.PARAM_ICON_DATA[param][0];
                        int iconIndex = data.BaseGameData.PARAM_ICON_DATA[param][1];
                        Draw_icon(g, x, y - 2, iconSet, iconIndex);
                    }
                }
                else if (page_ == 3)
                {
                    baseX = 49;
                    // Columns 0 to 5 use icon set 8 for generations, and columns 6 and 7 use set
                    // 9, shifted down 2 pixels.
                    for (int column = 0; column < 8; column++)
                    {
                        // Columns are 21 pixels apart from x 49, so column 7 sits at x 196.
                        x = baseX + 21 * column;
                        y = baseY;
                        if (column >= 6)
                        {
                            y += 2;
                        }
                        // Columns 6 and 7 restart the icon index at 0 within set 9.
                        int iconSet = column >= 6 ? 9 : 8;
                        int iconIndex = column >= 6 ? column - 6 : column;
                        Draw_icon(g, x, y - 2, iconSet, iconIndex);
                    }
                }

                // ary1 holds ItemData objects for the shop list. The same vector feeds the rows,
                // the scroll bar and the explanation line.
                java.util.Vector<object> items = (java.util.Vector<object>)ary1;
                baseX = 30;
                baseY = 97;
                // At most five rows are drawn, starting from scrollValue_. Rows stay 19 pixels
                // apart, whatever the scroll.
                for (int index = scrollValue_; index < items.Size(); index++)
                {
                    // row is the position in the visible window. It decides the y, while index
                    // stays absolute.
                    int row = index - scrollValue_;
                    if (row >= 5)
                    {
                        break;
                    }
                    data.ItemData item = (data.ItemData)items.ElementAt(index);
                    x = baseX;
                    y = baseY + row * 19;
                    // select_ is an absolute list index, so the highlight shows only when the
                    // selected item is inside the visible window.
                    if (index == select_)
                    {
                        g.SetColor(SC_WINDOW_SELECT);
                        // The highlight runs from x 23 to 214, 191 by 16 pixels, so it covers
                        // icon, name and price.
                        g.FillRect(x - 7, y - 2, 191f, 16f);
                    }
                    kairo.unity.surface.TouchOption touch = kairo.unity.surface.TouchOption.Create().Margin(20, 20, 10, 10);
                    // List rows carry touch flag 16, not the 256 used by the info-window buttons.
                    touch.Flag(16);
                    // A list of five items or fewer never scrolls, so it uses touch id 10. Longer
                    // lists use id 11.
                    int touchId = items.Size() <= 5 ? 10 : 11;
                    // The touch value carries the absolute list index, not the visible row, so it
                    // can be compared directly with select_.
                    kairo.unity.surface.GameView.AddTouch(g, touchId, x - 7, y - 2, 191, 16, 131072 | index, touch);
                    if (item.new_)
                    {
                        // The new mark sits 20 pixels left of the row, outside the highlight.
                        g.DrawImage(apdat_.resCom_.img[147], x - 20, y + 2);
                    }
                    if (index == select_)
                    {
                        // The cursor is drawn 9 pixels left of the row start and 8 pixels down,
                        // over the highlight's left edge.
                        apdat_.resCom_.seb[21].Draw(g, x - 9, y + 8, apdat_.resCom_.img, -1);
                    }
                    // The item icon is drawn 2 pixels above the text row, and the name starts 20
                    // pixels to the right of it.
                    item.Draw_icon(g, x, y - 2, 0);
                    if (item.IsAutoStockChangeAble())
                    {
                        // The auto-stock marker overlaps the item icon, one pixel left of it and 4
                        // pixels above it.
                        apdat_.DrawSeb(g, x - 1, y - 6, apdat_.resCom_.seb[97], apdat_.resCom_.img[381], item.isAutoStock_ ? 0 : 1);
                    }
                    // Pages 0 and 1 share the name column and its grey rules. Pages 2 and 3 draw
                    // only numbers and marks.
                    if (page_ == 0 || page_ == 1)
                    {
                        g.SetColor(SC_WINDOW_BLACK);
                        // An item with flag bit 4 that is already owned is greyed. So is any item
                        // with none owned while selling (value1_ 1).
                        if (kairo.unity.util.BitUtil.Check(item.flag_, 4) && item.haveNum_ > 0)
                        {
                            g.SetColor(SC_WINDOW_GRAY);
                        }
                        if (value1_ == 1 && item.haveNum_ == 0)
                        {
                            g.SetColor(SC_WINDOW_GRAY);
                        }
                        // The name is drawn in whichever colour was set last, so a row that meets
                        // both grey conditions still comes out grey.
                        g.DrawString(item.name_, x + 20, y);
                        if (page_ == 0)
                        {
                            // The owned count is hidden for items with flag bit 4.
                            if (!kairo.unity.util.BitUtil.Check(item.flag_, 4))
                            {
                                apdat_.DrawNumImage(g, 11, item.haveNum_, 154, y + 1, 0, 4);
                            }
                            int price = 0;
                            // value1_ 0 uses the buy price and 1 the sell price. Any other value
                            // leaves the price at 0.
                            if (value1_ == 0)
                            {
                                price = item.GetPrice(0);
                            }
                            else if (value1_ == 1)
                            {
                                price = item.GetPrice(1);
                            }
                            // When buying, a price the player cannot pay is drawn in colour 14.
                            // When selling, the price is always drawn in colour 11.
                            int priceColor = value1_ != 0 || apdat_.ChPayMoney(price) ? 11 : 14;
                            // The price right-aligns at x 210, under the price heading.
                            apdat_.Draw_money(g, 210, y + 1, price, priceColor, 4);
                        }
                        else if (page_ == 1 && item.ufoItemType_ != -1)
                        {
                            // The bonus block starts from icon set 19, index 0, and an empty
                            // label. Kind 1 is the only kind that switches to set 18.
                            string bonusName = string.Empty;
                            int iconSet = 19;
                            int iconIndex = 0;
                            // ufoItemGetParam_[0] picks the bonus kind, from 0 to 4, and [1] is
                            // its amount. Any other kind draws no label and icon index 0.
                            int bonusValue = item.ufoItemGetParam_[1];
                            // Kinds 0, 2, 3 and 4 take their label from GuestData.PARAM_NAME at
                            // indexes 2, 0, 1 and 3, and use icon indexes 2, 0, 1 and 3.
                            if (item.ufoItemGetParam_[0] == 0)
                            {
                                bonusName = data.GuestData.PARAM_NAME[2];
                                iconIndex = 2;
                            }
                            else if (item.ufoItemGetParam_[0] == 1)
                            {
                                bonusName = "满足";
                                iconSet = 18;
                                iconIndex = 0;
                            }
                            else if (item.ufoItemGetParam_[0] == 2)
                            {
                                bonusName = data.GuestData.PARAM_NAME[0];
                                iconIndex = 0;
                            }
                            else if (item.ufoItemGetParam_[0] == 3)
                            {
                                bonusName = data.GuestData.PARAM_NAME[1];
                                iconIndex = 1;
                            }
                            else if (item.ufoItemGetParam_[0] == 4)
                            {
                                bonusName = data.GuestData.PARAM_NAME[3];
                                iconIndex = 3;
                            }
                            // valueX works out to x + 180, so with x 30 the bonus value
                            // right-aligns at 210 and its icon starts at 138, with the label at
                            // 156.
                            int valueX = x + 180 - 4 + 4;
                            int labelX = valueX - 72;
                            Draw_icon(g, labelX, y - 2, iconSet, iconIndex);
                            labelX += 18;
                            g.SetColor(SC_WINDOW_BLACK);
                            g.DrawString(bonusName, labelX, y);
                            apdat_.Draw_plusValue(g, valueX, y + 1, bonusValue, 11, 4);
                        }
                    }
                    else if (page_ == 2)
                    {
                        // The four values follow the header order, which maps columns to
                        // parameters 3, 0, 1 and 2.
                        for (int column = 0; column < 4; column++)
                        {
                            // Values are drawn 45 pixels into each column, at x 75, 118, 161 and
                            // 204, under the icons above.
                            int valueX = x + 45 + 43 * column;
                            int valueY = y;
                            int up = item.tenantItemUp_[column];
                            // A zero or negative increase leaves that column blank.
                            if (up > 0)
                            {
                                apdat_.DrawNumImage(g, 11, up, valueX, valueY + 1, 0, 4);
                            }
                        }
                    }
                    else if (page_ == 3)
                    {
                        // Eight mark columns line up with the eight icons drawn in the page 3
                        // header.
                        for (int column = 0; column < 8; column++)
                        {
                            // Marks sit at x 61 plus 21 per column, 12 pixels to the right of the
                            // header icons that start at x 49.
                            int valueX = x + 45 - 14 + 21 * column;
                            int valueY = y;
                            // Columns 0 to 5 read develGenerationPopular_ and columns 6 and 7 read
                            // develGenderPopular_, so those arrays must hold at least 6 and 2
                            // entries.
                            int popular = column >= 6 ? item.develGenderPopular_[column - 6] : item.develGenerationPopular_[column];
                            // A value of 0 draws nothing in its column.
                            if (popular > 0)
                            {
                                // The plus mark turns from colour 11 to colour 9 once the value
                                // reaches 3. A negative value shows a single minus in colour 14.
                                int color = popular < 3 ? 11 : 9;
                                apdat_.Draw_plus(g, valueX, valueY, 1, color, 4);
                            }
                            else if (popular < 0)
                            {
                                // A single minus mark in colour 14 is drawn however negative the
                                // value is.
                                apdat_.Draw_minus(g, valueX, valueY, 1, 14, 4);
                            }
                        }
                    }
                }
                // The scroll bar shows scrollValue_ out of the item count minus one, and passes 5
                // where the info window passes 1.
                apdat_.DrawVerticalScroll(g, 221, 85, 4, 110, scrollValue_, items.Size() - 1, 5);
                // While the help counter is positive, the help line replaces the item explanation.
                // It shows the quantity and the total, price times number, as a cost when buying
                // or a gain when selling.
                if (shopMode_helpMsgCnt > 0)
                {
                    // The help line takes the bottom row at y 200 and reuses the event character
                    // portrait beside its text.
                    x = 18;
                    baseY = 200;
                    g.SetColor(SC_WINDOW_BLACK);
                    g.DrawString(shopMode_helpMsg, x + 24, baseY + 1, 1);
                    Draw_eventCharaClip(g, x, baseY - 3, 3, 1, 18, 18);
                    // shopMode_helpMsg_itemId must index itemData_. The item, number and price are
                    // read together, so all three must be set whenever the counter is raised.
                    data.ItemData helpItem = apdat_.itemData_[shopMode_helpMsg_itemId];
                    int helpNum = shopMode_helpMsg_num;
                    int helpPrice = shopMode_helpMsg_price;
                    int iconX = x + 95;
                    // Both modes show the item icon at x 113 and the quantity after it. Only the
                    // sign and colour of the total differ.
                    if (value1_ == 0)
                    {
                        helpItem.Draw_icon(g, iconX, baseY - 1, 0);
                        apdat_.Draw_multiValue(g, iconX + 18, baseY + 2, helpNum, 9, 1);
                        // When buying, the cost is price times count, drawn as a minus amount in
                        // colour 14. Buying 3 at 120 shows a cost of 360.
                        apdat_.Draw_minusMoney(g, iconX + 106, baseY + 2, helpPrice * helpNum, 14, 4);
                    }
                    else if (value1_ == 1)
                    {
                        helpItem.Draw_icon(g, iconX, baseY - 1, 0);
                        apdat_.Draw_multiValue(g, iconX + 18, baseY + 2, helpNum, 9, 1);
                        // When selling, the same product is drawn as a plus amount in colour 9.
                        apdat_.Draw_plusMoney(g, iconX + 106, baseY + 2, helpPrice * helpNum, 9, 4);
                    }
                }
                else
                {
                    // select_ must be a valid index into the list whenever no help message is
                    // shown.
                    data.ItemData selected = (data.ItemData)items.ElementAt(select_);
                    // The explanation row is at y 201, one pixel below the help line.
                    y = 201;
                    if (page_ == 0 || page_ == 1)
                    {
                        // Pages 0 and 1 let the selected item draw its own explanation, centred at
                        // x 120.
                        selected.Draw_winBtmExplain2(g, 120, y);
                    }
                    else
                    {
                        // Pages 2 and 3 show a fixed development caption instead of the item's
                        // explanation, centred together with its icon.
                        string develLabel = "游戏研发";
                        int develWidth = 18 + font.StringWidth(develLabel);
                        Draw_icon(g, 120 - develWidth / 2, y - 2, 40, 0);
                        g.SetColor(SC_WINDOW_BLACK);
                        g.DrawString(develLabel, 120 + develWidth / 2, y, 4);
                    }
                }
            }
            else if (type_ == TYPE_SHOPPING_ITEMSELECT2)
            {
                // The quantity dialog is a smaller 200 by 123 window, with its box from (27, 96)
                // to (209, 161).
                apdat_.DrawWindow(g, 200, 123, 0, string.Empty);
                apdat_.DrawBox(g, 27, 96, 209, 161);
                // itemData_ must be set to the item being bought or sold, because the whole dialog
                // is drawn from it.
                data.ItemData item = itemData_;
                // value1_ 0 means buying, and any other value means selling. value2_ is the
                // quantity.
                bool buying = value1_ == 0;
                // The quantity is read as it stands. The arrows only register touches, and any
                // change to value2_ is made outside this method.
                int count = value2_;
                baseY = 73;
                string itemName = item.name_;
                // The width adds 18 pixels for the icon, so icon and name are centred together on
                // x 120 in the title bar.
                int nameWidth = 18 + font.StringWidth(itemName);
                item.Draw_icon(g, 120 - nameWidth / 2, baseY - 2, 0);
                if (item.IsAutoStockChangeAble())
                {
                    apdat_.DrawSeb(g, 120 - nameWidth / 2 - 1, baseY - 2 - 4, apdat_.resCom_.seb[97], apdat_.resCom_.img[381], item.isAutoStock_ ? 0 : 1);
                }
                g.SetColor(SC_WINDOW_WHITE);
                // The name is drawn in white and right-aligned at the right edge of the centred
                // block.
                g.DrawString(itemName, 120 + nameWidth / 2, baseY, 4);
                baseX = 66;
                baseY = 89;
                g.DrawImage(apdat_.resCom_.img[219], baseX, baseY);
                g.SetColor(SC_WINDOW_BLACK);
                // The prompt is left-aligned at x 77, and the character portrait is drawn at x 43.
                g.DrawString(!buying ? "决定出售量" : "决定购买数", baseX + 34 + 19 - 42, baseY - 1 + 4, 1);
                Draw_eventCharaClip(g, baseX + 19 - 42, baseY - 3 + 4, 3, 1, 18, 18);
                baseX = 40;
                baseY = 122;
                // Row 0 holds the quantity and row 1 the total.
                for (int row = 0; row < 2; row++)
                {
                    x = baseX;
                    // The rows are 25 pixels apart, at y 122 and 147, both starting at x 40.
                    y = baseY + 25 * row;
                    g.SetColor(SC_WINDOW_BLACK);
                    string label;
                    if (row == 0)
                    {
                        label = !buying ? "出售量" : "购买数";
                    }
                    else
                    {
                        label = "共计金额";
                    }
                    g.DrawString(label, x, y);
                    if (row == 0)
                    {
                        // leftX and rightX already include x, and AddTouch adds x once more, so
                        // with x 40 the touch areas start at x 145 and 196.
                        int leftX = x + 69 - 3;
                        int rightX = x + 113 + 3;
                        kairo.unity.surface.TouchOption leftTouch = kairo.unity.surface.TouchOption.Create().Margin(40, 10, 20, 20);
                        kairo.unity.surface.TouchOption rightTouch = kairo.unity.surface.TouchOption.Create().Margin(10, 40, 20, 20);
                        // Both arrows carry the extended value 131073. The sprite frame and the
                        // value, 16 or 18, tell them apart.
                        leftTouch.ExtendValues(131073);
                        rightTouch.ExtendValues(131073);
                        // The two quantity arrows share touch id 21 and extended value 131073.
                        // They are told apart by sprite frames 0 and 1 and by the values 16 and
                        // 18.
                        kairo.unity.surface.GameView.AddTouch(g, 21, x + leftX - 1, y + 10 - 3, apdat_.resCom_.seb[1], 0, 16, leftTouch);
                        // The touch size comes from the seb[1] sprite frame passed with each call,
                        // frame 0 for left and frame 1 for right.
                        kairo.unity.surface.GameView.AddTouch(g, 21, x + rightX - 1 + 1, y + 10 - 3, apdat_.resCom_.seb[1], 1, 18, rightTouch);
                        // A select_ of 1 highlights the quantity field, and 0 highlights the
                        // decide button below.
                        if (select_ == 1)
                        {
                            g.SetColor(SC_WINDOW_SELECT);
                            g.FillRect(x + 115, y - 1, 31f, 14f);
                        }
                        // The quantity is drawn at x 171, inside the highlight that runs from x
                        // 155 to 186.
                        apdat_.DrawNumImage(g, 11, count, x + 131, y + 1, 0, 2);
                    }
                    else if (row == 1)
                    {
                        // The total uses the buy price when buying and the sell price otherwise,
                        // times the quantity. For example, 3 at 120 gives 360.
                        int total = item.GetPrice(buying ? 0 : 1) * count;
                        // When buying, a total the player cannot pay turns colour 14.
                        int totalColor = !buying || apdat_.ChPayMoney(total) ? 9 : 14;
                        // The total right-aligns at x 193.
                        apdat_.Draw_money(g, x + 153, y + 1, total, totalColor, 4);
                    }
                }
                baseY = 176;
                kairo.unity.surface.TouchOption decideTouch = kairo.unity.surface.TouchOption.Create();
                // The decide touch uses flag 272 here, where the info and setting windows use 256.
                decideTouch.Flag(272);
                decideTouch.Margin(30, 30, 20, 20);
                // select_ 0 highlights the buy or sell button, and its label follows the same
                // buying flag as the texts above.
                Draw_btmMsg_touch(g, !buying ? "出售" : "购买", 120, baseY, select_ == 0, select_ == 0, SC_WINDOW_BLACK, 0, decideTouch);
            }
            else if (type_ == TYPE_NEWGAME)
            {
                // extraH enlarges the window by 32 and shiftY lifts the contents by 12. Every Y
                // coordinate in this branch subtracts extraH / 2 and adds shiftY, so the two must
                // change together.
                int extraH = 32;
                int shiftY = -12;
                // The window is 218 pixels high, 186 plus extraH, and its title is the
                // start-from-scratch label.
                apdat_.DrawWindow(g, 220, 186 + extraH, 0, "从头开始");
                // The box runs from y 20 to 197: 48 - 16 - 12 at the top, plus 145 + 32 in height.
                apdat_.DrawBox(g, 17, 48 - extraH / 2 + shiftY, 219, 48 - extraH / 2 + shiftY + 145 + extraH);
                // Hero data 0 supplies both the manager name on row 1 and the walking figure on
                // row 2.
                data.GuestData hero = data.GuestData.GetHeroData(0);
                baseX = 0;
                baseY = 65 - extraH / 2 + shiftY;
                // The banner image starts at x 30 on row 37, and the blue outline is drawn over it
                // at the same corner, 179 by 62 pixels.
                g.DrawImage(apdat_.resEvent_.img[9], 30f, baseY, 0, 9, 180, 63);
                g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(52, 133, 255));
                g.DrawRect(30f, baseY, 179f, 62f);
                for (int chara = 0; chara < 2; chara++)
                {
                    // The two characters stand at x 163 and 184, on the banner's bottom edge at
                    // baseY + 62.
                    x = baseX + 163 + 21 * chara;
                    y = baseY + 62;
                    int motion = 0;
                    int charaId = 0;
                    if (chara == 0)
                    {
                        charaId = 0;
                    }
                    else if (chara == 1)
                    {
                        charaId = 1;
                    }
                    // Page 1 animates the two characters, and page 0 holds frame 0.
                    if (page_ == 1)
                    {
                        motion = 3;
                        // Page 1 uses motion 3 and frame_ as the animation counter, so the pair
                        // animates once the form advances to the second page.
                        Draw_eventChara(g, x, y, charaId, motion, 2, frame_);
                    }
                    else
                    {
                        // Page 0 holds motion 0 on frame 0, so the characters stand still while
                        // the player fills in the form.
                        Draw_eventCharaFrame(g, x, y, charaId, motion, 2, 0);
                    }
                    if (chara == 0)
                    {
                        // Only the first character speaks. Its text changes between page 0 and
                        // page 1, and the bubble is placed 53 pixels above its feet.
                        string speech = page_ != 1 ? "招聘喽！" : "欢迎！";
                        apdat_.Draw_fukidashi(g, speech, x, y - 50 - 3);
                    }
                }

                // The start button sits at y 199: 206 + 16 - 12 + 1.
                baseY = 206 + extraH / 2 + shiftY + 1;
                // Rows 0 to 3 use select_ values 0 to 3, so 4 selects the start button.
                bool startSelected = select_ == 4;
                string startLabel = "开始游戏";
                x = 120;
                y = baseY;
                // The width is measured with the same font as at the top of the method, so the
                // highlight fits the drawn text.
                int startWidth = g.GetFont((kairo.unity.ui.Font)null).StringWidth(startLabel);
                if (startSelected)
                {
                    g.SetColor(SC_WINDOW_SELECT);
                    g.FillRect(x - (startWidth + 16) / 2, y, startWidth + 16, 16f);
                }
                // Touches are registered only on page 0. On page 1 the whole screen takes a single
                // tap instead.
                if (page_ == 0)
                {
                    kairo.unity.surface.TouchOption startTouch = kairo.unity.surface.TouchOption.Create();
                    startTouch.Flag(272);
                    startTouch.Margin(30, 30, 20, 20);
                    // The value 131076 is 131072 ORed with 4, the same index as the start button's
                    // select_ value.
                    kairo.unity.surface.GameView.AddTouch(g, 11, x - (startWidth + 16) / 2, y, startWidth + 16, 16, 131076, startTouch);
                }
                g.SetColor(SC_WINDOW_BLACK);
                // The start label is centred on x 120, 2 pixels below the top of the highlight.
                g.DrawString(startLabel, x, y + 2, 2);
                if (startSelected)
                {
                    if (page_ == 0)
                    {
                        // On page 0 the selected start button gets the animated cursor, 4 pixels
                        // left of the highlight.
                        apdat_.resCom_.seb[21].Draw(g, x - (startWidth + 16) / 2 - 4, y + 9, apdat_.resCom_.img, -1);
                    }
                    else
                    {
                        // On page 1 the cursor is drawn as frame 0 of seb[21] through DrawSeb, in
                        // place of the Draw call used on page 0.
                        apdat_.DrawSeb(g, x - (startWidth + 16) / 2 - 4, y + 9, apdat_.resCom_.seb[21], apdat_.resCom_.img[70], 0);
                    }
                }

                // ary1 holds the face data arrays and ary2 the rival ActChara list.
                // WORKI_NEWGAME_FACEINDEX and WORKI_NEWGAME_BCHARAINDEX index into them.
                java.util.Vector<object> faces = (java.util.Vector<object>)ary1;
                java.util.Vector<object> rivals = (java.util.Vector<object>)ary2;
                string[] labels = new string[] { "店铺的名字", "店长的名字", "性別", "对战角色" };
                baseX = 27;
                // Rows begin at y 103 (135 - 16 - 12) and are 22 pixels apart. Rows 2 and 3 are
                // pushed down a further 3 and 10 pixels to make room for the figure and the rival
                // icon.
                baseY = 135 - extraH / 2 + shiftY;
                for (int row = 0; row < labels.Length; row++)
                {
                    x = baseX;
                    y = baseY + 22 * row;
                    bool invalid = false;
                    // In debug builds, a rival whose state_ is 0 is drawn in red.
                    if (kairo.common.cfg.Config.DEBUG_CMD && row == 3)
                    {
                        // The debug check reads the same rival that row 3 draws below, so both use
                        // the same index.
                        data.ActChara debugChara = (data.ActChara)rivals.ElementAt(workI_[WORKI_NEWGAME_BCHARAINDEX]);
                        if (debugChara.state_ == 0)
                        {
                            invalid = true;
                        }
                    }
                    if (row == 2)
                    {
                        // Row 2 moves down 3 pixels, and row 3 moves down 10 pixels below.
                        y += 3;
                    }
                    else if (row == 3)
                    {
                        y += 10;
                    }
                    // TRCX sets the value column relative to the label. The 100 by 16 highlight is
                    // centred on it and raised 2 pixels, so 12-pixel text sits in its middle.
                    int centerX = x + TRCX;
                    int rowWidth = 100;
                    int rowHeight = 16;
                    int rowX = centerX - rowWidth / 2;
                    int rowY = y - (rowHeight - 12) / 2;
                    g.SetColor(SC_WINDOW_BLUE);
                    if (invalid)
                    {
                        g.SetColor(SC_WINDOW_RED);
                    }
                    // Labels are drawn in window blue, or in red when the debug check marks the
                    // rival as invalid.
                    g.DrawString(labels[row], x, y);
                    if (row == 2)
                    {
                        int maleCount = 0;
                        // The male count is taken fresh each frame from the face list, so adding
                        // or reordering faces changes the split right away.
                        for (int index = 0; index < faces.Size(); index++)
                        {
                            int[] face = (int[])faces.ElementAt(index);
                            if (face[data.GuestData.FACEDATAIDX_00_GENDER] == 0)
                            {
                                maleCount++;
                            }
                        }
                        // Faces are assumed to be listed with all gender-0 entries first. The
                        // index is then split at the male count: with 3 male faces, index 4 is
                        // female number 1.
                        bool isMale = workI_[WORKI_NEWGAME_FACEINDEX] < maleCount;
                        string genderName = data.GuestData.GENDER_STR[isMale ? 0 : 1];
                        // With 3 male faces, index 1 is male number 1 and index 4 is female number
                        // 1. The number is counted from 0 within each gender.
                        int faceNumber = !isMale ? workI_[WORKI_NEWGAME_FACEINDEX] - maleCount : workI_[WORKI_NEWGAME_FACEINDEX];
                        if (isMale)
                        {
                            g.SetColor(SC_WINDOW_BLACK);
                        }
                        else
                        {
                            g.SetColor(SC_WINDOW_RED);
                        }
                        // The number is prefixed with a literal "0", so only values below 10 print
                        // as two digits.
                        g.DrawString(genderName + "0" + faceNumber, x + font.StringWidth(labels[row]) + 11, y);
                    }
                    else if (row == 3)
                    {
                        g.SetColor(SC_WINDOW_BLACK);
                        if (invalid)
                        {
                            g.SetColor(SC_WINDOW_RED);
                        }
                        // The rival counter shows a one-based position over the list size, for
                        // example 2/6 for index 1 among six rivals.
                        g.DrawString((workI_[WORKI_NEWGAME_BCHARAINDEX] + 1) + "/" + rivals.Size(), x + font.StringWidth(labels[row]) + 11, y);
                    }
                    // Rows 2 and 3 have no highlight bar. When selected, they show arrow touches
                    // instead, added in the second loop.
                    if (row == select_ && row != 2 && row != 3)
                    {
                        g.SetColor(SC_WINDOW_SELECT);
                        g.FillRect(rowX, rowY, rowWidth, rowHeight);
                    }
                    if (page_ == 0)
                    {
                        kairo.unity.surface.TouchOption rowTouch = kairo.unity.surface.TouchOption.Create().Margin(30, 20, 10, 10);
                        if (row == 0 || row == 1)
                        {
                            // Only the two name rows get touch flag 256.
                            rowTouch.Flag(256);
                        }
                        // Row touches carry 131072 ORed with the row, matching select_ 0 to 3. The
                        // start button uses 4, so the five values never collide.
                        kairo.unity.surface.GameView.AddTouch(g, 11, rowX, rowY, rowWidth, rowHeight, 131072 | row, rowTouch);
                    }
                    if (row == 0)
                    {
                        g.SetColor(SC_WINDOW_BLACK);
                        // The shop name comes from the title form's newGameName_ and is centred on
                        // the value column.
                        g.DrawString(apdat_.frmTitle_.newGameName_, centerX, y, 2);
                    }
                    else if (row == 1)
                    {
                        g.SetColor(SC_WINDOW_BLACK);
                        g.DrawString(hero.name_, centerX, y, 2);
                    }
                    else if (row == 2)
                    {
                        // The facing cycles through 4 directions, changing every 4 frames, so one
                        // full turn takes 16 frames.
                        int direction = frame_ % 16 / 4;
                        // SetDispPlayerData is called right before each DrawDispPlayer in this
                        // method, so the shared display figure is set to this character, direction
                        // and frame before it is drawn.
                        game.UserData.SetDispPlayerData(0, hero, direction, 2, frame_);
                        game.UserData.DrawDispPlayer(g, centerX - 2, y + 17 + 3, 0, direction);
                        // While a row is not selected, its arrows are drawn as plain sprites. When
                        // it is selected, the second loop registers them as touch areas instead.
                        if (row != select_)
                        {
                            // The arrow sprites sit at centerX - 39 and centerX + 32, the same
                            // positions where the second loop registers the arrow touches.
                            apdat_.DrawSeb(g, centerX - 40 - 5 + 6, y + rowHeight / 2 - 1, apdat_.resCom_.seb[1], apdat_.resCom_.img[27], 0);
                            apdat_.DrawSeb(g, centerX + 40 + 7 - 15, y + rowHeight / 2 - 1, apdat_.resCom_.seb[1], apdat_.resCom_.img[27], 1);
                        }
                    }
                    else if (row == 3)
                    {
                        data.ActChara rival = (data.ActChara)rivals.ElementAt(workI_[WORKI_NEWGAME_BCHARAINDEX]);
                        // The rival icon comes from set 14, indexed by the rival's id_, and is
                        // centred 9 pixels left of the value column.
                        Draw_icon(g, centerX - 9, y - 2 + 16 - 4, 14, rival.id_);
                        int[] logo = apdat_.resTM_.seb[6].GetSprite(rival.nameLogoIndex_, 0);
                        // The logo is centred using its sprite width, GetSprite(...)[4].
                        apdat_.DrawSeb(g, centerX - logo[4] / 2 + 9 - 9 - 2, y + 4 + 14 - 5, apdat_.resTM_.seb[6], apdat_.resTM_.img[35], rival.nameLogoIndex_);
                        if (row != select_)
                        {
                            apdat_.DrawSeb(g, centerX - 40 - 5 + 6, y + rowHeight / 2 - 1, apdat_.resCom_.seb[1], apdat_.resCom_.img[27], 0);
                            apdat_.DrawSeb(g, centerX + 40 + 7 - 15, y + rowHeight / 2 - 1, apdat_.resCom_.seb[1], apdat_.resCom_.img[27], 1);
                        }
                    }
                    if (row == select_)
                    {
                        // The cursor is drawn at the row's left edge, halfway down the 16-pixel
                        // highlight, including rows 2 and 3, which have no highlight bar.
                        apdat_.resCom_.seb[21].Draw(g, rowX, rowY + rowHeight / 2, apdat_.resCom_.img, -1);
                    }
                }
                // This loop repeats the Y offsets of the first loop (+3 for row 2, +10 for row 3).
                // The arrow touches must line up with the sprites drawn there.
                for (int row = 0; row < labels.Length; row++)
                {
                    x = baseX;
                    y = baseY + 22 * row;
                    if (row == 2)
                    {
                        y += 3;
                    }
                    else if (row == 3)
                    {
                        y += 10;
                    }
                    int centerX = x + TRCX;
                    int rowHeight = 16;
                    if (row == select_)
                    {
                        if (row == 2 || row == 3)
                        {
                            kairo.unity.surface.TouchOption leftTouch = kairo.unity.surface.TouchOption.Create().Margin(0, 0, 0, 0);
                            kairo.unity.surface.TouchOption rightTouch = kairo.unity.surface.TouchOption.Create().Margin(0, 0, 0, 0);
                            leftTouch.ExtendValues(131072 | row);
                            rightTouch.ExtendValues(131072 | row);
                            // Arrow touches use id 18, value 16 on the left and 18 on the right,
                            // and the row index in the extended value, with no margins.
                            kairo.unity.surface.GameView.AddTouch(g, 18, centerX - 40 - 5 + 6, y + rowHeight / 2 - 1, apdat_.resCom_.seb[1], 0, 16, leftTouch);
                            kairo.unity.surface.GameView.AddTouch(g, 18, centerX + 40 + 7 - 15, y + rowHeight / 2 - 1, apdat_.resCom_.seb[1], 1, 18, rightTouch);
                        }
                    }
                }
                if (page_ == 1)
                {
                    kairo.unity.surface.GameView.AddTouch(2, kairo.unity.surface.TouchOption.Create(2));
                }
            }
            else if (type_ == TYPE_GET_OBJ || type_ == TYPE_GET_OBJ_FROM_CHARA || type_ == TYPE_GET_OBJ_FROM_AWARD || type_ == TYPE_GET_OBJ_FROM_AWARD_MANY || type_ == TYPE_GET_OBJ_FROM_TMAWARD || type_ == TYPE_GET_OBJ_FROM_HSC || type_ == TYPE_GET_OBJ_TOGATHER || type_ == TYPE_GET_OBJ_KUMAX || type_ == TYPE_DEVEL_NV_COMPLETE)
            {
                // All the get-object pop-ups share one 222 by 170 window, with a text box from y
                // 139 to 202 and the event backdrop at y 66.
                apdat_.DrawWindow(g, 222, 170, 0, "活动");
                apdat_.DrawBox(g, 15, 139, 224, 202);
                baseY = 66;
                g.DrawImage(apdat_.resEvent_.img[17], 30f, baseY);
                bool wide = false;
                // "Wide" picks the larger backdrop for the listed object kinds, and for item kind
                // 4 only when many items are awarded. It also moves the characters that follow.
                if (getObjType_ == 1 || getObjType_ == 2 || getObjType_ == 3 || getObjType_ == 0 || getObjType_ == 5 || getObjType_ == 6 || type_ == TYPE_GET_OBJ_FROM_AWARD_MANY && getObjType_ == 4)
                {
                    wide = true;
                }
                if (!wide)
                {
                    // The narrow backdrop is drawn at x 96, 15 pixels below the top. The wide one
                    // is drawn at x 77, 5 pixels below.
                    baseX = 96;
                    y = baseY + 15;
                    g.DrawImage(apdat_.resEvent_.img[15], baseX, y);
                }
                else
                {
                    baseX = 77;
                    y = baseY + 5;
                    g.DrawImage(apdat_.resEvent_.img[16], baseX, y);
                }

                baseY = 81;
                y = baseY + 31 - 14;
                // getObjType_ picks the picture. Kinds 0 to 6 and 8 to 12 each have a case, and
                // any other kind, such as 7, draws no picture.
                if (getObjType_ == 0)
                {
                    // The money is centred on x = 120 as 8 pixels per digit plus 10. Draw_money
                    // draws right-aligned from the given x.
                    int moneyWidth = main.AppData.GetFig(getObjValue_) * 8 + 10;
                    // For a 4-digit amount the width is 42, so the money right-aligns at x 141 and
                    // its 8-pixel overhang on each side centres it.
                    apdat_.Draw_money(g, 120 + moneyWidth / 2, baseY + 23 - 8 + 22, getObjValue_, 9);
                    // x 112 is 8 pixels left of centre. Every single centred icon in this picture
                    // section uses the same x.
                    Draw_icon(g, 112, baseY + 33 - 8 - 8, 31, 0);
                }
                else if (getObjType_ == 1 || getObjType_ == 2)
                {
                    // Object kinds 1 and 2 both index guestData_ with getObjValue_.
                    data.GuestData guest = apdat_.guestData_[getObjValue_];
                    // The figure turns through 4 directions every 16 frames, the same turning used
                    // on the new-game screen.
                    int direction = frame_ % 16 / 4;
                    game.UserData.SetDispPlayerData(0, guest, direction, 2, frame_);
                    game.UserData.DrawDispPlayer(g, 120, baseY + 50);
                    // Only the plain get type shows the greeting bubble, and only from frame 40,
                    // when the text box is fully open.
                    if (type_ == TYPE_GET_OBJ && frame_ >= 40)
                    {
                        apdat_.Draw_fukidashi(g, "请多指教", 120, baseY + 50 - 50);
                    }
                }
                else if (getObjType_ == 3)
                {
                    x = 77;
                    y = baseY - 10;
                    // The preview is clipped to 80 by 64 pixels, and the clip is popped right
                    // after drawing.
                    g.ClipRect(x + 3, y + 3, 80f, 64f, true);
                    // getObjValue_ indexes baseGameData_ for kind 3, guestData_ for kinds 1 and 2,
                    // itemData_ for kinds 4 and 11, activityData_ for kind 10 and spCornerData_
                    // for kind 12. For kinds 0, 8 and 9 it is an amount.
                    data.BaseGameData wonData = apdat_.baseGameData_[getObjValue_];
                    data.MapchipData mapchip = wonData.GetMapchipData();
                    int shiftX = 0;
                    int shiftY = 0;
                    // Buildings of type 0 move up 5 pixels. For other types the X shift depends on
                    // the layout pattern, -7 for 0 and +1 for 1.
                    if (wonData.buildType_ == 0)
                    {
                        shiftX = 0;
                        shiftY += -5;
                    }
                    else if (mapchip.buildLayoutPattern_ == 0)
                    {
                        shiftX = -7;
                    }
                    else if (mapchip.buildLayoutPattern_ == 1)
                    {
                        shiftX = 1;
                    }
                    // The preview is centred at x 120 plus the shift, 40 pixels below the clip's
                    // top row.
                    data.MapchipData.DrawMapchip2(g, 120 + shiftX, y + 40 + shiftY, wonData.mapchipDataId_, 0);
                    g.PopClip();
                }
                else if (getObjType_ == 4)
                {
                    data.ItemData wonItem = apdat_.itemData_[getObjValue_];
                    if (type_ == TYPE_GET_OBJ_FROM_AWARD_MANY)
                    {
                        // The width is a 28-pixel icon plus 8 per digit of the count, and it is
                        // centred at 120.
                        int itemWidth = 28 + main.AppData.GetFig(getObjValue2_) * 8;
                        // For a count of 12 the width is 44, so the icon starts at x 98 and the
                        // count right-aligns at x 142.
                        wonItem.Draw_icon(g, 120 - itemWidth / 2, y, 0);
                        apdat_.Draw_multiValue(g, 120 + itemWidth / 2, y + 3, getObjValue2_, 9, 4);
                    }
                    else
                    {
                        wonItem.Draw_icon(g, 112, y, 0);
                    }
                }
                else if (getObjType_ == 5)
                {
                    kairo.unity.ui.Image kitImage = apdat_.resCom_.img[341];
                    // The kit image is centred by its own width and drawn 2 pixels above the row.
                    g.DrawImage(kitImage, 120 - kitImage.GetWidth() / 2, baseY - 2);
                }
                else if (getObjType_ == 6)
                {
                    kairo.unity.ui.Image moveImage = apdat_.resCom_.img[119];
                    // The move image is centred the same way, but 4 pixels lower.
                    g.DrawImage(moveImage, 120 - moveImage.GetWidth() / 2, baseY - 2 + 4);
                }
                else if (getObjType_ == 8)
                {
                    // For 30 points the width is 34, so the icon starts at x 103 and the number
                    // right-aligns at x 137.
                    int pointWidth = 18 + main.AppData.GetFig(getObjValue_) * 8;
                    Draw_icon(g, 120 - pointWidth / 2, y - 2 + 2, 18, 0);
                    apdat_.DrawNumImage(g, 18, getObjValue_, 120 + pointWidth / 2, y + 1 + 2, 0, 4);
                }
                else if (getObjType_ == 9)
                {
                    Draw_icon(g, 112, baseY + 14, 18, 2);
                    // Kind 9 puts its number at x 120, 18 pixels below its icon, using number set
                    // 19.
                    apdat_.DrawNumImage(g, 19, getObjValue_, 120, baseY + 29 + 3, 0, 2);
                }
                else if (getObjType_ == 10)
                {
                    data.ActivityData activity = apdat_.activityData_[getObjValue_];
                    // The activity draws its own icon at the same centred x 112 as the other
                    // single icons.
                    activity.Draw_icon(g, 112, y);
                }
                else if (getObjType_ == 11)
                {
                    data.ItemData wonItem = apdat_.itemData_[getObjValue_];
                    wonItem.Draw_icon(g, 112, y, 0);
                }
                else if (getObjType_ == 12)
                {
                    Draw_icon(g, 112, y, 29, 0);
                }

                // The companions drawn below depend on type_, not on getObjType_, so the same
                // picture can come with different characters.
                if (type_ == TYPE_GET_OBJ_FROM_CHARA)
                {
                    y = baseY + 60;
                    for (int chara = 0; chara < 2; chara++)
                    {
                        if (wide)
                        {
                            x = 46 + 17 * chara;
                        }
                        else
                        {
                            x = 55 + 21 * chara;
                        }
                        int motion = 0;
                        // charaId is 1 for the first slot and 0 for the second, so the pair is
                        // drawn in reverse id order.
                        int charaId = chara == 0 ? 1 : 0;
                        // Characters stay on frame 0 for the first 40 frames. After that they
                        // animate, with the frame count restarting at 0.
                        if (frame_ >= 40)
                        {
                            motion = 3;
                            // Subtracting 40 restarts the animation at frame 0 when the text box
                            // finishes opening.
                            Draw_eventChara(g, x, y, charaId, motion, 1, frame_ - 40);
                        }
                        else
                        {
                            Draw_eventCharaFrame(g, x, y, charaId, motion, 1, 0);
                        }
                    }
                    // The introducer stands at x 188 with the wide backdrop or at 175 with the
                    // narrow one, on the same row as the pair.
                    x = wide ? 188 : 175;
                    data.GuestData introducer = guestData_;
                    // The introducer uses direction 2 and is held on motion 0 with frame_, while
                    // the pair animates.
                    game.UserData.SetDispPlayerData(0, introducer, 0, 2, frame_);
                    game.UserData.DrawDispPlayer(g, x, y);
                    if (frame_ >= 40)
                    {
                        apdat_.Draw_fukidashi(g, "请", x, y - 52);
                    }
                }
                else if (type_ == TYPE_GET_OBJ_FROM_AWARD || type_ == TYPE_GET_OBJ_FROM_AWARD_MANY || type_ == TYPE_GET_OBJ_FROM_TMAWARD || type_ == TYPE_GET_OBJ_FROM_HSC)
                {
                    y = baseY + 60;
                    for (int chara = 0; chara < 2; chara++)
                    {
                        x = 46 + 17 * chara;
                        int motion = 0;
                        int charaId = chara == 0 ? 1 : 0;
                        if (frame_ >= 40)
                        {
                            motion = 3;
                            Draw_eventChara(g, x, y, charaId, motion, 1, frame_ - 40);
                        }
                        else
                        {
                            Draw_eventCharaFrame(g, x, y, charaId, motion, 1, 0);
                        }
                    }
                    x = 185;
                    // Award-type pop-ups show event character 2 at x 185 as the giver, held on
                    // frame 0.
                    Draw_eventCharaFrame(g, x, y, 2, 0, 2, 0);
                    if (frame_ >= 40)
                    {
                        apdat_.Draw_fukidashi(g, "请", x, y - 51);
                    }
                }
                else if (type_ == TYPE_GET_OBJ_TOGATHER)
                {
                    y = baseY + 60;
                    int jumping = 0;
                    int jumpHeight = 0;
                    if (frame_ >= 40)
                    {
                        int restFrames = 6;
                        int jumpFrames = 16;
                        // One cycle is 6 + 6 + 16 = 28 frames. The jump covers phases 6 to 21, and
                        // the rest of the cycle stays on the ground.
                        int cycle = restFrames * 2 + jumpFrames;
                        // At frame_ 55, phase is 15, inside the jump, 9 frames into it. At frame_
                        // 73 phase is 5, still resting.
                        int phase = (frame_ - 40) % cycle;
                        if (phase >= restFrames && phase < restFrames + jumpFrames)
                        {
                            jumping = 1;
                            // The height follows a parabola peaking at 5 pixels over the 16 jump
                            // frames.
                            jumpHeight = (int)game.GameUtil.GetParabolaPos(5f, jumpFrames, phase - restFrames);
                        }
                    }
                    baseX = 44;
                    // Both special characters use the same jumpHeight, so they hop together, at x
                    // 44 and 64.
                    Draw_spChara(g, baseX, y - jumpHeight, 7, jumping, 0, 0);
                    baseX = 64;
                    Draw_spChara(g, baseX, y - jumpHeight, 6, jumping, 0, 0);
                    x = 190;
                    // getObjValue2_ indexes guestData_ for the companion, while getObjValue_ still
                    // names the won object.
                    data.GuestData companion = apdat_.guestData_[getObjValue2_];
                    game.UserData.SetDispPlayerData(0, companion, 0, 2, frame_);
                    game.UserData.DrawDispPlayer(g, x, y);
                    if (frame_ >= 40)
                    {
                        apdat_.Draw_fukidashi(g, "一起过来！", x, y - 50);
                    }
                }
                else if (type_ == TYPE_GET_OBJ_KUMAX)
                {
                    y = baseY + 60;
                    for (int chara = 0; chara < 2; chara++)
                    {
                        x = 46 + 17 * chara;
                        int motion = 0;
                        int charaId = chara == 0 ? 1 : 0;
                        if (frame_ >= 40)
                        {
                            motion = 3;
                            Draw_eventChara(g, x, y, charaId, motion, 1, frame_ - 40);
                        }
                        else
                        {
                            Draw_eventCharaFrame(g, x, y, charaId, motion, 1, 0);
                        }
                    }
                    x = 185;
                    // The bear-type pop-up shows event character 4 at x 185, held on frame 0.
                    Draw_eventCharaFrame(g, x, y, 4, 0, 2, 0);
                    if (frame_ >= 40)
                    {
                        apdat_.Draw_fukidashi(g, "请", x, y - 51);
                    }
                }
                else if (type_ == TYPE_DEVEL_NV_COMPLETE)
                {
                    y = baseY + 60;
                    x = wide ? 52 : 65;
                    // The developer comes from udat_ and stands on the left at x 52 or 65, using
                    // facing 1 where the introducer uses 2.
                    data.GuestData developer = udat_.GetGameDevelDeveloperData();
                    game.UserData.SetDispPlayerData(0, developer, 0, 1, frame_);
                    game.UserData.DrawDispPlayer(g, x, y);
                    if (frame_ >= 40)
                    {
                        apdat_.Draw_fukidashi(g, "成功啦！", x, y - 52);
                    }
                    for (int chara = 0; chara < 2; chara++)
                    {
                        if (wide)
                        {
                            // With the wide backdrop the pair stands on the right at x 194 and
                            // 177. Otherwise it stands at x 55 and 34, to the left.
                            x = 194 - 17 * chara;
                        }
                        else
                        {
                            x = 55 - 21 * chara;
                        }
                        int motion = 0;
                        int charaId = chara == 0 ? 1 : 0;
                        if (frame_ >= 40)
                        {
                            motion = 3;
                            Draw_eventChara(g, x, y, charaId, motion, 2, frame_ - 40);
                        }
                        else
                        {
                            Draw_eventCharaFrame(g, x, y, charaId, motion, 2, 0);
                        }
                    }
                }
                else
                {
                    // Other get types draw character 0 at x 54 facing 1 and character 1 at x 186
                    // facing 2. From frame 40 both switch to motion 1 with frame_ as the animation
                    // counter.
                    int motion = 0;
                    y = baseY + 60;
                    for (int chara = 0; chara < 2; chara++)
                    {
                        x = 54 + 132 * chara;
                        int charaId = chara == 0 ? 0 : 1;
                        int facing = 1 + chara;
                        int animeFrame = 0;
                        if (frame_ >= 40)
                        {
                            motion = 1;
                            animeFrame = frame_;
                        }
                        Draw_eventChara(g, x, y, charaId, motion, facing, animeFrame);
                    }
                }

                baseY = 152;
                // The text area opens from frame 5 to frame 40, growing from 0 to its full height.
                // It is clipped at the top edge, baseY.
                int revealHeight = game.GameUtil.RateConvert(frame_, 5, 40, 0, 58, true);
                // The texts are placed as if the box were fully open. Only the clip hides the
                // lower lines early on, so line positions need not change with frame_.
                g.ClipRect(0f, baseY, 240f, revealHeight, true);
                // Texts branch on getObjType_ first and then on type_ inside it. A kind and type
                // pair with no case leaves the box empty.
                if (getObjType_ == 0)
                {
                    if (type_ == TYPE_GET_OBJ_FROM_TMAWARD)
                    {
                        y = baseY + 6;
                        g.SetColor(SC_WINDOW_BLACK);
                        g.DrawString("作为获胜奖金", 120f, y, 2);
                        g.SetColor(SC_WINDOW_BLACK);
                        // CommaSeparate groups the amount's digits, and the colour tag in
                        // DrawString2 colours the amount and its unit.
                        g.DrawString2("<co=0065FF>" + main.AppData.CommaSeparate(getObjValue_) + "日元</co>", 120f, y + 17, 2);
                        g.SetColor(SC_WINDOW_BLACK);
                        g.DrawString("得到了！", 120f, y + 34, 2);
                    }
                    else if (type_ == TYPE_GET_OBJ_FROM_HSC)
                    {
                        y = baseY + 6;
                        g.SetColor(SC_WINDOW_BLACK);
                        g.DrawString("作为赏金", 120f, y, 2);
                        g.SetColor(SC_WINDOW_BLACK);
                        g.DrawString2("<co=0065FF>" + main.AppData.CommaSeparate(getObjValue_) + "日元</co>", 120f, y + 17, 2);
                        g.SetColor(SC_WINDOW_BLACK);
                        g.DrawString("得到了!", 120f, y + 34, 2);
                    }
                    else
                    {
                        g.SetColor(SC_WINDOW_BLACK);
                        g.DrawString2("<co=0065FF>" + main.AppData.CommaSeparate(getObjValue_) + "日元</co>", 120f, baseY + 14, 2);
                        g.SetColor(SC_WINDOW_BLACK);
                        g.DrawString("得到了", 120f, baseY + 14 + 18, 2);
                    }
                }
                else if (getObjType_ == 1)
                {
                    data.GuestData guest = apdat_.guestData_[getObjValue_];
                    g.SetColor(SC_WINDOW_BLACK);
                    if (type_ == TYPE_GET_OBJ)
                    {
                        y = baseY + 6;
                        g.DrawString("新客人", 120f, y, 2);
                        y += 17;
                        // Three-line messages step 17 pixels per line from baseY + 6.
                        g.DrawString2("<co=0065FF>" + guest.name_ + "</co>，", 120f, y, 2);
                        y += 17;
                        g.DrawString("要来我们店里了。", 120f, y, 2);
                    }
                    else if (type_ == TYPE_GET_OBJ_FROM_CHARA)
                    {
                        g.SetColor(SC_WINDOW_BLACK);
                        // Two-line messages put the first line at baseY + 14 and the second 18
                        // pixels lower.
                        g.DrawString2("<co=0065FF>" + guest.name_ + "</co> ", 120f, baseY + 14, 2);
                        g.DrawString("被介绍给我了。", 120f, baseY + 14 + 18, 2);
                    }
                    else if (type_ == TYPE_GET_OBJ_TOGATHER)
                    {
                        g.SetColor(SC_WINDOW_BLACK);
                        g.DrawString2("<co=0065FF>" + guest.name_ + "</co> ", 120f, baseY + 14, 2);
                        g.DrawString("被介绍给我了。", 120f, baseY + 14 + 18, 2);
                    }
                }
                else if (getObjType_ == 2)
                {
                    data.GuestData friend = apdat_.guestData_[getObjValue_];
                    g.SetColor(SC_WINDOW_BLACK);
                    if (type_ == TYPE_GET_OBJ)
                    {
                        y = baseY + 6 + 7;
                        g.DrawString2("<co=0065FF>" + friend.name_ + "</co>成为", 120f, y, 2);
                        y += 20;
                        g.DrawString("成为好朋友了！", 120f, y, 2);
                    }
                }
                else if (getObjType_ == 3)
                {
                    data.BaseGameData wonData = apdat_.baseGameData_[getObjValue_];
                    g.SetColor(SC_WINDOW_BLACK);
                    if (type_ == TYPE_GET_OBJ)
                    {
                        y = baseY + 6;
                        g.DrawString("新客人", 120f, y, 2);
                        y += 17;
                        g.DrawString2("「<co=0065FF>" + wonData.nameInitSet_ + "</co>」 ", 120f, y, 2);
                        y += 17;
                        g.DrawString("可以设置了。", 120f, y, 2);
                    }
                    else if (type_ == TYPE_GET_OBJ_FROM_CHARA || type_ == TYPE_GET_OBJ_FROM_AWARD)
                    {
                        data.BaseGameData givenData = wonData;
                        // Game data with playInfo_ 1 gets a three-line text that also names the
                        // base game. Other game data gets two lines.
                        if (givenData.playInfo_ == 1)
                        {
                            g.DrawString2(string.Empty + givenData.name_ + "的", 120f, baseY + 8, 2);
                            g.DrawString2("「<co=0065FF>" + givenData.nameInitSet_ + "</co>」 ", 120f, baseY + 8 + 17, 2);
                            g.DrawString("到手了！", 120f, baseY + 8 + 34, 2);
                        }
                        else
                        {
                            g.DrawString2("「<co=0065FF>" + givenData.nameInitSet_ + "</co>」", 120f, baseY + 14, 2);
                            g.DrawString("到手了！", 120f, baseY + 14 + 18, 2);
                        }
                    }
                    else if (type_ == TYPE_GET_OBJ_FROM_TMAWARD)
                    {
                        y = baseY + 6;
                        g.DrawString("作为附加奖", 120f, y, 2);
                        g.DrawString2("「<co=0065FF>" + wonData.nameInitSet_ + "</co>」 ", 120f, y + 17, 2);
                        g.DrawString("到手了！", 120f, y + 34, 2);
                    }
                    else if (type_ == TYPE_GET_OBJ_FROM_HSC)
                    {
                        y = baseY + 6;
                        g.DrawString("作为奖品", 120f, y, 2);
                        g.DrawString2("「<co=0065FF>" + wonData.nameInitSet_ + "</co>」 ", 120f, y + 17, 2);
                        g.DrawString("到手了！", 120f, y + 34, 2);
                    }
                    else if (type_ == TYPE_DEVEL_NV_COMPLETE)
                    {
                        data.GameData develGameData = data.GameData.Get_develGameData();
                        data.BaseGameData develBaseData = develGameData.GetBaseGameData();
                        string develName = develBaseData.name_;
                        string develSuffix = "的游戏研发";
                        // The width adds the icon, the name and the suffix, so the whole line
                        // centres on x 120 and is right-aligned at 120 plus half the width.
                        int develWidth = 18 + font.StringWidth(develName) + font.StringWidth(develSuffix);
                        y = baseY + 14;
                        Draw_icon(g, 120 - develWidth / 2, y - 2, 6, develBaseData.icon_);
                        g.DrawString2("<co=0065FF>" + develName + "</co>" + develSuffix, 120 + develWidth / 2, y, 4);
                        g.DrawString("完成了！", 120f, y + 20, 2);
                    }
                }
                else if (getObjType_ == 4)
                {
                    data.ItemData wonItem = apdat_.itemData_[getObjValue_];
                    if (type_ == TYPE_GET_OBJ_FROM_TMAWARD)
                    {
                        y = baseY + 6;
                        g.DrawString("作为附加奖", 120f, y, 2);
                        g.DrawString2("「<co=0065FF>" + wonItem.name_ + "</co>」", 120f, y + 17, 2);
                        g.DrawString("到手了！", 120f, y + 34, 2);
                    }
                    else if (type_ == TYPE_GET_OBJ_FROM_HSC)
                    {
                        y = baseY + 6;
                        g.DrawString("作为奖品", 120f, y, 2);
                        g.DrawString2("「<co=0065FF>" + wonItem.name_ + "</co>」 ", 120f, y + 17, 2);
                        g.DrawString("到手了！", 120f, y + 34, 2);
                    }
                    else if (type_ == TYPE_GET_OBJ_FROM_AWARD_MANY)
                    {
                        g.SetColor(SC_WINDOW_BLACK);
                        string itemName = wonItem.name_;
                        string suffix = " ";
                        // The width adds the 18-pixel icon, the name and a one-space suffix, so
                        // the line centres on x 120.
                        int lineWidth = 18 + font.StringWidth(itemName) + font.StringWidth(suffix);
                        wonItem.Draw_icon(g, 120 - lineWidth / 2, baseY + 14 - 2, 0);
                        g.DrawString2("<co=0065FF>" + itemName + "</co>" + suffix, 120 + lineWidth / 2, baseY + 14, 4);
                        // The count line uses getObjValue2_, the same count shown next to the icon
                        // in the picture above.
                        g.DrawString(getObjValue2_ + "个到手了!", 120f, baseY + 14 + 20, 2);
                    }
                    else
                    {
                        g.SetColor(SC_WINDOW_BLACK);
                        g.DrawString2("「<co=0065FF>" + wonItem.name_ + "</co>」 ", 120f, baseY + 14, 2);
                        g.DrawString("到手了。", 120f, baseY + 14 + 18, 2);
                    }
                }
                else if (getObjType_ == 5)
                {
                    g.SetColor(SC_WINDOW_BLACK);
                    g.DrawString2("「<co=0065FF>ゲーム開発キット</co>」を", 120f, baseY + 14, 2);
                    g.DrawString("到手了。", 120f, baseY + 14 + 18, 2);
                }
                else if (getObjType_ == 6)
                {
                    g.SetColor(SC_WINDOW_BLACK);
                    g.DrawString2("「<co=0065FF>配置移動</co>」を", 120f, baseY + 14, 2);
                    g.DrawString("到手了。", 120f, baseY + 14 + 18, 2);
                }
                else if (getObjType_ == 8)
                {
                    g.SetColor(SC_WINDOW_BLACK);
                    string pointName = "满意点数";
                    string suffix = " ";
                    // The points line is centred the same way as the item line, icon included.
                    int lineWidth = 18 + font.StringWidth(pointName) + font.StringWidth(suffix);
                    Draw_icon(g, 120 - lineWidth / 2, baseY + 17 - 2, 18, 0);
                    g.DrawString2("<co=0065FF>" + pointName + "</co> ", 120 + lineWidth / 2, baseY + 17, 4);
                    g.DrawString("到手了。", 120f, baseY + 17 + 18, 2);
                }
                else if (getObjType_ == 9)
                {
                    g.SetColor(SC_WINDOW_BLACK);
                    string pointName = "研发点数";
                    string suffix = " ";
                    int lineWidth = 18 + font.StringWidth(pointName) + font.StringWidth(suffix);
                    Draw_icon(g, 120 - lineWidth / 2, baseY + 17 - 2, 18, 2);
                    g.DrawString2("<co=0065FF>" + pointName + "</co>", 120 + lineWidth / 2, baseY + 17, 4);
                    g.DrawString("到手了。", 120f, baseY + 17 + 18, 2);
                }
                else if (getObjType_ == 10)
                {
                    data.ActivityData activity = apdat_.activityData_[getObjValue_];
                    g.SetColor(SC_WINDOW_BLACK);
                    g.DrawString("提供服务的", 120f, baseY + 8, 2);
                    g.DrawString2("<co=0065FF>" + activity.name_ + "</co>", 120f, baseY + 8 + 17, 2);
                    g.DrawString("到手了！", 120f, baseY + 8 + 34, 2);
                }
                else if (getObjType_ == 11)
                {
                    data.ItemData wonItem = apdat_.itemData_[getObjValue_];
                    g.SetColor(SC_WINDOW_BLACK);
                    g.DrawString2("「<co=0065FF>" + wonItem.name_ + "</co>」", 120f, baseY + 14, 2);
                    g.DrawString("到手了。", 120f, baseY + 14 + 18, 2);
                }
                else if (getObjType_ == 12)
                {
                    // spCornerData_ is indexed by getObjValue_ for kind 12, and the corner's name
                    // goes on the middle line.
                    data.SpCornerData corner = apdat_.spCornerData_[getObjValue_];
                    g.SetColor(SC_WINDOW_BLACK);
                    g.DrawString("专属专区中的", 120f, baseY + 8, 2);
                    g.DrawString2("<co=0065FF>" + corner.name_ + "</co>通知", 120f, baseY + 8 + 17, 2);
                    g.DrawString("到手了！", 120f, baseY + 8 + 34, 2);
                }
                // This closes the reveal clip opened before the texts.
                g.PopClip();
                if (frame_ >= 40)
                {
                    // The bottom cursor appears from frame 40, when the text is fully revealed.
                    Draw_btmCursor(g);
                }
                // The whole screen is one touch area that advances the event.
                kairo.unity.surface.GameView.AddTouch(2, kairo.unity.surface.TouchOption.Create(2));
            }
            else if (type_ == TYPE_BEFRIEND_ACTIVITY)
            {
                apdat_.DrawWindow(g, 222, 170, 0, "活动");
                apdat_.DrawBox(g, 15, 139, 224, 202);
                // value1_ and value2_ index guestData_ for the two new friends.
                data.GuestData first = apdat_.guestData_[value1_];
                data.GuestData second = apdat_.guestData_[value2_];
                baseY = 68;
                g.DrawImage(apdat_.resEvent_.img[17], 30f, baseY);
                baseY = 176;
                bool reveal = false;
                // Only pages 1 and 2 slide their text in. The PopClip below runs under the same
                // condition, so the two stay paired.
                if (page_ == 2 || page_ == 1)
                {
                    reveal = true;
                }
                if (reveal)
                {
                    // The reveal grows to 48 pixels and opens 18 pixels above baseY, so all three
                    // text rows fall inside it once it is fully open.
                    int revealHeight = game.GameUtil.RateConvert(frame_, 5, 40, 0, 48, true);
                    g.ClipRect(0f, baseY - 18, 240f, revealHeight, true);
                }
                g.SetColor(SC_WINDOW_BLACK);
                if (page_ == 0)
                {
                    g.DrawString2("由于店里的活动", 120f, baseY - 18, 2);
                    g.DrawString2("<co=0064FF>" + first.name_ + "</co>和", 120f, baseY, 2);
                    g.DrawString2("<co=0064FF>" + second.name_ + "</co>成为…", 120f, baseY + 18, 2);
                }
                else if (page_ == 1)
                {
                    g.DrawString2("好朋友了！", 120f, baseY, 2);
                }
                else if (page_ == 2)
                {
                    string prefix = "获得了";
                    string suffix = "点";
                    int heart = data.GuestData.GetGoodFriendBonusHeart(first, second);
                    // The width adds the prefix, a 2-pixel gap, the 16-pixel icon, 4 pixels, 8 per
                    // digit, 4 more and the suffix. For 25 hearts that is the prefix, the suffix
                    // and 42 pixels.
                    int lineWidth = font.StringWidth(prefix) + 2 + 16 + 4 + main.AppData.GetFig(heart) * 8 + 4 + font.StringWidth(suffix);
                    g.SetColor(SC_WINDOW_BLACK);
                    g.DrawString(prefix, 120 - lineWidth / 2, baseY - 10, 1);
                    Draw_icon(g, 120 - lineWidth / 2 + font.StringWidth(prefix) + 2, baseY - 10 - 2, 18, 0);
                    // The heart number starts 20 pixels after the prefix and its gap,
                    // left-aligned.
                    apdat_.DrawNumImage(g, 11, heart, 120 - lineWidth / 2 + (font.StringWidth(prefix) + 2) + 20, baseY - 10 + 1, 0, 1);
                    g.SetColor(SC_WINDOW_BLACK);
                    g.DrawString(suffix, 120 + lineWidth / 2, baseY - 10, 4);
                    g.SetColor(SC_WINDOW_BLACK);
                    g.DrawString("满意点数", 120f, baseY + 10, 2);
                }
                else if (page_ == 3 || page_ == 4 || page_ == 5)
                {
                    // ary2 holds int arrays whose element 0 is the bonus kind and element 1 its
                    // amount.
                    java.util.Vector<object> bonuses = (java.util.Vector<object>)ary2;
                    int[] bonus = null;
                    // Each bonus page shows the first entry of its kind: page 3 takes kind 1, page
                    // 4 kind 0, and page 5 kind 2. If there is no such entry, the page is blank.
                    for (int index = 0; index < bonuses.Size(); index++)
                    {
                        int[] entry = (int[])bonuses.ElementAt(index);
                        if (page_ == 3)
                        {
                            if (entry[0] == 1)
                            {
                                bonus = entry;
                                break;
                            }
                        }
                        else if (page_ == 4)
                        {
                            if (entry[0] == 0)
                            {
                                bonus = entry;
                                break;
                            }
                        }
                        else if (page_ == 5 && entry[0] == 2)
                        {
                            bonus = entry;
                            break;
                        }
                    }
                    if (bonus != null)
                    {
                        // bonus[0] is the kind and bonus[1] its amount. Together they give the
                        // increase in the fee per play.
                        int upMoney = data.GuestData.GetGoodFriendBonusUpMoney(bonus[0], bonus[1]);
                        x = 120;
                        y = baseY - 10;
                        string bonusName = string.Empty;
                        int bonusIcon = 0;
                        if (page_ == 3)
                        {
                            bonusName = "年龄段差别奖励";
                            bonusIcon = 1;
                        }
                        else if (page_ == 4)
                        {
                            bonusName = "异性奖励";
                            bonusIcon = 0;
                        }
                        else if (page_ == 5)
                        {
                            bonusName = "店员奖励";
                            bonusIcon = 1;
                        }
                        // The width adds 18 pixels for the sprite in front of the name, so sprite
                        // and name centre together on x 120.
                        int lineWidth = 18 + font.StringWidth(bonusName);
                        // The bonus sprite comes from seb[53], with frame 1 for the age and staff
                        // bonuses and frame 0 for the opposite-gender bonus.
                        apdat_.DrawSeb(g, x - lineWidth / 2 + 8, y - 1 + 7, apdat_.resCom_.seb[53], apdat_.resCom_.img[217], bonusIcon);
                        if (page_ == 3)
                        {
                            g.DrawString2("<co=0064FF>年龄段差别奖励</co>", x - lineWidth / 2 + 16 + 2, y);
                        }
                        else if (page_ == 4)
                        {
                            g.DrawString2("<co=0064FF>异性奖励</co>", x - lineWidth / 2 + 16 + 2, y);
                        }
                        else if (page_ == 5)
                        {
                            g.DrawString2("<co=0064FF>店员奖励</co>", x - lineWidth / 2 + 16 + 2, y);
                        }
                        string feeLabel = "玩1次的费用";
                        // For an increase of 300 the width is the label plus 62 pixels (20 + 18 +
                        // 3 digits times 8).
                        lineWidth = font.StringWidth(feeLabel) + 20 + 18 + main.AppData.GetFig(upMoney) * 8;
                        g.SetColor(SC_WINDOW_BLACK);
                        g.DrawString(feeLabel, x - lineWidth / 2, y + 20);
                        apdat_.Draw_plusMoney(g, x + lineWidth / 2, y + 20 + 1, upMoney, 9, 4);
                        // The effect plays once over the first 12 frames, as 3 images of 4 frames
                        // each.
                        if (frame_ < 12)
                        {
                            // effectFrame steps 0, 1, 2 over frames 0 to 11, and the effect is
                            // centred at x 120, 10 pixels below the name line.
                            int effectFrame = frame_ % 12 / 4;
                            apdat_.DrawSeb(g, 120, y + 10, apdat_.resEffect_.seb[3], apdat_.resEffect_.img[6], effectFrame);
                        }
                    }
                }
                if (reveal)
                {
                    g.PopClip();
                }
                bool showCursor = false;
                if (page_ == 0)
                {
                    // On page 0 the cursor waits for the approach animation to reach state 999.
                    if (animeData_[0] == 999)
                    {
                        showCursor = true;
                    }
                }
                else if (page_ == 1 || page_ == 2)
                {
                    if (frame_ >= 40)
                    {
                        showCursor = true;
                    }
                }
                else if (page_ == 3 || page_ == 4 || page_ == 5)
                {
                    showCursor = true;
                }
                if (showCursor)
                {
                    // The cursor receives frame_ - 40 as its counter on every page where it is
                    // shown.
                    Draw_btmCursor(g, frame_ - 40);
                }
                int waitFrames = 40;
                int elapsed = frame_ - waitFrames;
                if (elapsed > 0)
                {
                    x = baseX + game.GameUtil.RateConvert(elapsed, 0, 12, UPARROW_ADDH, 30, true);
                }
                // Both guests stand on row 142. A sprite from seb[17], frame 1, is drawn one pixel
                // above each figure before the figure itself.
                y = 142;
                int motion = 0;
                int animeIndex = 0;
                int offsetY = 0;
                int closeGap = 12;
                int extraGap = 20;
                int spread = 0;
                if (page_ == 0)
                {
                    motion = 0;
                    animeIndex = 0;
                    // The starting spread is 32, so before state 1 the guests stand at x 88 and
                    // 152.
                    spread = closeGap + extraGap;
                    if (animeData_[0] == 1)
                    {
                        // In state 1 the walk animation follows animeData_[1], the counter that
                        // also drives the closing gap.
                        animeIndex = game.Human.GetAnimeIndex(motion, animeData_[1]);
                        // During state 1 the two guests walk together: the gap shrinks from 32 to
                        // 12 over that state's length. From state 2 on it stays at 12.
                        spread = game.GameUtil.RateConvert(animeData_[1], 0, ANIME_ACTLVUP_BEFRIEND[animeData_[0]], closeGap + extraGap, closeGap, true);
                    }
                    else if (animeData_[0] > 1)
                    {
                        spread = closeGap;
                    }
                }
                else
                {
                    motion = 8;
                    // On pages after 0 both guests play motion 8, driven by frame2_, and stand 24
                    // pixels apart.
                    animeIndex = game.Human.GetAnimeIndex(motion, frame2_);
                    spread = closeGap;
                }
                for (int member = 0; member < 2; member++)
                {
                    data.GuestData guest = member == 0 ? first : second;
                    int facing = 1 + member;
                    // The two guests stand at 120 minus and 120 plus the spread. With a spread of
                    // 12 they are at 108 and 132.
                    x = 120 - spread + spread * 2 * member;
                    // guestMotion starts as the shared motion and is replaced only for character
                    // type 1.
                    int guestMotion = motion;
                    // Character type 1 uses its own motions, 12 and 14, and its second member
                    // moves 2 pixels left.
                    if (guest.charaType_ == 1)
                    {
                        if (motion == 0)
                        {
                            guestMotion = 12;
                        }
                        else if (motion == 8)
                        {
                            guestMotion = 14;
                        }
                        if (member == 1)
                        {
                            x += -2;
                        }
                    }
                    apdat_.DrawSeb(g, x, y - 1, apdat_.resHuman_.seb[17], apdat_.resHuman_.img[0], 1);
                    game.UserData.SetDispPlayerData(guestMotion, guest, animeIndex, facing, frame2_);
                    game.UserData.DrawDispPlayer(g, x, y + offsetY);
                    if (page_ == 0)
                    {
                        if (member == 0 && animeData_[0] == 3)
                        {
                            apdat_.Draw_fukidashi(g, "呀", x, y - 51);
                        }
                        else if (member == 1 && animeData_[0] == 5)
                        {
                            apdat_.Draw_fukidashi(g, "你好", x, y - 51);
                        }
                    }
                    else if (page_ == 1)
                    {
                        // The frame wraps at the last threshold in the table, and talkStep is the
                        // first threshold it has not reached yet. The bubble appears for step 1 on
                        // the first guest and step 3 on the second.
                        int talkFrame = frame_ % ANIMESTATE_ACTBEFRIEND_FUKIDASHITIME[ANIMESTATE_ACTBEFRIEND_FUKIDASHITIME.Length - 1];
                        // With thresholds of 10, 20, 30 and 40, a talkFrame of 25 gives talkStep
                        // 3, so the second guest's bubble shows.
                        int talkStep = 0;
                        for (int step = 0; step < ANIMESTATE_ACTBEFRIEND_FUKIDASHITIME.Length; step++)
                        {
                            if (talkFrame < ANIMESTATE_ACTBEFRIEND_FUKIDASHITIME[step])
                            {
                                talkStep = step;
                                break;
                            }
                        }
                        if (member == 0 && talkStep == 1)
                        {
                            // Both page-1 bubbles are centred at x 120 between the guests, not
                            // above either one.
                            apdat_.Draw_fukidashi(g, "吵闹", 120, y - 51);
                        }
                        else if (member == 1 && talkStep == 3)
                        {
                            apdat_.Draw_fukidashi(g, "吵闹", 120, y - 51);
                        }
                    }
                }
                kairo.unity.surface.GameView.AddTouch(2, kairo.unity.surface.TouchOption.Create(2));
            }
            else if (type_ == TYPE_BEFRIEND5 || type_ == TYPE_BEFRIEND10)
            {
                apdat_.DrawWindow(g, 222, 170, 0, "活动");
                apdat_.DrawBox(g, 15, 139, 224, 202);
                data.GuestData guest = guestData_;
                baseY = 68;
                g.DrawImage(apdat_.resEvent_.img[17], 30f, baseY);
                baseY = 176;
                int revealHeight = game.GameUtil.RateConvert(frame_, 5, 40, 0, 48, true);
                g.ClipRect(0f, baseY - 18, 240f, revealHeight, true);
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString2(guest.name_ + "的", 120f, baseY - 18, 2);
                g.DrawString2("好朋友人数", 120f, baseY, 2);
                if (type_ == TYPE_BEFRIEND5)
                {
                    g.DrawString2("突破了<co=0064FF>５</co>名!!", 120f, baseY + 18, 2);
                }
                else if (type_ == TYPE_BEFRIEND10)
                {
                    g.DrawString2("突破了<co=0064FF>１０</co>名!!", 120f, baseY + 18, 2);
                }
                g.PopClip();
                if (frame_ >= 40)
                {
                    Draw_btmCursor(g, frame_ - 40);
                }
                y = 131;
                // Each position is an x, y pair. The five-friend layout puts 2 friends left and 3
                // right of the centre guest, and the ten-friend layout puts 5 on each side.
                int[][] fivePositions = new int[][]
                {
                    new int[] { 59, 141 },
                    new int[] { 77, 135 },
                    new int[] { 154, 132 },
                    new int[] { 171, 138 },
                    new int[] { 189, 143 }
                };
                int[][] tenPositions = new int[][]
                {
                    new int[] { 69, 128 },
                    new int[] { 55, 135 },
                    new int[] { 95, 132 },
                    new int[] { 78, 139 },
                    new int[] { 60, 145 },
                    new int[] { 171, 128 },
                    new int[] { 185, 135 },
                    new int[] { 145, 132 },
                    new int[] { 162, 139 },
                    new int[] { 180, 145 }
                };
                // BEFRIEND5 uses the five-position table, and every other type reaching this
                // branch uses the ten-position table.
                int[][] positions = type_ == TYPE_BEFRIEND5 ? fivePositions : tenPositions;
                java.util.Vector<object> friends = (java.util.Vector<object>)ary1;
                // Only as many friends are drawn as there are positions, 5 or 10. Extra friends
                // are skipped.
                int friendCount = main.AppData.ClampMax(positions.Length, friends.Size());
                // friendCount is the smaller of the table size and the friend count, so a short
                // list leaves positions empty and a long one is cut off.
                for (int index = 0; index < friendCount; index++)
                {
                    data.GuestData friend = (data.GuestData)friends.ElementAt(index);
                    int friendX = positions[index][0];
                    int friendY = positions[index][1];
                    // charaType_ 0 uses motion 8 and any other type uses motion 14, the same
                    // mapping applied to the centre guest below.
                    int friendMotion = friend.charaType_ != 0 ? 14 : 8;
                    int friendAnime = game.Human.GetAnimeIndex(friendMotion, frame_);
                    int facing = 1;
                    // The first half of the positions face one way and the second half face the
                    // other.
                    if (index >= positions.Length / 2)
                    {
                        // In the five-friend layout, index 2 onward uses facing 2, because 5 / 2
                        // is 2.
                        facing = 2;
                    }
                    apdat_.DrawSeb(g, friendX, friendY - 1, apdat_.resHuman_.seb[17], apdat_.resHuman_.img[0], 1);
                    game.UserData.SetDispPlayerData(friendMotion, friend, friendAnime, facing, frame2_);
                    game.UserData.DrawDispPlayer(g, friendX, friendY, 0, friendAnime);
                }
                x = 120;
                y = 140;
                // One dance pass lasts five times the last frame of motion 8's animation. The
                // facing flips on every second pass.
                int danceLength = game.Human.HUMAN_ANIME[8][game.Human.HUMAN_ANIME[8].Length - 1] * 5;
                // If the last entry of HUMAN_ANIME[8] is 20, one pass is 100 frames. frame2_ 150
                // is then frame 50 of the second pass, which uses facing 1.
                int dancePhase = frame2_ % (danceLength * 2);
                int danceFrame = dancePhase % danceLength;
                int danceAnime = game.Human.GetAnimeIndex(8, danceFrame);
                // Facing 2 is used for the first pass of each pair and facing 1 for the second.
                int danceFacing = 2;
                if (dancePhase >= danceLength)
                {
                    danceFacing = 1;
                }
                int guestMotion = guest.charaType_ != 0 ? 14 : 8;
                apdat_.DrawSeb(g, x, y - 1, apdat_.resHuman_.seb[17], apdat_.resHuman_.img[0], 1);
                game.UserData.SetDispPlayerData(guestMotion, guest, danceAnime, danceFacing, frame2_);
                game.UserData.DrawDispPlayer(g, x, y, 0, danceAnime);
                // The thanks bubble shows during the first 30 frames of each pass.
                if (danceFrame < 30)
                {
                    // The bubble is centred above the guest, 51 pixels over its feet.
                    apdat_.Draw_fukidashi(g, "谢谢", x, y - 51);
                }
                kairo.unity.surface.GameView.AddTouch(2, kairo.unity.surface.TouchOption.Create(2));
            }
            else if (type_ == TYPE_GENERATION_BONUSUP)
            {
                Draw_eventCommon(g, type_);
            }
            else if (type_ == TYPE_GENERATION_ALLINFO)
            {
                apdat_.DrawWindow(g, 220, DEF_WSIZE_H1, 0, "店铺全体的人气");
                apdat_.DrawBox(g, 17, 59, 219, 184);
                udat_.GetStorePopular();
                // The body helper receives mode 1, as on a kind 1 info page, with null game data.
                Draw_gameDevelInfoInBody(g, type_, 1, null);
                baseY = 199;
                Draw_btmMsg_touch(g, "了解", 120, baseY, 0);
            }
            else if (type_ == TYPE_REPORT)
            {
                data.TMData tm = tmData_;
                // The first teammate guest, ntmGuestData_[0], is the figure drawn inside the
                // report.
                data.GuestData player = apdat_.guestData_[tm.ntmGuestData_[0]];
                string reportTitle = MyFormBase.LT("报告");
                apdat_.DrawWindow(g, 210, 112, 0, reportTitle);
                apdat_.DrawBox(g, 19, 85, 221, 171);
                baseX = 28;
                baseY = 106;
                // A 70 by 70 mini window at (28, 106) frames the machine and player scene.
                Draw_miniRectWindow(g, baseX, baseY, 70, 70, 0);
                baseX = 26;
                baseY = 152;
                data.BaseGameData tmGame = data.BaseGameData.gameData_tmUse;
                // The mapchip id comes from gameData_tmUse and indexes apdat_.mapchipData_ below.
                int mapchipId = tmGame.mapchipDataId_;
                // The shared display parameters are cleared every frame, so nothing set by an
                // earlier window carries over.
                for (int index = 0; index < gameDisplayParam.Length; index++)
                {
                    gameDisplayParam[index] = 0;
                }
                int displayMode = 2;
                // The blink value alternates between 1 and 2 every 6 frames.
                int blink = frame_ % 12 / 6 + 1;
                // Bit 1 is set in parameter 0, mode 2 goes in parameter 1 and the blink value in
                // parameter 2 before the array is passed to Draw_mapchip.
                gameDisplayParam[0] = kairo.unity.util.BitUtil.On(gameDisplayParam[0], 1);
                gameDisplayParam[1] = displayMode;
                gameDisplayParam[2] = blink;
                // The mapchip is drawn at (26, 152) with the parameters just set.
                data.MapchipData.Draw_mapchip(g, baseX, baseY, 0, apdat_.mapchipData_[mapchipId], 1, gameDisplayParam, 0);
                int playerOffsetX = 25;
                int playerOffsetY = 17;
                int playerMotion = 2;
                int playerAnime = 0;
                int playerFacing = 0;
                // The hand motion switches from 2 to 3 in the later part of each cycle of
                // 70 frames, from frame 20 on.
                game.UserData.dispHuman_.handMotion_ = frame_ % 70 >= 20 ? 3 : 2;
                // The hand motion counter follows frame2_, while the switch between motions 2 and
                // 3 follows frame_.
                game.UserData.dispHuman_.handMotionCnt_ = frame2_;
                game.UserData.SetDispPlayerData(playerMotion, player, playerAnime, playerFacing, frame2_);
                game.UserData.DrawDispPlayer(g, baseX + playerOffsetX, baseY + playerOffsetY, 0, playerAnime);
                int infoX = baseX;
                int infoY = baseY - 50;
                g.SetColor(SC_WINDOW_BLACK);
                Draw_icon(g, infoX + 7, infoY + 23, 13, tm.ntmChara_[0]);
                // The level of team member 0 picks both the rank icon and the meter value.
                int tmLevel = tm.GetTMLv(0, true);
                int rankIndex = data.GuestData.GetTmCharaRankIndex(tmLevel);
                Draw_icon(g, infoX + 29 - 4, infoY + 11 - 2, 23, rankIndex);
                // The meter starts 37 pixels to the right of the info origin, beside the rank
                // icon.
                Draw_tmParamMeter(g, infoX + 29 + 8, infoY + 11, tmLevel, false, 31);
                baseX = 103;
                baseY = 110;
                g.DrawImage(apdat_.resCom_.img[363], baseX, baseY);
                g.SetColor(SC_WINDOW_BLUE);
                g.DrawString("疯狂练习游戏！", baseX + 23 + 4, baseY + 5);
                // Two lines are centred at x 161, 16 pixels apart from y 143: the player's name
                // line first, then the improvement line.
                for (int line = 0; line < 2; line++)
                {
                    x = baseX + 58;
                    y = baseY + 33 + 16 * line;
                    string text = line != 0 ? "技术提升了！" : tm.ntmPlayerName_[0] + "选手的";
                    g.SetColor(SC_WINDOW_BLACK);
                    g.DrawString(text, x, y, 2);
                }
                // The cursor appears after 10 frames, and its animation counts from that point.
                if (frame_ >= 10)
                {
                    // The cursor is drawn at (209, 174), near the window's lower right corner.
                    Draw_btmCursor(g, 209, 174, frame_ - 10);
                }
                kairo.unity.surface.GameView.AddTouch(2, kairo.unity.surface.TouchOption.Create(2));
            }
        }
    }
}
