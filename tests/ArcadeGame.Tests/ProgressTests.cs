/*
 * Tests building, machine settings, activities, the high-score challenge, vacation events and
 * rank-up. The host tests run scripted command strings with wait markers and read the money from
 * the drawn text through Money; two of them reach hidden screens by paging down the debug form,
 * which needs KAIRO_DEBUG_CMD=1. The in-process tests below the divider start a store, push one
 * SubForm with its fields set, step frames with InProcess.Frame, and check UserData and AppData
 * directly before clearing the shared FormManager.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using data;
using form;
using game;
using kairo.unity.ui;
using main;
using Xunit;

namespace ArcadeGame.Tests
{
	/// <summary>Building and machines, vacation events, activities, the high-score challenge and rank-up, rewards.</summary>
	public class ProgressTests
	{
		/// <summary>From the store: the tournament menu, whose first opening awards the 10 hearts of the first bonus, and back.</summary>
		private const string CLAIM_FIRST_BONUS = "softl\ntouch 131073\ntouch 131073\nok\nok\nok\nwait 2\nsoftr\n";

		/// <summary>From the store: the main menu's 活动 sub-menu (row 3).</summary>
		private const string ACT_MENU = "softl\ndown\ndown\ndown\nok\n";

		/// <summary>From the store (debug setting on): a tournament match, then the debug form on its page 0.</summary>
		private static readonly string TO_DEBUG_FORM = DebugTests.TO_MATCH + "key 0\nwait 1\n";

		/// <summary>
		/// Reads the first 资金 amount drawn in a frame. For example, "资金 9,400日元" gives 9400 once
		/// its commas are stripped. The test fails with the frame's text if no amount is drawn.
		/// </summary>
		private static long Money(string frame)
		{
			Match m = Regex.Match(frame, @"资金 ([0-9,]+)日元");
			Assert.True(m.Success, "no money in:\n" + frame);
			return long.Parse(m.Groups[1].Value.Replace(",", ""));
		}

		[Fact]
		public void ATitleInStockIsPlacedAndItsMachineTakesANewDifficulty()
		{
			// 建造 past its talk; the third entry (after the two plans) is 拳王传说, one copy in stock; it goes on tile (1,0).
			// Then the plan view: the tile with the machine opens its information, 变更设定 its setting screen.
			string output = Host.Run(Host.NEW_GAME + "softl\nok\nwait 60\nok\nwait 61\nok\nwait 3\ntouch 131074\nwait 1\ntouch 131074\nright\nok\n"
				+ "softl\nok\nwait 4\nok\nright\nok\nwait 5\nok\nwait 40\nok\nwait 6\nright\ndown\nok\nwait 41");
			// Before placing, the prompt reports the single copy in stock.
			Assert.Contains("选择摆放的位置（库存1台）", Host.Frame(output, "wait 1"));
			string placed = Host.Frame(output, "softl");
			Assert.Contains("机台 1台", placed);
			Assert.Contains("拳王传说 (1,0)", placed);
			// Its only copy is on the floor: the build list no longer offers it.
			string list = Host.Frame(output, "wait 4");
			Assert.Contains("极速狂飙", list);
			// The placed machine's own label is removed first, so any remaining 拳王传说 would mean
			// the build list still offers the title.
			Assert.DoesNotContain("拳王传说 ", list.Replace("拳王传说 (1,0)", ""));
			string info = Host.Frame(output, "wait 5");
			Assert.Contains("游戏机信息", info);
			Assert.Contains("(70, 42) 拳王传说", info);
			Assert.Contains(") 普通", Host.Frame(output, "wait 6"));
			Assert.Contains(") 难", Host.Frame(output, "right"));
			// After the change to 难 is confirmed, the confirmation message names the new
			// difficulty.
			Assert.Contains("变更为「难」了", Host.Frame(output, "wait 41"));
		}

		[Fact]
		public void AnActivityIsPaidOnceAndShowsAsRunning()
		{
			// Three downs reach 店内游戏会; it is bought at wait 41, then opened again at wait 4 and
			// wait 5.
			string output = Host.Run(Host.NEW_GAME + ACT_MENU + "down\ndown\ndown\nok\nwait 3\nok\nok\nwait 40\nok\nwait 41\nok\nwait 4\nok\nwait 5");
			string list = Host.Frame(output, "wait 3");
			Assert.Contains("店内游戏会", list);
			Assert.Contains("1,000日元", list);
			Assert.Equal(AppData.START_MONEY, Money(list));
			string running = Host.Frame(output, "wait 4");
			// Paid once: 10,000 − 1,000 = 9,000.
			Assert.Equal(9000, Money(running));
			Assert.Contains("(92, 210) 实施中", running);
			// A second time it is refused and nothing more is paid.
			string again = Host.Frame(output, "wait 5");
			Assert.Contains("正在实施中", again);
			// The refused second attempt leaves the money at 9,000.
			Assert.Equal(9000, Money(again));
		}

		[Fact]
		public void AHighScoreAttemptWithThreeGuestsIsDecidedByTheirSummedScores()
		{
			// CLAIM_FIRST_BONUS comes first, so its 10 hearts cover the challenge's 5-heart fee.
			string output = Host.Run(Host.NEW_GAME + CLAIM_FIRST_BONUS + ACT_MENU + "down\nok\nwait 40\nok\nwait 41\nok\nwait 3\nok\nwait 4\nok\nwait 5\nok\nwait 400\nok\nwait 100");
			string top = Host.Frame(output, "wait 3");
			Assert.Contains("(92, 48) 格斗游戏", top);
			Assert.Contains("(92, 210) 1000分", top);
			Assert.Contains("挑战费用 满意点数5", top);
			string members = Host.Frame(output, "wait 5");
			Assert.Contains("挑战成员", members);
			Assert.Contains("店长", members);

			string scores = Host.Frame(output, "wait 400");
			int total = 0;
			// Each member's score is drawn at x 92 on rows 80, 140 and 200; their sum must match
			// the total drawn at (73, 106).
			foreach (int x in new[] { 80, 140, 200 }) {
				Match m = Regex.Match(scores, @"\(92, " + x + @"\) (\d+)分");
				Assert.True(m.Success, "no score at " + x + " in:\n" + scores);
				total += int.Parse(m.Groups[1].Value);
			}
			Assert.Contains("(73, 106) " + total.ToString("N0") + "分", scores);
			string result = Host.Frame(output, "wait 100");
			// The result screen compares that sum with the 1000-point target shown at wait 3.
			Assert.Contains(total >= 1000 ? "刷新了记录" : "没有刷新记录", result);
		}

		[Fact]
		public void AVacationEventTakesItsCostGivesActivityPointsAndAFoundItem()
		{
			// The debug form's row 28 opens the vacation events; the first event with the title 拳王传说,
			// 重选 picks the guests, 召开 holds it.
			string output = Host.Run(Host.NEW_GAME + TO_DEBUG_FORM + Host.Repeat("down", 28) + "ok\nwait 2\nok\nwait 3\nsoftl\nwait 4\ndown\ndown\nok\n"
				+ "wait 300\nok\nwait 100\nok\nwait 101\nok\nwait 102\nok\nwait 103", null, "KAIRO_DEBUG_CMD=1");
			Assert.Contains("季节事件", Host.Frame(output, "wait 2"));
			string ready = Host.Frame(output, "wait 4");
			// The event's cost drawn at (196, 167) is read before holding it.
			Match cost = Regex.Match(ready, @"\(196, 167\) ([0-9,]+)日元");
			Assert.True(cost.Success, ready);
			long before = Money(ready);
			string held = Host.Frame(output, "wait 300");
			// Holding the event takes exactly that cost.
			Assert.Equal(before - long.Parse(cost.Groups[1].Value.Replace(",", "")), Money(held));
			// Activity points: the title's share plus any special bonus of the guests picked.
			Match points = Regex.Match(held, @"\(158, 160\) (\d+)\n\(158, 210\) \+(\d+)");
			Assert.True(points.Success, held);
			// The activity-point total and the added amount drawn beside it must be the same
			// number.
			Assert.Equal(points.Groups[1].Value, points.Groups[2].Value);
			Assert.Contains("店内游戏会圆满结束了！", Host.Frame(output, "wait 100"));
			// The event finds one of its items (店内游戏会: 游戏杂志) and a guest hands it over.
			Assert.Contains("「游戏杂志」", Host.Frame(output, "wait 103"));
		}

		[Fact]
		public void AGetScreenGrantsTheMoneyItShows()
		{
			// The debug form's row 34 opens the get screen with its first kind: 10,000 yen.
			string output = Host.Run(Host.NEW_GAME + TO_DEBUG_FORM + Host.Repeat("down", 34) + "ok\nwait 2\nok\nwait 50\nok\nwait 3", null, "KAIRO_DEBUG_CMD=1");
			string shown = Host.Frame(output, "wait 2");
			Assert.Contains("10,000日元", shown);
			long before = Money(shown);
			// Accepting the get screen adds the 10,000 yen it showed.
			Assert.Equal(before + 10000, Money(Host.Frame(output, "wait 3")));
		}

		//----------------------------------------------------------------
		// Rules, in process

		[Fact]
		public void APrizeMachineOffersPrizesHeldOrSoldAtTheRankAndANewPrizeRestartsTheYearsCount()
		{
			AppData apdat = InProcess.StartStore();
			UserData udat = UserData.GetInstance();
			// The prize machine's title is looked up by the id of BaseGameData.gameData_ufo.
			GameData ufo = BaseGameData.GetGame(BaseGameData.gameData_ufo.id_);
			GameMachine gm = BaseGameData.Build(new int[] { 0, 0 }, ufo, 0, true, false);
			Assert.Equal(0, ufo.num_);
			int first = gm.GetUfoItem();
			gm.UpdateParam();
			// UpdateParam takes the machine's popularity from the current prize's ufoParam_[0].
			Assert.Equal(apdat.itemData_[first].ufoParam_[0], gm.ufoPopular_);
			// A nonzero year count, so the test can see whether picking a prize keeps it or resets
			// it.
			gm.yearPrize_ = 4;

			SubForm select = new SubForm(SubForm.TYPE_TENANT_INFO_ITEMSELECT_UFO);
			select.gameMachine_ = gm;
			FormManager.GetInstance().Push(select);
			string list = InProcess.Frame(0);
			foreach (ItemData it in apdat.itemData_) {
				// An item is offered only if it is a prize type (ufoItemType_ not -1) and it is
				// either held or sold at a shop rank from 0 up to the current rank.
				bool offered = it.ufoItemType_ != -1 && (it.haveNum_ > 0 || it.rankShop_ >= 0 && it.rankShop_ <= udat.nowRank_);
				Assert.True(offered == list.Contains(it.name_), it.name_ + " in:\n" + list);
			}
			// The same prize again keeps the year's count; another one starts it again.
			InProcess.Frame(Canvas.KEY_ACCEPT);
			Assert.Equal(first, gm.GetUfoItem());
			Assert.Equal(4, gm.yearPrize_);
			FormManager.GetInstance().RemoveAllForms();

			select = new SubForm(SubForm.TYPE_TENANT_INFO_ITEMSELECT_UFO);
			select.gameMachine_ = gm;
			FormManager.GetInstance().Push(select);
			InProcess.Frame(0);
			// One down moves to another prize; choosing it resets yearPrize_ to 0 and recomputes
			// ufoPopular_.
			InProcess.Frame(Canvas.KEY_DOWN);
			InProcess.Frame(Canvas.KEY_ACCEPT);
			int second = gm.GetUfoItem();
			Assert.NotEqual(first, second);
			Assert.Equal(0, gm.yearPrize_);
			Assert.Equal(apdat.itemData_[second].ufoParam_[0], gm.ufoPopular_);
			FormManager.GetInstance().RemoveAllForms();
		}

		[Fact]
		public void RecyclingATitleTakesItsMachinesOffAndGivesItsGenrePoints()
		{
			AppData apdat = InProcess.StartStore();
			UserData udat = UserData.GetInstance();
			GameData gd = (GameData)udat.gameDataList_.ElementAt(0);
			BaseGameData bgd = gd.GetBaseGameData();
			// Two machines of the same title go on different tiles, so the recycle screen has
			// machines to take off.
			BaseGameData.Build(new int[] { 0, 0 }, gd, 0, false, false);
			BaseGameData.Build(new int[] { 1, 0 }, gd, 0, false, false);
			// Expected genre points: the current value of data parameter 0 plus the title's
			// recycle points.
			int points = bgd.GetDataParam(0) + gd.GetGameRecycleGenrePoint(false);
			int titles = udat.gameDataList_.Size();

			SubForm recycle = new SubForm(SubForm.TYPE_GAMEADD);
			recycle.gameData_ = gd;
			FormManager.GetInstance().Push(recycle);
			InProcess.Frame(0);
			// Accept is pressed every other frame, for at most 400 frames, until the recycle
			// screen closes.
			for (int i = 0; i < 400 && recycle.IsAlive(); i++) {
				InProcess.Frame(i % 2 == 0 ? Canvas.KEY_ACCEPT : 0);
			}
			Assert.False(recycle.IsAlive());
			Assert.Equal(0, recycle.result_);
			Assert.Equal(points, bgd.GetDataParam(0));
			Assert.Equal(titles - 1, udat.gameDataList_.Size());
			Assert.Equal(0, udat.gameMachineList_.Size());
			// The tile one of the two machines was built on is left without a machine.
			Assert.Null(apdat.mapchip_[0][1].GetGameMachine());
			FormManager.GetInstance().RemoveAllForms();
		}

		[Fact]
		public void AnActivitysResultGivesItsBonusOnce()
		{
			AppData apdat = InProcess.StartStore();
			UserData udat = UserData.GetInstance();
			// The same store is reused for every activity, so each pass reads its before values
			// fresh.
			foreach (ActivityData act in apdat.activityData_) {
				int popular = udat.GetStorePopular();
				int hearts = udat.heartNum_;
				int points = udat.actMeter_[UserData.ACTM_VALUESUM];
				SubForm result = new SubForm(SubForm.TYPE_APLAN_TOP_FINISH);
				result.activityData_ = act;
				FormManager.GetInstance().Push(result);
				InProcess.Frame(0);
				// The first accept only ends the animation, so popularity has not changed yet.
				InProcess.Frame(Canvas.KEY_ACCEPT);	// the animation jumps to its end
				Assert.Equal(popular, udat.GetStorePopular());
				InProcess.Frame(Canvas.KEY_ACCEPT);
				// The second accept applies the bonus once. effect_[0] picks its kind (1
				// popularity, 2 hearts, 9 activity points) and effect_[1] its amount; the other
				// two values must stay the same.
				Assert.Equal(popular + (act.effect_[0] == 1 ? act.effect_[1] : 0), udat.GetStorePopular());
				Assert.Equal(hearts + (act.effect_[0] == 2 ? act.effect_[1] : 0), udat.heartNum_);
				Assert.Equal(points + (act.effect_[0] == 9 ? act.effect_[1] : 0), udat.actMeter_[UserData.ACTM_VALUESUM]);
				Assert.False(result.IsAlive());
			}
			FormManager.GetInstance().RemoveAllForms();
		}

		[Fact]
		public void TheScoreTallyAddsItsItemsAndOnlyAHigherScoreIsANewRecord()
		{
			AppData apdat = InProcess.StartStore();
			UserData udat = UserData.GetInstance();
			// SetClearPoint fills clear_point, and the expected total sums each row's [1] entry.
			udat.SetClearPoint();
			long total = 0;
			for (int i = 0; i < UserData.CP_MAX; i++) {
				total += udat.clear_point[i][1];
			}
			// A stored best equal to the total is not beaten and is shown as 最高纪录; one below the
			// total is beaten and shows 新纪录！. In both cases the stored best ends at the total.
			foreach (long high in new[] { total, total - 1 }) {
				apdat.sysSave_.lngs[AppData.SYSSAVEL_HIGHSCORE] = high;
				SubForm tally = new SubForm(SubForm.TYPE_CLEARPOINT);
				FormManager.GetInstance().Push(tally);
				string record = null;
				for (int i = 0; i < 400 && tally.IsAlive(); i++) {
					// Accept every fourth frame; record keeps the last frame that mentions 纪录.
					string text = InProcess.Frame(i % 4 == 0 ? Canvas.KEY_ACCEPT : 0);
					if (text.Contains("纪录")) {
						record = text;
					}
				}
				Assert.False(tally.IsAlive());
				Assert.Contains("合计\n" + total + "分", record);
				Assert.Contains((high < total ? "新纪录！" : "最高纪录") + total + "分", record);
				Assert.Equal(total, apdat.sysSave_.lngs[AppData.SYSSAVEL_HIGHSCORE]);
			}
			FormManager.GetInstance().RemoveAllForms();
		}

		[Fact]
		public void AChallengePaysHeartsEachClearRaisesFeeTargetAndCostAndTheLastLevelIsComplete()
		{
			AppData apdat = InProcess.StartStore();
			HscData hsc = apdat.hscData_[0];
			BaseGameData bgd = apdat.baseGameData_[hsc.game_];
			int purpose = hsc.GetPurposeValue();
			int cost = hsc.GetCost();
			// The record screen of a first clear raises the game's fee.
			int fee = bgd.GetParam(3);
			SubForm bonus = new SubForm(SubForm.TYPE_ASSO_CHALLENGE_BONUS);
			bonus.hscData_ = hsc;
			bonus.baseGameData_ = bgd;
			bonus.value1_ = hsc.rank_;
			FormManager.GetInstance().Push(bonus);
			InProcess.Frame(0);
			InProcess.Frame(Canvas.KEY_ACCEPT);
			InProcess.Frame(Canvas.KEY_ACCEPT);
			Assert.False(bonus.IsAlive());
			Assert.True(bgd.GetParam(3) > fee);
			// Every level except the last must add a positive amount.
			for (int level = 0; level < HscData.RANKUP_ADDPRICE.Length - 1; level++) {
				Assert.True(HscData.RANKUP_ADDPRICE[level] > 0, "clearing level " + level + " raises nothing");
			}

			// Starting with the three challengers pays the hearts; without enough it does not start.
			UserData udat = UserData.GetInstance();
			// Hearts set to cost + 2, so one payment leaves 2. The second pass has only those 2,
			// which the test expects to be too few to start, and the screen stays open.
			udat.heartNum_ = cost + 2;
			foreach (bool paid in new[] { true, false }) {
				SubForm members = new SubForm(SubForm.TYPE_ASSO_CHALLENGE_P2);
				members.hscData_ = hsc;
				FormManager.GetInstance().Push(members);
				InProcess.Frame(0);
				InProcess.Frame(Canvas.KEY_ACCEPT);
				Assert.Equal(2, udat.heartNum_);
				Assert.Equal(!paid, members.IsAlive());
				FormManager.GetInstance().RemoveAllForms();
			}
			// One level up adds purposeStep_ to the target and costStep_ to the cost.
			hsc.LvUp();
			Assert.Equal(purpose + hsc.purposeStep_, hsc.GetPurposeValue());
			Assert.Equal(cost + hsc.costStep_, hsc.GetCost());
			// More level-ups than there are levels stop at the last index of RANKUP_ADDPRICE.
			for (int i = 0; i < HscData.RANKUP_ADDPRICE.Length + 2; i++) {
				hsc.LvUp();
			}
			Assert.Equal(HscData.RANKUP_ADDPRICE.Length - 1, hsc.rank_);

			FormManager.GetInstance().Push(new SubForm(SubForm.TYPE_ASSO_CHALLENGE_TOP));
			string top = InProcess.Frame(0);
			// At the last level the challenge list marks it complete, and choosing it only shows
			// the completed message.
			Assert.Contains("已完成", top);
			InProcess.Frame(Canvas.KEY_ACCEPT);
			Assert.Contains("这个挑战已经全部完成了", InProcess.Frame(0));
			FormManager.GetInstance().RemoveAllForms();
		}

		[Fact]
		public void EveryRankHasFourTermsAndMeetingThemAllRanksUpAndOpensActivities()
		{
			AppData apdat = InProcess.StartStore();
			UserData udat = UserData.GetInstance();
			// The rank-up screen has a row for each of four terms.
			foreach (RankUpTerm term in apdat.rankUpTerm_) {
				Assert.Equal(4, term.terms_.Length);
				Assert.Equal(4, term.termValues_.Length);
			}
			// With nothing built yet, term 0 is unmet and records the value 10000.
			RankUpTerm.ChRankUpTerm(0);
			Assert.False(RankUpTerm.rankUpTerm_ch[0]);
			Assert.Equal(10000, RankUpTerm.rankUpTerm_value[0]);

			// Rank 0: 50,000 yen, 3 machines, popularity 50, 4 regular guests.
			apdat.save_.lngs[AppData.SAVEL_MONEY] = 50000;
			// Three machines on the first three tiles of row 0 meet the machine term.
			for (int i = 0; i < 3; i++) {
				BaseGameData.Build(new int[] { i, 0 }, (GameData)udat.gameDataList_.ElementAt(0), 0, false, false);
			}
			udat.AddPopularActBonus(50);
			foreach (GuestData gd in apdat.guestData_) {
				// Assigns the first regular guest (charaType_ 0) still in state 0; with that, all
				// four terms are met once the screen draws.
				if (gd.charaType_ == 0 && gd.state_ == 0) {
					gd.ChangeState(GuestData.STATE_ASSIGN);
					break;
				}
			}
			// An activity still locked at state 0 that appears at rank 1; ranking up must assign
			// it.
			ActivityData locked = Array.Find(apdat.activityData_, a => a.state_ == 0 && a.appearRank_ == 1);
			FormManager.GetInstance().Push(new SubForm(SubForm.TYPE_AS_RANKUP_TOWN));
			InProcess.Frame(0);
			Assert.All(RankUpTerm.rankUpTerm_ch, Assert.True);
			InProcess.Frame(Canvas.KEY_ACCEPT);
			Assert.Equal(1, udat.nowRank_);
			Assert.Equal(ActivityData.STATE_ASSIGN, locked.state_);

			// The top rank is the last.
			for (int i = 0; i < 10; i++) {
				RankUpTerm.UpRank();
			}
			Assert.Equal(5, udat.nowRank_);
			FormManager.GetInstance().RemoveAllForms();
		}
	}
}
