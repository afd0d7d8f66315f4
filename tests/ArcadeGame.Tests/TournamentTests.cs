using System;
using data;
using form;
using game;
using kairo.unity.ui;
using main;
using Xunit;

namespace ArcadeGame.Tests
{
	/// <summary>Tournaments, the game room and game development: through the host, then their rules in-process.</summary>
	public class TournamentTests
	{
		/// <summary>From the store: 对战大赛, past the tournament bonus open from the start (10 hearts).</summary>
		private const string TM_TOP_WITH_BONUS = "softl\ndown\nok\nok\nwait 31\nok\n";

		[Fact]
		public void TheExhibitionTakesItsFeePlaysAMatchAndIsCounted()
		{
			string output = Host.Run(Host.NEW_GAME + TM_TOP_WITH_BONUS
				+ "down\nok\nok\nwait 32\nok\nok\nok\nwait 5\nok\nwait 3000\n"
				+ "ok\nwait 60\nok\nwait 60\nok\nwait 60\nok\nwait 60\nok\nwait 60\nok\nwait 60\nok\nwait 33\nsoftl\ndown\nok\ndown");
			Assert.Contains("获得大会奖励", Host.Frame(output, "wait 31"));
			Assert.Contains("满意点数×10", Host.Frame(output, "wait 31"));
			Assert.Contains("请选择参加大会的客人。", Host.Frame(output, "wait 32"));
			// The fee is paid on entry and the entrant speaks on the stage; the match ends on the score screen.
			string stage = Host.Frame(output, "wait 5");
			Assert.Contains("资金 9,900日元", stage);
			Assert.Contains("店内表演赛", stage);
			Assert.Contains("对话窗口", stage);
			string score = Host.Frame(output, "wait 3000");
			Assert.Contains("分数奖励", score);
			Assert.Contains("胜利", score);
			// Back in the store; the tournament list counts the entry, and a win pays the prize.
			string list = Host.Last(output);
			Assert.Contains("已参赛1次", list);
			Assert.Contains(list.Contains("冠军1次") ? "资金 10,900日元" : "资金 9,900日元", list);
		}

		[Fact]
		public void AGameRoomMeetingWithTwoGuestsAndTheHeroEndsWithTheirGains()
		{
			// Past two first-time talks the first title is picked, one guest of four is sent home so the 10 hearts cover the cost, and the meeting is held.
			string output = Host.Run(Host.NEW_GAME + TM_TOP_WITH_BONUS
				+ "softr\nsoftl\ndown\ndown\nok\nok\nok\nok\nok\nok\nok\nok\nok\nok\nok\nwait 2\ndown\nok\nwait 2\ndown\nsoftl\nwait 34\nsoftr\ndown\nok\nwait 35\n"
				+ "wait 100\nok\nwait 100\nok\nwait 100\nok\nwait 100\nok\nwait 100\nok\nwait 100");
			Assert.InRange(output.IndexOf("这里是游戏交流会。"), 0, output.IndexOf("(27, 120) 游戏交流会"));
			Assert.Contains("3/7", Host.Frame(output, "wait 34"));
			Assert.Contains("游戏交流会正在召开中", Host.Frame(output, "wait 35"));
			// The results, then the list of participants, then the news.
			int list = output.IndexOf("参加这一览");
			Assert.InRange(output.IndexOf("游戏交流会圆满结束了！"), 0, list);
			Assert.InRange(output.IndexOf("首届游戏交流会举办！"), list, int.MaxValue);
			Assert.Contains("大家的关系变得更好了。", output);
		}

		[Fact]
		public void DevelopingTheFirstTitleWithAMagazineRaisesItsParamsAndBuildsIt()
		{
			// The first-time talk of the development room comes before its screen.
			string output = Host.Run(Host.NEW_GAME + "softl\ndown\ndown\ndown\nok\nwait 2\nok\nok\nok\nok\nok\nwait 36\ndown\ndown\nok\nwait 2\nok\nwait 37\nsoftl\ndown\nok\n"
				+ "ok\nwait 60\nok\nwait 60\nok\nwait 60\nok\nwait 60\nok\nwait 38\nok\nwait 39\nok\nwait 60");
			Assert.InRange(output.IndexOf("这里是开发室。"), 0, output.IndexOf("游戏开发1/2"));
			string top = Host.Frame(output, "wait 36");
			Assert.Contains("拳王传说", top);
			Assert.Contains("店长", top);
			Assert.Contains("(114, 130) 60", top);
			Assert.Contains("道具1个", Host.Frame(output, "wait 37"));
			Assert.Contains("研发完成！", output);
			// The magazine's gains: fun and clarity +7, popularity from 22 to 27.
			string after = Host.Frame(output, "wait 38");
			Assert.Contains("(114, 130) 67", after);
			Assert.Contains("(146, 130) 47", after);
			Assert.Contains("(114, 214) 27", after);
			// The new title is placed on the floor in build mode.
			Assert.Contains("可以设置", Host.Frame(output, "wait 39"));
			Assert.Contains("拳王传说 (0,0)", Host.Last(output));
		}

