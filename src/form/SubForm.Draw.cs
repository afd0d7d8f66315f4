using System;
using kairo.unity.surface;
using kairo.unity.ui;
using kairo.unity.util;
using data;
using game;
using main;

namespace form
{
	// 共通の描画部品
	public partial class SubForm : MyFormBase
	{
		/// <summary>ICON_* kind → {resCom_ sprite sheet, resCom_ image}; the index argument picks the sprite.</summary>
		static readonly int[][] ICON_RES = new int[][] {
			new int[] { AppData.RESCOM_SEB_WND_MENUICON, AppData.RESCOM_IMG_WND_MENUICON },		//  0 MENU
			new int[] { AppData.RESCOM_SEB_ICONFRAME00, AppData.RESCOM_IMG_TREASUREICON00 },	//  1 ITEM
			new int[] { AppData.RESCOM_SEB_ICONFRAME00, AppData.RESCOM_IMG_ICONFRAME00 },		//  2 ITEM_BACK
			new int[] { AppData.RESCOM_SEB_ICONFRAME00, AppData.RESCOM_IMG_TREASUREICON00 },	//  3 ITEM_DATA
			new int[] { AppData.RESCOM_SEB_MENU, AppData.RESCOM_IMG_ICON_BACK00 },				//  4 BACK
			new int[] { AppData.RESCOM_SEB_HAVEOBJ_PRIZE00, AppData.RESCOM_IMG_HAVEOBJ_PRIZE00 },//  5 PRIZE
			new int[] { AppData.RESCOM_SEB_ICONFRAME00, AppData.RESCOM_IMG_ICON_GENRE },		//  6 GENRE
			new int[] { AppData.RESCOM_SEB_ICONFRAME00, AppData.RESCOM_IMG_ICON_GAMEROOT },		//  7 GAMEROOT
			new int[] { AppData.RESCOM_SEB_GENERATION_CATEGORY, AppData.RESCOM_IMG_ICON_GENERATION },//  8 GENERATION
			new int[] { AppData.RESCOM_SEB_GENERATION_CATEGORY, AppData.RESCOM_IMG_GENERATION_CATEGORY },//  9 GENDER
			new int[] { AppData.RESCOM_SEB_ICONFRAME00, AppData.RESCOM_IMG_EXCLAMATION_MARK00 },// 10 INSPIRE
			new int[] { AppData.RESCOM_SEB_ICONFRAME00, AppData.RESCOM_IMG_ICON_NICO },			// 11 NICO
			new int[] { AppData.RESCOM_SEB_MEOCR_FACE, AppData.RESCOM_IMG_MEOCR_FACE },			// 12 TM_PLAYER_1P
			new int[] { AppData.RESCOM_SEB_MEOCR_FACE, AppData.RESCOM_IMG_MEOCR_FACE },			// 13 TM_PLAYER_1P_FRAME
			new int[] { AppData.RESCOM_SEB_MEOCR_FACE, AppData.RESCOM_IMG_MEOCR_FACE },			// 14 TM_PLAYER_2P
			new int[] { AppData.RESCOM_SEB_MEOCR_FACE, AppData.RESCOM_IMG_MEOCR_FACE },			// 15 TM_PLAYER_2P_FRAME
			new int[] { AppData.RESCOM_SEB_MEOCR_FACE, AppData.RESCOM_IMG_MEOCR_FACE },			// 16 TM_PLAYERYARARE_1P
			new int[] { AppData.RESCOM_SEB_MEOCR_FACE, AppData.RESCOM_IMG_MEOCR_FACE },			// 17 TM_PLAYERYARARE_2P
			new int[] { AppData.RESCOM_SEB_ICONFRAME00, AppData.RESCOM_IMG_ICON_STATUS },		// 18 STATUS
			new int[] { AppData.RESCOM_SEB_ICONFRAME00, AppData.RESCOM_IMG_ICON_GUESTPARAM },	// 19 GUESTPARAM
			new int[] { AppData.RESCOM_SEB_ICONFRAME00, AppData.RESCOM_IMG_ICON_CHECK },		// 20 CHECK
			new int[] { AppData.RESCOM_SEB_ICONFRAME00, AppData.RESCOM_IMG_ICON_ACTIVITYSET },	// 21 ACTIVITYSET
			new int[] { AppData.RESCOM_SEB_ICONFRAME00, AppData.RESCOM_IMG_ICON_ACTIVITY },		// 22 ACTIVITY_EVENT
			new int[] { AppData.RESCOM_SEB_ICON_RANK, AppData.RESCOM_IMG_ICON_RANK },			// 23 RANK
			new int[] { AppData.RESCOM_SEB_MEOCR_FACE, AppData.RESCOM_IMG_MEOCR_FACE },			// 24 CHARA
			new int[] { AppData.RESCOM_SEB_MEOCR_FACE, AppData.RESCOM_IMG_MEOCR_FACE },			// 25 CHARA_LEFT
			new int[] { AppData.RESCOM_SEB_ICONFRAME00, AppData.RESCOM_IMG_ICON_QUESTION },		// 26 CHARA_QUESTION
			new int[] { AppData.RESCOM_SEB_EVENTCHARA_MOVE00, AppData.RESCOM_IMG_EVENTCHARA_PRESIDENT },// 27 EVENTCHARA
			new int[] { AppData.RESCOM_SEB_HEART, AppData.RESCOM_IMG_HEART },					// 28 HEART
			new int[] { AppData.RESCOM_SEB_ICONFRAME00, AppData.RESCOM_IMG_ICON_SECRET },		// 29 SECRET
			new int[] { AppData.RESCOM_SEB_ICONFRAME00, AppData.RESCOM_IMG_ICON_ACTIVITY },		// 30 ACTIVITY
			new int[] { AppData.RESCOM_SEB_ICONFRAME00, AppData.RESCOM_IMG_ICON_MONEY },		// 31 MONEY
			new int[] { AppData.RESCOM_SEB_ICONFRAME00, AppData.RESCOM_IMG_ICON_TROPHY },		// 32 TROPHY
			new int[] { AppData.RESCOM_SEB_ICONFRAME00, AppData.RESCOM_IMG_ICON_TROPHY01 },		// 33 TROPHY01
			new int[] { AppData.RESCOM_SEB_ICONFRAME00, AppData.RESCOM_IMG_ICON_SIGN01 },		// 34 SIGN_MINI
			new int[] { AppData.RESCOM_SEB_ICONFRAME00, AppData.RESCOM_IMG_ICON_SIGN02 },		// 35 SIGN_MINI2
			new int[] { AppData.RESCOM_SEB_ICONFRAME00, AppData.RESCOM_IMG_ICON_SIGN03 },		// 36 SIGN_MINI3
			new int[] { AppData.RESCOM_SEB_ICONFRAME00, AppData.RESCOM_IMG_ICON_SIGN04 },		// 37 SIGN_MINI4
			new int[] { AppData.RESCOM_SEB_BUILDTAB01, AppData.RESCOM_IMG_BUILDTAB02 },			// 38 BUILD_TAB02
			new int[] { AppData.RESCOM_SEB_ICONFRAME00, AppData.RESCOM_IMG_RT_STR00 },			// 39 STOREPOPULAR
			new int[] { AppData.RESCOM_SEB_ICONFRAME00, AppData.RESCOM_IMG_ICON_DEVEL },		// 40 DEVEL
			new int[] { AppData.RESCOM_SEB_ICONFRAME00, AppData.RESCOM_IMG_ICON_OKNG },			// 41 OKNG
			new int[] { AppData.RESCOM_SEB_ICONFRAME00, AppData.RESCOM_IMG_ICON_QUESTION },		// 42 QUESTION
		};

