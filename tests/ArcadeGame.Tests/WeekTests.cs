/*
 * Checks what the weeks bring: activity and recruiting scripts run through the host and are judged
 * by the frames after their wait markers, while the season event is driven in-process by setting
 * the calendar and stepping frames.
 */
using data;
using form;
using game;
using kairo.unity.ui;
using main;
using Xunit;

namespace ArcadeGame.Tests
{
	/// <summary>What the weeks bring: an activity's end, staff recruiting's hire, the season event.</summary>
	public class WeekTests
	{
		/// <summary>From the store: 活动 → 活动计划, the activity of row n, 执行 and its talk, back to the store.</summary>
		private static string RunActivity(int n)
		{
			// Host.Repeat moves the cursor n rows, so 0 picks the first activity and 2 picks staff
			// recruiting.
			return "softl\ndown\ndown\ndown\nok\ndown\ndown\ndown\nok\n" + Host.Repeat("down", n) + "ok\nok\nwait 40\nok\nwait 41\nok\nsoftr\nsoftr\n";
		}

		[Fact]
		public void AnActivityEndsAfterAWeekWithItsResultAndCanRunAgain()
		{
			// The 320-frame wait lets the week pass so the result shows; the tail reopens the
			// activity plan to see the first row free again.
			string output = Host.Run(Host.NEW_GAME + RunActivity(0) + "wait 320\nok\nwait 6\nok\nwait 7\nok\nwait 8\n"
				+ "softl\ndown\ndown\ndown\nok\ndown\ndown\ndown\nok\nwait 9");
			Assert.Contains("活动顺利结束了！", Host.Frame(output, "wait 320"));
			Assert.Contains("店铺的人气5提升了！！", Host.Frame(output, "wait 6"));
			// Past its animation, 64 closes and grants its effect.
			Assert.Contains("店人气提升了5", Host.Frame(output, "wait 8"));
			string list = Host.Frame(output, "wait 9");
			Assert.DoesNotContain("实施中", list);
			Assert.Contains("(93, 210) 1,000日元", list);
		}

		[Fact]
		public void StaffRecruitingEndsWithACandidateWhoIsHired()
		{
			string output = Host.Run(Host.NEW_GAME + RunActivity(2) + "wait 320\nok\nwait 6\nok\nwait 7\nok\nwait 8");
			Assert.Contains("来了新的店员候选人。", Host.Frame(output, "wait 320"));
			string hire = Host.Frame(output, "wait 6");
			Assert.Contains("招募店员1/1", hire);
			Assert.Contains("店员 1人", hire);
			Assert.Contains("确定雇佣吗", Host.Frame(output, "wait 7"));
			string hired = Host.Frame(output, "wait 8");
			Assert.Contains("店员 2人", hired);
			Assert.Contains("雇佣了", hired);
		}

		[Fact]
		public void TheSpringBreakOpensTheSeasonEventWhoseBonusLandsOnTheGuests()
		{
			AppData apdat = InProcess.StartStore();
			UserData udat = UserData.GetInstance();
			FormManager forms = FormManager.GetInstance();
			apdat.save_.ints[AppData.SAVEI_MONTH] = 2;
			// One week before the end of month index 2, so the next rollover is expected to open
			// the spring break.
			apdat.save_.ints[AppData.SAVEI_WEEK] = GameForm.MONTH_WEEK - 1;
			int i = 0;
			// The 200-frame cap turns a missing event into the failed assertion below rather than
			// an endless loop.
			for (; i < 200 && !(forms.GetTopForm() is SubForm { type_: SubForm.TYPE_VACATION_TOP }); i++) {
				InProcess.Frame(i % 2 == 0 ? Canvas.KEY_ACCEPT : 0);
			}
			Assert.True(i < 200, "no season event");
			Assert.Contains("季节事件", InProcess.Frame(0));
			// Two guests take part; 65 → 43, 召开, then through 47 to 48.
			udat.activityCapList_.RemoveAllElements();
			// The participant list is replaced by guests 3 and 4, so the bonus checks know exactly
			// whose values to read.
			udat.activityCapList_.AddElement(apdat.guestData_[3]);
			udat.activityCapList_.AddElement(apdat.guestData_[4]);
			InProcess.Frame(Canvas.KEY_ACCEPT);
			InProcess.Frame(Canvas.KEY_DOWN);
			InProcess.Frame(0);
			InProcess.Frame(Canvas.KEY_DOWN);
			InProcess.Frame(Canvas.KEY_ACCEPT);
			for (i = 0; i < 2000 && !(forms.GetTopForm() is SubForm { type_: SubForm.TYPE_VACATION_P2_CAP_FINISH_BONUS }); i++) {
				InProcess.Frame(i % 2 == 0 ? Canvas.KEY_ACCEPT : 0);
			}
			Assert.True(i < 2000, "no bonus screen after the event");
			int favorGame = udat.GetVacanceGameData().baseGameDataId_;
			int hearts = udat.heartNum_;
			int heartsAdded = 0;
			// Snapshots exp and favour for the event's game per guest; heartsAdded sums the values
			// of guests whose bonus content is 1, e.g. contents 1 and 0 with values 5 and 7 give
			// 5.
			int[][] before = new int[2][];
			for (int g = 0; g < 2; g++) {
				GuestData gd = apdat.guestData_[3 + g];
				before[g] = new[] { gd.exp_[0], gd.gameFavor_[favorGame] };
				heartsAdded += gd.activityBonusContent_ == 1 ? gd.activityBonusValue_ : 0;
			}
			InProcess.Frame(0);
			// Accept closes the bonus screen, which is when the bonuses are applied.
			InProcess.Frame(Canvas.KEY_ACCEPT);
			Assert.False(forms.GetTopForm() is SubForm { type_: SubForm.TYPE_VACATION_P2_CAP_FINISH_BONUS });
			// Each guest gets something (every value is at least 5), its own content only.
			int gained = udat.heartNum_ - hearts;
			for (int g = 0; g < 2; g++) {
				GuestData gd = apdat.guestData_[3 + g];
				int v = gd.activityBonusValue_;
				gained += gd.exp_[0] - before[g][0] + gd.gameFavor_[favorGame] - before[g][1];
				// Content 0 adds to exp, 2 to favour and 1 to hearts; two guests at the minimum 5
				// make gained at least 10.
				Assert.Equal(before[g][0] + (gd.activityBonusContent_ == 0 ? v : 0), gd.exp_[0]);
				Assert.Equal(before[g][1] + (gd.activityBonusContent_ == 2 ? v : 0), gd.gameFavor_[favorGame]);
			}
			Assert.Equal(hearts + heartsAdded, udat.heartNum_);
			Assert.True(gained >= 10, "no bonus landed");
			forms.RemoveAllForms();
		}
	}
}