		[Fact]
		public void ARecycledTitleClosesItsInformationAndCannotBeRecycledAgain()
		{
			// The development room (past its talk) picks 拳王传说; in 建造 (past its talk) 详情 on it opens its information (past its talk).
			string output = Host.Run(Host.NEW_GAME + "softl\ndown\ndown\ndown\nok\nwait 2\nok\nok\nok\nok\nok\nwait 36\nok\nok\nsoftr\n"
				+ "softl\nok\nok\nok\nok\nok\nok\nwait 11\ntouch 131074\nsoftl\nwait 1\nok\nok\nwait 5\n"
				+ "softl\nwait 3\nok\nok\nok\nwait 4\n" + Host.Repeat("ok", 7) + "wait 6\nsoftl\nok\nwait 7");
			string info = Host.Frame(output, "wait 5");
			Assert.Contains("soft: [回收]", info);
			Assert.Contains("(174, 110) 300", info);
			// 回收 (past its talk), 是 and the animation: back in the store, and the title has left the build list.
			string store = Host.Frame(output, "wait 6");
			Assert.Contains("回收了「拳王传说」", store);
			Assert.DoesNotContain("游戏机信息", store);
			Assert.DoesNotContain(") 拳王传说", Host.Frame(output, "wait 7"));
		}

		//----------------------------------------------------------------
		// In-process rules

		private static long Money()
		{
			return AppData.GetInstance().save_.lngs[AppData.SAVEL_MONEY];
		}

		/// <summary>Frames with the accept key pressed every other frame until the store is on top again.</summary>
		private static void PlayUntilStore(Action eachFrame = null)
		{
			Canvas canvas = Canvas.GetInstance();
			for (int i = 0; i < 20000 && FormManager.GetInstance().GetTopForm() != AppData.GetInstance().frmGame_; i++) {
				eachFrame?.Invoke();
				canvas.SetKeys(0);
				canvas.SetKeys(i % 2 == 0 ? Canvas.KEY_ACCEPT : 0);
				canvas.SetSoftKeys(0);
				FormManager.GetInstance().Update();
			}
			Assert.Same(AppData.GetInstance().frmGame_, FormManager.GetInstance().GetTopForm());
		}

		/// <summary>Enters the tournament from its entry screen with the first guest offered; the battles end at once, won or lost.</summary>
		private static void PlayTournament(TMData tm, bool win)
		{
			SubForm entry = new SubForm(SubForm.TYPE_TM_P2);
			entry.tmData_ = tm;
			FormManager.GetInstance().Push(entry);
			PlayUntilStore(() => {
				TournamentManager manager = TournamentManager.GetInstance();
				if (manager.state_ == TournamentManager.STATE_BATTLE) {
					manager.bp_[win ? 1 : 0].powerP_[0] = 0;
				}
			});
		}

