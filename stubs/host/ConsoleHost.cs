// Stand-in for the engine (Unity and the framework's frame loop), not part of the game: it starts the
// game's service through the KairoBase lifecycle, hands control to the game's first form (BootForm),
// then runs frames driven by commands read one a line from stdin, and prints what each frame shows.
//
// Commands: up down left right ok debug (that key for one frame), key N (raw key bit N), softl softr
// (a soft key), touch V (the touch area of the last frame with value V: a key, or a list row the top form drew), text S (answers the open
// text-entry panel; text alone cancels it), buy N (buys row N of the billing table from the store),
// wait N (N frames without input), quit.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

using kairo.unity;
using kairo.unity.form;
using kairo.unity.surface;
using kairo.unity.ui;
using kairo.unity.util;

namespace host
{
	public static class ConsoleHost
	{
		private static system.KairoService service_;
		private static form.FormManager forms_;
		private static Thread start_;
		private static readonly Graphics graphics_ = new Graphics();
		private static List<TouchArea> lastTouches_ = new List<TouchArea>();
		private static int frameCount_;

		static int Main(string[] args)
		{
			Console.OutputEncoding = System.Text.Encoding.UTF8;
			service_ = system.KairoService.GetInstance();
			byte[] systemData = Storage.Read("service.sav");
			service_.Boot(main.AppData.APPLI_VERSION, systemData == null ? null : new MemoryStream(systemData));

			forms_ = form.FormManager.GetInstance();
			FormBase boot = new form.BootForm();
			forms_.Push(boot);

			// The start-up may wait for the version dialog to close, so it runs beside the frames.
			// The frames begin once it has finished or has put its dialog up.
			start_ = new Thread(service_.OnStart) { IsBackground = true };
			start_.Start();
			for (int i = 0; i < 1000 && start_.IsAlive && forms_.GetTopForm() == boot; i++) {
				Thread.Sleep(10);
			}

			Frame(0, 0);
			Print("start");
			string line;
			while ((line = Console.ReadLine()) != null) {
				line = line.Trim();
				if (line.Length == 0 || line.StartsWith("#")) {
					continue;
				}
				if (line == "quit") {
					break;
				}
				Run(line);
				Print(line);
				if (forms_.GetTopForm() == null) {
					Console.WriteLine("(no form left: the game has stopped)");
					break;
				}
			}
			service_.Finish();
			return 0;
		}

		/// <summary>Runs the frames of one command.</summary>
		private static void Run(string line)
		{
			string[] words = line.Split(new[] { ' ' }, 2);
			string arg = words.Length > 1 ? words[1].Trim() : null;
			switch (words[0]) {
			case "up": Frame(Canvas.KEY_UP, 0); break;
			case "down": Frame(Canvas.KEY_DOWN, 0); break;
			case "left": Frame(Canvas.KEY_LEFT, 0); break;
			case "right": Frame(Canvas.KEY_RIGHT, 0); break;
			case "ok": Frame(Canvas.KEY_ACCEPT, 0); break;
			case "debug": Frame(Canvas.KEY_DEBUG, 0); break;
			case "softl": Frame(0, Canvas.SOFTKEY_LEFT); break;
			case "softr": Frame(0, Canvas.SOFTKEY_RIGHT); break;
			case "key":
				if (int.TryParse(arg, out int bit) && bit >= 0 && bit < 31) {
					Frame(1 << bit, 0);
				} else {
					Console.WriteLine("key needs a bit number 0..30");
				}
				break;
			case "touch":
				Touch(arg);
				break;
			case "text":
				kfw.panel.MainPanel panel = kfw.panel.MainPanel.GetOpenPanel();
				if (panel == null) {
					Console.WriteLine("no text panel is open");
				} else {
					panel.Answer(arg);
					Frame(0, 0);
				}
				break;
			case "buy":
				if (int.TryParse(arg, out int row) && row >= 0 && row < BillingManager.GetInstance().GetTable().Length) {
					BillingManager.GetInstance().Purchase(row);
					Frame(0, 0);
				} else {
					Console.WriteLine("buy needs a row of the billing table");
				}
				break;
			case "wait":
				if (int.TryParse(arg, out int frames) && frames >= 0) {
					for (int i = 0; i < frames; i++) {
						Frame(0, 0);
					}
				} else {
					Console.WriteLine("wait needs a number of frames");
				}
				break;
			default:
				Console.WriteLine("unknown command: " + line);
				break;
			}
		}

