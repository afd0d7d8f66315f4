/*
 * Draws one frame of the sub-form for the tournament, seasonal vacation event, game development
 * and activity-result screens, with the branch chosen by type_. Some branches hand off to shared
 * helpers such as Draw_eventCommon, Draw_guestSelectCommon or Draw_gameSelectCommon. Others lay
 * out windows, boxes, numbers and character sprites inline. These read state prepared elsewhere:
 * udat_, apdat_, the workI_ slots, value1_ to value3_ and itemData_. frame_ and frame2_ drive
 * animation, and page_ steps a screen through its reveal stages. Touch regions are registered with
 * GameView.AddTouch while their elements are drawn, so each hit area sits on the position just
 * drawn.
 */
using kairo;
using kairo.unity.ui;
using kairo.unity.surface;
using surface = kairo.unity.surface;
using data;
using game;
using java.util;
using main;

namespace form
{
	public partial class SubForm : MyFormBase
	{
		
		/// <summary>
		/// The pointer and px/py locals are scratch coordinates reused by every branch. A later
		/// step in a branch may read a value an earlier step left behind, as the cost row of the
		/// vacation screen does with px7.
		/// </summary>
		private void DrawTournamentToVacation(Graphics g)
		{
			int pointerX = 0;
			int pointerY = 0;
			int px7 = 0;
			int py7 = 0;
			int px6;
			int py6;
			// Read once on entry and used only for StringWidth measurements. Widths are therefore
			// taken in the entry font, not in the 10-point size that some labels push for
			// themselves.
			Font nowFont = g.GetFont(null);
			if (this.type_ == TYPE_TM_TOP)
			{
				this.Draw_tmSelectCommon(g, this.type_);
			}
			else if (this.type_ == TYPE_TM_P2)
			{
				this.Draw_tmP2(g);
			}
			else if (this.type_ == TYPE_TM)
			{
				this.udat_.Draw_tm(g);
				bool hideTouch = false;
				// A first tm_ value of 9 or 19 leaves out the full-screen touch after Draw_tm. Any
				// other value registers it.
				if (this.udat_.tm_[0] == 9 || this.udat_.tm_[0] == 19)
				{
					hideTouch = true;
				}
				if (!hideTouch)
				{
					surface.GameView.AddTouch(5, 65556);
				}
			}
			else if (this.type_ == TYPE_TM_BATTLESCORE)
			{
				int ANIMEBATTLERESULT_LISTDX = 20;
				int ANIMEBATTLERESULT_LISTDY = 100;
				// With the list offsets 20 and 100, asx is -33 + 20 = -13 and asy is -51 + 100 =
				// 49. The window call therefore gets 207 and DEF_WSIZE_H1 + 49.
				int asx = -33 + ANIMEBATTLERESULT_LISTDX;
				int asy = -51 + ANIMEBATTLERESULT_LISTDY;
				// rw = 84 - 100 / 2 + 4, that is 84 - 46.
				int rw = 84 - ANIMEBATTLERESULT_LISTDY / 2 + 4;
				this.apdat_.DrawWindow(g, 220 + asx, DEF_WSIZE_H1 + asy, 0, "分数奖励");
				// With rw = 42 the box spans x 25 to 214 (35 - 10, then 25 + 169 + 20) and y 42 to
				// 196 (42 + 69 - 15 + 100).
				this.apdat_.DrawBox(g, 35 - ANIMEBATTLERESULT_LISTDX / 2, rw, 35 - ANIMEBATTLERESULT_LISTDX / 2 + 169 + ANIMEBATTLERESULT_LISTDX, rw + 69 - 15 + ANIMEBATTLERESULT_LISTDY);
				TournamentManager tm = TournamentManager.GetInstance();
				// value1_ indexes TMBATTLERESULT_RESULT_STR. Values 2 and 3 also choose the still
				// pose 3 for both characters and feed the prize label below.
				int result = this.value1_;
				TMData tMData = this.apdat_.tmData_[this.udat_.tm_[2]];
				int cursorY = 0;
				int animeY = 0;
				int cx6 = cursorY + 120;
				// cy6 is 42 - 10 + 30 + 2 = 64. The result text goes at y 38, and the clip below
				// keeps only y 34 to 54, so only that band of the characters drawn at y 64 shows.
				int cy6 = rw - 10 + 30 + 2;
				pointerX = cx6;
				pointerY = cy6;
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(this.TMBATTLERESULT_RESULT_STR[result], (float)pointerX, (float)(pointerY - 26), 2);
				g.ClipRect(0f, (float)(pointerY - 30), 240f, 20f, true);
				int diffX = 148;
				int i;
				for (i = 0; i < 2; i++)
				{
					// diffX 148 places the two characters at x 120 - 74 = 46 and 46 + 148 = 194,
					// facing each other through dir 1 and 2.
					px7 = 120 - diffX / 2 + diffX * i;
					py7 = pointerY;
					int charaType;
					if (i == 0)
					{
						charaType = 0;
					}
					else
					{
						charaType = 1;
					}
					int dType = (result != 2 && result != 3) ? 5 : 3;
					int dir = (i != 0) ? 2 : 1;
					// Alternates 0 and 1 every 6 frames: frames 0 to 5 give 0 and frames 6 to 11
					// give 1.
					int frameIndex7 = this.frame_ % 12 / 6;
					bool isAnime = false;
					int drawFrame = this.frame_;
					// Before page 10 both characters hold pose 0, frame 0. From page 10 pose 5 is
					// animated from frame_ through Draw_eventChara, while pose 3 uses the
					// two-frame cycle above.
					if (this.page_ < 10)
					{
						dType = 0;
						frameIndex7 = 0;
						drawFrame = 0;
					}
					else if (dType == 5)
					{
						isAnime = true;
					}
					if (isAnime)
					{
						this.Draw_eventChara(g, px7, py7, charaType, dType, dir, drawFrame);
					}
					else
					{
						this.Draw_eventCharaFrame(g, px7, py7, charaType, dType, dir, frameIndex7);
					}
				}
				g.PopClip();
				int height7 = 0;
				int width7 = 128;
				// cx7 is 120 - 64 + 2 = 58 and cy7 is 105 - 43 = 62. The four score rows fall at y
				// 62, 80, 98 and 116.
				int cx7 = cursorY + 120 - width7 / 2 + 2;
				int cy7 = animeY + 105 - 36 - 7;
				for (int j7 = 0; j7 < 4; j7++)
				{
					px7 = cx7;
					py7 = cy7;
					if (j7 == 0)
					{
					}
					else if (j7 == 1)
					{
						py7 += 18;
					}
					else if (j7 == 2)
					{
						py7 += 36;
					}
					else if (j7 == 3)
					{
						py7 += 54;
					}
					// The total row (index 3) gets its own backing image at a wider offset (-11
					// instead of -7), plus white text in the 10-point font. The font size is
					// popped right after, so later rows keep the normal size.
					if (j7 == 3)
					{
						g.DrawImage(this.apdat_.resCom_.img[352], (float)(px7 - 11), (float)(py7 - 1));
					}
					else
					{
						g.DrawImage(this.apdat_.resCom_.img[351], (float)(px7 - 7), (float)(py7 - 1));
					}
					string str = string.Empty;
					bool isDraw = false;
					if (j7 == 0)
					{
						str = "体力";
						isDraw = true;
					}
					else if (j7 == 1)
					{
						str = "剩余时间";
						isDraw = true;
					}
					else if (j7 == 2)
					{
						str = "最大";
						isDraw = true;
					}
					else if (j7 == 3)
					{
						str = "总分";
						isDraw = true;
					}
					if (isDraw)
					{
						if (j7 == 3)
						{
							g.SetColor(SC_WINDOW_WHITE);
							MyFormBase.PushFontSize(g, 10);
							g.DrawString(str, (float)(px7 - 3), (float)(py7 + 1));
							MyFormBase.BackFontSize(g);
						}
						else
						{
							g.SetColor(SC_WINDOW_BLACK);
							g.DrawString(str, (float)px7, (float)py7);
						}
						// Row 0 adds an extra image 41 pixels right when the first tournament
						// player's powerP_[0] equals GetPowerMax(). The two null checks keep that
						// comparison from running without a player or TM resources.
						if (j7 == 0 && tm.bp_[0] != null && this.apdat_.resTM_ != null && tm.bp_[0].powerP_[0] == tm.bp_[0].GetPowerMax())
						{
							g.DrawImage(this.apdat_.resTM_.img[60], (float)(px7 + 41), (float)(py7 + 1));
						}
						else if (j7 == 2)
						{
							// Row 2 puts the number workI_[6] 3 pixels past the label width, then
							// image 345 at GetFig(workI_[6]) * 8 pixels past the number's start.
							int figX = px7 + nowFont.StringWidth(str) + 3;
							this.apdat_.DrawNumImage(g, 9, (long)this.workI_[6], figX, py7 + 1, 0, 1);
							g.DrawImage(this.apdat_.resCom_.img[345], (float)(figX + AppData.GetFig(this.workI_[6]) * 8), (float)py7);
						}
					}
					height7 = 0;
					// Row values come from workI_ slots 3, 4, 5 and 7 in that order. Each passes
					// through AppData.ClampMin with 0 and is drawn at px7 + 128.
					if (j7 == 0)
					{
						height7 = this.workI_[3];
					}
					else if (j7 == 1)
					{
						height7 = this.workI_[4];
					}
					else if (j7 == 2)
					{
						height7 = this.workI_[5];
					}
					else if (j7 == 3)
					{
						height7 = this.workI_[7];
					}
					height7 = AppData.ClampMin(height7, 0);
					this.apdat_.DrawNumImage(g, 17, (long)height7, px7 + width7, py7 + 2, 0, 4);
				}
				// With a player list, the guest index is element 2 of the int[] at the head of the
				// first list entry. With no list, guest 0 is shown.
				GuestData gd = null;
				if (this.udat_.playerList_ != null)
				{
					int[] data = (int[])this.udat_.playerList_[0].ElementAt(0);
					gd = this.apdat_.guestData_[data[2]];
				}
				else
				{
					gd = this.apdat_.guestData_[0];
				}
				int ddY = 92;
				for (int k = 0; k < 2; k++)
				{
					// Block 0 sits at (48, 140), that is 58 - 10 and 62 + 78. Block 1 shifts by
					// (-16, +29) to (32, 169).
					px6 = cx7 - 10;
					py6 = cy7 + 78;
					if (k == 1)
					{
						px6 += -16;
						py6 += 29;
					}
					if (k == 0)
					{
						g.DrawImage(this.apdat_.resCom_.img[353], (float)(px6 - 1), (float)(py6 - 3));
						this.Draw_icon(g, px6 + 3 + 1, py6, 24, gd.id_);
						this.Draw_icon(g, px6 + 150 - 49 - 65 - 14, py6 - 2 + 16 + 1, 13, gd.tmUseChara_);
						// workI_[10] feeds both the rank icon, through GetTmCharaRankIndex, and
						// the parameter meter, so the two always agree.
						int t0Value = this.workI_[10];
						int rank = GuestData.GetTmCharaRankIndex(t0Value);
						this.Draw_icon(g, px6 + 83 - 39, py6 + 4 - 2, 23, rank);
						this.Draw_tmParamMeter(g, px6 + 83, py6 + 4, t0Value);
						// From page 5 the gain workI_[8] appears at x 171. On page 5 alone it is
						// lifted by the parabola of frame_ over ANIME_TBR_JT. On later pages it
						// rests at offset 0.
						if (this.page_ >= 5)
						{
							int ofx = 0;
							if (this.page_ == 5)
							{
								ofx = -(int)GameUtil.GetParabolaValue(6f, this.ANIME_TBR_JT, this.frame_);
							}
							this.apdat_.Draw_plusValue(g, px6 + ddY + 33 - 2, py6 + 4 + ofx, (long)this.workI_[8], 9, 1);
						}
					}
					else
					{
						g.DrawImage(this.apdat_.resCom_.img[354], (float)(px6 - 4), (float)(py6 - 2));
						g.DrawImage(this.apdat_.resCom_.img[355], (float)(px6 + 64), (float)(py6 + 4));
						string prizeLabel;
						// With no item the participation label is used. With an item, the winner
						// label is used for result 3, or for result 2 when the tournament is a
						// single match. Otherwise the plain prize label is used.
						if (this.itemData_ != null)
						{
							if ((result == 2 && tMData.IsOneMatch()) || result == 3)
							{
								prizeLabel = "优胜奖品";
							}
							else
							{
								prizeLabel = "奖品";
							}
						}
						else
						{
							prizeLabel = "参与奖";
						}
						g.SetColor(Graphics.GetColorOfRGB(254, 254, 0));
						g.DrawString(prizeLabel, (float)(px6 + 62 - 1), (float)(py6 + 10), 4);
						// Until page 9 the prize is masked by placeholder text. From page 9 it
						// shows the item icon and name. With no item it shows icon 18 and
						// workI_[9] as a plus value, 26 pixels further right.
						if (this.page_ < 9)
						{
							int tqx = px6 + 68;
							int tqy = py6 + 9;
							g.SetColor(SC_WINDOW_BLACK);
							g.DrawString("？？？？？", (float)tqx, (float)tqy);
						}
						else if (this.itemData_ != null)
						{
							int tqx2 = px6 + 68;
							int tqy2 = py6 + 9;
							this.Draw_icon(g, tqx2, tqy2 - 2, 3, this.itemData_.icon_);
							g.SetColor(SC_WINDOW_BLACK);
							g.DrawString(this.itemData_.name_, (float)(tqx2 + 19), (float)tqy2);
						}
						else
						{
							int tqx3 = px6 + 68 + 26;
							int tqy3 = py6 + 9;
							this.Draw_icon(g, tqx3, tqy3 - 2, 18, 0);
							this.apdat_.Draw_plusValue(g, tqx3 + 19, tqy3 + 1, (long)this.workI_[9], 9, 1);
						}
					}
				}
				// pointerY is 174 + 22 + 15 = 211, so the button is drawn at 209. Its cursor turns
				// on at page 10, the same page where the characters start their result poses.
				pointerY = animeY + 174 + 22 + 15;
				bool isCursor = this.page_ >= 10;
				this.Draw_btmMsg_touch(g, "明白", 120, pointerY - 2, isCursor, isCursor, 0);
				surface.GameView.AddTouch(5, 65556);
			}
			else if (this.type_ == TYPE_TM_RESULT)
			{
				int ofx2 = 0;
				// UPARROW_ADDH enlarges the window height and the box. Halving it in the box top
				// keeps the box centred as it grows.
				int ofy = UPARROW_ADDH;
				this.apdat_.DrawWindow(g, 220, DEF_WSIZE_H1 + ofy, 0, "比赛结果");
				this.apdat_.DrawBox(g, 17, 73 - ofy / 2, 219, 73 - ofy / 2 + 110 + ofy);
				TournamentManager tm2 = TournamentManager.GetInstance();
				TMData tMData2 = this.apdat_.tmData_[this.udat_.tm_[2]];
				bool isOneMatch = tMData2.IsOneMatch();
				// value1_ is the win count, 0 to 2. Row 1 is skipped when wins is 0. The
				// right-hand mark is always the opposite of the left one. Example: wins = 1 gives
				// row 0 a left circle and a right cross, and row 1 a left cross and a right
				// circle.
				int wins = this.value1_;
				pointerY = 71 - ofy / 2 - 1;
				px7 = 59;
				py7 = pointerY;
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString("分数", (float)px7, (float)py7);
				this.apdat_.DrawNumImage(g, 17, (long)this.udat_.tm_[9], px7 + 117, py7 + 1, 0, 4);
				int tsx = 120;
				int tsy = 99 - ofy / 2 - 6;
				int[] data2 = (int[])this.udat_.playerList_[0].ElementAt(0);
				GuestData player = this.apdat_.guestData_[data2[2]];
				int[] scList = new int[]
				{
					SC_WINDOW_BLUE,
					SC_WINDOW_RED
				};
				string[] scStr = new string[]
				{
					"○",
					"×"
				};
				int scIndex = 0;
				for (int j7 = 0; j7 < 2; j7++)
				{
					if (j7 == 1 && wins == 0)
					{
						break;
					}
					px7 = tsx;
					py7 = tsy + 18 * j7;
					this.Draw_icon(g, px7 - 50 - 8, py7 - 2, 24, player.id_);
					if (j7 == 0)
					{
						if (wins >= 1)
						{
							scIndex = 0;
						}
						else
						{
							scIndex = 1;
						}
					}
					else if (wins >= 2)
					{
						scIndex = 0;
					}
					else
					{
						scIndex = 1;
					}
					g.SetColor(scList[scIndex]);
					g.DrawString(scStr[scIndex], (float)(px7 - 23 - 6), (float)py7);
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString("─", 120f, (float)py7, 2);
					if (j7 == 0)
					{
						if (wins >= 1)
						{
							scIndex = 1;
						}
						else
						{
							scIndex = 0;
						}
					}
					else if (wins >= 2)
					{
						scIndex = 1;
					}
					else
					{
						scIndex = 0;
					}
					g.SetColor(scList[scIndex]);
					g.DrawString(scStr[scIndex], (float)(px7 + 23 - 6), (float)py7);
					// In a single-match tournament both rows show ntmGuestData_[0]. Otherwise row
					// 0 shows entry 1 and row 1 shows entry 0.
					int k2 = 0;
					if (!isOneMatch)
					{
						if (j7 == 0)
						{
							k2 = 1;
						}
						else
						{
							k2 = 0;
						}
					}
					GuestData opponent = this.apdat_.guestData_[tMData2.ntmGuestData_[k2]];
					this.Draw_icon(g, px7 + 50 - 8, py7 - 2, 25, opponent.id_);
				}
				px7 = 70;
				py7 = 136;
				// The two reward rows at y 136 and 154 show value2_ and value3_ as plus values
				// drawn from x 170.
				for (int j7 = 0; j7 < 2; j7++)
				{
					px7 = 70;
					py7 = 136 + 18 * j7;
					g.SetColor(SC_WINDOW_BLACK);
					if (j7 == 0)
					{
						g.DrawString("店铺人气", (float)px7, (float)py7);
					}
					else
					{
						g.DrawString("活动", (float)px7, (float)py7);
					}
					int tv = 0;
					if (j7 == 0)
					{
						tv = this.value2_;
					}
					else
					{
						tv = this.value3_;
					}
					this.apdat_.Draw_plusValue(g, px7 + 100, py7 + 1, (long)tv, 9, 4);
				}
				py7 = 120 + 47 + 0;
				// Two characters stand at x 39 and 199, y 167. Only when wins is 2 do they switch
				// to pose 3, with the last argument toggling 0 and 1 every 6 frames.
				for (int j7 = 0; j7 < 2; j7++)
				{
					px7 = 39 + 160 * j7;
					int field = 0;
					int type8 = 0;
					int dir2 = 0;
					int frameIndex8 = 0;
					if (j7 == 1)
					{
						dir2 = 1;
						frameIndex8 = 2;
					}
					else if (j7 == 0)
					{
						dir2 = 0;
						frameIndex8 = 1;
					}
					if (wins == 2)
					{
						type8 = 3;
						field = this.frame_ % 12 / 6;
					}
					this.Draw_eventCharaFrame(g, px7, py7, dir2, type8, frameIndex8, field);
				}
				string oomeStr = string.Empty;
				if (wins == 2)
				{
					oomeStr = "优胜奖品";
				}
				else
				{
					oomeStr = "参与奖";
				}
				// sizeX is the label width plus a 12-pixel gap, an 18-pixel icon and the item name
				// width, and the row is centred on x 120. Example: label 48 and name 60 give 138.
				// The label then starts at 51, the icon at 111, and the name, anchored with 4,
				// ends at 189.
				int sizeX = nowFont.StringWidth(oomeStr) + 12 + 18 + nowFont.StringWidth(this.itemData_.name_);
				py7 = 172;
				px7 = 30;
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(oomeStr, (float)(120 - sizeX / 2), (float)py7);
				px7 = 120;
				this.Draw_icon(g, 120 - sizeX / 2 + nowFont.StringWidth(oomeStr) + 12, py7 - 2, 3, this.itemData_.icon_);
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(this.itemData_.name_, (float)(120 + sizeX / 2), (float)py7, 4);
				pointerY = 120 + 45 + 30 + 0;
				this.Draw_btmMsg_touch(g, "明白", 120, pointerY - 2, true, true, 0);
				surface.GameView.AddTouch(2, TouchOption.Create(2));
			}
			else if (this.type_ == TYPE_TM_BONUS_LIST || this.type_ == TYPE_TM_BONUS_ACHIVE)
			{
				this.Draw_tmBonusListCommon(g, this.type_);
			}
			else if (this.type_ == TYPE_VACATION_P2_CAP)
			{
				// ofy2 adds 28 to the standard window height to fit the two option panels, the
				// cost box and the buttons.
				int ofy2 = 28;
				this.apdat_.DrawWindow(g, 220, DEF_WSIZE_H1 + ofy2, 0, "季节事件", 0);
				this.apdat_.DrawBox(g, 17, 56, 223, 143);
				ActivityData aData = this.activityData_;
				int apCapLevel = this.udat_.activityCapData_[0];
				GameData gData = this.udat_.GetVacanceGameData();
				BaseGameData bgData = gData.GetBaseGameData();
				Vector vList = this.udat_.activityCapList_;
				int ofx3 = -3;
				px7 = 44 + ofx3;
				py7 = 59;
				g.SetColor(SC_WINDOW_BLACK);
				g.SetColor(SC_WINDOW_NEW_BLACK);
				g.DrawString(aData.name_, 120f, (float)(py7 - 4), 2);
				int charaDx = 138;
				this.Draw_twoFaceCharaIcon_president(g, 50, 68, py7 - 6, 1, 1);
				px7 = 24;
				py7 = 73;
				// The panels sit at y 73 and 113. The selected one swaps image 348 for 349. Each
				// touch id is 131072 OR the panel index, which the input side can map back to
				// select_.
				for (int j7 = 0; j7 < 2; j7++)
				{
					px7 = 24;
					py7 = 73 + 40 * j7;
					bool isSele = j7 == this.select_;
					g.DrawImage(this.apdat_.resCom_.img[348 + ((!isSele) ? 0 : 1)], (float)px7, (float)py7);
					TouchOption op = TouchOption.Create().Margin(20, 20, 10, 10);
					surface.GameView.AddTouch(g, 27, px7, py7, 191, 38, 131072 | j7, op);
					g.DrawImage(this.apdat_.resCom_.img[346 + j7], (float)(px7 + 15 - 3), (float)(py7 + 15 - 2));
					if (j7 == 0)
					{
						int ofceX = px7 + 62 - 4;
						int ofceY = py7 + 12;
						// The game panel null-checks bgData and gData. The mapchip gets an
						// animated display array only while this panel is selected; otherwise null
						// is passed.
						if (bgData != null)
						{
							this.Draw_icon(g, ofceX, ofceY, 6, bgData.icon_);
						}
						g.SetColor(SC_WINDOW_NEW_BLACK);
						if (gData != null)
						{
							g.DrawString(gData.name_, (float)(ofceX + 22), (float)(ofceY + 2), 1);
						}
						if (bgData != null)
						{
							int[] displayMaptip = null;
							if (isSele)
							{
								displayMaptip = GameMachine.GetGameDisplayModeUpdate(bgData, this.frame_);
							}
							MapchipData mapchipData = this.apdat_.mapchipData_[bgData.mapchipDataId_];
							MapchipData.Draw_mapchip(g, ofceX + 96 - 14, ofceY - 1 + 1, 0, mapchipData, 1, displayMaptip, 0);
						}
					}
					else
					{
						int dx = px7 + 42;
						int dy = py7 + 11;
						// The guest count is followed by image 265, placed GetFig(count) * 8 + 3
						// pixels to the right. Guests are drawn 16 pixels apart starting at (100,
						// 145).
						int guestCount = vList.Size();
						this.apdat_.DrawNumImage(g, 16, (long)guestCount, dx, dy, 0, 1);
						int wid = AppData.GetFig(guestCount) * 8;
						g.DrawImage(this.apdat_.resCom_.img[265], (float)(dx + wid + 3), (float)(dy + 3 + 1));
						int px8 = px7 + 40 + 36;
						int py8 = py7 + 14 + 18;
						for (int k3 = 0; k3 < vList.Size(); k3++)
						{
							GuestData guest = (GuestData)vList.ElementAt(k3);
							int ftX = px8 + 16 * k3;
							int fty = py8;
							if (guest.charaType_ == 1)
							{
								ftX += -2;
							}
							// charaType_ 0 uses field 0 and other types use field 12, idle. When
							// select_ is 1 they switch to field 8 or 14 and animate through
							// Human.GetAnimeIndex.
							int fieldX = (guest.charaType_ == 0) ? 0 : 12;
							int frameIndex9 = 0;
							if (this.select_ == 1)
							{
								fieldX = ((guest.charaType_ == 0) ? 8 : 14);
								frameIndex9 = Human.GetAnimeIndex(fieldX, this.frame_);
							}
							// The aura is drawn before the guest so it sits behind them. Field 14
							// also draws the clerk sprite under the guest. Image 147 marks guests
							// whose isJoinGameRoom_ is false.
							if (guest.IsAura())
							{
								int auraFrame = this.udat_.GetAuraFrame(this.frame2_);
								this.apdat_.DrawSeb(g, ftX, fty + 2, this.apdat_.resEffect_.seb[5], this.apdat_.resEffect_.img[10], auraFrame);
							}
							if (fieldX == 14)
							{
								this.apdat_.resClerk_.seb[0].Draw(g, (float)ftX, (float)fty, this.apdat_.resClerk_.img, 0);
							}
							UserData.SetDispPlayerData(fieldX, guest, frameIndex9, 2, this.frame2_);
							UserData.DrawDispPlayer(g, ftX, fty, 0, frameIndex9);
							if (!guest.isJoinGameRoom_)
							{
								g.DrawImage(this.apdat_.resCom_.img[147], (float)(ftX - 10), (float)(fty - 35));
							}
						}
					}
					// The selection marker goes at the panel's left edge, 18 pixels down, about
					// its vertical middle.
					if (j7 == this.select_)
					{
						this.apdat_.resCom_.seb[21].Draw(g, (float)px7, (float)(py7 + 18), this.apdat_.resCom_.img, -1);
					}
				}
				pointerX = 20;
				py7 = 145;
				// The box runs from (20, 145) to (219, 199), since 145 + 94 - 42 + 2 = 199.
				this.apdat_.DrawBox(g, pointerX, py7, pointerX + 199, py7 + 94 - 42 + 2, 1);
				// Row 0 holds the explanation at y 170 (145 + 16 + 9). Row 1 is skipped, and the
				// cost row 2 lands at y 195.
				for (int j7 = 0; j7 < 3; j7++)
				{
					int extraY = (j7 == 0) ? 9 : 0;
					pointerY = py7 + 16 + 17 * j7 + extraY;
					if (j7 == 0)
					{
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString(aData.explain_, 120f, (float)pointerY, 2);
					}
					else
					{
						if (j7 == 1)
						{
							continue;
						}
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString("消耗", 68f, (float)pointerY, 1);
						int money2 = 0;
						// The total is the activity cost plus the game's join cost plus every
						// listed guest's join cost. ChPayMoney picks colour 11 when it returns
						// true and 14 otherwise.
						money2 += aData.GetCost() + gData.GetActivityJoinCost();
						for (int k4 = 0; k4 < vList.Size(); k4++)
						{
							GuestData guest = (GuestData)vList.ElementAt(k4);
							money2 += guest.GetActivityJoinCost();
						}
						int iro = this.apdat_.ChPayMoney(money2) ? 11 : 14;
						// px7 still holds 24 from the panel loop, so the amount is drawn at x 167.
						this.apdat_.Draw_money(g, px7 + 187 - 44, pointerY + 1, (long)money2, iro, 4);
					}
				}
				py7 = 185 + 25 + 3;
				int balanceX = 50;
				for (int j7 = 0; j7 < 2; j7++)
				{
					int x8;
					if (j7 != 0)
					{
						x8 = 120 + balanceX;
					}
					else
					{
						x8 = 120 - balanceX;
					}
					// The buttons sit at x 70 and 170. select_ values 2 and 3 highlight them,
					// matching the ids 2 + j7 passed as the button index.
					bool isCursor = this.select_ == 2 + j7;
					string txt = (j7 != 0) ? "重新思考" : "召开";
					TouchOption op = TouchOption.Create();
					op.Margin(30, 30, 30, 30);
					op.Flag(256);
					this.Draw_btmMsg_touch(g, txt, x8, py7, isCursor, isCursor, SC_WINDOW_BLACK, 2 + j7, op);
				}
			}
			else if (this.type_ == TYPE_VACATION_P2_CAP_SELE_GAME)
			{
				this.Draw_gameSelectCommon(g, this.type_);
			}
			else if (this.type_ == TYPE_VACATION_P2_CAP_SELE_G || this.type_ == TYPE_VACATION_P2_CAP_SELE_GADD)
			{
				this.Draw_guestSelectCommon(g, this.type_);
			}
			else if (this.type_ == TYPE_VACATION_P2_CAP_FINISH)
			{
				this.Draw_eventCommon(g, this.type_);
			}
			else if (this.type_ == TYPE_VACATION_P2_CAP_FINISH_BONUS)
			{
				this.Draw_guestSelectCommon(g, this.type_);
			}
			else if (this.type_ == TYPE_DEVEL_NV_TOP)
			{
				// page_ is shown one-based as 1/2 or 2/2.
				string title = "游戏开发" + (this.page_ + 1) + "/2";
				this.apdat_.DrawWindow(g, DEF_WSIZE_W8, DEF_WSIZE_H8, 0, title);
				this.apdat_.DrawBox(g, 11, 64, 230, 195);
				this.Draw_titleBarArrow(g, DEF_WSIZE_W8, DEF_WSIZE_H8);
				GameData gData2 = this.udat_.GetGameDevelGameData();
				BaseGameData bData = gData2.GetBaseGameData();
				GuestData dev = this.udat_.GetGameDevelDeveloperData();
				py7 = 60;
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString("开发新游戏", 120f, (float)py7, 2);
				int cnum = 80;
				this.Draw_twoFaceCharaIcon(g, 120 - cnum, 120 + cnum, py7 + 3, 1);
				// Page 0 lays out three selectable frames: game (21, 83, 84x74), developer (112,
				// 84, 108x40) and item (112, 132, 108x26). select_ 0 to 2 covers these, and 3 is
				// the bottom button.
				if (this.page_ == 0)
				{
					px7 = 21;
					py7 = 83;
					for (int j7 = 0; j7 < 3; j7++)
					{
						px7 = 21;
						py7 = 83;
						int width8 = 0;
						int height8 = 0;
						if (j7 == 0)
						{
							px7 = 21;
							py7 = 83;
							width8 = 84;
							height8 = 74;
						}
						else if (j7 == 1)
						{
							px7 = 21 + 91;
							py7 = 83 + 1;
							width8 = 108;
							height8 = 40;
						}
						else if (j7 == 2)
						{
							px7 = 21 + 91;
							py7 = 83 + 49;
							width8 = 108;
							height8 = 26;
						}
						this.Draw_selectFrame(g, px7, py7, width8, height8, j7 == this.select_);
						TouchOption op = TouchOption.Create().Margin(10, 10, 10, 10);
						surface.GameView.AddTouch(g, 27, px7, py7, width8, height8, 131072 | j7, op);
						if (j7 == 0)
						{
							// The clip keeps the mapchip preview inside the game frame and is
							// popped before the icon and name, so those are not cut.
							g.ClipRect((float)px7, (float)py7, (float)width8, (float)height8, true);
							MapchipData.DrawMapchip2(g, px7 + width8 / 2 - 6, py7 + height8 / 2 - 3, bData.mapchipDataId_, 0);
							g.PopClip();
							this.Draw_icon(g, px7 + 5, py7 + 6 - 2, 6, bData.icon_);
							g.SetColor(SC_WINDOW_BLACK);
							g.DrawString(bData.name_, (float)(px7 + width8 / 2), (float)(py7 + height8 - 18), 2);
						}
						else if (j7 == 1)
						{
							g.SetColor(SC_WINDOW_BLUE);
							MyFormBase.PushFontSize(g, 10);
							g.DrawString("开发者", (float)(px7 + 9), (float)(py7 + 6));
							MyFormBase.BackFontSize(g);
							g.SetColor(SC_WINDOW_BLACK);
							MyFormBase.PushFontSize(g, 10);
							g.DrawString(dev.name_, (float)(px7 + 9), (float)(py7 + 23));
							MyFormBase.BackFontSize(g);
							UserData.SetDispPlayerData(0, dev, 0, 2, this.frame2_);
							UserData.DrawDispPlayer(g, px7 + 91, py7 + 34, 0, 0);
						}
						else if (j7 == 2)
						{
							g.SetColor(SC_WINDOW_BLUE);
							MyFormBase.PushFontSize(g, 10);
							g.DrawString("道具", (float)(px7 + 8), (float)(py7 + 8));
							MyFormBase.BackFontSize(g);
							g.SetColor(Graphics.GetColorOfRGB(255, 217, 85));
							MyFormBase.PushFontSize(g, 10);
							g.DrawStringBold("个使用", (float)(px7 + 96), (float)(py7 + 8 + 1), Graphics.GetColorOfRGB(104, 74, 34), 4);
							MyFormBase.BackFontSize(g);
							// Shows the item list size minus one, or 0 when the list holds one
							// entry or none. Example: 4 entries show 3.
							int r = (this.udat_.develBtmItemList_.Size() > 1) ? (this.udat_.develBtmItemList_.Size() - 1) : 0;
							this.apdat_.DrawNumImage(g, 8, (long)r, px7 + 60, py7 + 7, 0, 4);
						}
						if (j7 == this.select_)
						{
							this.apdat_.resCom_.seb[21].Draw(g, (float)(px7 - 3), (float)(py7 + height8 / 2 + 3), this.apdat_.resCom_.img, -1);
						}
					}
					// The third argument tells Draw_gameDevelInfoInBody which page (0 or 1) to
					// fill.
					this.Draw_gameDevelInfoInBody(g, this.type_, 0, gData2);
				}
				else
				{
					this.Draw_gameDevelInfoInBody(g, this.type_, 1, gData2);
				}
				pointerY = 212;
				TouchOption op2 = TouchOption.Create();
				op2.Flag(16 | 256);
				op2.Margin(30, 30, 30, 30);
				this.Draw_btmMsg_touch(g, "开发！", 120, pointerY - 2, this.select_ == 3, this.select_ == 3, SC_WINDOW_BLACK, 3, op2);
			}
			else if (this.type_ == TYPE_DEVEL_NV_SELE_DEVELOPER)
			{
				this.Draw_guestSelectCommon(g, this.type_);
			}
			else if (this.type_ == TYPE_DEVEL_NV_SELE_GAME)
			{
				this.Draw_gameSelectCommon(g, this.type_);
			}
			else if (this.type_ == TYPE_DEVEL_NV_SELE_ITEM)
			{
				this.Draw_develItemSelect(g);
			}
			else if (this.type_ == TYPE_DEVEL_NV_ANIME || this.type_ == TYPE_DEVEL_NV_ANIME_STUDY)
			{
				this.Draw_eventCommon(g, this.type_);
			}
			else if (this.type_ == TYPE_DEVEL_NV_ANIME_ITEM)
			{
				this.Draw_devel(g);
			}
			else if (this.type_ == TYPE_DEVEL_NV_DEVELSTART)
			{
				this.Draw_eventCommon(g, this.type_);
			}
			else if (this.type_ == TYPE_DEVEL_NV_PARAMUP || this.type_ == TYPE_DEVEL_NV_PARAMUP2 || this.type_ == TYPE_DEVEL_NV_NEWGAME)
			{
				bool isAllEnd = this.frame_ >= this.ANIME_DEVEL_RESULT[this.ANIME_DEVEL_RESULT.Length - 1];
				// workI_[WORKI_DEVEL_PARAMUP_FINISHANIME] equal to 1 switches PARAMUP screens into
				// the outro. NEWGAME is always treated as outro and shows gameData_ instead of the
				// game under development.
				bool isOutro = this.workI_[WORKI_DEVEL_PARAMUP_FINISHANIME] == 1;
				if (this.type_ == TYPE_DEVEL_NV_NEWGAME)
				{
					isOutro = true;
				}
				GameData gData3 = this.udat_.GetGameDevelGameData();
				if (this.type_ == TYPE_DEVEL_NV_NEWGAME)
				{
					gData3 = this.gameData_;
				}
				BaseGameData bData2 = gData3.GetBaseGameData();
				GuestData dev2 = this.udat_.GetGameDevelDeveloperData();
				string title2 = "游戏开发" + (this.page_ + 1) + "/2";
				this.apdat_.DrawWindow(g, DEF_WSIZE_W8, DEF_WSIZE_H8, 0, title2);
				this.apdat_.DrawBox(g, 11, 64, 230, 195);
				if (isOutro)
				{
					this.Draw_titleBarArrow(g, DEF_WSIZE_W8, DEF_WSIZE_H8);
				}
				pointerY = 61;
				string statusText = string.Empty;
				if (this.type_ == TYPE_DEVEL_NV_PARAMUP || this.type_ == TYPE_DEVEL_NV_PARAMUP2)
				{
					statusText = ((!isOutro) ? "完成新游戏！！" : "开始游戏测试！");
				}
				else if (this.type_ == TYPE_DEVEL_NV_NEWGAME)
				{
					statusText = "游戏测试完成！";
				}
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(statusText, 120f, (float)pointerY, 2);
				// pointerY 61 gives a clip from y 56, 20 high, while the characters stand at y 86
				// and x 31 and 209. Only the band inside the clip is visible.
				g.ClipRect(0f, (float)(pointerY + 25 - 30), 240f, 20f, true);
				int diffX2 = 178;
				for (int j7 = 0; j7 < 2; j7++)
				{
					px7 = 120 - diffX2 / 2 + diffX2 * j7;
					py7 = pointerY + 25 + 0;
					int charaType;
					if (j7 == 0)
					{
						charaType = 0;
					}
					else
					{
						charaType = 1;
					}
					int dType2 = 0;
					int clerkDir = (j7 != 0) ? 2 : 1;
					int frameIndex10 = 0;
					// NEWGAME uses pose 1 cycling every 3 frames. The outro uses pose 3 every 6
					// frames. Otherwise pose 0 frame 0 is held.
					if (this.type_ == TYPE_DEVEL_NV_NEWGAME)
					{
						dType2 = 1;
						frameIndex10 = this.frame_ % 6 / 3;
					}
					else if (isOutro)
					{
						dType2 = 3;
						frameIndex10 = this.frame_ % 12 / 6;
					}
					this.Draw_eventCharaFrame(g, px7, py7, charaType, dType2, clerkDir, frameIndex10);
				}
				g.PopClip();
				if (this.page_ == 0)
				{
					px7 = 21;
					py7 = 83;
					for (int j7 = 0; j7 < 2; j7++)
					{
						px7 = 21;
						py7 = 83 + 0;
						int width9 = 0;
						int height9 = 0;
						if (j7 == 0)
						{
							px7 = 21;
							py7 = 83 + 0;
							width9 = 84;
							height9 = 74;
						}
						else if (j7 == 1)
						{
							px7 = 21 + 91;
							py7 = 83 + 0 + 1;
							width9 = 108;
							height9 = 73;
						}
						this.Draw_selectFrame(g, px7, py7, width9, height9, false);
						if (j7 == 0)
						{
							g.ClipRect((float)px7, (float)py7, (float)width9, (float)height9, true);
							MapchipData.DrawMapchip2(g, px7 + width9 / 2 - 6, py7 + height9 / 2 - 3, bData2.mapchipDataId_, 0);
							g.PopClip();
							this.Draw_icon(g, px7 + 5, py7 + 6 - 2, 6, bData2.icon_);
							g.SetColor(SC_WINDOW_BLACK);
							g.DrawString(bData2.name_, (float)(px7 + width9 / 2), (float)(py7 + height9 - 18), 2);
						}
						else if (j7 == 1)
						{
							// PARAMUP screens show the developer card. NEWGAME instead shows the
							// rename field, a 92-pixel area centred at (166, 119) whose touch id
							// 131073 equals 131072 OR 1, matching select_ 1.
							if (this.type_ == TYPE_DEVEL_NV_PARAMUP || this.type_ == TYPE_DEVEL_NV_PARAMUP2)
							{
								g.SetColor(SC_WINDOW_BLUE);
								MyFormBase.PushFontSize(g, 10);
								g.DrawString("开发者", (float)(px7 + 9), (float)(py7 + 6));
								MyFormBase.BackFontSize(g);
								g.SetColor(SC_WINDOW_BLACK);
								MyFormBase.PushFontSize(g, 10);
								g.DrawString(dev2.name_, (float)(px7 + 9), (float)(py7 + 23));
								MyFormBase.BackFontSize(g);
								UserData.SetDispPlayerData(0, dev2, 0, 2, this.frame2_);
								UserData.DrawDispPlayer(g, px7 + 91, py7 + 34, 0, 0);
								this.Draw_icon(g, px7 + 11, py7 + 45 - 2, 19, 0);
								g.SetColor(SC_WINDOW_BLACK);
								g.DrawString(GuestData.PARAM_NAME[0], (float)(px7 + 11 + 18), (float)(py7 + 45));
							}
							else if (this.type_ == TYPE_DEVEL_NV_NEWGAME)
							{
								int x9 = px7 + 54;
								int y2 = py7 + 35;
								g.SetColor(SC_WINDOW_BLUE);
								g.DrawString("改变名称", (float)x9, (float)(y2 - 20), 2);
								int nwidth3 = 84;
								if (this.select_ == 1)
								{
									g.SetColor(SC_WINDOW_SELECT);
									g.FillRect((float)(x9 - (nwidth3 + 8) / 2), (float)(y2 - 2), (float)(nwidth3 + 8), 16f);
								}
								TouchOption op3 = TouchOption.Create(256).Margin(20, 20, 10, 10);
								surface.GameView.AddTouch(g, 27, x9 - (nwidth3 + 8) / 2, y2 - 2, nwidth3 + 8, 16, 131073, op3);
								g.SetColor(SC_WINDOW_BLACK);
								g.DrawString(gData3.name_, (float)x9, (float)y2, 2);
								if (this.select_ == 1)
								{
									this.apdat_.resCom_.seb[21].Draw(g, (float)(x9 - (nwidth3 + 8) / 2 - 5), (float)(y2 + 8), this.apdat_.resCom_.img, -1);
								}
							}
						}
					}
					this.Draw_gameDevelInfoInBody(g, this.type_, 0, gData3);
				}
				else
				{
					this.Draw_gameDevelInfoInBody(g, this.type_, 1, gData3);
				}
				pointerY = 212;
				// NEWGAME offers the confirm button as index 0. The other screens show the test
				// button, always highlighted, only once in the outro.
				if (this.type_ == TYPE_DEVEL_NV_NEWGAME)
				{
					TouchOption op4 = TouchOption.Create();
					op4.Flag(16 | 256);
					op4.Margin(30, 30, 30, 30);
					this.Draw_btmMsg_touch(g, "明白", 120, pointerY - 2, this.select_ == 0, this.select_ == 0, SC_WINDOW_BLACK, 0, op4);
				}
				else
				{
					if (isOutro)
					{
						TouchOption op5 = TouchOption.Create();
						op5.Flag(16 | 256);
						op5.Margin(30, 30, 30, 30);
						this.Draw_btmMsg_touch(g, "实行游戏测试", 120, pointerY - 2, true, true, SC_WINDOW_BLACK, 3, op5);
					}
					// Before the outro, once frame_ reaches the last ANIME_DEVEL_RESULT entry
					// (unless that entry is -1), a cursor is drawn and given the frames elapsed
					// since then.
					int st = this.ANIME_DEVEL_RESULT[this.ANIME_DEVEL_RESULT.Length - 1];
					if (!isOutro && st != -1 && this.frame_ >= st)
					{
						this.Draw_btmCursor(g, 218, 198, this.frame_ - st);
					}
				}
				// The full-screen touch is added only before the outro, so NEWGAME, always treated
				// as outro, never gets it.
				if (!isOutro)
				{
					surface.GameView.AddTouch(2, TouchOption.Create(2));
				}
			}
			else if (this.type_ == TYPE_DEVEL_NV_LOCATIONTEST)
			{
				this.Draw_locationTest(g);
			}
			else if (this.type_ == TYPE_APLAN_TOP_NEWVER)
			{
				this.Draw_activitySelectCommon(g, this.type_);
			}
			else if (this.type_ == TYPE_APLAN_TOP_NEWVER_P2)
			{
				this.Draw_eventCommon(g, this.type_);
			}
			else if (this.type_ == TYPE_APLAN_TOP_FINISH)
			{
				ActivityData aData2 = this.activityData_;
				this.apdat_.DrawWindow(g, 222, 170, 0, "事件");
				this.apdat_.DrawBox(g, 15, 139, 224, 202);
				py7 = 67;
				g.DrawImage(this.apdat_.resEvent_.img[11], 30f, (float)py7);
				py7 = 152;
				// RateConvert is given frames 5 to 40 and the range 0 to 58,
				// and its result is the height of the clip that reveals the effect text.
				int scaledValue = GameUtil.RateConvert(this.frame_, 5, 40, 0, 58, true);
				g.ClipRect(0f, (float)py7, 240f, (float)scaledValue, true);
				pointerY = py7 + 8;
				// effect_[0] picks the message form, with variants for 1, 2 and 9. Any other value
				// leaves the clipped area empty. effect_[1] is inserted inside a colour tag for
				// DrawString2.
				if (aData2.effect_[0] == 1)
				{
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString("因为提供服务", 120f, (float)(pointerY + 7), 2);
					g.DrawString2(string.Concat(new object[]
					{
						"店铺的人气",
						"<co=0065FF>",
						aData2.effect_[1],
						"</co>",
						"提升了！！"
					}), 120f, (float)(pointerY + 7 + 20), 2);
				}
				else if (aData2.effect_[0] == 2)
				{
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString("因为提供服务", 120f, (float)pointerY, 2);
					string label = "满意点数";
					int value2 = aData2.effect_[1];
					// wid2 is the icon's 18 pixels plus the label and number widths. The icon
					// starts at 120 - wid2/2 and the tagged text is anchored with 4 at 120 +
					// wid2/2, centring the pair.
					int wid2 = 18 + nowFont.StringWidth(label) + nowFont.StringWidth(string.Concat(new object[]
					{
						string.Empty,
						value2
					}));
					this.Draw_icon(g, 120 - wid2 / 2, pointerY + 17 - 2, 18, 0);
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString2(label + "<co=0065FF>" + aData2.effect_[1] + "</co>", (float)(120 + wid2 / 2), (float)(pointerY + 17), 4);
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString("入手了。", 120f, (float)(pointerY + 34), 2);
				}
				else if (aData2.effect_[0] == 9)
				{
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString("因为提供服务", 120f, (float)(pointerY + 7), 2);
					g.DrawString2(string.Concat(new object[]
					{
						"店铺的活动分数",
						"<co=0065FF>",
						aData2.effect_[1],
						"</co>",
						"上升了！！"
					}), 120f, (float)(pointerY + 7 + 20), 2);
				}
				g.PopClip();
				// From frame 40 on, the marker blinks: it is visible when frame_ % 40 is 21 to 39.
				if (this.frame_ >= 40 && this.frame_ % 40 > 20)
				{
					this.apdat_.DrawSeb(g, 213, 204, this.apdat_.resCom_.seb[2], this.apdat_.resCom_.img[72], 0);
				}
				py7 = 67;
				g.ClipRect(0f, (float)py7, 240f, 79f, true);
				// The animation advances one step every two frames and stops on the last
				// EVENT_HAPPY_ANIME_OY entry. The three figures at x 65, 120 and 175 share its y
				// offset, inside a clip from y 67 that is 79 high.
				int fx = this.frame_ / 2;
				int[] randX = new int[]
				{
					65,
					120,
					175
				};
				if (fx > this.EVENT_HAPPY_ANIME_OY.Length - 1)
				{
					fx = this.EVENT_HAPPY_ANIME_OY.Length - 1;
				}
				pointerY = this.EVENT_HAPPY_ANIME_OY[fx] + 148 - 1;
				this.apdat_.DrawSeb(g, randX[0], pointerY, this.apdat_.resEvent_.seb[0], this.apdat_.resEvent_.img[1], 0);
				this.apdat_.DrawSeb(g, randX[1], pointerY, this.apdat_.resEvent_.seb[1], this.apdat_.resEvent_.img[2], 0);
				this.apdat_.DrawSeb(g, randX[2], pointerY, this.apdat_.resEvent_.seb[2], this.apdat_.resEvent_.img[3], 0);
				px7 = 30;
				py7 = 67;
				// Switches every 10 frames between source rows 0 to 23 and 24 to 47 of image 7, a
				// two-frame strip 180 wide.
				if (this.frame_ % 20 / 10 == 0)
				{
					g.DrawImage(this.apdat_.resEvent_.img[7], (float)px7, (float)py7, 0, 0, 180, 24);
				}
				else
				{
					g.DrawImage(this.apdat_.resEvent_.img[7], (float)px7, (float)py7, 0, 24, 180, 24);
				}
				g.PopClip();
				surface.GameView.AddTouch(2, TouchOption.Create(2));
			}
			else if (this.type_ == TYPE_VACATION_TOP)
			{
				this.Draw_vacationEventSelectCommon(g, this.type_);
			}
			else
			{
				// Any type_ not matched above is passed on to DrawChallengeToClerk.
				this.DrawChallengeToClerk(g);
			}
		}

	}

}
