using System;

using kairo.unity.ui;
using kairo.unity.util;
using main;
using data;

namespace form{
	/// <summary>
	/// The pages of MODE_GPARAM and MODE_WND, and the previews that Draw_param's pages draw under
	/// their rows.
	/// </summary>
	public partial class DebugForm : MyFormBase {
		/// <summary>Where the previews stand: x centre and the feet/baseline y under the rows.</summary>
		private const int PREVIEW_X = 120;
		private const int PREVIEW_Y = 190;

		/// <summary>MODE_GPARAM: the parameters of the owned title of page state_.</summary>
		public void Draw_gameParam(Graphics g) {
			Draw_rows(g, Make_gameParamRows());
		}

		/// <summary>
		/// Rows of MODE_GPARAM's page: name and base game, the five parameters, popularity, and the
		/// popularity with each generation and gender.
		/// </summary>
		private string[][] Make_gameParamRows() {
			java.util.Vector list = udat_.gameDataList_;
			if (list.Size() == 0) {
				return new string[][] {
					new string[] { "<< 下一页" + state_ + " >> 游戏参数", "   " },
					new string[] { "没有游戏", "" }
				};
			}
			GameData gd = (GameData)list.ElementAt(state_);
			java.util.Vector rows = new java.util.Vector();
			rows.AddElement(new string[] { "<< 下一页" + state_ + " >> 游戏参数", "   " });
			rows.AddElement(new string[] { "名称", "　　" + gd.name_ });
			rows.AddElement(new string[] { "基本游戏", "　　" + gd.GetBaseGameData().name_ });
			for (int i = 0; i < BaseGameData.PARAM_NAME.Length; i++)
				rows.AddElement(new string[] { BaseGameData.PARAM_NAME[i], "　　" + gd.GetParam(i) });
			rows.AddElement(new string[] { "人气", "　　" + gd.GetPopular() });
			for (int i = 0; i < apdat_.generationData_.Length; i++)
				rows.AddElement(new string[] { apdat_.generationData_[i].name_ + "人气", "　　" + gd.GetGenerationPopular(i) });
			for (int i = 0; i < GuestData.GENDER_STR.Length; i++)
				rows.AddElement(new string[] { GuestData.GENDER_STR[i] + "人气", "　　" + gd.GetGenderPopular(i) });
			string[][] ary = new string[rows.Size()][];
			for (int i = 0; i < ary.Length; i++)
				ary[i] = (string[])rows.ElementAt(i);
			return ary;
		}

		/// <summary>
		/// MODE_WND: the game's window pieces. Page 0 a window with an inner box holding the date,
		/// page 1 a speech bubble with the chosen talk, page 2 the money in number images.
		/// </summary>
		public void Draw_window(Graphics g) {
			string[][] rows = Make_windowRows();
			Draw_rows(g, rows);
			int y = PREVIEW_Y - 60;
			if (state_ == 0) {
				apdat_.DrawWindow(g, 200, 120, 0, "窗口");
				apdat_.DrawBox(g, 30, y - 10, 210, y + 50);
				g.SetColor(SubForm.SC_WINDOW_BLACK);
				g.DrawString(rows[1][1].Trim('　'), PREVIEW_X, y + 14, 2);
			} else if (state_ == 1) {
				apdat_.Draw_fukidashi(g, rows[1][1].Trim('　'), PREVIEW_X, y + 20);
			} else {
				long money = apdat_.save_.lngs[AppData.SAVEL_MONEY];
				int numSeb = (money < 0) ? 14 : 9;
				apdat_.DrawNumImage(g, numSeb, Math.Abs(money), PREVIEW_X, y, 0, 2);
				apdat_.Draw_money(g, PREVIEW_X, y + 30, Math.Abs(money), numSeb, 2);
			}
		}

		/// <summary>Rows of MODE_WND's page: the page switcher and what the piece shows.</summary>
		private string[][] Make_windowRows() {
			if (state_ == 0) {
				return new string[][] {
					new string[] { "<< 下一页" + state_ + " >> 窗口", "   " },
					new string[] { "日期", "　　" + (apdat_.save_.ints[AppData.SAVEI_YEAR] + 1) + "年" + (apdat_.save_.ints[AppData.SAVEI_MONTH] + 1) + "月第" + (apdat_.save_.ints[AppData.SAVEI_WEEK] + 1) + "周" }
				};
			}
			if (state_ == 1) {
				string[] ary = StringUtil.Split(AppData.talks_[ch_talks], "\t");
				return new string[][] {
					new string[] { "<< 下一页" + state_ + " >> 对话框", "   " },
					new string[] { "会话" + (ch_talks + 1), "　　" + ary[0] }
				};
			}
			return new string[][] {
				new string[] { "<< 下一页" + state_ + " >> 数字", "   " },
				new string[] { "金钱", "　　" + AppData.CommaSeparate(apdat_.save_.lngs[AppData.SAVEL_MONEY]) }
			};
		}