		[Fact]
		public void AKnockoutIsWonOnceForMoneyThenForHeartsAndALossInTheFirstMatchEndsIt()
		{
			InProcess.StartStore();
			AppData apdat = AppData.GetInstance();
			UserData udat = UserData.GetInstance();
			TMData tm = apdat.tmData_[0];

			// A first-match loss: fee paid, entry counted, no prize.
			PlayTournament(tm, false);
			Assert.Equal(AppData.START_MONEY - tm.joinCost_, Money());
			Assert.Equal(1, tm.tm_[0]);
			Assert.Equal(0, tm.tm_[1]);
			Assert.Equal(1, udat.tmTotalData_[UserData.TTD_NUM_JOIN]);
			Assert.Equal(1, udat.tmTotalData_[UserData.TTD_DATA_POINT]);
			Assert.Equal(UserData.TMSTATE_CURTAIN_CLOSE1, udat.tm_[UserData.TM_STATE]);

			// Both matches won: the award, the prize money and store popularity, and the tournament closes.
			int hearts = udat.heartNum_;
			PlayTournament(tm, true);
			Assert.Equal(UserData.TMSTATE_TM_END, udat.tm_[UserData.TM_STATE]);
			Assert.Equal(AppData.START_MONEY - 2 * tm.joinCost_ + tm.GetTournamentVictoryMoney(), Money());
			Assert.Equal(1, tm.tm_[1]);
			Assert.Equal(2, tm.state_);
			Assert.Equal(tm.GetTournamentVictoryAddPopular(), udat.popularActBonus_);
			Assert.Equal(1 + 10, udat.tmTotalData_[UserData.TTD_DATA_POINT]);

			// Won again (the exhibition stays open): hearts this time, no money.
			TMData exhibition = apdat.tmData_[12];
			PlayTournament(exhibition, true);
			long money = Money();
			Assert.Equal(AppData.START_MONEY - 2 * tm.joinCost_ + tm.GetTournamentVictoryMoney() - exhibition.joinCost_ + exhibition.GetTournamentVictoryMoney(), money);
			hearts = udat.heartNum_;
			PlayTournament(exhibition, true);
			Assert.Equal(money - exhibition.joinCost_, Money());
			Assert.True(udat.heartNum_ >= hearts + exhibition.GetTournamentVictoryHeart());
			Assert.Equal(2, exhibition.tm_[1]);
			Assert.Equal(1, exhibition.state_);
		}

		private static int ItemsHeld()
		{
			int held = 0;
			foreach (ItemData item in AppData.GetInstance().itemData_) {
				held += item.haveNum_;
			}
			return held;
		}

		/// <summary>Opens the entry screen (37) of tm; true when the revenge report (117) shows over it. Both close again.</summary>
		private static bool OpenEntry(TMData tm)
		{
			SubForm entry = new SubForm(SubForm.TYPE_TM_P2);
			entry.tmData_ = tm;
			FormManager.GetInstance().Push(entry);
			InProcess.Frame(0);
			bool report = ((SubForm)FormManager.GetInstance().GetTopForm()).type_ == SubForm.TYPE_REPORT;
			while (FormManager.GetInstance().GetTopForm() != AppData.GetInstance().frmGame_) {
				FormManager.GetInstance().Pop();
			}
			return report;
		}

		[Fact]
		public void AWinGivesItsScorePrizeOnceAndTheRivalGrowsOnceForEachNewWin()
		{
			InProcess.StartStore();
			TMData exhibition = AppData.GetInstance().tmData_[12];
			int lv = exhibition.GetTMLv(0, true);
			int add = exhibition.GetTMLvUpAddValue();
			// The score screen (39) is closed with accept pressed, which also speeds it up: one prize item.
			int held = ItemsHeld();
			PlayTournament(exhibition, true);
			Assert.Equal(held + 1, ItemsHeld());

			// Opening the entry after the win reports the revenge and the rival grows; opening it again does neither.
			Assert.True(OpenEntry(exhibition));
			Assert.Equal(lv + add, exhibition.GetTMLv(0, true));
			Assert.False(OpenEntry(exhibition));
			Assert.Equal(lv + add, exhibition.GetTMLv(0, true));
			PlayTournament(exhibition, true);
			Assert.True(OpenEntry(exhibition));
			Assert.Equal(lv + 2 * add, exhibition.GetTMLv(0, true));
		}

		[Fact]
		public void EntryNeedsTheFeeAndTheListOnlyOffersGuestsTheTournamentAdmits()
		{
			InProcess.StartStore();
			AppData apdat = AppData.GetInstance();
			TMData tm = apdat.tmData_[0];
			apdat.SubMoney(Money() - tm.joinCost_ + 1, UserData.RECORD_ID_ELSE);
			SubForm entry = new SubForm(SubForm.TYPE_TM_P2);
			entry.tmData_ = tm;
			FormManager.GetInstance().Push(entry);
			Canvas canvas = Canvas.GetInstance();
			canvas.SetKeys(0);
			canvas.SetKeys(Canvas.KEY_ACCEPT);
			FormManager.GetInstance().Update();
			Assert.Equal(tm.joinCost_ - 1, Money());
			Assert.True(entry.IsAlive());
			Assert.Equal(SubForm.TYPE_TALK, ((SubForm)FormManager.GetInstance().GetTopForm()).type_);

			// The students' cup (generations 0 and 1) offers no guest of another generation.
			TMData students = apdat.tmData_[2];
			SubForm choose = new SubForm(SubForm.TYPE_TM_P3_CHARASELECT);
			choose.tmData_ = students;
			FormManager.GetInstance().Push(choose);
			Assert.True(choose.GuestList.Size() > 0);
			for (int i = 0; i < choose.GuestList.Size(); i++) {
				int generation = ((GuestData)choose.GuestList.ElementAt(i)).generation_;
				Assert.True(generation == 0 || generation == 1, "generation " + generation);
			}
			FormManager.GetInstance().RemoveAllForms();
		}

