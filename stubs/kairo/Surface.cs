// Stand-in for the framework's kairo.unity.surface layer (not part of the game): the game view
// records the touch areas that a frame registers so that the console host can show and tap them.
using System.Collections.Generic;
using kairo.unity.ui;

namespace kairo.unity.surface
{
	/// <summary>Options of a touch area; every setter returns the option.</summary>
	public class TouchOption
	{
		public int flags_, extendValue_, collision_;
		public int marginLeft_, marginRight_, marginTop_, marginBottom_;

		public static TouchOption Create() { return new TouchOption(); }

		public static TouchOption Create(int flags) { return new TouchOption { flags_ = flags }; }

		public TouchOption Margin(int left, int right, int top, int bottom)
		{
			marginLeft_ = left;
			marginRight_ = right;
			marginTop_ = top;
			marginBottom_ = bottom;
			return this;
		}

		public TouchOption Flag(int flags) { flags_ |= flags; return this; }

		public TouchOption ExtendValues(int value) { extendValue_ = value; return this; }

		public TouchOption Collision(int mask) { collision_ = mask; return this; }
	}

	/// <summary>One touch area of a frame, and the form that drew it. A kind without a rectangle covers the whole view.</summary>
	public class TouchArea
	{
		public int kind_, x_, y_, w_, h_, value_;
		public TouchOption option_;
		public kairo.unity.form.FormBase form_;
	}

	public class TouchEffect
	{
		public int type_, x_, y_, layer_;
		public int[] arg_;
	}

	public class TouchEffectManager
	{
		private static readonly TouchEffectManager instance_ = new TouchEffectManager();

		public readonly List<TouchEffect> effects_ = new List<TouchEffect>();

		public static TouchEffectManager GetInstance() { return instance_; }

		public void Clear() { effects_.Clear(); }
	}

	public class GameView
	{
		public const int WIDTH = 240, HEIGHT = 240;

		private static readonly GameView instance_ = new GameView();

		public readonly List<TouchArea> touches_ = new List<TouchArea>();

		/// <summary>The form being drawn: the touch areas added meanwhile are its own.</summary>
		public kairo.unity.form.FormBase drawing_;

		public static GameView GetInstance() { return instance_; }

		public int GetGameWidth() { return WIDTH; }

		public int GetGameHeight() { return HEIGHT; }

		public TouchEffect AddEffect(int type, int x, int y, int layer, int[] arg)
		{
			var effect = new TouchEffect { type_ = type, x_ = x, y_ = y, layer_ = layer, arg_ = arg };
			TouchEffectManager.GetInstance().effects_.Add(effect);
			return effect;
		}

		public static void AddTouch(int kind) { AddTouch(kind, 0, null); }

		public static void AddTouch(int kind, int value) { AddTouch(kind, value, null); }

		public static void AddTouch(int kind, TouchOption opt) { AddTouch(kind, 0, opt); }

		public static void AddTouch(int kind, int value, TouchOption opt)
		{
			Add(kind, 0, 0, WIDTH, HEIGHT, value, opt);
		}

		public static void AddTouch(Graphics g, int kind, int x, int y, int w, int h) { Add(kind, x, y, w, h, 0, null); }

		public static void AddTouch(Graphics g, int kind, int x, int y, int w, int h, int value) { Add(kind, x, y, w, h, value, null); }

		public static void AddTouch(Graphics g, int kind, int x, int y, int w, int h, int value, TouchOption opt)
		{
			Add(kind, x, y, w, h, value, opt);
		}

		public static void AddTouch(Graphics g, int kind, int x, int y, SpriteSheet seb, int frame, int value)
		{
			AddTouch(g, kind, x, y, seb, frame, value, null);
		}

		public static void AddTouch(Graphics g, int kind, int x, int y, SpriteSheet seb, int frame, int value, TouchOption opt)
		{
			int[] sprite = seb.GetSprite(frame, 0);
			Add(kind, x + sprite[6], y + sprite[7], sprite[4], sprite[5], value, opt);
		}

		private static void Add(int kind, int x, int y, int w, int h, int value, TouchOption opt)
		{
			instance_.touches_.Add(new TouchArea { kind_ = kind, x_ = x, y_ = y, w_ = w, h_ = h, value_ = value, option_ = opt, form_ = instance_.drawing_ });
		}
	}
}