		/// <summary>Draws rows like Draw_param's pages, DISP_ROW at a time from scrollValue_.</summary>
		private void Draw_rows(Graphics g, string[][] rows) {
			g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
			for (int i = scrollValue_; i < rows.Length; i++) {
				int j = i - scrollValue_;
				if (j >= DISP_ROW) break;
				int y = 10 + j * 14;
				g.DrawString(rows[i][0], 20, y);
				g.DrawString(rows[i][1], 120, y);
				if (select_ == i)
					g.DrawString("○", 5, y);
			}
		}

		/// <summary>
		/// Draws a guest in a motion at (x, y) (feet). With anime on, the motion plays on
		/// debugFrame_; otherwise the given frame is held. Returns the frame drawn.
		/// </summary>
		private int Draw_human(Graphics g, GuestData gd, int motion, int animeIndex, int direct, bool anime, int x, int y) {
			if (anime)
				animeIndex = game.Human.GetAnimeIndex(motion, debugFrame_);
			game.UserData.SetDispPlayerData(motion, gd, animeIndex, direct, debugFrame_);
			game.UserData.DrawDispPlayer(g, x, y, 0, animeIndex);
			return animeIndex;
		}

		/// <summary>Writes a white caption centred at (x, y).</summary>
		private void Draw_caption(Graphics g, string text, int x, int y) {
			g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
			g.DrawString(text, x, y, 2);
		}

		/// <summary>
		/// Pages 1, 3 and 8: guest human_dataId facing human_direct, holding
		/// the object HUMAN_HAVEOBJ[human_haveObjIndex] at its offset for the frame drawn. human_seb
		/// (a Human.SEB_NAME set) picks the motion through SEB_MOTION.
		/// </summary>
		public void Draw_charaAndWeapon(Graphics g) {
			GuestData gd = apdat_.guestData_[human_dataId];
			int x = PREVIEW_X;
			int y = PREVIEW_Y;
			int anime = Draw_human(g, gd, SEB_MOTION[human_seb], human_animeIndex, human_direct, human_anime == 1, x, y);
			debugFrame_++;

			int[] pos;
			int seb;
			int img;
			if (HUMAN_HAVEOBJ[human_haveObjIndex] == 1) {
				pos = game.Human.HAVEOBJ_POS_MEDAL[human_direct][anime];
				seb = AppData.RESCOM_SEB_HAVEOBJ_MEDAL00;
				img = AppData.RESCOM_IMG_HAVEOBJ_MEDAL00;
			} else {
				pos = game.Human.HAVEOBJ_POS_PRIZE[human_direct][anime];
				seb = AppData.RESCOM_SEB_HAVEOBJ_PRIZE00;
				img = AppData.RESCOM_IMG_HAVEOBJ_PRIZE00;
			}
			apdat_.DrawSeb(g, x + pos[0], y + pos[1], apdat_.resCom_.seb[seb], apdat_.resCom_.img[img], 0);
			Draw_caption(g, gd.name_ + "　" + HUMAN_HAVEOBJ_STR[human_haveObjIndex], x, y + 2);
		}

		/// <summary>
		/// Page 2: battle character bririlin_charaId_ doing action bririlin_actId_ facing
		/// bririlin_direct, with the action's attack box (atk_range_ x, y, w, h; mirrored when it
		/// faces left). With anime on, the sprite sheet plays its own animation.
		/// </summary>
		public void Draw_bririlin(Graphics g) {
			ActChara chara = apdat_.actChara_[bririlin_charaId_];
			AttackData atk = ActData.GetActData(bririlin_charaId_, bririlin_actId_).GetAttackData();
			int x = PREVIEW_X;
			int y = PREVIEW_Y;
			apdat_.DrawSeb(g, x, y, apdat_.resTM_.seb[AppData.RESTM_SEB_TM_SHADOW], apdat_.resTM_.img[AppData.RESTM_IMG_TM_SHADOW00], 0);
			SpriteSheet seb = apdat_.resTM_.seb[AppData.RESTM_SEB_OBJ00];
			if (bririlin_anime == 1) {
				seb.Frame();
				seb.Draw(g, x, y, apdat_.resTM_.img);
			} else {
				seb.Draw(g, x, y, apdat_.resTM_.img, bririlin_animeIndex);
			}

			int w = atk.atk_range_[2];
			int h = atk.atk_range_[3];
			int ax = (bririlin_direct == 0) ? x + atk.atk_range_[0] : x - atk.atk_range_[0] - w;
			int ay = y + atk.atk_range_[1];
			g.SetColor(Graphics.GetColorOfRGB(255, 0, 0));
			g.DrawRect(ax, ay, w, h);
			Draw_caption(g, chara.name_ + "　" + game.TournamentPlayer.ACT_NAME[bririlin_actId_], x, y + 2);
		}

