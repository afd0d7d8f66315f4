// Stand-in for the framework's kairo.unity.ui layer over the Unity engine (not part of the game):
// nothing is rendered; Graphics records the text that a frame draws so that the console host can print it.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace kairo.unity.ui
{
	public enum RenderingMode { kNormal, kColorMul }

	/// <summary>One string drawn in a frame.</summary>
	public class DrawnText
	{
		public float x_, y_;
		public int anchor_, color_;
		public string text_;
	}

	public class Graphics
	{
		private static readonly Regex MARKUP = new Regex("</?co(=[0-9A-Fa-f]*)?>");
		private static readonly Font FONT = new Font();

		public readonly List<DrawnText> texts_ = new List<DrawnText>();
		private int color_;
		private int clipDepth_;

		public static int GetColorOfRGB(int r, int g, int b) { return (r << 16) | (g << 8) | b; }

		/// <summary>Plain text of a markup string: colour spans dropped, &lt;br&gt; as a line break.</summary>
		public static string PlainText(string markup)
		{
			return MARKUP.Replace(markup ?? "", "").Replace("<br>", "\n");
		}

		public void Clear() { texts_.Clear(); clipDepth_ = 0; }

		public void SetColor(int color) { color_ = color; }

		public void DrawString(string s, float x, float y) { DrawString(s, x, y, 1); }

		public void DrawString(string s, float x, float y, int anchor) { Record(s, x, y, anchor, color_); }

		public void DrawString2(string markup, float x, float y) { DrawString2(markup, x, y, 1); }

		public void DrawString2(string markup, float x, float y, int anchor) { Record(markup, x, y, anchor, color_); }

		public void DrawStringBold(string s, float x, float y, int color) { Record(s, x, y, 1, color); }

		public void DrawStringBold(string s, float x, float y, int color, int anchor) { Record(s, x, y, anchor, color); }

		internal void Record(string s, float x, float y, int anchor, int color)
		{
			string text = PlainText(s);
			if (text.Length > 0) {
				texts_.Add(new DrawnText { x_ = x, y_ = y, anchor_ = anchor, color_ = color, text_ = text });
			}
		}

		public void DrawImage(Image img, float x, float y) { }

		public void DrawImage(Image img, float x, float y, int sx, int sy, int sw, int sh) { }

		public void FillRect(float x, float y, float w, float h) { }

		public void DrawRect(float x, float y, float w, float h) { }

		public void DrawLine(float x1, float y1, float x2, float y2, float width) { }

		public void ClipRect(float x, float y, float w, float h, bool push) { if (push) clipDepth_++; }

		public void SetClip(float x, float y, float w, float h) { clipDepth_++; }

		public void PopClip() { if (clipDepth_ > 0) clipDepth_--; }

		public Font GetFont() { return FONT; }

		public Font GetFont(Font font) { return FONT; }

		public int GetOriginY() { return 0; }

		public void SetRenderMode() { }

		public void SetRenderMode(RenderingMode mode, int value) { }
	}

	/// <summary>A 12-pixel font: full-width characters 12 px wide, others 6.</summary>
	public class Font
	{
		public const int HEIGHT = 12;

		public int StringWidth(string s)
		{
			int width = 0;
			foreach (char c in s) {
				width += c < 0x100 || (c >= 0xFF61 && c <= 0xFF9F) ? 6 : 12;
			}
			return width;
		}
	}

	/// <summary>A blank placeholder image with a size.</summary>
	public class Image
	{
		private readonly int width_, height_;

		public Image(int width, int height) { width_ = width; height_ = height; }

		public int GetWidth() { return width_; }

		public int GetHeight() { return height_; }
	}

	/// <summary>A blank sprite sheet: every sprite is 16 by 16; Frame advances its animation counter.</summary>
	public class SpriteSheet
	{
		private int frame_;

		public void Draw(Graphics g, float x, float y, Image[] imgs, int frame) { }

		public void Draw(Graphics g, float x, float y, Image[] imgs) { }

		public void DrawFrame(Graphics g, float x, float y, Image[] imgs, int frame, int n) { }

		public void Frame() { frame_++; }

		/// <summary>[4] width, [5] height, [6] and [7] the x and y offsets.</summary>
		public int[] GetSprite(int frame, int part) { return new int[] { 0, 0, 0, 0, 16, 16, 0, 0 }; }
	}

	/// <summary>A box of text that is typed out a few characters a frame.</summary>
	public class TextLayout
	{
		private float width_ = -1, height_ = -1;
		private int lineSpace_, color_, anchor_ = 1, speed_ = 1000;
		private string text_ = "";
		private int shown_;

		public void SetSize(float w, float h) { width_ = w; height_ = h; }

		public void SetLineSpace(int px) { lineSpace_ = px; }

		public void SetColor(int color) { color_ = color; }

		public void SetAnchor(int anchor) { anchor_ = anchor; }

		/// <summary>Characters per frame are speed / 500, at least one.</summary>
		public void SetSpeed(int speed) { speed_ = speed; }

		public void SetText(string text) { text_ = Graphics.PlainText(text); shown_ = 0; }

		public void Flush() { shown_ = text_.Length; }

		public void Frame() { shown_ = Math.Min(text_.Length, shown_ + Math.Max(1, speed_ / 500)); }

		public bool IsEnd() { return shown_ >= text_.Length; }

		public void Draw(Graphics g, float x, float y) { Draw(g, x, y, 0); }

		public void Draw(Graphics g, float x, float y, int scrollY)
		{
			DrawLines(g, text_.Substring(0, shown_), x, y, width_, height_, color_, lineSpace_, anchor_, scrollY);
		}

		public static void Draw(Graphics g, string text, float x, float y, float w, float h, int color, int lineSpace, int anchor)
		{
			DrawLines(g, Graphics.PlainText(text), x, y, w, h, color, lineSpace, anchor, 0);
		}

		/// <summary>Wraps the text to the width and records the lines that fall inside the box.</summary>
		private static void DrawLines(Graphics g, string text, float x, float y, float w, float h, int color, int lineSpace, int anchor, int scrollY)
		{
			List<string> lines = Wrap(text, w, g.GetFont());
			float lx = (anchor & 2) != 0 && w > 0 ? x + w / 2 : x;
			int lineHeight = Font.HEIGHT + lineSpace;
			for (int i = 0; i < lines.Count; i++) {
				int top = i * lineHeight - scrollY;
				if (top < 0 || (h > 0 && top + Font.HEIGHT > h)) {
					continue;
				}
				g.Record(lines[i], lx, y + top, anchor & 7, color);
			}
		}

		private static List<string> Wrap(string text, float width, Font font)
		{
			var lines = new List<string>();
			foreach (string paragraph in text.Split('\n')) {
				var line = new StringBuilder();
				foreach (char c in paragraph) {
					if (width > 0 && line.Length > 0 && font.StringWidth(line.ToString() + c) > width) {
						lines.Add(line.ToString());
						line.Clear();
					}
					line.Append(c);
				}
				lines.Add(line.ToString());
			}
			return lines;
		}
	}

	/// <summary>The key state of the device, set once a frame by the host.</summary>
	public class Canvas
	{
		public const int KEY_DEBUG = 0x40;
		public const int KEY_LEFT = 0x10000;
		public const int KEY_UP = 0x20000;
		public const int KEY_RIGHT = 0x40000;
		public const int KEY_DOWN = 0x80000;
		public const int KEY_ACCEPT = 0x100000;
		public const int KEY_SKIP = KEY_ACCEPT;
		public const int STATE_LEFT = KEY_LEFT;
		public const int STATE_UP = KEY_UP;
		public const int STATE_RIGHT = KEY_RIGHT;
		public const int STATE_DOWN = KEY_DOWN;
		public const int STATE_PAUSE = KEY_ACCEPT;

		/// <summary>Frames a key is held before it repeats, and the frames between repeats.</summary>
		private const int REPEAT_DELAY = 10, REPEAT_STEP = 3;

		private static readonly Canvas instance_ = new Canvas();

		/// <summary>The soft keys under the two captions.</summary>
		public const int SOFTKEY_LEFT = 1, SOFTKEY_RIGHT = 2;

		private int held_, previous_, heldFrames_, softKeys_;

		public static Canvas GetInstance() { return instance_; }

		/// <summary>The keys held down in this frame.</summary>
		public void SetKeys(int held)
		{
			heldFrames_ = held != 0 && held == held_ ? heldFrames_ + 1 : 0;
			previous_ = held_;
			held_ = held;
		}

		/// <summary>The soft keys pressed in this frame.</summary>
		public void SetSoftKeys(int pressed) { softKeys_ = pressed; }

		public bool CheckSoftKeyPulse(int softKey) { return (softKeys_ & softKey) != 0; }

		public bool CheckKeyState(int mask) { return (held_ & mask) != 0; }

		public bool CheckKeyPulse(int mask) { return (held_ & ~previous_ & mask) != 0; }

		public bool CheckKeyRepeat(int mask)
		{
			return CheckKeyPulse(mask) || (CheckKeyState(mask) && heldFrames_ >= REPEAT_DELAY && (heldFrames_ - REPEAT_DELAY) % REPEAT_STEP == 0);
		}

		public static void OpenBrowser(string url) { EventLog.Add("browser: " + url); }
	}
}
