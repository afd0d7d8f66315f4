// Stand-in for the rest of the framework (not part of the game): the form base, the service
// lifecycle, the lineup of other titles, easing, configuration, 3D vectors and the text-entry panel.
using System;
using System.Collections.Generic;
using kairo.unity.ui;

namespace kairo.unity.form
{
	/// <summary>A screen on the form stack.</summary>
	public class FormBase
	{
		/// <summary>Values set by touch controls and settings, shared by every form.</summary>
		private static readonly Dictionary<int, int> touchValues_ = new Dictionary<int, int>();

		protected Canvas canvas_ = Canvas.GetInstance();
		private readonly int id_;
		private bool alive_;
		private string leftSoftLabel_ = "", rightSoftLabel_ = "";

		public FormBase(int id) { id_ = id; }

		public virtual bool Init() { return true; }

		public virtual bool Update() { return true; }

		public virtual void Draw(Graphics g) { }

		public virtual bool Finish() { return true; }

		public virtual bool Resume() { return true; }

		/// <summary>A touch on one of the form's list rows (0x20000 | row); true when the touch chooses the row.</summary>
		public virtual bool OnTouch(int value) { return false; }

		public int GetId() { return id_; }

		/// <summary>True while the form is on a form stack; the stack sets it.</summary>
		public bool IsAlive() { return alive_; }

		public void SetAlive(bool alive) { alive_ = alive; }

		public int GetTouchValue(int key, int defaultValue)
		{
			return touchValues_.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public void SetTouchValue(int key, int value) { touchValues_[key] = value; }

		public void SetSoftLabel(string left, string right, string left2, string right2)
		{
			leftSoftLabel_ = left ?? "";
			rightSoftLabel_ = right ?? "";
		}

		public string GetLeftSoftLabel() { return leftSoftLabel_; }

		public string GetRightSoftLabel() { return rightSoftLabel_; }
	}
}

namespace kairo.unity.system
{
	/// <summary>The service lifecycle; the host drives it through the public methods at the end.</summary>
	public abstract class KairoBase
	{
		protected static KairoBase instance_;

		protected int appliVersion_;
		protected bool login_;

		/// <summary>The latest version the server reports: the setting KAIRO_LATEST_VERSION, else the installed one.</summary>
		protected int GetLatestVersion() { return Settings.GetInt("KAIRO_LATEST_VERSION", appliVersion_); }

		protected virtual void OnInit() { }

		public virtual void OnStart() { }

		protected virtual void Connected(string cgi, byte[] send, bool split) { }

		public virtual void Update() { }

		public virtual void Finish() { }

		protected virtual void OnLoad(java.io.InputStream stream) { }

		protected virtual void OnWrite(java.io.OutputStream os) { }

		protected virtual void OnNewGame(bool take) { }

		protected virtual void OnLoadGame(java.io.InputStream stream) { }

		protected virtual void OnWriteGame(java.io.OutputStream os) { }

		public virtual void Save() { }

		public virtual void SaveAll() { }

		public static KairoBase GetBase() { return instance_; }

		/// <summary>Initialises the modules, then reads the system data if there is any.</summary>
		public void Boot(int appliVersion, System.IO.Stream systemData)
		{
			appliVersion_ = appliVersion;
			OnInit();
			if (systemData != null) {
				OnLoad(new java.io.InputStream(systemData));
			}
		}

		public void WriteSystem(System.IO.Stream s) { OnWrite(new java.io.OutputStream(s)); }

		public void NewGame(bool take) { OnNewGame(take); }

		public void LoadGame(System.IO.Stream s) { OnLoadGame(new java.io.InputStream(s)); }

		public void WriteGame(System.IO.Stream s) { OnWriteGame(new java.io.OutputStream(s)); }
	}
}

namespace kairo.unity.system.lineup
{
	/// <summary>The lineup of other titles; the stand-in shows none and logs its start.</summary>
	public class LineupManager
	{
		protected static LineupManager instance_;

		public static LineupManager GetInstance() { return instance_; }

		public void Init() { }

		public void Load(byte[] data) { }

		public byte[] Write() { return new byte[0]; }

		protected void Start(int kind) { EventLog.Add("lineup: start " + kind); }
	}
}

namespace kairo.unity.graph
{
	public static class Graph
	{
		/// <summary>From 'from' at t = 0 to 'to' at t = max, easing out; a larger curve bends it more.</summary>
		public static int Easing(int from, int to, int max, int t, int curve)
		{
			double p = max <= 0 ? 1 : Math.Min(1.0, Math.Max(0.0, (double)t / max));
			double eased = 1 - Math.Pow(1 - p, 1 + curve / 50.0);
			return from + (int)Math.Round((to - from) * eased);
		}
	}
}

namespace kairo.common.cfg
{
	public static class Config
	{
		/// <summary>Debug keys and the debug form; on when the setting KAIRO_DEBUG_CMD is 1.</summary>
		public static bool DEBUG_CMD = kairo.unity.Settings.GetInt("KAIRO_DEBUG_CMD", 0) == 1;
		public static bool PRINT = false;
		public static int APPLI_TYPE = 0;
	}
}

namespace kairo.unity.m3d4.util3d
{
	public class Vector3D
	{
		public int x_, y_, z_;
	}
}

namespace kfw.panel
{
	/// <summary>The text-entry panel: Show opens it, and the host's answer (or null to cancel) is handed to the callback.</summary>
	public class MainPanel
	{
		public delegate void OnFinishMethod(string text);

		private static MainPanel open_;

		public readonly string title_, text_;
		private readonly int maxLength_;
		private OnFinishMethod done_;

		public MainPanel(string title, string text, int maxLength)
		{
			title_ = title;
			text_ = text;
			maxLength_ = maxLength;
		}

		public static MainPanel GetOpenPanel() { return open_; }

		public void Show(Canvas canvas, OnFinishMethod done)
		{
			done_ = done;
			open_ = this;
		}

		/// <summary>Closes the panel with the text, cut to the length the panel allows (half-width characters count half).</summary>
		public void Answer(string text)
		{
			open_ = null;
			if (text != null) {
				int length = 0, end = 0;
				while (end < text.Length && (length += text[end] < 0x100 ? 1 : 2) <= maxLength_) {
					end++;
				}
				text = text.Substring(0, end);
			}
			done_(text);
		}
	}
}

namespace kfw
{
}