		/// <summary>EVENTCHARA_ID_* → resCom_ image of the character.</summary>
		static readonly int[] EVENTCHARA_IMG = new int[] {
			AppData.RESCOM_IMG_EVENTCHARA_PRESIDENT,
			AppData.RESCOM_IMG_EVENTCHARA_HISHO,
			AppData.RESCOM_IMG_EVENTCHARA_AWARD,
			AppData.RESCOM_IMG_CHARA_PUMPKIN,
			AppData.RESCOM_IMG_CHARA_KUMAX,
		};

		/// <summary>EVENTCHARA_SEB_* → {sheet facing right, sheet facing left}; moving uses MOVE00..03 by direction.</summary>
		static readonly int[][] EVENTCHARA_SEB = new int[][] {
			new int[] { AppData.RESCOM_SEB_EVENTCHARA_MOVE02, AppData.RESCOM_SEB_EVENTCHARA_MOVE01 },
			new int[] { AppData.RESCOM_SEB_EVENTCHARA_OVATION_R, AppData.RESCOM_SEB_EVENTCHARA_OVATION_L },
			new int[] { AppData.RESCOM_SEB_EVENTCHARA_PASS_R, AppData.RESCOM_SEB_EVENTCHARA_PASS_L },
			new int[] { AppData.RESCOM_SEB_EVENTCHARA_CHEER_R, AppData.RESCOM_SEB_EVENTCHARA_CHEER_L },
			new int[] { AppData.RESCOM_SEB_EVENTCHARA_GLAD_R, AppData.RESCOM_SEB_EVENTCHARA_GLAD_L },
			new int[] { AppData.RESCOM_SEB_EVENTCHARA_SAD_R, AppData.RESCOM_SEB_EVENTCHARA_SAD_L },
		};

