using System;
using System.Text;
using data;
using form;
using game;
using kairo.unity.ui;
using main;
using Xunit;

namespace ArcadeGame.Tests
{
	/// <summary>A development run in time: its test machine, the location test, the result and completion, a second development.</summary>
	public class DevelTimelineTests
	{
		private static FormManager Forms => FormManager.GetInstance();

		private static bool TopIs(int type)
		{
			return Forms.GetTopForm() is SubForm s && s.type_ == type;
		}

		/// <summary>Frames with the accept key pressed every other frame until done holds; what they drew.</summary>
		private static string AcceptUntil(Func<bool> done)
		{
			StringBuilder drawn = new StringBuilder();
			for (int i = 0; i < 3000 && !done(); i++) {
				drawn.AppendLine(InProcess.Frame(i % 2 == 0 ? Canvas.KEY_ACCEPT : 0));
			}
			Assert.True(done());
			return drawn.ToString();
		}

		private static bool StoreOnTop()
		{
			return Forms.GetTopForm() == AppData.GetInstance().frmGame_;
		}

		[Fact]
		public void TheTestMachineRunsAWeekThen60And56And61GiveTheTitleAndASecondDevelopmentStarts()
		{
			AppData apdat = InProcess.StartStore();
			UserData udat = UserData.GetInstance();
			GameData title = udat.GetGameDevelGameData();
			Assert.Equal("拳王传说", title.name_);

			// 49: the item row, the first item, 决定, then 开发！; 54 and 59 lead to build mode, where the test machine is placed.
			Forms.Push(new SubForm(SubForm.TYPE_DEVEL_NV_TOP));
			InProcess.Frame(Canvas.KEY_DOWN);
			InProcess.Frame(Canvas.KEY_DOWN);
			InProcess.Frame(Canvas.KEY_ACCEPT);
			InProcess.Frame(Canvas.KEY_ACCEPT);
			Canvas.GetInstance().SetKeys(0);
			Canvas.GetInstance().SetSoftKeys(Canvas.SOFTKEY_LEFT);
			Forms.Update();
			InProcess.Frame(Canvas.KEY_DOWN);
			InProcess.Frame(Canvas.KEY_ACCEPT);
			Assert.True(TopIs(SubForm.TYPE_DEVEL_NV_ANIME_ITEM));
			AcceptUntil(() => StoreOnTop() && BaseGameData.buildGameData != null);
			InProcess.Frame(Canvas.KEY_ACCEPT);
			InProcess.Frame(0);
			Assert.Equal(UserData.DEVELPARAMSTATE_LOCATIONTEST, udat.develParam_[UserData.DEVELPARAM_STATE]);
			Assert.Equal(apdat.save_.ints[AppData.SAVEI_TIME], udat.develParam_[UserData.DEVELPARAM_STARTWEEKNUM]);
			GameMachine machine = (GameMachine)udat.gameMachineList_.ElementAt(0);
			Assert.Equal(1, udat.gameMachineList_.Size());

			// While the test runs, 49 answers with talk 141.
			Forms.Push(new SubForm(SubForm.TYPE_DEVEL_NV_TOP));
			Assert.Contains("试营业结束前不能开发新游戏。", AcceptUntil(StoreOnTop));

			// A week later: talk 140, the location test 60, then 56.
			string test = AcceptUntil(() => TopIs(SubForm.TYPE_DEVEL_NV_NEWGAME));
			Assert.Contains("试营业结束了！", test);
			Assert.Contains("拳王传说的试玩", test);
			Assert.Equal(UserData.DEVELPARAMSTATE_NOTHING, udat.develParam_[UserData.DEVELPARAM_STATE]);

			// 56: the name panel cancelled keeps the name; answered, it names the title; 明白 goes on.
			InProcess.Frame(Canvas.KEY_DOWN);
			InProcess.Frame(Canvas.KEY_ACCEPT);
			kfw.panel.MainPanel.GetOpenPanel().Answer(null);
			Assert.Equal("拳王传说", title.name_);
			InProcess.Frame(Canvas.KEY_ACCEPT);
			kfw.panel.MainPanel.GetOpenPanel().Answer("拳王传说2");
			InProcess.Frame(Canvas.KEY_UP);
			InProcess.Frame(Canvas.KEY_ACCEPT);
			string done = AcceptUntil(StoreOnTop);
			Assert.Contains("试营业的结果出来了！", done);
			Assert.Contains("格斗游戏的游戏研发", done);

			// The machine plays the owned title, which is in the build list; a second development starts from 49.
			Assert.Same(title, machine.GetGameData());
			Assert.Contains("拳王传说2 (0,0)", InProcess.Frame(0));
			Forms.Push(new SubForm(SubForm.TYPE_BUILD));
			Assert.Contains("拳王传说2", InProcess.Frame(0));
			Forms.Remove(Forms.GetTopForm());
			Forms.Push(new SubForm(SubForm.TYPE_DEVEL_NV_TOP));
			Assert.True(TopIs(SubForm.TYPE_DEVEL_NV_TOP));
			Assert.Contains("开发新游戏", InProcess.Frame(0));
		}
	}
}