		/// <summary>
		/// A touch area of the last frame whose value is a key (16..20, or 0x10000 | bit) presses that key;
		/// one whose value is a list row (0x20000 | row) is handed to the top form, when the top form drew it.
		/// </summary>
		private static void Touch(string arg)
		{
			int value;
			if (arg == null || !(arg.StartsWith("0x") ? int.TryParse(arg.Substring(2), System.Globalization.NumberStyles.HexNumber, null, out value) : int.TryParse(arg, out value))) {
				Console.WriteLine("touch needs a value");
				return;
			}
			if (!lastTouches_.Exists(t => t.value_ == value)) {
				Console.WriteLine("no touch area with value " + value);
				return;
			}
			int bit = -1;
			if (value >= 16 && value <= 20) {
				bit = value;
			} else if ((value & ~0xFFFF) == 0x10000 && (value & 0xFFFF) < 31) {
				bit = value & 0xFFFF;
			}
			if (bit >= 0) {
				Frame(1 << bit, 0);
			} else if ((value & ~0xFFFF) == 0x20000) {
				// A list row: the top form is told which one, when it drew that row itself; when it
				// answers that the touch chooses the row, the frame has the accept key down.
				FormBase top = forms_.GetTopForm();
				if (!lastTouches_.Exists(t => t.value_ == value && t.form_ == top)) {
					Console.WriteLine("touch " + value + ": only a form under the top one drew this row");
					return;
				}
				Frame(top.OnTouch(value) ? Canvas.KEY_ACCEPT : 0, 0);
			} else {
				Console.WriteLine("touch " + value + ": this value presses no key");
			}
		}

		/// <summary>One frame: the input, the service and the top form's update, then every form drawn.</summary>
		private static void Frame(int keys, int softKeys)
		{
			Canvas canvas = Canvas.GetInstance();
			// Released first, so that a key given in two frames in a row is pressed twice.
			canvas.SetKeys(0);
			canvas.SetKeys(keys);
			canvas.SetSoftKeys(softKeys);
			GameView.GetInstance().touches_.Clear();
			service_.Update();
			forms_.Update();
			if (start_.IsAlive) {
				// The start-up thread reacts to its dialog closing before the frame is drawn.
				start_.Join(50);
			}
			graphics_.Clear();
			forms_.Draw(graphics_);
			lastTouches_ = new List<TouchArea>(GameView.GetInstance().touches_);
			frameCount_++;
		}

		/// <summary>Prints the last frame: soft keys, strings in drawing order, touch areas, device events.</summary>
		private static void Print(string command)
		{
			Console.WriteLine("=== " + command + " (frame " + frameCount_ + ")");
			FormBase top = forms_.GetTopForm();
			if (top != null) {
				Console.WriteLine("soft: [" + top.GetLeftSoftLabel() + "] [" + top.GetRightSoftLabel() + "]");
			}
			foreach (DrawnText t in graphics_.texts_) {
				Console.WriteLine("(" + t.y_ + ", " + t.x_ + ") " + t.text_.Replace("\n", " / "));
			}
			foreach (TouchArea t in lastTouches_) {
				Console.WriteLine("touch " + t.value_ + " [" + t.x_ + "," + t.y_ + " " + t.w_ + "x" + t.h_ + "]");
			}
			foreach (string e in EventLog.Take()) {
				Console.WriteLine("event: " + e);
			}
		}
	}
}
