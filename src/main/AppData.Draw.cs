/*
 * AppData: the drawing helpers shared by the screens (windows, boxes, numbers drawn with the digit
 * sprite sheets of resCom_, money, stars, speech bubbles, scroll bars), the effect list and the
 * depth-sorted object lists. Screen conventions: 240 px wide (centre x 120), anchors 1 = left,
 * 2 = centre, 4 = right edge; a numSeb is the index of a digit sheet in resCom_.seb (7..20).
 * Every text is also drawn with Graphics.DrawString, so that what a screen shows can be read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using kairo.unity.ui;
using kairo.unity.surface;
using form;

namespace main
{
	public partial class AppData
	{
		/** Screen centre */
		private const int SCREEN_CX = 120;
		private const int SCREEN_CY = 120;

		/** Height of a window's title bar */
		private const int WINDOW_TITLE_H = 18;

		/** Digit sheets: frame per character ("0".."9", then '-', ',', '+', 'x', '%', '/') */
		private const string NUM_SHEET_CHARS = "0123456789-,+x%/";

		/** Digit sheet drawn in red (too little money, negative values) */
		private const int NUMSEB_RED = RESCOM_SEB_NUMBER12;

		/** Currency shown after money */
		public const string MONEY_UNIT = "日元";

		private static readonly int COLOR_TEXT		= Graphics.GetColorOfRGB(30, 30, 30);
		private static readonly int COLOR_RED		= Graphics.GetColorOfRGB(230, 30, 30);
		private static readonly int COLOR_WHITE		= Graphics.GetColorOfRGB(255, 255, 255);
		private static readonly int COLOR_WINDOW	= Graphics.GetColorOfRGB(255, 250, 235);
		private static readonly int COLOR_FRAME		= Graphics.GetColorOfRGB(120, 80, 40);
		private static readonly int COLOR_TITLE		= Graphics.GetColorOfRGB(200, 110, 40);
		private static readonly int COLOR_BOX		= Graphics.GetColorOfRGB(255, 255, 255);
		private static readonly int COLOR_BOX2		= Graphics.GetColorOfRGB(235, 245, 255);
		private static readonly int COLOR_SCROLL	= Graphics.GetColorOfRGB(200, 200, 200);
		private static readonly int COLOR_THUMB		= Graphics.GetColorOfRGB(90, 140, 220);

		/** Touch kind of a list area (as the screens register their rows) */
		private const int TOUCH_KIND_AREA = 10;

		#region Windows and boxes
		/// <summary>A window of w x h centred on the screen, with the title in its bar.</summary>
		public void DrawWindow(Graphics g, int w, int h, int style, string title)
		{
			DrawWindow(g, w, h, style, title, 0);
		}

		public void DrawWindow(Graphics g, int w, int h, int style, string title, int opt)
		{
			int x = SCREEN_CX - w / 2;
			int y = SCREEN_CY - h / 2;
			g.SetColor(COLOR_WINDOW);
			g.FillRect(x, y, w, h);
			g.SetColor(COLOR_FRAME);
			g.DrawRect(x, y, w, h);
			g.SetColor(COLOR_TITLE);
			g.FillRect(x + 2, y + 2, w - 4, WINDOW_TITLE_H);
			resCom_.seb[RESCOM_SEB_WND_BAR].Draw(g, SCREEN_CX, y + 2, resCom_.img, 0);
			g.SetColor(COLOR_WHITE);
			g.DrawString(title, SCREEN_CX, y + 5, 2);
			g.SetColor(COLOR_TEXT);
		}

		/// <summary>A panel from (x1, y1) to (x2, y2); style 1 is the tinted panel.</summary>
		public void DrawBox(Graphics g, int x1, int y1, int x2, int y2)
		{
			DrawBox(g, x1, y1, x2, y2, 0);
		}

		public void DrawBox(Graphics g, int x1, int y1, int x2, int y2, int style)
		{
			g.SetColor(style == 1 ? COLOR_BOX2 : COLOR_BOX);
			g.FillRect(x1, y1, x2 - x1, y2 - y1);
			g.SetColor(COLOR_FRAME);
			g.DrawRect(x1, y1, x2 - x1, y2 - y1);
			g.SetColor(COLOR_TEXT);
		}

		/// <summary>Frame of a sprite sheet that takes its pixels from one image.</summary>
		public void DrawSeb(Graphics g, int x, int y, SpriteSheet seb, Image img, int frame)
		{
			seb.Draw(g, x, y, new Image[] { img }, frame);
		}

		/// <summary>
		/// A vertical scroll bar for a list of maxIndex + 1 rows of which `visible` show from
		/// row pos.
		/// </summary>
		public void DrawVerticalScroll(Graphics g, int x, int y, int w, int h, int pos, int maxIndex, int visible)
		{
			int rows = maxIndex + 1;
			g.SetColor(COLOR_SCROLL);
			g.FillRect(x, y, w, h);
			int thumbH = rows <= visible ? h : Math.Max(w, h * visible / rows);
			int range = Math.Max(1, rows - visible);
			int thumbY = rows <= visible ? y : y + (h - thumbH) * Clamp(pos, 0, range) / range;
			g.SetColor(COLOR_THUMB);
			g.FillRect(x, thumbY, w, thumbH);
			g.SetColor(COLOR_TEXT);
		}

		/// <summary>The same, and the bar is a touch area answering touchValue.</summary>
		public void DrawVerticalScroll(Graphics g, int x, int y, int w, int h, int pos, int maxIndex, int visible, int touchValue)
		{
			DrawVerticalScroll(g, x, y, w, h, pos, maxIndex, visible);
			GameView.AddTouch(g, TOUCH_KIND_AREA, x - 4, y, w + 8, h, touchValue);
		}

		/// <summary>A speech bubble centred on cx with its text; y is the top of the bubble.</summary>
		public void Draw_fukidashi(Graphics g, string text, int cx, int y)
		{
			int width = g.GetFont().StringWidth(Graphics.PlainText(text)) + 12;
			Draw_fukidashiBack(g, cx, y, width, true);
			g.SetColor(COLOR_TEXT);
			g.DrawString(text, cx, y + 4, 2);
		}

		/// <summary>An empty speech bubble of the width, with or without its tail.</summary>
		public void Draw_fukidashiBack(Graphics g, int cx, int y, int width, bool tail)
		{
			int h = Font.HEIGHT + 8;
			g.SetColor(COLOR_BOX);
			g.FillRect(cx - width / 2, y, width, h);
			g.SetColor(COLOR_FRAME);
			g.DrawRect(cx - width / 2, y, width, h);
			resCom_.seb[RESCOM_SEB_FUKIDASHI_BACK].Draw(g, cx, y, resCom_.img, 0);
			if (tail) {
				resCom_.seb[RESCOM_SEB_FUKIDASHI].Draw(g, cx, y + h, resCom_.img, 0);
			}
			g.SetColor(COLOR_TEXT);
		}

		/// <summary>`max` stars of which `filled` are lit, anchored at x.</summary>
		public void Draw_star(Graphics g, int x, int y, int filled, int max, int anchor)
		{
			SpriteSheet seb = resCom_.seb[RESCOM_SEB_ICON_STAR00];
			int w = seb.GetSprite(0, 0)[4];
			int left = AnchorLeft(x, w * max, anchor);
			StringBuilder stars = new StringBuilder();
			for (int i = 0; i < max; i++) {
				seb.Draw(g, left + i * w, y, resCom_.img, i < filled ? 0 : 1);
				stars.Append(i < filled ? '★' : '☆');
			}
			g.SetColor(COLOR_TITLE);
			g.DrawString(stars.ToString(), x, y, anchor);
			g.SetColor(COLOR_TEXT);
		}
		#endregion

		#region Numbers
		/// <summary>Digits of value with digit sheet numSeb, at least minFig digits (zero-filled).</summary>
		public void DrawNumImage(Graphics g, int numSeb, long value, int x, int y, int minFig, int anchor)
		{
			string digits = Math.Abs(value).ToString().PadLeft(minFig, '0');
			DrawNumText(g, numSeb, (value < 0 ? "-" : "") + digits, "", x, y, anchor);
		}

		/// <summary>As DrawNumImage, with a comma every three digits (callers pass minFig 0 and opt 0).</summary>
		public void DrawNumImageComma(Graphics g, int numSeb, long value, int x, int y, int minFig, int opt, int anchor)
		{
			DrawNumText(g, numSeb, CommaSeparate(value), "", x, y, anchor);
		}

		/// <summary>Money: digits with commas and the currency.</summary>
		public void Draw_money(Graphics g, int x, int y, long value, int numSeb, int anchor = 4)
		{
			DrawNumText(g, numSeb, CommaSeparate(value), MONEY_UNIT, x, y, anchor);
		}

		public void Draw_plusMoney(Graphics g, int x, int y, long value, int numSeb, int anchor)
		{
			DrawNumText(g, numSeb, "+" + CommaSeparate(value), MONEY_UNIT, x, y, anchor);
		}

		public void Draw_minusMoney(Graphics g, int x, int y, long value, int numSeb, int anchor)
		{
			DrawNumText(g, numSeb, "-" + CommaSeparate(value), MONEY_UNIT, x, y, anchor);
		}

		public void Draw_plusValue(Graphics g, int x, int y, long value, int numSeb, int anchor)
		{
			DrawNumText(g, numSeb, "+" + value, "", x, y, anchor);
		}

		public void Draw_minusValue(Graphics g, int x, int y, long value, int numSeb, int anchor)
		{
			DrawNumText(g, numSeb, "-" + value, "", x, y, anchor);
		}

		/// <summary>count '+' marks (a rising trend).</summary>
		public void Draw_plus(Graphics g, int x, int y, int count, int numSeb, int anchor)
		{
			DrawNumText(g, numSeb, new string('+', Math.Max(0, count)), "", x, y, anchor);
		}

		/// <summary>count '-' marks (a falling trend).</summary>
		public void Draw_minus(Graphics g, int x, int y, int count, int numSeb, int anchor)
		{
			DrawNumText(g, numSeb, new string('-', Math.Max(0, count)), "", x, y, anchor);
		}

		public void Draw_multiValue(Graphics g, int x, int y, long value, int numSeb, int anchor)
		{
			DrawNumText(g, numSeb, "x" + value, "", x, y, anchor);
		}

		public void Draw_percent(Graphics g, int x, int y, long value, int numSeb, int anchor)
		{
			DrawNumText(g, numSeb, value + "%", "", x, y, anchor);
		}

		/// <summary>The medal icon followed by the number of medals.</summary>
		public void Draw_medalValue(Graphics g, int x, int y, long value, int numSeb, int anchor)
		{
			Image medal = resCom_.img[RESCOM_IMG_MEDAL];
			int numW = NumTextWidth(numSeb, CommaSeparate(value));
			int left = AnchorLeft(x, medal.GetWidth() + 2 + numW, anchor);
			g.DrawImage(medal, left, y - 2);
			DrawNumText(g, numSeb, CommaSeparate(value), "枚", left + medal.GetWidth() + 2, y, 1);
		}

		/// <summary>A score (numSeb 20 = the big digits).</summary>
		public void Draw_scoreValue(Graphics g, int x, int y, long value, int numSeb, int anchor)
		{
			DrawNumText(g, numSeb, CommaSeparate(value), "分", x, y, anchor);
		}

		/// <summary>How many of an object there are; none left is drawn red.</summary>
		public void Draw_count_objNum(Graphics g, int x, int y, long value, int numSeb, int anchor)
		{
			DrawNumText(g, value <= 0 ? NUMSEB_RED : numSeb, "x" + value, "", x, y, anchor);
		}

		/// <summary>A count of times, right-aligned at x.</summary>
		public void Draw_count(Graphics g, int x, int y, long value, int numSeb)
		{
			DrawNumText(g, numSeb, "" + value, "次", x, y, 4);
		}

		/// <summary>"value/max".</summary>
		public void Draw_divValue(Graphics g, int x, int y, long value, long max, int numSeb, int anchor)
		{
			DrawNumText(g, numSeb, value + "/" + max, "", x, y, anchor);
		}

		/// <summary>Left edge of something of the width drawn at x with the anchor.</summary>
		private static int AnchorLeft(int x, int width, int anchor)
		{
			if ((anchor & 2) != 0) {
				return x - width / 2;
			}
			if ((anchor & 4) != 0) {
				return x - width;
			}
			return x;
		}

		private int NumTextWidth(int numSeb, string text)
		{
			return text.Length * resCom_.seb[numSeb].GetSprite(0, 0)[4];
		}

		/// <summary>
		/// Draws the characters of text with the frames of the digit sheet, then the unit, and
		/// records the whole as a string.
		/// </summary>
		private void DrawNumText(Graphics g, int numSeb, string text, string unit, int x, int y, int anchor)
		{
			SpriteSheet seb = resCom_.seb[numSeb];
			int charW = seb.GetSprite(0, 0)[4];
			int width = text.Length * charW + g.GetFont().StringWidth(unit);
			int left = AnchorLeft(x, width, anchor);
			for (int i = 0; i < text.Length; i++) {
				int frame = NUM_SHEET_CHARS.IndexOf(text[i]);
				if (frame >= 0) {
					seb.Draw(g, left + i * charW, y, resCom_.img, frame);
				}
			}
			g.SetColor(numSeb == NUMSEB_RED ? COLOR_RED : COLOR_TEXT);
			g.DrawString(text + unit, x, y, anchor);
			g.SetColor(COLOR_TEXT);
		}
		#endregion

		#region Effects
		/** Effect row columns */
		private const int EFR_TYPE = 0, EFR_ID = 1, EFR_X = 2, EFR_Y = 3, EFR_LAYER = 4, EFR_FRAME = 5, EFR_ARG = 6, EFR_MAX = 10;

		/** Frames an effect lasts; a VSTOP rises for the first EFVSTOP_RISE frames */
		private const int EF_LIFE = 24;
		private const int EFVSTOP_RISE = 8;
		private const int EFVSTOP_RISE_PX = 16;

		/** Effects being shown (rows of EFR_* columns) */
		private readonly List<int[]> effects_ = new List<int[]>();

		/// <summary>
		/// Adds an effect: EFTYPE_VSTOP / VSTOP_YOKO args {iconSeb, iconFrame, value, numSeb} (an
		/// icon and "+value" that rise or slide, then stop), EFTYPE_ANIME {} (frames of
		/// resEffect_.seb[efId]), the moving types {vx, vy, gravity} in 1/16 px per frame.
		/// </summary>
		public void AddEffect(int efType, int efId, int x, int y, int layer, int[] args)
		{
			int[] row = new int[EFR_MAX];
			row[EFR_TYPE] = efType;
			row[EFR_ID] = efId;
			row[EFR_X] = x;
			row[EFR_Y] = y;
			row[EFR_LAYER] = layer;
			if (args != null) {
				Array.Copy(args, 0, row, EFR_ARG, Math.Min(args.Length, EFR_MAX - EFR_ARG));
			}
			effects_.Add(row);
		}

		/// <summary>Draws the effects and moves them on by one frame; finished ones are dropped.</summary>
		public void DrawEffect(Graphics g)
		{
			for (int i = 0; i < effects_.Count; i++) {
				int[] row = effects_[i];
				int t = row[EFR_FRAME];
				int x = row[EFR_X];
				int y = row[EFR_Y];
				switch (row[EFR_TYPE]) {
					case EFTYPE_VSTOP:
					case EFTYPE_VSTOP_YOKO: {
						int move = EFVSTOP_RISE_PX * Math.Min(t, EFVSTOP_RISE) / EFVSTOP_RISE;
						if (row[EFR_TYPE] == EFTYPE_VSTOP) {
							y -= move;
						} else {
							x += move;
						}
						resCom_.seb[row[EFR_ARG]].Draw(g, x - 18, y, resCom_.img, row[EFR_ARG + 1]);
						Draw_plusValue(g, x, y, row[EFR_ARG + 2], row[EFR_ARG + 3], 1);
						break;
					}
					case EFTYPE_ANIME:
						resEffect_.seb[row[EFR_ID]].Draw(g, x, y, resEffect_.img, t);
						break;
					default: {
						// Moving sprite: x + vx t, y + vy t + gravity t^2 / 2 (1/16 px).
						int px = x + row[EFR_ARG] * t / 16;
						int py = y + (row[EFR_ARG + 1] * t + row[EFR_ARG + 2] * t * t / 2) / 16;
						resEffect_.seb[row[EFR_ID] % resEffect_.seb.Length].Draw(g, px, py, resEffect_.img, t);
						break;
					}
				}
				row[EFR_FRAME]++;
			}
			effects_.RemoveAll(row => row[EFR_FRAME] >= EF_LIFE);
		}

		/// <summary>Drops every effect.</summary>
		public void RemoveEffect()
		{
			effects_.Clear();
		}
		#endregion

		#region Depth-sorted objects
		/** Objects to draw per ZLIST_*, each a row of GOBJP_* columns */
		private readonly List<int[]>[] zLists_ = {
			new List<int[]>(), new List<int[]>(), new List<int[]>(), new List<int[]>(),
		};

		/// <summary>Queues an object (a row of GOBJP_* columns) in a ZLIST_* list.</summary>
		public void AddZSortObject(int zlist, int[] gobj)
		{
			zLists_[zlist].Add(gobj);
		}

		public void ClearZSortObjects()
		{
			foreach (List<int[]> list in zLists_) {
				list.Clear();
			}
		}

		/// <summary>Orders a list by depth (GOBJP_DEPTH), keeping the queue order for equal depths.</summary>
		public void Zsort(int zlist)
		{
			List<int[]> list = zLists_[zlist];
			int[][] sorted = list.ToArray();
			int[] keys = new int[sorted.Length];
			int[] order = new int[sorted.Length];
			for (int i = 0; i < sorted.Length; i++) {
				keys[i] = sorted[i][GOBJP_DEPTH];
				order[i] = i;
			}
			Array.Sort(order, (a, b) => keys[a] != keys[b] ? keys[a].CompareTo(keys[b]) : a.CompareTo(b));
			list.Clear();
			foreach (int i in order) {
				list.Add(sorted[i]);
			}
		}

		/// <summary>Draws the queued objects: the normal and temporary lists, or with offscreen the two off-screen lists.</summary>
		public void DrawZSortObjects(Graphics g, bool offscreen)
		{
			int[] lists = offscreen ? new int[] { ZLIST_OFFSCREEN1, ZLIST_OFFSCREEN2 } : new int[] { ZLIST_NORMAL, ZLIST_TMP };
			foreach (int z in lists) {
				foreach (int[] o in zLists_[z]) {
					kairo.unity.util.ResourceManager res = resCom_;
					switch (o[GOBJP_TYPE]) {
						case GOBJTYPE_MAPCHIP:
						case GOBJTYPE_MAPCHIP2:
						case GOBJTYPE_MAPCHIP_IMG:
						case GOBJTYPE_MAPCHIP_RIVAL:
							res = resMapChip_;
							break;
						case GOBJTYPE_EFFECT_SEB:
							res = resEffect_;
							break;
					}
					if (o[GOBJP_SEB] >= 0) {
						res.seb[o[GOBJP_SEB]].Draw(g, o[GOBJP_X], o[GOBJP_Y], res.img, o[GOBJP_FRAME]);
					} else {
						g.DrawImage(res.img[o[GOBJP_IMG]], o[GOBJP_X], o[GOBJP_Y]);
					}
				}
			}
		}
		#endregion
	}
}
