// Stand-in for the framework's kairo.unity services (not part of the game): application info,
// language, the settings the host reads, the log of device events, and the store, which answers unpaid.
using System;
using System.Collections.Generic;

namespace kairo.unity
{
	/// <summary>Settings of the stand-in, read from environment variables.</summary>
	public static class Settings
	{
		public static string Get(string name, string defaultValue)
		{
			string value = Environment.GetEnvironmentVariable(name);
			return string.IsNullOrEmpty(value) ? defaultValue : value;
		}

		public static int GetInt(string name, int defaultValue)
		{
			return int.TryParse(Get(name, null), out int value) ? value : defaultValue;
		}
	}

	/// <summary>What the device was asked to do (sound, browser, store); the host prints each line once.</summary>
	public static class EventLog
	{
		private static readonly List<string> lines_ = new List<string>();

		public static void Add(string line) { lock (lines_) lines_.Add(line); }

		public static List<string> Take()
		{
			lock (lines_) {
				var taken = new List<string>(lines_);
				lines_.Clear();
				return taken;
			}
		}
	}

	/// <summary>The running application: a console with a 240 by 240 screen.</summary>
	public abstract class IApplication
	{
		private static readonly IApplication current_ = new ConsoleApplication();

		public static IApplication GetCurrentApp() { return current_; }

		public abstract string GetPackageName();

		public abstract int GetOrientation();

		public abstract int GetWidth();

		public abstract int GetHeight();

		private class ConsoleApplication : IApplication
		{
			public override string GetPackageName() { return "local.console.arcade"; }

			public override int GetOrientation() { return 0; }

			public override int GetWidth() { return 240; }

			public override int GetHeight() { return 240; }
		}
	}

	public static class Language
	{
		/// <summary>Japanese mode; off unless the setting KAIRO_JAPANESE is 1.</summary>
		public static bool japanese_ = Settings.GetInt("KAIRO_JAPANESE", 0) == 1;

		public static bool Japanese() { return japanese_; }

		/// <summary>The stand-in has no language resource: the text comes back as it is.</summary>
		public static string TranslateText(string text, bool b) { return text; }
	}

	/// <summary>A purchase to apply: its provision type and value.</summary>
	public class ApplyTask
	{
		public string provisionType_;
		public int provisionValueI_;
	}

	/// <summary>The store: it keeps the item table and completes no purchase.</summary>
	public abstract class BillingManager
	{
		protected static BillingManager instance_;

		/// <summary>The store's answer: the stand-in's store takes no payment.</summary>
		private static bool paid_ = false;

		private string[][] table_;

		public static BillingManager GetInstance() { return instance_; }

		protected void Init(string[][] table) { table_ = table; }

		public string[][] GetTable() { return table_; }

		public virtual bool ExecuteApplyTask(ApplyTask task) { return true; }

		public virtual void Provisioning(ApplyTask task) { }

		public virtual void Cancel(ApplyTask task) { }

		public virtual bool CheckPlayingGame() { return false; }

		/// <summary>
		/// Buys the item of a table row. The store is asked to take payment; when it does not, the
		/// task is cancelled and nothing is granted, otherwise the task is applied and provided.
		/// </summary>
		public bool Purchase(int row)
		{
			string[] item = table_[row];
			string[] product = item[2].Split('_');
			var task = new ApplyTask {
				provisionType_ = item[1] == "0000" ? "ad" : product[0],
				provisionValueI_ = product[0] == "coin" ? int.Parse(product[1]) : 0,
			};
			EventLog.Add("store: " + item[2] + (paid_ ? " paid" : " not paid"));
			if (!paid_) {
				Cancel(task);
				return false;
			}
			if (ExecuteApplyTask(task)) {
				Provisioning(task);
			}
			return true;
		}

		public void UpdateBillingItems(bool force) { }

		public void UpdateApplyTask(bool force) { }

		public void ConnectRegistMarketPurchase() { }

		public void Finish() { }

		public void Load(byte[] data) { }

		public byte[] Write() { return new byte[0]; }

		public void NewGame(bool take) { }

		public void LoadGame(byte[] data) { }

		public byte[] WriteGame() { return new byte[0]; }
	}
}