		/// <summary>SPCHARA_ID_* → EVENTCHARA_ID_* (the mini versions are the same characters drawn small).</summary>
		static readonly int[] SPCHARA_EVENTCHARA = new int[] {
			EVENTCHARA_ID_HISHO,		// HISHO
			EVENTCHARA_ID_HISHO,		// HISHO2
			EVENTCHARA_ID_PRESIDENT,	// PRESIDENT
			EVENTCHARA_ID_PUMPKIN,		// PUMPKIN
			EVENTCHARA_ID_AWARD,		// AWARD
			EVENTCHARA_ID_AWARD,		// MINI_AWARD
			EVENTCHARA_ID_HISHO,		// MINI_HISHO
			EVENTCHARA_ID_PRESIDENT,	// MINI_PRESIDENT
			EVENTCHARA_ID_AWARD,		// TM_PRESENTER
		};

		/// <summary>SPCHARA_SEB_* → EVENTCHARA_SEB_*.</summary>
		static readonly int[] SPCHARA_SEB_MOTION = new int[] {
			EVENTCHARA_SEB_OVATION,		// TATI
			EVENTCHARA_SEB_GLAD,		// GLAD
			EVENTCHARA_SEB_SAD,			// SAD
			EVENTCHARA_SEB_PASS,		// PASS
			EVENTCHARA_SEB_MOVE,		// LEFTMOVE
		};

		const int EVENTCHARA_ANIME_FRAME	= 6;		// frames per animation step
		const int BTMMSG_H					= 17;
		const int BTMCURSOR_BLINK			= 20;
		const int TMMETER_W					= 40;
		const int TMMETER_H					= 5;

		static readonly string[] GENDER_NAME = new string[] { "男性", "女性" };

		/// <summary>Income report rows (UserData.RECORD_ID_*).</summary>
		static readonly string[] RECORD_NAME = new string[] { "游戏机", "活动", "员工", "购物", "其他" };

		/// <summary>Draws a number as text; anchor 1 left, 2 centre, 4 right edge at x.</summary>
		static void DrawNumber(Graphics g, string s, int x, int y, int color, int anchor)
		{
			g.SetColor(color);
			g.DrawString(s, x, y, anchor);
		}

		//----------------------------------------------------------------
		// アイコン

		/// <summary>Icon sprite `index` of the icon set `iconKind` (ICON_*).</summary>
		void Draw_icon(Graphics g, int x, int y, int iconKind, int index)
		{
			if (iconKind < 0 || iconKind >= ICON_RES.Length || index < 0) {
				return;
			}
			ResourceManager res = apdat_.resCom_;
			apdat_.DrawSeb(g, x, y, res.seb[ICON_RES[iconKind][0]], res.img[ICON_RES[iconKind][1]], index);
		}

		//----------------------------------------------------------------
		// 下のボタン

