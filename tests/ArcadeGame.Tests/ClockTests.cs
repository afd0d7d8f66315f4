using data;
using form;
using game;
using kairo.unity.ui;
using main;
using Xunit;

namespace ArcadeGame.Tests
{
	/// <summary>The store's run in time: the clock, guests who play the machines, what a month ends.</summary>
	public class ClockTests
	{
		/// <summary>Frames of the store screen; a screen pushed over it (a bonus, a talk) is answered with the accept key.</summary>
		private static void RunStore(int frames)
		{
			FormManager forms = FormManager.GetInstance();
			for (int i = 0; frames > 0; i++) {
				bool over = !(forms.GetTopForm() is GameForm);
				InProcess.Frame(over && i % 2 == 0 ? Canvas.KEY_ACCEPT : 0);
				frames -= over ? 0 : 1;
			}
		}

		[Fact]
		public void WeeksAndAMonthPassOnTheStoreScreen()
		{
			string output = Host.Run(Host.NEW_GAME + "wait " + GameForm.WEEK_FRAME + "\nwait " + 3 * GameForm.WEEK_FRAME);
			Assert.Contains("第1年 1月 第2周", Host.Frame(output, "wait " + GameForm.WEEK_FRAME));
			Assert.Contains("第1年 2月 第1周", Host.Frame(output, "wait " + 3 * GameForm.WEEK_FRAME));
		}

		[Fact]
		public void GuestsPlayAndPayAndANewMonthTakesUpkeepAndOpensTheEntryAgain()
		{
			AppData apdat = InProcess.StartStore();
			UserData udat = UserData.GetInstance();
			GameData gd = (GameData)udat.gameDataList_.ElementAt(0);
			GameMachine gm1 = BaseGameData.Build(new int[] { 0, 0 }, gd, 0, false, false);
			GameMachine gm2 = BaseGameData.Build(new int[] { 1, 0 }, gd, 0, false, false);
			GuestData entrant = apdat.guestData_[3];
			GuestData clerk = apdat.guestData_[1];
			clerk.ChangeState(GuestData.STATE_ASSIGN);
			udat.AppearClerk(clerk, false);
			entrant.tmInfo_[0] = 1;
			// The store's highest popularity, so a passer-by comes in at the door's highest chance.
			udat.AddPopularActBonus(100);

			// Three weeks of the first month: guests come in and play; their fees are the machines' income and the month's.
			RunStore(3 * GameForm.WEEK_FRAME);
			int income = gm1.GetRecordIncome(false) + gm2.GetRecordIncome(false);
			Assert.True(income > 0, "no guest played");
			Assert.Equal(income, udat.records_[0][UserData.RECORD_ID_GAMEMACHINE][0]);
			Assert.Equal(0, apdat.save_.ints[AppData.SAVEI_MONTH]);
			Assert.Equal(1, apdat.tmData_[0].state_);

			// Into the second month: the upkeep and the clerk's salary are paid, the guest may enter again, February's tournament opens and January's closes.
			long before = apdat.save_.lngs[AppData.SAVEL_MONEY];
			int booked = udat.records_[0][UserData.RECORD_ID_GAMEMACHINE][0];
			RunStore(GameForm.WEEK_FRAME);
			Assert.Equal(1, apdat.save_.ints[AppData.SAVEI_MONTH]);
			int upkeep = gm1.GetParam(4) + gm2.GetParam(4);
			Assert.Equal(upkeep, udat.records_[1][UserData.RECORD_ID_GAMEMACHINE][1]);
			Assert.Equal(clerk.GetSalary(), udat.records_[1][UserData.RECORD_ID_CLERK][1]);
			long earnedSince = udat.records_[0][UserData.RECORD_ID_GAMEMACHINE][0] - booked + udat.records_[1][UserData.RECORD_ID_GAMEMACHINE][0];
			Assert.Equal(before + earnedSince - upkeep - clerk.GetSalary(), apdat.save_.lngs[AppData.SAVEL_MONEY]);
			Assert.False(entrant.IsTmHoliday());
			Assert.Equal(0, apdat.tmData_[0].state_);
			Assert.Equal(1, apdat.tmData_[1].state_);
			FormManager.GetInstance().RemoveAllForms();
		}

		[Fact]
		public void AnActivityLevelThatBringsOneGuestNamesIt()
		{
			AppData apdat = InProcess.StartStore();
			// Level 2 brings 美美 (6) and 大伟 (7); without 大伟 it brings her alone. The store pushes 82 with the level.
			apdat.guestData_[7].appearActGroup_[0] = -1;
			SubForm getGuest = new SubForm(SubForm.TYPE_GETGUEST_CAP_FINISH);
			getGuest.value1_ = 2;
			FormManager forms = FormManager.GetInstance();
			forms.Push(getGuest);
			string shown = "";
			for (int i = 0; i < 200 && getGuest.IsAlive(); i++) {
				shown += InProcess.Frame(i % 2 == 0 ? Canvas.KEY_ACCEPT : 0);
			}
			Assert.Contains("美美", shown);
			Assert.Contains("有人进店了！", shown);
			Assert.DoesNotContain("新客人", shown);
			Assert.Equal(GuestData.STATE_ASSIGN, apdat.guestData_[6].state_);
			forms.RemoveAllForms();
		}
	}
}
