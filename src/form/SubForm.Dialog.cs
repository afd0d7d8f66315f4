using System;
using kairo.common.cfg;
using kairo.unity.surface;
using kairo.unity.ui;
using kairo.unity.util;
using game;
using main;

namespace form
{
	// ダイアログ・会話・ニュース・メニュー
	public partial class SubForm : MyFormBase
	{
		const string DIALOG_BUTTON_OK	= "确定";

		const int TALK_TEXT_W		= 168;		// 会話の文字の幅 (窓 27..214)
		const int TALK_TEXT_H		= 54;		// 3行
		const int NEWS_TEXT_W		= 158;		// ニュースの文字の幅 (窓 31..210)
		const int TEXT_LINESPACE	= 6;		// 行の高さ 12 + 6 = 18

		const int MENU_W			= 96;
		const int MENU_ROW_H		= 23;
		const int MENU_MARGIN		= 4;

		//----------------------------------------------------------------
		// ダイアログ

		/// <summary>A message with a single OK button.</summary>
		public static SubForm MakeDialog(string text)
		{
			return MakeDialog(text, null, 0);
		}

		/// <summary>A message with buttons given as one tab-separated string (e.g. BUTTONSTR_HAI_IIE).</summary>
		public static SubForm MakeDialog(string text, string buttons)
		{
			return MakeDialog(text, buttons, 0);
		}

		/// <summary>As above with the button initSel selected; result_ becomes the chosen button's index.</summary>
		public static SubForm MakeDialog(string text, string buttons, int initSel)
		{
			SubForm form = new SubForm(TYPE_DIALOG);
			form.InitDialog(text, buttons);
			form.select_ = initSel;
			return form;
		}

		void InitDialog(string text, string buttons)
		{
			text_ = text;
			select_ = 0;
			if (string.IsNullOrEmpty(buttons)) {
				selectButtons_ = new string[] { DIALOG_BUTTON_OK };
			} else {
				selectButtons_ = StringUtil.Split(buttons, "\t");
				for (int i = 0; i < selectButtons_.Length; i++) {
					selectButtons_[i] = selectButtons_[i].TrimEnd('\0');
				}
			}
		}

		//----------------------------------------------------------------
		// 会話・ニュース

		/// <summary>
		/// The talk AppData.talks_[talkIdx]: tab-separated, field 1 the next talk (-1 none), fields 2 on the
		/// pages. arg fills the %s marks (tab-separated args fill them in turn). The secretary speaks unless
		/// the caller sets humanCharaType_/humanCharaIndex_.
		/// </summary>
		public static SubForm MakeTalkForm(int talkIdx, string arg)
		{
			SubForm form = new SubForm(TYPE_TALK);
			string[] strs = StringUtil.Split(AppData.talks_[talkIdx], "\t");
			form.talkArg_ = arg;
			form.nextIndex_ = java.lang.JInteger.ParseInt(strs[1]);
			form.textAry_ = new string[strs.Length - 2];
			for (int i = 0; i < form.textAry_.Length; i++) {
				form.textAry_[i] = FillArgs(strs[i + 2], arg);
			}
			form.textIdx_ = 0;
			form.humanCharaType_ = 0;
			form.humanCharaIndex_ = -1;
			form.textLay_ = new TextLayout();
			form.textLay_.SetSize(TALK_TEXT_W, TALK_TEXT_H);
			form.textLay_.SetLineSpace(TEXT_LINESPACE);
			form.textLay_.SetColor(SC_WINDOW_BLACK);
			form.textLay_.SetText(form.textAry_[0]);
			return form;
		}

		/// <summary>The newspaper page AppData.newsTitles_/newsTexts_[newsIdx], NEWS_LINES lines a page.</summary>
		public static SubForm MakeNews(int newsIdx, string arg)
		{
			AppData apdat = AppData.GetInstance();
			SubForm form = new SubForm(TYPE_NEWS);
			form.name_ = FillArgs(apdat.newsTitles_[newsIdx], arg);
			string text = FillArgs(apdat.newsTexts_[newsIdx], arg);
			form.textLay_ = new TextLayout();
			form.textLay_.SetSize(NEWS_TEXT_W, NEWS_LINES * (Font.HEIGHT + TEXT_LINESPACE));
			form.textLay_.SetLineSpace(TEXT_LINESPACE);
			form.textLay_.SetColor(SC_WINDOW_BLACK);
			form.textLay_.SetText(text);
			form.textLay_.Flush();
			int lines = CountLines(text, NEWS_TEXT_W);
			form.pagesNum_ = Math.Max(1, (lines + NEWS_LINES - 1) / NEWS_LINES);
			form.page_ = 0;
			return form;
		}

		/// <summary>Fills the %s marks of text with the tab-separated args in turn; the last arg fills any marks left.</summary>
		static string FillArgs(string text, string arg)
		{
			if (arg == null || text == null) {
				return text;
			}
			string[] args = StringUtil.Split(arg, "\t");
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			int from = 0;
			int argIdx = 0;
			int at;
			while ((at = text.IndexOf(StringUtil.PLACEHOLDER, from, StringComparison.Ordinal)) >= 0) {
				sb.Append(text, from, at - from);
				sb.Append(args[Math.Min(argIdx, args.Length - 1)]);
				argIdx++;
				from = at + StringUtil.PLACEHOLDER.Length;
			}
			sb.Append(text, from, text.Length - from);
			return sb.ToString();
		}