		/// <summary>A selected, touchable button with the label s centred on x.</summary>
		void Draw_btmMsg_touch(Graphics g, string s, int x, int y)
		{
			Draw_btmMsg_touch(g, s, x, y, true, true, SC_WINDOW_BLACK, 0, null);
		}

		void Draw_btmMsg_touch(Graphics g, string s, int x, int y, int touchId)
		{
			Draw_btmMsg_touch(g, s, x, y, true, true, SC_WINDOW_BLACK, touchId, null);
		}

		void Draw_btmMsg_touch(Graphics g, string s, int x, int y, bool selected, bool touchable, int touchId)
		{
			Draw_btmMsg_touch(g, s, x, y, selected, touchable, SC_WINDOW_BLACK, touchId, null);
		}

		void Draw_btmMsg_touch(Graphics g, string s, int x, int y, bool selected, bool touchable, int color, int touchId)
		{
			Draw_btmMsg_touch(g, s, x, y, selected, touchable, color, touchId, null);
		}

		/// <summary>
		/// A bottom button: the label s centred on x, a highlight bar when selected, and when touchable a
		/// touch area reporting 131072 | touchId with the option op.
		/// </summary>
		void Draw_btmMsg_touch(Graphics g, string s, int x, int y, bool selected, bool touchable, int color, int touchId, TouchOption op)
		{
			int w = g.GetFont().StringWidth(s) + 12;
			int bx = x - w / 2;
			int by = y - 3;
			if (selected) {
				g.SetColor(SC_WINDOW_SELECT);
				g.FillRect(bx, by, w, BTMMSG_H);
			}
			g.SetColor(color);
			g.DrawString(s, x, y, 2);
			if (touchable) {
				GameView.AddTouch(g, 3, bx, by, w, BTMMSG_H, 131072 | touchId, op);
			}
		}

		/// <summary>The blinking "next" marker at the bottom right of the window.</summary>
		void Draw_btmCursor(Graphics g)
		{
			Draw_btmCursor(g, 213, 204, frame_);
		}

		void Draw_btmCursor(Graphics g, int frame)
		{
			Draw_btmCursor(g, 213, 204, frame);
		}

		void Draw_btmCursor(Graphics g, int x, int y)
		{
			Draw_btmCursor(g, x, y, frame_);
		}

		/// <summary>The marker at (x, y); frame counts from when it may show (negative = not yet), it blinks every 20 frames.</summary>
		void Draw_btmCursor(Graphics g, int x, int y, int frame)
		{
			if (frame < 0 || frame % BTMCURSOR_BLINK >= BTMCURSOR_BLINK * 3 / 4) {
				return;
			}
			apdat_.DrawSeb(g, x, y, apdat_.resCom_.seb[AppData.RESCOM_SEB_ARROW01], apdat_.resCom_.img[AppData.RESCOM_IMG_ARROW01], 0);
		}

		/// <summary>The page arrows in the title bar of the centred window winW x winH, with their touches (16 left, 18 right).</summary>
		void Draw_titleBarArrow(Graphics g, int winW, int winH)
		{
			int drift = (frame_ % 20) / 5;
			int y = 120 - winH / 2 + 19;
			int leftX = 120 - winW / 2 + 14 - drift;
			int rightX = 120 + winW / 2 - 17 + drift;
			SpriteSheet seb = apdat_.resCom_.seb[AppData.RESCOM_SEB_ARROW02];
			Image img = apdat_.resCom_.img[AppData.RESCOM_IMG_ARROW02];
			apdat_.DrawSeb(g, leftX, y, seb, img, 3);
			apdat_.DrawSeb(g, rightX, y, seb, img, 0);
			GameView.AddTouch(g, 1, leftX, y, seb, 3, 16);
			GameView.AddTouch(g, 1, rightX, y, seb, 0, 18);
		}

		//----------------------------------------------------------------
		// 枠・背景

		void Draw_selectFrame(Graphics g, int x, int y, int w, int h, bool selected)
		{
			if (selected) {
				g.SetColor(SC_WINDOW_SELECT);
				g.FillRect(x, y, w, h);
				g.SetColor(SC_WINDOW_RED);
				g.DrawRect(x, y, w - 1, h - 1);
				g.DrawRect(x + 1, y + 1, w - 3, h - 3);
			} else {
				g.SetColor(SC_WINDOW_GRAY);
				g.DrawRect(x, y, w - 1, h - 1);
			}
		}