		[Fact]
		public void DevelopmentPaysTheItemsFromTheGenrePointsAndTheDeveloperGainsSkill()
		{
			InProcess.StartStore();
			AppData apdat = AppData.GetInstance();
			UserData udat = UserData.GetInstance();
			GameData game = udat.GetGameDevelGameData();
			GuestData developer = udat.GetGameDevelDeveloperData();
			Assert.NotNull(game);
			Assert.True(developer.hero_);
			BaseGameData kind = game.GetBaseGameData();
			int points = kind.GetDataParam(0);
			ItemData magazine = apdat.itemData_[0];
			int have = magazine.haveNum_;
			int skill = developer.GetParam(0);

			SubForm top = new SubForm(SubForm.TYPE_DEVEL_NV_TOP);
			FormManager.GetInstance().Push(top);
			SubForm items = new SubForm(SubForm.TYPE_DEVEL_NV_SELE_ITEM);
			FormManager.GetInstance().Push(items);
			items.Add_develItem(null, magazine);
			Assert.Equal(magazine.develGenreCost_, udat.GetDevelItemCost());
			FormManager.GetInstance().Push(new SubForm(SubForm.TYPE_DEVEL_NV_ANIME_ITEM));
			Assert.Equal(points - magazine.develGenreCost_, kind.GetDataParam(0));
			Assert.Equal(have - 1, magazine.haveNum_);

			int up = udat.GetDevelDeveloperUpValue();
			Assert.Equal(1 + (udat.ary_develAdd_[0] + udat.ary_develAdd_[1] + udat.ary_develAdd_[2] + udat.ary_develAdd_[3]) / 10, up);
			udat.ChangeDevelParamState(UserData.DEVELPARAMSTATE_DEVELPARAUP_FINISH);
			Assert.Equal(skill + up, developer.GetParam(0));
			Assert.Equal(1, game.GetDevelItemNum());
			FormManager.GetInstance().RemoveAllForms();
		}

		[Fact]
		public void AGameRoomMeetingRaisesTheGamesParamFavourAndFriendship()
		{
			InProcess.StartStore();
			AppData apdat = AppData.GetInstance();
			UserData udat = UserData.GetInstance();
			GameData game = (GameData)udat.gameDataList_.ElementAt(0);
			udat.grData_[0] = game.uid_;
			udat.activityCapList_.RemoveAllElements();
			GuestData a = apdat.guestData_[3];
			GuestData b = apdat.guestData_[4];
			udat.activityCapList_.AddElement(a);
			udat.activityCapList_.AddElement(b);
			int param = game.GetBaseGameData().gameRoomUpValue_[0];
			int before = a.GetParam(param);
			int activity = udat.actMeter_[UserData.ACTM_VALUESUM];
			// Near the line where two guests become friends (which shows the friendship scene).
			a.goodFriend_[b.id_] = b.goodFriend_[a.id_] = 95;

			FormManager.GetInstance().Push(new SubForm(SubForm.TYPE_GAMEROOM2_FINISH));
			PlayUntilStore();
			Assert.True(a.GetParam(param) > before);
			Assert.Equal(3, a.gameFavor_[game.baseGameDataId_]);
			Assert.Equal(3, b.gameFavor_[game.baseGameDataId_]);
			Assert.True(a.goodFriend_[b.id_] > 95);
			Assert.Equal(a.goodFriend_[b.id_], b.goodFriend_[a.id_]);
			Assert.True(a.goodFriend_appearWin_[b.id_]);
			Assert.True(b.goodFriend_appearWin_[a.id_]);
			Assert.True(a.isJoinGameRoom_);
			Assert.True(udat.actMeter_[UserData.ACTM_VALUESUM] > activity);
		}
	}
}
