using kairo.unity;
using kairo.unity.ui;
using main;

namespace form
{
	// 生成・描画の入口・エフェクト
	public partial class SubForm : MyFormBase
	{
		/// <summary>Where the main menu window opens; sub-menus open beside it (SubForm.Update.cs: +68, +23 a row).</summary>
		const int MENU_BASE_X		= 8;
		const int MENU_BASE_Y		= 64;

		/// <summary>Last point _update/Init reached; kept for error reports.</summary>
		public string err_method;

		/// <summary>Which dialog this is, read by the parent when it resumes: 99 site link, 0 hire, 1 stop hiring.</summary>
		public int dialogId_;

		/// <summary>The draw code's names for the three lists that InitGameRoomToReport fills.</summary>
		public java.util.Vector ary1 { get { return GuestList; } }
		public java.util.Vector ary2 { get { return GuestParamList; } }
		public java.util.Vector ary3 { get { return ReserveList; } }

		/// <summary>Effects this form shows on top of its window; each row is EFFROW_*.</summary>
		java.util.Vector effects_ = new java.util.Vector();

		const int EFFROW_ID			= 0;
		const int EFFROW_X			= 1;
		const int EFFROW_Y			= 2;
		const int EFFROW_LAYER		= 3;
		const int EFFROW_KIND		= 4;		// 0 one-shot animation, 1 rising value
		const int EFFROW_ICONKIND	= 5;
		const int EFFROW_ICONINDEX	= 6;
		const int EFFROW_VALUE		= 7;
		const int EFFROW_COLOR		= 8;
		const int EFFROW_FRAME		= 9;
		const int EFFROW_MAX		= 10;

		const int EFFKIND_ANIME		= 0;
		const int EFFKIND_VSTOP		= 1;

		const int EFFANIME_TIME		= 12;		// frames of a one-shot animation
		const int EFFVSTOP_RISETIME	= 10;		// frames the value rises
		const int EFFVSTOP_RISE		= 16;		// pixels it rises
		const int EFFVSTOP_TIME		= 40;		// frames until it disappears

		public SubForm(int type)
			: base(AppData.FORMID_SUB)
		{
			type_ = type;
			menuX = MENU_BASE_X;
			menuY = MENU_BASE_Y;
		}

		/// <summary>A sub-menu opened beside its parent's row.</summary>
		public SubForm(int type, int x, int y)
			: this(type)
		{
			menuX = x;
			menuY = y;
		}

		public override void Draw(Graphics g)
		{
			_draw(g);
			// The effects belong to the window they were added on: shown while it is.
			if (!untilActiveHide_ && wait_ <= 0 && (IsDrawWindow() || apdat_.IsTopForm(this))) {
				DrawEffect(g);
			}
		}

		/// <summary>The menu screens: drawn with DrawMenu2 and driven by FrameMenu.</summary>
		public bool IsMenu()
		{
			return type_ == TYPE_MAIN_MENU || type_ == TYPE_GAME_MENU || type_ == TYPE_ACT_MENU
				|| type_ == TYPE_SETTING_MENU || type_ == TYPE_INFO_MENU || type_ == TYPE_SYSTEM_MENU
				|| type_ == TYPE_SAVE_MENU || type_ == TYPE_MATCH_MENU;
		}

		/// <summary>Screens that stay drawn under a form pushed over them.</summary>
		bool IsDrawWindow()
		{
			return type_ == TYPE_TM || type_ == TYPE_DIALOG_SYSTEM;
		}

		bool Jp()
		{
			return Language.Japanese();
		}

		/// <summary>True while the form is still on the form stack.</summary>
		public bool CheckUsable()
		{
			return IsAlive();
		}

		//----------------------------------------------------------------
		// エフェクト