		void Draw_blackBack(Graphics g, int x, int y, int w, int h)
		{
			g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
			g.FillRect(x, y, w, h);
		}

		/// <summary>The box behind a guest's portrait.</summary>
		void Draw_charaBackRect(Graphics g, int x, int y, int w, int h)
		{
			g.SetColor(Graphics.GetColorOfRGB(240, 230, 200));
			g.FillRect(x, y, w, h);
			g.SetColor(SC_WINDOW_GRAY);
			g.DrawRect(x, y, w - 1, h - 1);
		}

		/// <summary>A guest's portrait (body, then face, from the human sheets) clipped to w x h.</summary>
		void Draw_charaClip(Graphics g, int x, int y, int faceImg, int bodyImg, int dir, int w, int h)
		{
			ResourceManager res = apdat_.resHuman_;
			g.ClipRect(x, y, w, h, true);
			if (bodyImg >= 0 && bodyImg < res.img.Length) {
				g.DrawImage(res.img[bodyImg], x, y + h / 2);
			}
			if (faceImg >= 0 && faceImg < res.img.Length) {
				g.DrawImage(res.img[faceImg], dir == 1 ? x : x + 1, y);
			}
			g.PopClip();
		}

		/// <summary>A small framed box; colorIdx COLOR_MRW00 light, COLOR_MRW01 dark.</summary>
		void Draw_miniRectWindow(Graphics g, int x, int y, int w, int h, int colorIdx)
		{
			int back = colorIdx == COLOR_MRW01 ? Graphics.GetColorOfRGB(80, 60, 40) : Graphics.GetColorOfRGB(250, 245, 225);
			g.SetColor(back);
			g.FillRect(x, y, w, h);
			g.SetColor(SC_WINDOW_NEW_BLACK);
			g.DrawRect(x, y, w - 1, h - 1);
		}

		/// <summary>The tournament backdrop behind the tournament screens (34..42, the arena 38 draws its own).</summary>
		void Draw_tm_back(Graphics g)
		{
			if (type_ >= TYPE_TM_P3_CHARASELECT && type_ <= TYPE_TM_BONUS_ACHIVE && type_ != TYPE_TM) {
				g.DrawImage(apdat_.resTM_.img[AppData.RESTM_IMG_BG], 0, 0);
			}
		}

		//----------------------------------------------------------------
		// キャラクタ

		/// <summary>An NPC (EVENTCHARA_ID_*) in motion EVENTCHARA_SEB_*, animated by frame; dir 1 faces left.</summary>
		void Draw_eventChara(Graphics g, int x, int y, int charaId, int motion, int dir, int frame)
		{
			int step = frame < 0 ? 0 : frame / EVENTCHARA_ANIME_FRAME;
			Draw_eventCharaFrame(g, x, y, charaId, motion, dir, step % 2);
		}

		/// <summary>One sprite of an NPC.</summary>
		void Draw_eventCharaFrame(Graphics g, int x, int y, int charaId, int motion, int dir, int spriteFrame)
		{
			if (charaId < 0 || charaId >= EVENTCHARA_IMG.Length) {
				return;
			}
			ResourceManager res = apdat_.resCom_;
			int m = motion < 0 || motion >= EVENTCHARA_SEB.Length ? EVENTCHARA_SEB_MOVE : motion;
			int seb = EVENTCHARA_SEB[m][dir == 1 ? 1 : 0];
			apdat_.DrawSeb(g, x, y, res.seb[seb], res.img[EVENTCHARA_IMG[charaId]], spriteFrame);
		}

		/// <summary>An NPC's face clipped to w x h.</summary>
		void Draw_eventCharaClip(Graphics g, int x, int y, int charaId, int motion, int w, int h)
		{
			g.ClipRect(x, y, w, h, true);
			Draw_eventCharaFrame(g, x + w / 2, y + h, charaId, motion, 2, 0);
			g.PopClip();
		}

