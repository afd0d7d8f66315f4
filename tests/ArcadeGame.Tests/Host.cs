using System;
using System.Diagnostics;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ArcadeGame.Tests
{
	/// <summary>Runs the game through its console host, a program of its own fed commands on standard input.</summary>
	public static class Host
	{
		/// <summary>Commands that start a new game from the title and stand in the store.</summary>
		public const string NEW_GAME = "ok\ntouch 131076\ntouch 131076\nwait 12\nok\n";

		public static string NewSaveFolder()
		{
			return Path.Combine(Path.GetTempPath(), "arcade-test-" + Guid.NewGuid().ToString("N"));
		}

		/// <summary>The host's whole output. env holds NAME=value settings; saves go to the folder given or a new one.</summary>
		public static string Run(string commands, string saveFolder = null, params string[] env)
		{
			var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "ArcadeGame.dll")) {
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
				UseShellExecute = false,
			};
			start.Environment["KAIRO_SAVE_DIR"] = saveFolder ?? NewSaveFolder();
			foreach (string setting in env) {
				string[] pair = setting.Split('=', 2);
				start.Environment[pair[0]] = pair[1];
			}
			using (Process process = Process.Start(start)) {
				process.StandardInput.Write(commands + "\nquit\n");
				process.StandardInput.Close();
				string output = process.StandardOutput.ReadToEnd();
				Assert.True(process.WaitForExit(60000), "the host did not stop");
				Assert.Equal(0, process.ExitCode);
				return output;
			}
		}

		/// <summary>The last frame printed for a command (the whole line after "=== ").</summary>
		public static string Frame(string output, string command)
		{
			int start = output.LastIndexOf("=== " + command + " (", StringComparison.Ordinal);
			Assert.True(start >= 0, "no frame for " + command + " in:\n" + output);
			int end = output.IndexOf("\n=== ", start + 4, StringComparison.Ordinal);
			return end < 0 ? output.Substring(start) : output.Substring(start, end - start);
		}

		/// <summary>The command n times, one a line.</summary>
		public static string Repeat(string command, int n)
		{
			return string.Concat(System.Linq.Enumerable.Repeat(command + "\n", n));
		}

		/// <summary>The last frame printed.</summary>
		public static string Last(string output)
		{
			return output.Substring(output.LastIndexOf("=== ", StringComparison.Ordinal));
		}
	}
}
