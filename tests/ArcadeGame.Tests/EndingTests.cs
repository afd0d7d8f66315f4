using System;
using System.Text;
using form;
using game;
using kairo.unity.ui;
using main;
using Xunit;

namespace ArcadeGame.Tests
{
	/// <summary>The end of the game: the last year's ending, the final tally and the ranking's records.</summary>
	public class EndingTests
	{
		[Fact]
		public void TheLastYearEndsWithTheEndingAndTheFinalTallyWhoseRecordsTheNextRunsRankingShows()
		{
			AppData apdat = InProcess.StartStore();
			string folder = Environment.GetEnvironmentVariable("KAIRO_SAVE_DIR");
			apdat.save_.strs[AppData.SAVES_NAME] = "终点游戏厅";
			// The last frame of the last week of the year shown as ENDING_YEAR.
			apdat.save_.ints[AppData.SAVEI_YEAR] = AppData.ENDING_YEAR - 1;
			apdat.save_.ints[AppData.SAVEI_MONTH] = GameForm.YEAR_MONTH - 1;
			apdat.save_.ints[AppData.SAVEI_WEEK] = GameForm.MONTH_WEEK - 1;
			apdat.save_.ints[AppData.SAVEI_GAMESEC] = AppData.WEEK_SECOND - GameForm.GAMESEC_FRAME;
			FormManager forms = FormManager.GetInstance();

			// The store screen turns the year; the ending's pages and the final tally are answered with the
			// accept key up to the title.
			var ending = new StringBuilder();
			var tally = new StringBuilder();
			for (int i = 0; i < 3000 && !(forms.GetTopForm() is TitleForm); i++) {
				int type = forms.GetTopForm() is SubForm sub ? sub.type_ : -1;
				string frame = InProcess.Frame(type >= 0 && i % 2 == 0 ? Canvas.KEY_ACCEPT : 0);
				if (type == SubForm.TYPE_EVENT) {
					ending.Append(frame).Append('\n');
				} else if (type == SubForm.TYPE_CLEARPOINT) {
					tally.Append(frame).Append('\n');
				}
			}
			Assert.IsType<TitleForm>(forms.GetTopForm());
			forms.RemoveAllForms();
			// A first ending sets the record: happy, with the record's talks.
			foreach (string page in new[] { "就这样，游戏厅的经营迎来了第十", "店长，一直以来辛苦您了！", "刷新了最高纪录！", "请继续挑战更高的目标吧。" }) {
				Assert.Contains(page, ending.ToString());
			}
			Assert.DoesNotContain("下一次一定能做得更好！", ending.ToString());
			UserData udat = UserData.GetInstance();
			long score = 0;
			for (int i = 0; i < UserData.CP_MAX; i++) {
				score += udat.clear_point[i][1];
			}
			long money = apdat.save_.lngs[AppData.SAVEL_MONEY];
			Assert.Contains("最终成绩", tally.ToString());
			Assert.Contains("资金\n" + money + "\n", tally.ToString());
			Assert.Contains("发现的游戏", tally.ToString());
			Assert.Contains("合计\n" + score + "分", tally.ToString());
			Assert.Contains("新纪录！" + score + "分", tally.ToString());

			// The next run: the ended game goes on past its ending, and the ranking shows both records.
			string output = Host.Run("ok\nok\nwait 1\nsoftl\ntouch 131078\ntouch 131078\ntouch 131075\ntouch 131075\nwait 2", folder);
			string store = Host.Frame(output, "wait 1");
			Assert.Contains("第" + (AppData.ENDING_YEAR + 1) + "年 1月 第1周", store);
			Assert.DoesNotContain("事件", store);
			string rank = Host.Frame(output, "wait 2");
			Assert.Contains("名人堂排行榜", rank);
			Assert.Contains(AppData.CommaSeparate(score) + "分", rank);
			Assert.Equal("终点游戏厅", apdat.sysSave_.strs[AppData.SYSSAVES_HIGHSCORE_NAME]);
			Assert.Contains("终点游戏厅", rank);
			Assert.Contains(AppData.CommaSeparate(money) + "日元", rank);
			Assert.DoesNotContain("还没有纪录", rank);
		}
	}
}