		/// <summary>
		/// Page 10: the automatic door in pattern ch_autoDoorPattern, open or closed, at that
		/// pattern's offset, with the door's alpha.
		/// </summary>
		public void Draw_check_autoDoor(Graphics g) {
			int[][] autodoorPos = (ch_autoDoorOpen == 0) ? MapchipData.AUTODOOR_OFFPOS_CLOSE : MapchipData.AUTODOOR_OFFPOS_OPEN;
			int[] pos = autodoorPos[ch_autoDoorPattern];
			int x = PREVIEW_X + pos[0];
			int y = PREVIEW_Y - 20 + pos[1];
			g.SetRenderMode(RenderingMode.kColorMul, MapchipData.AUTODOOR_ALPHA);
			apdat_.DrawSeb(g, x, y, apdat_.resCom_.seb[AppData.RESCOM_SEB_AUTODOOR], apdat_.resCom_.img[AppData.RESCOM_IMG_AUTODOOR], ch_autoDoorPattern);
			g.SetRenderMode();
			Draw_caption(g, "自动门" + on_off[ch_autoDoorOpen] + "　depth " + pos[2], PREVIEW_X, PREVIEW_Y + 2);
		}

		/// <summary>
		/// Page 11: map chip cmapchipDataIndex with ch_humanNum guests on its seats (offPos_,
		/// moved by ch_sx, ch_sy), each on stand chip ch_statndIndex, in attitude ch_attitude
		/// facing ch_humanDirect.
		/// </summary>
		public void Draw_checkDepth2_testHumanNum(Graphics g) {
			MapchipData md = apdat_.mapchipData_[cmapchipDataIndex];
			int x = PREVIEW_X;
			int y = PREVIEW_Y;
			MapchipData.DrawMapchip(g, x, y, cmapchipDataIndex, 0);
			int num = 0;
			for (int i = 0; i < ch_humanNum && i < md.offPos_.Length; i++) {
				int hx = x + md.offPos_[i][0] + ch_sx;
				int hy = y + md.offPos_[i][1] + ch_sy;
				MapchipData.DrawMapchip(g, hx, hy, ch_statndIndex, 0);
				GuestData gd = apdat_.guestData_[i % apdat_.guestData_.Length];
				Draw_human(g, gd, CH_ATTITUDE_MOTION[ch_attitude], 0, ch_humanDirect, false, hx, hy);
				num++;
			}
			Draw_caption(g, md.name_ + "　" + num + "人", x, y + 2);
		}

		/// <summary>
		/// Page 12: the machine shown on the game screen (UserData.dispGameMachine1_) playing its
		/// game animation, with the clear rate of the rows.
		/// </summary>
		public void Draw_checkDepth4_act(Graphics g) {
			game.GameMachine gm = game.UserData.dispGameMachine1_;
			BaseGameData bgd = gm.GetBaseGameData();
			int[] disp = game.GameMachine.GetGameDisplayModeUpdate(bgd, debugFrame_);
			debugFrame_++;
			MapchipData.Draw_mapchip(g, PREVIEW_X, PREVIEW_Y, 0, bgd.GetMapchipData(), 1, disp, 0);
			Draw_caption(g, gm.GetGameData().name_ + "　" + ch_ga_clearNum + "/" + ch_ga_allNum, PREVIEW_X, PREVIEW_Y + 2);
		}