		/// <summary>A special character (SPCHARA_ID_*) in motion SPCHARA_SEB_*.</summary>
		void Draw_spChara(Graphics g, int x, int y, int spId, int seb, int dir, int frame)
		{
			if (spId < 0 || spId >= SPCHARA_EVENTCHARA.Length) {
				return;
			}
			int motion = seb >= 0 && seb < SPCHARA_SEB_MOTION.Length ? SPCHARA_SEB_MOTION[seb] : EVENTCHARA_SEB_OVATION;
			Draw_eventChara(g, x, y, SPCHARA_EVENTCHARA[spId], motion, dir, frame);
		}

		//----------------------------------------------------------------
		// メーター・数値

		/// <summary>The tournament strength meter (0..UserData.EVA_MAX) with its value.</summary>
		void Draw_tmParamMeter(Graphics g, int x, int y, int level)
		{
			Draw_tmParamMeter(g, x, y, level, true, TMMETER_W);
		}

		/// <summary>The meter width px wide; showValue adds the number after it.</summary>
		void Draw_tmParamMeter(Graphics g, int x, int y, int level, bool showValue, int width)
		{
			int fill = GameUtil.RateConvert(level, 0, UserData.EVA_MAX, 0, width, true);
			g.SetColor(SC_WINDOW_GRAY);
			g.FillRect(x, y + 3, width, TMMETER_H);
			g.SetColor(SC_WINDOW_RED);
			g.FillRect(x, y + 3, fill, TMMETER_H);
			if (showValue) {
				DrawNumber(g, "" + level, x + width + 4, y, SC_WINDOW_BLACK, 1);
			}
		}

		/// <summary>Stars: value lit of max.</summary>
		void Draw_star(Graphics g, int x, int y, int value, int max, int anchor)
		{
			apdat_.Draw_star(g, x, y, value, max, anchor);
		}

		/// <summary>A machine's income this year between x1 (label) and x2 (amount, right edge); a loss in red.</summary>
		void Draw_yearIncome(Graphics g, int x1, int x2, int y, GameMachine gm)
		{
			int income = gm.GetRecordIncome(true);
			g.SetColor(SC_WINDOW_BLACK);
			g.DrawString("年收益", x1, y);
			DrawNumber(g, (income < 0 ? "-" : "") + AppData.CommaSeparate(Math.Abs((long)income)) + "日元", x2, y, income < 0 ? SC_WINDOW_RED : SC_WINDOW_BLACK, 4);
		}

		/// <summary>
		/// The store's books: page 0 this month, page 1 this year. Rows of UserData.RECORD_ID_* below elseRow
		/// are listed one by one, the rest together as "其他"; income, spending and the balance.
		/// </summary>
		void Draw_incomeWindow(Graphics g, int page, int elseRow)
		{
			int month = apdat_.save_.ints[AppData.SAVEI_MONTH];
			int rows = UserData.RECORD_ID_END;
			long[][] sums = new long[elseRow + 1][];
			for (int i = 0; i <= elseRow; i++) {
				sums[i] = new long[2];
			}
			for (int m = 0; m < udat_.records_.Length; m++) {
				if (page == 0 && m != month) {
					continue;
				}
				for (int r = 0; r < rows; r++) {
					int row = Math.Min(r, elseRow);
					sums[row][0] += udat_.records_[m][r][0];
					sums[row][1] += udat_.records_[m][r][1];
				}
			}
			int baseX = 24;
			int baseY = 74;
			int rowH = 14;
			g.SetColor(SC_WINDOW_BLUE);
			g.DrawString(page == 0 ? "本月收支" : "本年收支", 120, baseY, 2);
			g.DrawString("收入", 140, baseY + 16, 4);
			g.DrawString("支出", 210, baseY + 16, 4);
			long totalIn = 0;
			long totalOut = 0;
			for (int i = 0; i <= elseRow; i++) {
				int y = baseY + 32 + i * rowH;
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(RECORD_NAME[Math.Min(i, RECORD_NAME.Length - 1)], baseX, y);
				DrawNumber(g, AppData.CommaSeparate(sums[i][0]), 140, y, SC_WINDOW_BLACK, 4);
				DrawNumber(g, AppData.CommaSeparate(sums[i][1]), 210, y, SC_WINDOW_RED, 4);
				totalIn += sums[i][0];
				totalOut += sums[i][1];
			}
			long balance = totalIn - totalOut;
			int sumY = baseY + 32 + (elseRow + 1) * rowH + 2;
			g.SetColor(SC_WINDOW_BLACK);
			g.DrawString("合计", baseX, sumY);
			DrawNumber(g, (balance < 0 ? "-" : "+") + AppData.CommaSeparate(Math.Abs(balance)) + "日元", 210, sumY, balance < 0 ? SC_WINDOW_RED : SC_WINDOW_BLUE, 4);
		}

