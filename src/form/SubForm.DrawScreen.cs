/*
 * Draws the sub form's current screen each frame by branching on type_. The branches cover dialogs
 * with button rows, menus, the talk window, event scenes, manual and news pages, the system
 * dialog, the game-recycle confirmation, shop info and enemy info, and any other type falls
 * through to one shared method. Each branch reads form state (page_, frame_, select_, text_,
 * textLay_) and draws through apdat_ helpers. Most branches also register touch regions with
 * GameView, which lets taps be mapped back to buttons or page arrows. frame_ drives the reveal,
 * blink and bounce timings in several branches.
 */
using System;
using game;
using kairo.unity;
using kairo.unity.form;
using kairo.unity.surface;
using surface = kairo.unity.surface;
using kairo.unity.ui;
using java.util;
using main;

namespace form
{
	public partial class SubForm : MyFormBase
	{
		private void _draw(Graphics g)
		{
			// Nothing is drawn while untilActiveHide_ is set or wait_ is positive. The method
			// returns before any drawing, so no touch regions are registered for that frame
			// either.
			if (untilActiveHide_ || wait_ > 0)
			{
				return;
			}

			int baseX;
			int baseY;
			int posX;
			int posY = 0;
			posX = 0;
			baseY = 0;
			baseX = 0;
			bool forceDraw = false;

			kairo.unity.form.FormBase topForm = formMan_.GetTopForm();
			if (topForm.GetId() == AppData.FORMID_SUB)
			{
			}


			if (IsDrawWindow())
			{
			}
			else
			{
				// When IsDrawWindow() is false, a non-menu form draws only while it is the top
				// form; otherwise it returns with nothing drawn.
				if (!IsMenu() && !forceDraw && !apdat_.IsTopForm(this)) {
					return;
				}
				// A menu form that is not on top still draws unless the top form is another
				// SubForm that is not a menu. So menus stacked under a menu stay visible, but a
				// non-menu sub form on top hides them.
				if (IsMenu() && !apdat_.IsTopForm(this)) {
					kairo.unity.form.FormBase frontForm = formMan_.GetTopForm();
					if (frontForm.GetId() == AppData.FORMID_SUB) {
						if (!((SubForm)frontForm).IsMenu()) {
							return;
						}
					}
				}
			}
			// This font is used only to measure the button label widths in the dialog branch
			// below.
			Font font = g.GetFont((Font)null);
			// The background is drawn first so that every type-specific branch draws over it.
			Draw_tm_back(g);

			if (this.type_ == TYPE_DIALOG || this.type_ == TYPE_SAVE || this.type_ == TYPE_NO_MYMENU) {
				// err_line is set before each stage of this branch, so its value records the last
				// stage entered.
				err_line = 205;
				// Exceptions from the window, box or text drawing are caught here, so the buttons
				// below are still drawn.
				try {
					this.apdat_.DrawWindow(g, 210, 110, 0, "信息");
					this.apdat_.DrawBox(g, 26, 90, 213, 148);
					if (this.text_ != null) {
						TextLayout.Draw(g, this.text_, 26f, 115f, 187f, 32f, SC_WINDOW_BLACK, 6, 34);
					}
				} catch (Exception) {
				}
				err_line = 206;
				// Dialog and no-menu types always draw buttons. TYPE_SAVE draws them only once
				// saveState_ is 2 and both the buttons and a font are available.
				if (this.type_ != TYPE_SAVE || (this.saveState_ == 2 && this.selectButtons_ != null && font != null)) {
					int buttonWidth = 0;
					err_line = 2061;
					int measureIndex;
					int textWidth;
					// buttonWidth becomes the widest non-null label in pixels, plus 2. Every
					// button uses this one width for its highlight and its touch area.
					for (measureIndex = 0; measureIndex < this.selectButtons_.Length; measureIndex++) {
						if (this.selectButtons_[measureIndex] != null && (textWidth = font.StringWidth(this.selectButtons_[measureIndex])) > buttonWidth) {
							buttonWidth = textWidth;
						}
					}
					buttonWidth += 2;
					err_line = 2062;
					int buttonPitch = 72;
					int touchMarginW = 200;
					int touchMarginH = 200;
					for (int buttonIndex = 0; buttonIndex < this.selectButtons_.Length; buttonIndex++) {
						if (this.selectButtons_[buttonIndex] != null) {
							// Buttons are centred on x=120 with a 72-pixel pitch. With three
							// buttons the first is at 120 - (2*72)/2 = 48, then 120 and 192; with
							// two buttons they sit at 84 and 156.
							int buttonX = (120 - ((this.selectButtons_.Length - 1) * buttonPitch) / 2) + (buttonIndex * buttonPitch);
							if (buttonIndex == this.select_) {
								g.SetColor(SC_WINDOW_SELECT);
								// The highlight is drawn only behind the button at select_. It
								// spans the label width plus 5 pixels on each side, from y=164 and
								// 17 pixels high.
								g.FillRect((float)((buttonX - (buttonWidth / 2)) - 5), (float)(142 + 22), (float)(buttonWidth + 10), (float)(0 + 17));
							}
							g.SetColor(SC_WINDOW_BLACK);
							g.DrawString(this.selectButtons_[buttonIndex], (float)buttonX, 167f, 2);
							// The touch area is the highlight rectangle grown by 100 pixels on
							// every side (half of each margin), so neighbouring buttons' areas
							// overlap. The id ORs 131072 with the button index, so the low bits
							// say which button was hit.
							surface.GameView.AddTouch(g, 3, ((buttonX - (buttonWidth / 2)) - 5) - (touchMarginW / 2), 164 - (touchMarginH / 2), (buttonWidth + 10) + touchMarginW, 17 + touchMarginH, 131072 | buttonIndex);
						}
					}
				}
				err_line = 207;
			} else if (this.type_ == TYPE_MAIN_MENU) {
				// The main menu passes 0 to DrawMenu2 and every other menu type passes 1. All menu
				// types then register the same touch region.
				DrawMenu2(g, 0);
				surface.GameView.AddTouch(4, 22, kairo.unity.surface.TouchOption.Create(2));
			} else if (this.type_ == TYPE_GAME_MENU) {
				DrawMenu2(g, 1);
				surface.GameView.AddTouch(4, 22, kairo.unity.surface.TouchOption.Create(2));
			} else if (this.type_ == TYPE_ACT_MENU) {
				DrawMenu2(g, 1);
				surface.GameView.AddTouch(4, 22, kairo.unity.surface.TouchOption.Create(2));
			} else if (this.type_ == TYPE_SETTING_MENU) {
				DrawMenu2(g, 1);
				surface.GameView.AddTouch(4, 22, kairo.unity.surface.TouchOption.Create(2));
			} else if (this.type_ == TYPE_INFO_MENU) {
				DrawMenu2(g, 1);
				surface.GameView.AddTouch(4, 22, kairo.unity.surface.TouchOption.Create(2));
			} else if (this.type_ == TYPE_SYSTEM_MENU) {
				DrawMenu2(g, 1);
				surface.GameView.AddTouch(4, 22, kairo.unity.surface.TouchOption.Create(2));
			} else if (this.type_ == TYPE_SAVE_MENU) {
				DrawMenu2(g, 1);
				surface.GameView.AddTouch(4, 22, kairo.unity.surface.TouchOption.Create(2));
			} else if (this.type_ == TYPE_MATCH_MENU) {
				DrawMenu2(g, 1);
				surface.GameView.AddTouch(4, 22, kairo.unity.surface.TouchOption.Create(2));
			} else if (this.type_ == TYPE_TALK) {
				this.apdat_.DrawWindow(g, 202, 122, 0, "对话窗口");
				this.apdat_.DrawBox(g, 27, 82, 214, 159, 1);
				this.apdat_.DrawSeb(g, 174, 168, this.apdat_.resCom_.seb[6], this.apdat_.resCom_.img[6], 8);
				g.SetColor(SC_WINDOW_BLACK);
				// textLay_ must already hold the laid-out talk text; it is drawn at a fixed point
				// inside the box.
				this.textLay_.Draw(g, 37f, 101f);
				int nameColor = Graphics.GetColorOfRGB(0, 0, 0);
				posX = 194;
				posY = 191;
				int nameX = 84;
				int nameY = 177;
				// humanCharaType_ chooses where the speaker's portrait and name come from, and
				// humanCharaIndex_ picks within that source. Type 0 uses fixed sprites and names
				// for indexes -1, 2, 3 and 4, and any other index draws no speaker.
				if (this.humanCharaType_ == 0) {
					if (this.humanCharaIndex_ == -1) {
						this.apdat_.DrawSeb(g, posX, posY, this.apdat_.resCom_.seb[48], this.apdat_.resCom_.img[126], 0);
						g.SetColor(nameColor);
						g.DrawString("世田谷小光", (float)nameX, (float)nameY);
					} else if (this.humanCharaIndex_ == 2) {
						this.apdat_.DrawSeb(g, posX, posY, this.apdat_.resCom_.seb[44], this.apdat_.resCom_.img[173], 1);
						g.SetColor(nameColor);
						g.DrawString("南瓜协会", (float)nameX, (float)nameY);
					} else if (this.humanCharaIndex_ == 3) {
						Draw_eventCharaFrame(g, posX, posY, 2, 0, 2, 0);
						g.SetColor(nameColor);
						g.DrawString("日本游戏中心协商会", (float)nameX, (float)nameY);
					} else if (this.humanCharaIndex_ == 4) {
						this.apdat_.DrawSeb(g, posX, posY, this.apdat_.resCom_.seb[45], this.apdat_.resCom_.img[174], 1);
						g.SetColor(nameColor);
						g.DrawString("最多点击", (float)nameX, (float)nameY);
					}
				} else if (this.humanCharaType_ == 1) {
					// For type 1 the index points into guestData_, and the guest's own name_ is
					// shown under the portrait.
					if (this.humanCharaIndex_ >= 0) {
						data.GuestData guest = this.apdat_.guestData_[this.humanCharaIndex_];
						int animeNo = 0;
						UserData.SetDispPlayerData(0, guest, animeNo, 2, 0);
						UserData.DrawDispPlayer(g, posX, posY, 0, animeNo);
						g.SetColor(nameColor);
						g.DrawString(guest.name_, (float)nameX, (float)nameY);
					}
				} else if (this.humanCharaType_ == 2) {
					if (this.humanCharaIndex_ >= 0) {
						// For type 2 the index points into tmData_. The portrait is the guest
						// referenced by the entry's first member, and the name is that entry's
						// first player name.
						data.TMData tmData = this.apdat_.tmData_[this.humanCharaIndex_];
						data.GuestData guest = this.apdat_.guestData_[tmData.ntmGuestData_[0]];
						int animeNo = 0;
						UserData.SetDispPlayerData(0, guest, animeNo, 2, 0);
						UserData.DrawDispPlayer(g, posX, posY, 0, animeNo);
						g.SetColor(nameColor);
						g.DrawString(tmData.ntmPlayerName_[0], (float)nameX, (float)nameY);
					}
				} else if (this.humanCharaType_ == 3 && this.humanCharaIndex_ >= 0) {
					data.TMData tmData = this.apdat_.tmData_[this.humanCharaIndex_];
					// A tournament entry whose type_ is 2 shows the same frame and fixed name as
					// speaker index 3 of type 0. Any other entry shows its first member, as type 2
					// does.
					if (tmData.type_ == 2) {
						Draw_eventCharaFrame(g, posX, posY, 2, 0, 2, 0);
						g.SetColor(nameColor);
						g.DrawString("日本游戏中心协商会", (float)nameX, (float)nameY);
					} else {
						data.GuestData guest = this.apdat_.guestData_[tmData.ntmGuestData_[0]];
						UserData.SetDispPlayerData(0, guest, 0, 2, 0);
						UserData.DrawDispPlayer(g, posX, posY, 0, 0);
						g.SetColor(nameColor);
						g.DrawString(tmData.ntmPlayerName_[0], (float)nameX, (float)nameY);
					}
				}
				// The talk window's touch region is registered after all drawing, whichever
				// speaker branch ran.
				surface.GameView.AddTouch(2);
			} else if (this.type_ == TYPE_EVENT) {
				// eventIds_ and eventTexts_ are both indexed by page_. Ids 0 and 1 pick the two
				// character animations below; any other id gets the backdrop of id 1 and no
				// characters.
				int eventId = this.eventIds_[this.page_];
				this.apdat_.DrawWindow(g, 222, 170, 0, "事件");
				this.apdat_.DrawBox(g, 15, 139, 224, 202);
				baseY = 67;
				if (eventId == 0) {
					g.DrawImage(this.apdat_.resEvent_.img[11], 30f, (float)baseY);
				} else {
					g.DrawImage(this.apdat_.resEvent_.img[10], 30f, (float)baseY);
				}
				baseY = 159;
				// RateConvert maps frame_ from the range 5..40 onto a clip height of 0..48, so the
				// text is uncovered from the top down over those frames.
				int textClipH = GameUtil.RateConvert(this.frame_, 5, 40, 0, 48, true);
				g.ClipRect(0f, (float)baseY, 240f, (float)textClipH, true);
				TextLayout.Draw(g, this.eventTexts_[this.page_], 28f, (float)baseY, 182f, 49f, SC_WINDOW_BLACK, 6, 2);
				g.PopClip();
				// The continue marker appears only from frame 40 and then blinks, shown while
				// frame_ % 40 is 21 to 39.
				if (this.frame_ >= 40 && this.frame_ % 40 > 20) {
					this.apdat_.DrawSeb(g, 213, 204, this.apdat_.resCom_.seb[2], this.apdat_.resCom_.img[72], 0);
				}
				baseY = 67;
				g.ClipRect(0f, (float)baseY, 240f, 79f, true);
				// The characters take one animation step every two frames. The step is held at the
				// last offset-table entry, so the bounce stops once the table ends.
				int animeFrame = this.frame_ / 2;
				int[] charaX = new int[3]
				{
						65,
						120,
						175
				};
				if (eventId == 0) {
					if (animeFrame > EVENT_HAPPY_ANIME_OY.Length - 1) {
						animeFrame = EVENT_HAPPY_ANIME_OY.Length - 1;
					}
					posY = EVENT_HAPPY_ANIME_OY[animeFrame] + 148 - 1;
					this.apdat_.DrawSeb(g, charaX[0], posY, this.apdat_.resEvent_.seb[0], this.apdat_.resEvent_.img[1], 0);
					this.apdat_.DrawSeb(g, charaX[1], posY, this.apdat_.resEvent_.seb[1], this.apdat_.resEvent_.img[2], 0);
					this.apdat_.DrawSeb(g, charaX[2], posY, this.apdat_.resEvent_.seb[2], this.apdat_.resEvent_.img[3], 0);
				} else if (eventId == 1) {
					if (animeFrame > EVENT_SAD_ANIME_OY.Length - 1) {
						animeFrame = EVENT_SAD_ANIME_OY.Length - 1;
					}
					// The sad animation sits 4 pixels higher than the happy one (148 - 5 against
					// 148 - 1).
					posY = EVENT_SAD_ANIME_OY[animeFrame] + 148 - 5;
					this.apdat_.DrawSeb(g, charaX[0], posY, this.apdat_.resEvent_.seb[3], this.apdat_.resEvent_.img[4], 0);
					this.apdat_.DrawSeb(g, charaX[1], posY, this.apdat_.resEvent_.seb[4], this.apdat_.resEvent_.img[5], 0);
					this.apdat_.DrawSeb(g, charaX[2], posY, this.apdat_.resEvent_.seb[5], this.apdat_.resEvent_.img[6], 0);
				}
				baseX = 30;
				baseY = 67;
				if (eventId == 0) {
					// For event 0 the banner switches between the two 24-pixel-high halves of its
					// image every 10 frames. Frames 0 to 9 of each 20 use the top half.
					if ((this.frame_ % 20) / 10 == 0) {
						g.DrawImage(this.apdat_.resEvent_.img[7], (float)baseX, (float)baseY, 0, 0, 180, 24);
					} else {
						g.DrawImage(this.apdat_.resEvent_.img[7], (float)baseX, (float)baseY, 0, 24, 180, 24);
					}
				}
				// This PopClip matches the 79-pixel ClipRect above; each ClipRect in this method
				// is followed by its own PopClip.
				g.PopClip();
				surface.GameView.AddTouch(2, kairo.unity.surface.TouchOption.Create(2));
			} else if (this.type_ == TYPE_CONFIG) {
				DrawConfig(g);
			} else if (this.type_ == TYPE_MANUAL) {
				int arrowShift = 0;
				// When Jp() is false, both page arrows move 20 pixels further outward (arrowShift
				// / 2).
				if (!Jp()) {
					arrowShift = 40;
				}
				string title = string.Empty;
				// Pages from MANUAL_HINT_PAGE[0] to MANUAL_HINT_PAGE[1], both included, get the
				// hint title; every other page gets the tutorial title.
				if (this.page_ >= MANUAL_HINT_PAGE[0] && this.page_ <= MANUAL_HINT_PAGE[1]) {
					title = "大会对战提示";
				} else {
					title = "教程";
				}
				string titleHead = title;
				// The total is manualTexts_.Length + 1 because page_ == manualTexts_.Length is an
				// extra about page. With 10 texts the last page reads 11/11.
				title = titleHead + " " + (this.page_ + 1) + "/" + (this.apdat_.manualTexts_.Length + 1);
				this.apdat_.DrawWindow(g, 180, 166, 0, title);
				// Both arrows drift outward by 0 to 3 pixels over each 20 frames ((frame_ % 20) /
				// 5). Each call draws an arrow and registers it as a touch target.
				surface.GameView.AddTouch(g, 1, 44 - (this.frame_ % 20) / 5 - arrowShift / 2, 56, this.apdat_.resCom_.seb[3], 3, 16);
				surface.GameView.AddTouch(g, 1, 193 + (this.frame_ % 20) / 5 + arrowShift / 2, 56, this.apdat_.resCom_.seb[3], 0, 18);
				this.apdat_.DrawBox(g, 37, 60, 203, 197);
				if (this.page_ == this.apdat_.manualTexts_.Length) {
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					g.DrawString("关于游戏", 120f, 80f, 2);
					g.DrawString("游戏中心俱乐部", 120f, 166f, 2);
					g.DrawString("(C)示例工作室", 120f, 182f, 2);
					baseX = 43;
					baseY = 101;
					int frameW = 154;
					int frameH = 56;
					posX = 30;
					posY = 90;
					g.DrawImage(this.apdat_.resEvent_.img[17], 43f, 101f, 9, 15, 154, 56);
					int[] guestX = new int[4]
					{
							78,
							102,
							138,
							162
					};
					// At most four guests from ary1 are drawn. The first two use direction 1 and
					// the rest direction 2, so the pairs face each other.
					for (int guestIndex = 0, guestCount = main.AppData.ClampMax(ary1.Size(), 4); guestIndex < guestCount; guestIndex++) {
						data.GuestData guest = (data.GuestData)ary1.ElementAt(guestIndex);
						int direction = 1;
						if (guestIndex >= 2) {
							direction = 2;
						}
						posX = guestX[guestIndex];
						posY = 154;
						int animeNo = (this.frame_ % 12) / 6;
						UserData.SetDispPlayerData(8, guest, animeNo, direction, this.frame2_);
						UserData.DrawDispPlayer(g, posX, posY);
						// fukidashiTime wraps at the last entry of
						// ANIMESTATE_ACTBEFRIEND_FUKIDASHITIME. The step is the first index whose
						// threshold is greater than that time; with thresholds 10, 20, 30, 40, a
						// time of 15 gives step 1.
						int fukidashiTime = this.frame_ % ANIMESTATE_ACTBEFRIEND_FUKIDASHITIME[ANIMESTATE_ACTBEFRIEND_FUKIDASHITIME.Length - 1];
						int fukidashiStep = 0;
						int step;
						for (step = 0; step < ANIMESTATE_ACTBEFRIEND_FUKIDASHITIME.Length; step++) {
							if (fukidashiTime < ANIMESTATE_ACTBEFRIEND_FUKIDASHITIME[step]) {
								fukidashiStep = step;
								break;
							}
						}
						// Guest 0 speaks only in step 1 and guest 1 only in step 3, so the two
						// balloons, both drawn at x=120, never show at the same time.
						if (guestIndex == 0 && fukidashiStep == 1) {
							this.apdat_.Draw_fukidashi(g, "吵吵闹闹", 120, posY - 51);
						} else if (guestIndex == 1 && fukidashiStep == 3) {
							this.apdat_.Draw_fukidashi(g, "吵吵嚷嚷", 120, posY - 51);
						}
					}
					g.SetColor(Graphics.GetColorOfRGB(43, 116, 190));
					// The frame outline is drawn after the guests so it stays on top of them.
					g.DrawRect((float)baseX, (float)baseY, (float)(frameW - 1), (float)(frameH - 1));
				} else {
					this.textLay_.Draw(g, 47f, 80f);
				}
				surface.GameView.AddTouch(2, kairo.unity.surface.TouchOption.Create(2));
			} else if (this.type_ == TYPE_NEWS) {
				this.apdat_.DrawWindow(g, 194, 186, 0, "娱乐通信" + (this.page_ + 1) + "/" + this.pagesNum_ + string.Empty);
				g.DrawImage(this.apdat_.resCom_.img[125], 29f, 62f);
				g.SetColor(SC_WINDOW_BLUE);
				g.DrawString(this.name_, 120f, 69f, 2);
				// Page arrows are drawn and made touchable only when there is more than one page.
				if (this.pagesNum_ > 1) {
					surface.GameView.AddTouch(g, 1, 49 - (this.frame_ % 20) / 5, 46, this.apdat_.resCom_.seb[3], 3, 16);
					surface.GameView.AddTouch(g, 1, 188 + (this.frame_ % 20) / 5, 46, this.apdat_.resCom_.seb[3], 0, 18);
				}
				this.apdat_.DrawBox(g, 31, 82, 210, 209);
				// The third argument starts the text at page_ * 108 (18 * 6), so each page begins
				// 108 units after the previous one.
				this.textLay_.Draw(g, 41f, 106f, this.page_ * 18 * 6);
				surface.GameView.AddTouch(2, kairo.unity.surface.TouchOption.Create(2));
			} else if (this.type_ == TYPE_WAIT) {
			} else if (this.type_ == TYPE_CLEARPOINT) {
				Draw_clearPoint(g);
			} else if (this.type_ == TYPE_ENDING) {
			} else if (this.type_ == TYPE_DIALOG_SYSTEM) {
				baseX = 4;
				baseY = 108;
				// The box width grows from 6 to 232 over frames 1 to 4, and baseX keeps it centred
				// on x=120. At full width baseX is 120 - 116 = 4.
				int boxW = GameUtil.RateConvert(this.frame_, 1, 4, 6, 232, true);
				int boxH = 53;
				baseX = 120 - (boxW / 2);

				// Three outlines and a fill, each inset one pixel further than the last, build the
				// framed box.
				g.SetColor(Graphics.GetColorOfRGB(43, 37, 32));
				g.DrawRect((float)baseX, (float)baseY, (float)(boxW - 1), (float)(boxH - 1));
				g.DrawLine((float)baseX, (float)(baseY + boxH - 2), (float)(baseX + boxW - 1), (float)(baseY + boxH - 2), 1);
				g.SetColor(Graphics.GetColorOfRGB(199, 184, 175));
				g.DrawRect((float)(baseX + 1), (float)(baseY + 1), (float)(boxW - 3), (float)(boxH - 4));

				g.SetColor(Graphics.GetColorOfRGB(163, 150, 141));
				g.DrawRect((float)(baseX + 2), (float)(baseY + 2), (float)(boxW - 5), (float)(boxH - 6));
				g.SetColor(Graphics.GetColorOfRGB(72, 61, 55));
				g.FillRect((float)(baseX + 3), (float)(baseY + 3), (float)(boxW - 6), (float)(boxH - 7));

				// The text and the blinking marker appear only from frame 3, while the width is
				// still growing toward full. The marker is shown for 30 of every 50 frames.
				if (this.frame_ >= 3) {
					g.SetColor(Graphics.GetColorOfRGB(241, 241, 241));
					posX = 120;
					posY = 135;
					TextLayout.Draw(g, this.text_, (float)posX, (float)posY, -1, -1, Graphics.GetColorOfRGB(241, 241, 241), 3, 2);
					if (this.frame_ % 50 < 30) {
						this.apdat_.DrawSeb(g, 223, 148, this.apdat_.resCom_.seb[2], this.apdat_.resCom_.img[72], 0);
					}
				}
			} else if (this.type_ == TYPE_BUILD) {
				Draw_buildWindow(g);
			} else if (this.type_ == TYPE_DESTRUCT_DEVELGAME) {
				int windowShiftY = -16;
				int boxShiftY = -9;
				this.apdat_.DrawWindow(g, 220, DEF_WSIZE_H1 + windowShiftY, 0, "开发游戏的回收");
				this.apdat_.DrawBox(g, 17, 74 + boxShiftY, 219, 74 + boxShiftY + 110);

				data.GameData gameData = this.gameData_;
				data.BaseGameData baseGameData = gameData.GetBaseGameData();

				baseX = 30;
				baseY = 93 + boxShiftY;
				// Column 0 draws the game's map chip preview and column 1 its name. Column 1 sits
				// 133 pixels to the right and 23 pixels lower.
				for (int column = 0; column < 2; column++) {
					posX = baseX + 133 * column;
					posY = baseY + (23 * column);
					if (column == 0) {
						// page_ 0 is the confirmation and page_ 1 plays the recycle animation,
						// timed by ANIME_RECYCLE. The preview vanishes at ANIME_RECYCLE[1], and
						// smoke plays from ANIME_RECYCLE[0] until then.
						bool showMapchip = this.page_ == 0 || (this.page_ == 1 && this.frame_ < ANIME_RECYCLE[1]);
						int mapW = 81;
						int mapH = 75;
						g.SetColor(Graphics.GetColorOfRGB(181, 219, 166));
						g.DrawRect((float)posX, (float)posY, (float)(mapW - 1), (float)(mapH - 1));
						g.SetColor(Graphics.GetColorOfRGB(219, 249, 207));
						g.FillRect((float)(posX + 1), (float)(posY + 1), (float)(mapW - 2), (float)(mapH - 2));

						if (showMapchip) {
							g.ClipRect((float)posX, (float)posY, (float)mapW, (float)mapH, true);
							data.MapchipData.DrawMapchip2(g, posX + mapW / 2, posY + mapH / 2, baseGameData.mapchipDataId_, 0);
							g.PopClip();
						}
						if (this.page_ == 1 && this.frame_ >= ANIME_RECYCLE[0] && this.frame_ < ANIME_RECYCLE[1]) {
							int smokeFrame = 0;
							int smokeTime = this.frame_ - ANIME_RECYCLE[0];
							// The smoke frame is the first EFTIME_SMOKE index whose threshold is
							// greater than the elapsed time; if no threshold is, it stays 0.
							for (int smokeIndex = 0; smokeIndex < main.AppData.EFTIME_SMOKE.Length; smokeIndex++) {
								if (smokeTime < main.AppData.EFTIME_SMOKE[smokeIndex]) {
									smokeFrame = smokeIndex;
									break;
								}
							}
							this.apdat_.DrawSeb(g, (posX + mapW / 2), (posY + mapH / 2), this.apdat_.resEffect_.seb[2], this.apdat_.resEffect_.img[4], smokeFrame);
						}
					} else {
						// The name and action text switch to the done label once frame_ reaches
						// the last ANIME_RECYCLE entry.
						if (this.page_ == 0 || (this.page_ == 1 && this.frame_ < ANIME_RECYCLE[ANIME_RECYCLE.Length - 1])) {
							g.SetColor(SC_WINDOW_BLACK);
							g.DrawString2("<co=0064FF>" + gameData.name_ + "</co>", (float)posX, (float)posY, 2);
							g.SetColor(SC_WINDOW_BLACK);
							g.DrawString2("回收", (float)posX, (float)(posY + 18), 2);
						} else {
							g.SetColor(SC_WINDOW_BLACK);
							g.DrawString2("已回收", (float)posX, (float)(posY + 9), 2);
						}
					}
				}

				posX = 31;
				posY = 173 + boxShiftY + 1;
				this.Draw_icon(g, posX, posY - 2, 6, baseGameData.icon_);

				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString("开发分数", (float)(posX + 18), (float)posY);
				// The development score and the genre point gained from recycling are drawn on one
				// row.
				this.apdat_.DrawNumImage(g, 11, gameData.GetBaseGameData().GetDataParam(0), posX + 130, posY + 1, 0, 4);

				int genrePoint = gameData.GetGameRecycleGenrePoint(false);
				this.apdat_.Draw_plusValue(g, posX + 172, posY + 1, genrePoint, 9, 4);

				posY = 199 + boxShiftY;
				int buttonOffset = 50;
				for (int buttonIndex = 0; buttonIndex < 2; buttonIndex++) {
					posX = 120 - buttonOffset + 2 * buttonOffset * buttonIndex;
					string label;
					if (buttonIndex != 0) {
						label = "否";
					} else {
						label = "是";
					}
					bool selected = buttonIndex == this.select_;
					// On page 0 only the selected button takes touches. During the animation on
					// page 1 no button is touchable and both buttons use touch id 0.
					bool touchable = buttonIndex == select_ && this.page_ == 0;
					int touchId;
					if (this.page_ != 0) {
						touchId = 0;
					} else {
						touchId = buttonIndex;
					}
					Draw_btmMsg_touch(g, label, posX, posY, selected, touchable, touchId);
				}

				// After the last animation time a cursor appears, animated from frame 0 at that
				// moment.
				if (this.page_ == 1 && this.frame_ >= ANIME_RECYCLE[ANIME_RECYCLE.Length - 1]) {
					Draw_btmCursor(g, 207, 178, this.frame_ - ANIME_RECYCLE[ANIME_RECYCLE.Length - 1]);
				}
			} else if (this.type_ == TYPE_INFO_TOWN) {
				// The shop info has four pages: the summary, development info, and two income
				// pages.
				this.apdat_.DrawWindow(g, 228, DEF_WSIZE_H6, 0, "店铺信息" + (this.page_ + 1) + "/4");
				this.apdat_.DrawBox(g, 12, 69, 227, 190);
				Draw_titleBarArrow(g, 228, DEF_WSIZE_H6);

				baseY = 67;
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(this.apdat_.save_.strs[0], 30f, (float)baseY);

				if (this.page_ == 0) {
					this.apdat_.Draw_star(g, 215, baseY, this.udat_.nowRank_, 5, 4);
				} else if (this.page_ == 1) {
					posX = 144;
					posY = baseY + 4 - 4 + 1;
					g.DrawImage(this.apdat_.resCom_.img[207], (float)posX, (float)posY);
					this.apdat_.DrawNumImage(g, 9, this.udat_.GetStorePopular(), posX + 44 + 30, posY + 12 + 4 - 15, 0, 4);
				}

				if (this.page_ == 0) {
					int guestCount = 0;
					int machineCount = 0;
					int clerkCount = udat_.clerkList_.Size();
					int popular = this.udat_.GetStorePopular();
					int actValue = this.udat_.actMeter_[2];
					// Only guests whose state_ is 1 and charaType_ is 0 are counted. machineCount
					// ends equal to the size of gameMachineList_.
					for (int guestIndex = 0; guestIndex < this.apdat_.guestData_.Length; guestIndex++) {
						data.GuestData guest = this.apdat_.guestData_[guestIndex];
						if (guest.state_ != 1 || guest.charaType_ != 0) {
							continue;
						}
						guestCount++;
					}

					for (int machineIndex = 0; machineIndex < this.udat_.gameMachineList_.Size(); machineIndex++) {
						GameMachine machine = (GameMachine)this.udat_.gameMachineList_.ElementAt(machineIndex);
						data.BaseGameData machineBaseData = machine.GetBaseGameData();
						machineCount++;
					}

					baseX = 25;
					baseY = 96;
					g.DrawImage(this.apdat_.resEvent_.img[9], (float)baseX, (float)baseY, 4, 21, 84, 54);
					baseX = 126;
					baseY = 96;

					// Rows show, in order: guest count, machine count, clerk count,
					// tmTotalData_[1] and hscAchieveNum_. Any row past index 4 would show 0.
					for (int rowIndex = 0; rowIndex < INFOTOWN_STR_FRONT.Length; rowIndex++) {
						posX = baseX - 4;
						posY = baseY + rowIndex * 20;
						g.SetColor(SC_WINDOW_BLUE);
						g.DrawString(INFOTOWN_STR_FRONT[rowIndex], (float)posX, (float)posY);
						int value = 0;
						if (rowIndex == 0) {
							value = guestCount;
						} else if (rowIndex == 1) {
							value = machineCount;
						} else if (rowIndex == 2) {
							value = clerkCount;
						} else if (rowIndex == 3) {
							value = this.udat_.tmTotalData_[1];
						} else if (rowIndex == 4) {
							value = this.udat_.hscAchieveNum_;
						}
						int numX = posX + 82 + 6 + 4;
						this.apdat_.DrawNumImage(g, 9, value, numX, posY + 1, 0, 4);
					}

					baseX = 24;
					baseY = 158;
					for (int row2Index = 0; row2Index < INFOTOWN_STR_FRONT2.Length; row2Index++) {
						posX = baseX;
						posY = baseY + row2Index * 20;
						int value2 = 0;
						if (row2Index == 0) {
							value2 = popular;
						} else if (row2Index == 1) {
							value2 = actValue;
						}
						int numX2 = posX + 87;
						// Popularity is drawn with number style 9. The act value is drawn with
						// style 17 and an extra icon 29 pixels left of the number.
						if (row2Index == 0) {
							g.DrawImage(this.apdat_.resCom_.img[207], (float)posX, (float)posY);
							this.apdat_.DrawNumImage(g, 9, value2, numX2, posY, 0, 4);
						} else if (row2Index == 1) {
							g.DrawImage(this.apdat_.resCom_.img[208], (float)posX, (float)posY);
							g.DrawImage(this.apdat_.resCom_.img[38], (float)(numX2 - 25 - 1 - 3), (float)(posY + 1 + 1));
							this.apdat_.DrawNumImage(g, 17, value2, numX2 - 1, posY + 1, 0, 4);
						}
					}
				} else if (this.page_ == 1) {
					Draw_gameDevelInfoInBody(g, this.type_, 1, null);
				} else {
					// Pages 2 and 3 pass 0 and 1 to Draw_incomeWindow.
					Draw_incomeWindow(g, this.page_ - 2, 4);
				}

				baseY = 203;
				if (this.page_ == 0) {
					// The clip limits the two characters drawn at y=230 to a 20-pixel band
					// starting at y=200.
					g.ClipRect(0f, (float)(baseY + 27 - 30), 240f, 20f, true);
					int charaSpan = 156;
					for (int charaIndex = 0; charaIndex < 2; charaIndex++) {
						// The characters stand at x = 120 - 78 = 42 and 42 + 158 = 200, the left
						// one facing direction 1 and the right one direction 2.
						posX = 120 - charaSpan / 2 + (charaSpan + 2) * charaIndex;
						posY = baseY + 27;
						int charaId;
						if (charaIndex == 0) {
							charaId = 0;
						} else {
							charaId = 1;
						}
						int charaAnime = 0;
						int charaDirection;
						if (charaIndex != 0) {
							charaDirection = 2;
						} else {
							charaDirection = 1;
						}
						int charaFrame = this.frame_;
						charaAnime = 0;
						charaFrame = 0;
						Draw_eventChara(g, posX, posY, charaId, charaAnime, charaDirection, charaFrame);
					}
					g.PopClip();
					g.SetColor(SC_WINDOW_BLACK);
					// The year shows save_.ints[1] + 1, so a stored 0 reads as year 1.
					g.DrawString("游戏时间" + (this.apdat_.save_.ints[1] + 1) + "年", 120f, (float)(baseY + 3), 2);
				} else if (this.page_ == 1) {
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString("因为游戏机的设置，店铺人气提高", 120f, (float)(baseY + 2), 2);
				}
			} else if (this.type_ == TYPE_INFO_GUESTLIST) {
				Draw_guestSelectCommon(g, this.type_);
			} else if (this.type_ == TYPE_TM_P3_CHARASELECT) {
				Draw_guestSelectCommon(g, this.type_);
			} else if (this.type_ == TYPE_TM_P3ENEMYINFO) {
				data.TMData tmData = this.tmData_;
				string title = tmData.name_;
				this.apdat_.DrawWindow(g, 220, DEF_WSIZE_H1, 0, title);
				this.apdat_.DrawBox(g, 17, 74, 219, 184);
				baseY = 70;
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString("敌人信息", 120f, (float)baseY, 2);
				baseX = 67;
				baseY = 146;
				// Members are placed 99 pixels apart starting at x=67. In a one-match entry the
				// lone member moves to x=116.
				for (int memberIndex = 0; memberIndex < tmData.GetMemberNum(); memberIndex++) {
					posX = baseX + 99 * memberIndex;
					posY = baseY;
					if (tmData.IsOneMatch()) {
						posX += 49;
					}
					data.GuestData guest = this.apdat_.guestData_[tmData.ntmGuestData_[memberIndex]];
					UserData.SetDispPlayerData(0, guest, 0, 2, this.frame_);
					UserData.DrawDispPlayer(g, posX, posY - 1, 0, 0);
					string roundLabel = string.Empty;
					if (tmData.IsOneMatch()) {
						roundLabel = "游戏1";
					} else if (memberIndex == 0) {
						roundLabel = "决赛";
					} else {
						roundLabel = "第1回合";
					}
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(roundLabel, (float)posX, (float)(posY - 49), 2);
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(tmData.ntmPlayerName_[memberIndex], (float)posX, (float)(posY + 7), 2);
					int iconX = posX + 27 - 134;
					int iconY = posY - 36 + 61;
					g.SetColor(SC_WINDOW_BLACK);
					this.Draw_icon(g, iconX + 74, iconY - 2 + 16, 13, tmData.ntmChara_[memberIndex]);
					iconX = posX + 27 - 78 - 91;
					iconY = posY - 36 + 20 + 42;
					g.SetColor(SC_WINDOW_BLACK);
					// The first member of a multi-member entry uses level slot 1, and every other
					// case uses slot 0. The rank icon and the parameter meter both come from this
					// level.
					int tmLevel = tmData.GetTMLv(tmData.IsOneMatch() || memberIndex != 0 ? 0 : 1, true);
					int rankIndex = data.GuestData.GetTmCharaRankIndex(tmLevel);
					this.Draw_icon(g, iconX + 126 + 7, iconY - 1 + 1, 23, rankIndex);
					Draw_tmParamMeter(g, iconX + 145, iconY + 1, tmLevel);
				}
				baseY = 201;
				// A single confirm button at the bottom closes the enemy info.
				this.Draw_btmMsg_touch(g, "明白", 120, baseY - 2, 0);
			} else {
				// Every type not handled above is drawn by DrawTournamentToVacation.
				DrawTournamentToVacation(g);
			}
		}
	}
}