		/// <summary>
		/// Page 13: the first UFO catcher placed in the shop with its claw above it and its prize;
		/// a note when the shop has none.
		/// </summary>
		public void Draw_checkDepth3_ufo(Graphics g) {
			game.GameMachine gm = GetUfoGameMachine();
			if (gm == null) {
				Draw_caption(g, "店里没有抓娃娃机", PREVIEW_X, PREVIEW_Y + 2);
				return;
			}
			BaseGameData bgd = gm.GetBaseGameData();
			int[] disp = game.GameMachine.GetGameDisplayModeUpdate(bgd, debugFrame_);
			debugFrame_++;
			MapchipData.Draw_mapchip(g, PREVIEW_X, PREVIEW_Y, 0, bgd.GetMapchipData(), 1, disp, 0);
			apdat_.DrawSeb(g, PREVIEW_X, PREVIEW_Y - 40, apdat_.resGameAnime_.seb[AppData.RESGA_SEB_UFO_ARM], apdat_.resGameAnime_.img[AppData.RESGA_IMG_UFO_ARM], 0);
			Draw_caption(g, gm.GetGameData().name_ + "　奖品:" + apdat_.itemData_[gm.GetUfoItem()].name_, PREVIEW_X, PREVIEW_Y + 2);
		}

		/// <summary>
		/// Page 14: map chip cmapchipDataIndex in frame ch_mapchipFrame and guest ch_charaData at
		/// its play position (the chip sprite's offset plus ch_disW/ch_disH, or the _inversion pair
		/// for the turned frame). Whichever has the smaller depth is drawn first: the chip at
		/// cdepth plus its depth option, the guest at DEPTH_NORMAL.
		/// </summary>
		public void Draw_checkDepth2(Graphics g) {
			MapchipData md = apdat_.mapchipData_[cmapchipDataIndex];
			int x = PREVIEW_X;
			int y = PREVIEW_Y;
			bool turned = ch_mapchipFrame != 0;
			int[] rect = apdat_.resMapChip_.seb[md.seb_].GetSprite(turned ? 1 : 0, 0);
			int px = x + rect[6] + (turned ? ch_disW_inversion : ch_disW);
			int py = y + rect[7] + (turned ? ch_disH_inversion : ch_disH);
			int depth = cdepth;
			if (md.depthOption_[ch_mapchipFrame].Length > cdepthOptionIndex)
				depth += md.depthOption_[ch_mapchipFrame][cdepthOptionIndex];
			GuestData gd = apdat_.guestData_[ch_charaData];

			if (depth < AppData.DEPTH_NORMAL)
				MapchipData.DrawMapchip(g, x, y, cmapchipDataIndex, ch_mapchipFrame);
			Draw_human(g, gd, CH_ATTITUDE_MOTION[ch_attitude], 0, ch_humanDirect, ch_anime == 1, px, py);
			if (depth >= AppData.DEPTH_NORMAL)
				MapchipData.DrawMapchip(g, x, y, cmapchipDataIndex, ch_mapchipFrame);
			debugFrame_++;
			Draw_caption(g, md.name_ + "　depth " + depth, x, y + 2);
		}

		/// <summary>
		/// Page 15: map chip cmapchipDataIndex moved by (cposx, cposy), with a mark at the screen
		/// point (ch_sx, ch_sy) from the chip's position, and its depth.
		/// </summary>
		public void Draw_checkDepth(Graphics g) {
			MapchipData md = apdat_.mapchipData_[cmapchipDataIndex];
			int x = PREVIEW_X + cposx;
			int y = PREVIEW_Y + cposy;
			MapchipData.DrawMapchip(g, x, y, cmapchipDataIndex, 0);
			g.SetColor(Graphics.GetColorOfRGB(255, 0, 0));
			g.DrawLine(x + ch_sx - 3, y + ch_sy, x + ch_sx + 3, y + ch_sy, 1);
			g.DrawLine(x + ch_sx, y + ch_sy - 3, x + ch_sx, y + ch_sy + 3, 1);
			Draw_caption(g, md.name_ + "　depth " + cdepth, PREVIEW_X, PREVIEW_Y + 2);
		}

		/// <summary>
		/// Page 9: guest human_dataId walks across the preview facing human_direct at speed tiles
		/// a frame (Camera.TILE_SIZE pixels a tile), starting over at the left edge.
		/// </summary>
		public void SetChMoveData(Graphics g, float speed) {
			moveX_ += speed * game.Camera.TILE_SIZE;
			if (moveX_ > 220) moveX_ = 20;
			GuestData gd = apdat_.guestData_[human_dataId];
			// Motion 1 is the walk.
			Draw_human(g, gd, 1, 0, human_direct, true, (int)moveX_, PREVIEW_Y);
			debugFrame_++;
			int v = (int)(speed * 10);
			Draw_caption(g, gd.name_ + "　" + v / 10 + "." + v % 10, PREVIEW_X, PREVIEW_Y + 2);
		}
	}
}