		/// <summary>
		/// The parameter panel of a game (gd) or of the whole store (gd null): mode DEVELINFO_INBODY_PARAM the
		/// parameters, _GENERATION the popularity by generation and gender, _ITEMNUM the development items.
		/// </summary>
		void Draw_gameDevelInfoInBody(Graphics g, int type, int mode, GameData gd)
		{
			int baseX = 24;
			int baseY = type == TYPE_INFO_TOWN ? 88 : 96;
			if (mode == DEVELINFO_INBODY_PARAM) {
				if (gd == null) {
					g.SetColor(SC_WINDOW_BLUE);
					g.DrawString("店铺人气", baseX, baseY);
					DrawNumber(g, "" + udat_.GetStorePopular(), 210, baseY, SC_WINDOW_BLACK, 4);
					return;
				}
				g.SetColor(SC_WINDOW_BLUE);
				g.DrawString(gd.name_, baseX, baseY);
				for (int i = 0; i < BaseGameData.PARAM_NAME.Length; i++) {
					int y = baseY + 18 + i * 16;
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(BaseGameData.PARAM_NAME[i], baseX, y);
					DrawNumber(g, "" + gd.GetParam(i), 130, y, SC_WINDOW_BLACK, 4);
				}
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString("人气", 140, baseY + 18);
				DrawNumber(g, "" + gd.GetPopular(), 214, baseY + 18, SC_WINDOW_BLACK, 4);
			} else if (mode == DEVELINFO_INBODY_GENERATION) {
				int[] gene = new int[6];
				int[] gender = new int[2];
				if (gd == null) {
					udat_.GetStorePopular();
					for (int i = 0; i < gene.Length; i++) {
						gene[i] = UserData.storePopularData_[UserData.STOREPOPULAR_GENE00 + i];
					}
					for (int i = 0; i < gender.Length; i++) {
						gender[i] = UserData.storePopularData_[UserData.STOREPOPULAR_GENDER00 + i];
					}
				} else {
					for (int i = 0; i < gene.Length; i++) {
						gene[i] = gd.GetGenerationPopular(i);
					}
					for (int i = 0; i < gender.Length; i++) {
						gender[i] = gd.GetGenderPopular(i);
					}
				}
				g.SetColor(SC_WINDOW_BLUE);
				g.DrawString("各年龄层人气", baseX, baseY);
				for (int i = 0; i < gene.Length; i++) {
					int y = baseY + 18 + i * 15;
					string name = i < apdat_.generationData_.Length ? apdat_.generationData_[i].name_ : "";
					Draw_icon(g, baseX, y - 2, ICON_GENERATION, i);
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(name, baseX + 18, y);
					DrawNumber(g, "" + gene[i], 130, y, SC_WINDOW_BLACK, 4);
				}
				for (int i = 0; i < gender.Length; i++) {
					int y = baseY + 18 + i * 15;
					Draw_icon(g, 142, y - 2, ICON_GENDER, i);
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(GENDER_NAME[i], 160, y);
					DrawNumber(g, "" + gender[i], 214, y, SC_WINDOW_BLACK, 4);
				}
			} else if (mode == DEVELINFO_INBODY_ITEMNUM) {
				if (gd == null) {
					return;
				}
				g.SetColor(SC_WINDOW_BLUE);
				g.DrawString("开发道具", baseX, baseY);
				DrawNumber(g, gd.GetDevelItemNum() + "/" + gd.GetDevelCapacity(), 210, baseY, SC_WINDOW_BLACK, 4);
			}
		}
	}
}