		/// <summary>Lines the text takes when wrapped to width, as a TextLayout wraps it.</summary>
		static int CountLines(string text, int width)
		{
			Font font = new Font();
			int lines = 0;
			foreach (string paragraph in Graphics.PlainText(text).Split('\n')) {
				string line = "";
				lines++;
				foreach (char c in paragraph) {
					if (line.Length > 0 && font.StringWidth(line + c) > width) {
						lines++;
						line = "";
					}
					line += c;
				}
			}
			return lines;
		}

		//----------------------------------------------------------------
		// メニュー

		/// <summary>Adds a row {menuId (MENU_*), enabled (1/0)}.</summary>
		void AddMenu(int menuId, int enabled)
		{
			int n = menus_ == null ? 0 : menus_.Length;
			int[][] rows = new int[n + 1][];
			for (int i = 0; i < n; i++) {
				rows[i] = menus_[i];
			}
			rows[n] = new int[] { menuId, enabled };
			menus_ = rows;
		}

		/// <summary>
		/// The menu's input for this frame: UP/DOWN move the cursor, decide returns {menu id, row}.
		/// Back (soft label 3) closes this menu and returns null, as does every other frame.
		/// </summary>
		int[] FrameMenu()
		{
			int n = menus_ == null ? 0 : menus_.Length;
			if (n > 0) {
				if (canvas_.CheckKeyRepeat(Canvas.KEY_UP)) {
					select_ = (select_ - 1 + n) % n;
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN)) {
					select_ = (select_ + 1) % n;
				}
				if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT) || Config.DEBUG_CMD && canvas_.CheckKeyState(Canvas.KEY_DEBUG)) {
					if (menus_[select_][1] != 0) {
						return new int[] { menus_[select_][0], select_ };
					}
					return null;
				}
			}
			if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {
				Pop();
			}
			return null;
		}

		/// <summary>
		/// A row gets the NEW mark while what it opens has something new: the build list a new title or
		/// corner, the other rows the UserData.EVENTFLG_*_NEW flag that choosing them clears (SubForm.Update.cs);
		/// the activity row while one of its entries has.
		/// </summary>
		bool IsMenuNew(int menuId)
		{
			if (menuId == MENU_BUILD) {
				return udat_.isExistBuildNew_;
			}
			int flag = 0;
			if (menuId == MENU_ACT) {
				flag = UserData.EVENTFLG_MENU_DEVELOP_NEW | UserData.EVENTFLG_MENU_HIGHSCORE_NEW | UserData.EVENTFLG_MENU_ASSOCIATION_NEW;
			} else if (menuId == MENU_GAME_DEVELOP) {
				flag = UserData.EVENTFLG_MENU_DEVELOP_NEW;
			} else if (menuId == MENU_GAME_ROOM) {
				flag = UserData.EVENTFLG_MENU_GAMEROOM_NEW;
			} else if (menuId == MENU_ACT_RIVAL) {
				flag = UserData.EVENTFLG_MENU_RIVAL_NEW;
			} else if (menuId == MENU_ACT_SHOP) {
				flag = UserData.EVENTFLG_MENU_SHOP_NEW;
			} else if (menuId == MENU_GUEST_CHALLENGE) {
				flag = UserData.EVENTFLG_MENU_HIGHSCORE_NEW;
			} else if (menuId == MENU_ACT_ASSOCIATION) {
				flag = UserData.EVENTFLG_MENU_ASSOCIATION_NEW;
			}
			return flag != 0 && (udat_.eventActFlg_ & flag) != 0;
		}

		/// <summary>The menu rows at menuX/menuY with the cursor on select_; style 0 is the main menu, 1 a sub-menu.</summary>
		void DrawMenu2(Graphics g, int style)
		{
			int n = menus_ == null ? 0 : menus_.Length;
			int w = MENU_W;
			int h = n * MENU_ROW_H + MENU_MARGIN * 2;
			int x = Math.Min(menuX, 240 - 4 - w);
			int y = Math.Max(4, Math.Min(menuY, 240 - 4 - h));
			if (style == 0) {
				apdat_.DrawBox(g, x, y, x + w, y + h);
			} else {
				apdat_.DrawBox(g, x, y, x + w, y + h, 1);
			}
			for (int i = 0; i < n; i++) {
				int rowY = y + MENU_MARGIN + i * MENU_ROW_H;
				int menuId = menus_[i][0];
				if (i == select_) {
					g.SetColor(SC_WINDOW_SELECT);
					g.FillRect(x + 3, rowY + 1, w - 6, MENU_ROW_H - 2);
					apdat_.resCom_.seb[AppData.RESCOM_SEB_FINGER_R].Draw(g, x - 2, rowY + MENU_ROW_H / 2, apdat_.resCom_.img, -1);
				}
				g.SetColor(menus_[i][1] != 0 ? SC_WINDOW_BLACK : SC_WINDOW_GRAY);
				g.DrawString(MENU_NAMES[menuId], x + 10, rowY + 5);
				if (IsMenuNew(menuId)) {
					g.DrawStringBold("NEW", x + w - 4, rowY + 5, SC_WINDOW_RED, 4);
				}
				GameView.AddTouch(g, 3, x, rowY, w, MENU_ROW_H, 131072 | i);
			}
		}
	}
}
