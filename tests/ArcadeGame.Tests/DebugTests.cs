using System.Text;
using Xunit;

namespace ArcadeGame.Tests
{
	public class DebugTests
	{
		/// <summary>
		/// From the store: the tournament list (after the bonus award it shows first), the new-year
		/// tournament, its talk, the first guest, its match screen; oks to spare stay on the match screen.
		/// </summary>
		internal static readonly string TO_MATCH = "softl\ntouch 131073\ntouch 131073\n" + Host.Repeat("ok", 14);

		[Fact]
		public void TheMatchScreenOpensTheDebugFormOnlyWithTheSetting()
		{
			// key 0 opens the form; on row 1 right adds a year; row 10 (news) with ok opens the news.
			string commands = Host.NEW_GAME + TO_MATCH + "key 0\nwait 1\ndown\nright\nwait 2\n" + Host.Repeat("down", 9) + "ok\nwait 3";

			string output = Host.Run(commands, null, "KAIRO_DEBUG_CMD=1");
			string list = Host.Frame(output, "wait 1");
			Assert.Contains("debugｷｰ:3", list);
			Assert.Contains("(24, 20) 年", list);
			Assert.Contains("(24, 120) 　　1", list);
			Assert.Contains("(24, 120) 　　2", Host.Frame(output, "wait 2"));
			Assert.Contains("娱乐通信", Host.Frame(output, "wait 3"));

			output = Host.Run(commands);
			Assert.Contains("新春格斗大会", Host.Frame(output, "key 0"));
			Assert.DoesNotContain("debugｷｰ", output);
		}

		[Fact]
		public void TheDebugKeyStepsTheModesEveryPageDrawsAndBackCloses()
		{
			// A new game owns its start titles, so the game pages have one to show.
			string commands = Host.NEW_GAME + TO_MATCH + "key 0\ndebug\n" + Host.Repeat("right", 18)
				+ "debug\nright\ndebug\nright\nright\ndebug\nsoftr";

			string output = Host.Run(commands, null, "KAIRO_DEBUG_CMD=1");
			var param = new StringBuilder();
			string lastParam = null;
			foreach (string frame in output.Split("\n=== ")) {
				if (!frame.Contains("debugｷｰ:0")) continue;
				param.Append(frame);
				lastParam = frame;
			}
			for (int page = 0; page < 18; page++) {
				Assert.Contains("<< 下一页" + page + " >> ", param.ToString());
			}
			Assert.Contains("<< 下一页0 >> ", lastParam);
			Assert.Contains("下一页1 >> 游戏参数", output);
			Assert.Contains("下一页2 >> 数字", output);
			string back = Host.Frame(output, "debug");
			Assert.Contains("debugｷｰ:3", back);
			Assert.Contains("(24, 20) 年", back);
			// Back (返回) closes the form on the match screen.
			string match = Host.Last(output);
			Assert.DoesNotContain("debugｷｰ", match);
			Assert.Contains("新春格斗大会", match);
		}
	}
}