		/// <summary>A one-shot animation of effect sprite effId at (x, y).</summary>
		void AddEffectAnime(int effId, int x, int y, int layer, int param)
		{
			int[] row = new int[EFFROW_MAX];
			row[EFFROW_ID] = effId;
			row[EFFROW_X] = x;
			row[EFFROW_Y] = y;
			row[EFFROW_LAYER] = layer;
			row[EFFROW_KIND] = EFFKIND_ANIME;
			row[EFFROW_VALUE] = param;
			effects_.AddElement(row);
		}

		/// <summary>An icon and "+value" that rise from (x, y), stop, and disappear.</summary>
		void AddEffectVStop(int effId, int x, int y, int layer, int iconKind, int iconIndex, int value, int color)
		{
			int[] row = new int[EFFROW_MAX];
			row[EFFROW_ID] = effId;
			row[EFFROW_X] = x;
			row[EFFROW_Y] = y;
			row[EFFROW_LAYER] = layer;
			row[EFFROW_KIND] = EFFKIND_VSTOP;
			row[EFFROW_ICONKIND] = iconKind;
			row[EFFROW_ICONINDEX] = iconIndex;
			row[EFFROW_VALUE] = value;
			row[EFFROW_COLOR] = color;
			effects_.AddElement(row);
		}

		/// <summary>The same without an icon index: iconKind picks the icon, itemId is shown beside the value when it is an item (>= 0).</summary>
		void AddEffectVStop(int effId, int x, int y, int layer, int iconKind, int value, int itemId)
		{
			AddEffectVStop(effId, x, y, layer, iconKind, itemId, value, 9);
		}

		/// <summary>Advances this form's effects and drops the finished ones.</summary>
		void UpdateEffect()
		{
			for (int i = effects_.Size() - 1; i >= 0; i--) {
				int[] row = (int[])effects_.ElementAt(i);
				row[EFFROW_FRAME]++;
				int life = row[EFFROW_KIND] == EFFKIND_ANIME ? EFFANIME_TIME : EFFVSTOP_TIME;
				if (row[EFFROW_FRAME] >= life) {
					effects_.RemoveElementAt(i);
				}
			}
		}

		/// <summary>Drops every effect of this form (when it closes).</summary>
		void RemoveEffect()
		{
			effects_.RemoveAllElements();
		}

		void DrawEffect(Graphics g)
		{
			for (int i = 0; i < effects_.Size(); i++) {
				int[] row = (int[])effects_.ElementAt(i);
				int frame = row[EFFROW_FRAME];
				if (row[EFFROW_KIND] == EFFKIND_ANIME) {
					kairo.unity.util.ResourceManager res = apdat_.resEffect_;
					if (res != null && res.seb.Length > 0) {
						int seb = row[EFFROW_ID] % res.seb.Length;
						res.seb[seb].Draw(g, row[EFFROW_X], row[EFFROW_Y], res.img, frame);
					}
				} else {
					int rise = game.GameUtil.RateConvert(frame, 0, EFFVSTOP_RISETIME, 0, EFFVSTOP_RISE, true);
					int x = row[EFFROW_X];
					int y = row[EFFROW_Y] - rise;
					Draw_icon(g, x - 20, y - 8, row[EFFROW_ICONKIND], row[EFFROW_ICONINDEX]);
					string s = (row[EFFROW_VALUE] >= 0 ? "+" : "") + row[EFFROW_VALUE];
					g.DrawStringBold(s, x, y - 6, EffectColor(row[EFFROW_COLOR]), 1);
				}
			}
		}

		/// <summary>Text colour of a digit-sheet number (callers pass the RESCOM_SEB_NUMBER sheet: 14 red, 11 dark, 9 light).</summary>
		static int EffectColor(int numSeb)
		{
			if (numSeb == 14) {
				return Graphics.GetColorOfRGB(220, 30, 30);
			}
			if (numSeb == 11) {
				return Graphics.GetColorOfRGB(255, 120, 0);
			}
			return Graphics.GetColorOfRGB(255, 255, 255);
		}
	}
}
