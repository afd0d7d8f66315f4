/*
 * Plays menus, messages, saves, the manual, the ranking and the shop through the console host.
 * Each run feeds a command script in which wait lines serve as markers whose frames Host.Frame
 * picks out. The private constants are script pieces that start from the store, so they follow
 * Host.NEW_GAME. The in-process tests build a store with InProcess.StartStore, push one screen
 * onto the shared FormManager, and clear it at the end so later tests start empty.
 */
using System;
using System.IO;
using form;
using main;
using Xunit;

namespace ArcadeGame.Tests
{
	/// <summary>The menus, messages, system screens, store information, characters and the shop, played through the host.</summary>
	public class MenuTests
	{
		/// <summary>From the store: the main menu and its 信息 sub-menu.</summary>
		private const string INFO_MENU = "softl\ntouch 131077\ntouch 131077\n";

		/// <summary>From the store: 建造, past the first-time talk, the first title placed on the first free tile.</summary>
		private const string BUILD_FIRST_TITLE = "softl\nok\nok\nok\nok\nok\nok\nwait 11\ntouch 131074\ntouch 131074\nwait 12\nok\nwait 13\n";

		/// <summary>From the store: 购物 the first time, past its talk, to the shop's top.</summary>
		private const string SHOP_FIRST_TIME = "softl\ntouch 131076\ntouch 131076\nok\nok\nok\nok\nwait 21\n";

		[Fact]
		public void ASubMenuOpensBesideTheMainMenuClosesAloneAndItsRowOpensTheScreen()
		{
			// The sub-menu is framed at wait 1, softr closes it, and the last two touches open its
			// first row.
			string output = Host.Run(Host.NEW_GAME + INFO_MENU + "wait 1\nsoftr\ntouch 131077\ntouch 131072");
			string sub = Host.Frame(output, "wait 1");
			// The main menu's 建造 row is still drawn beside the sub-menu.
			Assert.Contains(") 建造", sub);
			foreach (string row in new[] { "店铺信息", "客人一览", "员工一览", "游戏机信息", "道具一览", "特别角落" }) {
				Assert.Contains(") " + row, sub);
			}
			// Host.Frame takes the last frame printed for softr: the sub-menu is gone but the main
			// menu is still there.
			string back = Host.Frame(output, "softr");
			Assert.Contains(") 建造", back);
			Assert.DoesNotContain("店铺信息", back);
			string screen = Host.Last(output);
			// The opened screen replaces both menus.
			Assert.Contains("店铺信息1/4", screen);
			Assert.DoesNotContain(") 建造", screen);
		}

		[Fact]
		public void ATouchOnAMainMenuRowBesideTheSubMenuLeavesTheSubMenuAsItWas()
		{
			// One touch lands on a main-menu row while the sub-menu is open; the following ok is
			// decided by the sub-menu.
			string output = Host.Run(Host.NEW_GAME + INFO_MENU + "touch 131078\nok");
			Assert.Contains(") 特别角落", Host.Frame(output, "touch 131078"));
			// The sub-menu's cursor stayed on its first row, which the accept key opens.
			Assert.Contains("店铺信息1/4", Host.Last(output));
		}

		[Fact]
		public void AFirstTimeTalkFillsItsTextAndTheQuitDialogAnswersNoThenYes()
		{
			// Nine wait markers split the run: the shop's first-time talk (1 to 5), a second visit
			// (6), and the quit dialog from another sub-menu (7 to 9).
			string output = Host.Run(Host.NEW_GAME + "softl\ntouch 131076\ntouch 131076\nwait 1\nok\nwait 2\nok\nwait 3\nok\nwait 4\nok\nwait 5\nsoftr\n"
				+ "softl\ntouch 131076\ntouch 131076\nwait 6\nsoftr\n"
				+ "softl\ntouch 131078\ntouch 131078\ntouch 131076\ntouch 131076\nwait 7\nok\nwait 8\ntouch 131076\ntouch 131072\ntouch 131072\nwait 9");
			// The text is typed out; deciding shows the whole page, then the next one.
			Assert.Contains("世田谷小光", Host.Frame(output, "wait 1"));
			// At wait 1 the first page is still being typed, so its later sentence is not drawn
			// yet.
			Assert.DoesNotContain("欢迎来到购物中心！", Host.Frame(output, "wait 1"));
			Assert.Contains("欢迎来到购物中心！", Host.Frame(output, "wait 2"));
			// The second page names the prize game of the data tables.
			Assert.Contains("这里可以买到「抓娃娃机」的奖", Host.Frame(output, "wait 4"));
			Assert.Contains("南瓜协会", Host.Frame(output, "wait 5"));
			// Only the first visit talks.
			string again = Host.Frame(output, "wait 6");
			Assert.Contains("购买道具", again);
			Assert.DoesNotContain("世田谷小光", again);

			// The quit dialog shows its title and both answers.
			string dialog = Host.Frame(output, "wait 7");
			Assert.Contains(") 退出游戏", dialog);
			Assert.Contains(") 是", dialog);
			Assert.Contains(") 否", dialog);
			// The dialog opens on 否: deciding goes back to the menu.
			Assert.Contains(") 排行榜", Host.Frame(output, "wait 8"));
			// The last touches answer the dialog again. The host prints this line once no form is
			// left, so the run ended the game rather than going back to the menu.
			Assert.Contains("(no form left: the game has stopped)", output);
		}

		[Fact]
		public void TheSaveScreenWritesTheShopAndContinuingItBringsTheSameShopBack()
		{
			// One folder for both runs, so the second run reads the save the first one wrote.
			string saves = Host.NewSaveFolder();
			// text 星光游戏城 names the new shop; the shop is visited once, one toy is bought, and then
			// the save screen is opened.
			string first = Host.Run("ok\nok\ntext 星光游戏城\ntouch 131076\ntouch 131076\nwait 12\nok\n" + SHOP_FIRST_TIME
				+ "ok\nok\nok\nwait 1\nsoftr\nsoftr\nsoftl\nsoftl\nwait 2\nok", saves);
			// One toy at 300 yen: 10,000 − 300 = 9,700.
			Assert.Contains("资金 9,700日元", Host.Frame(first, "wait 1"));
			// The last softl frame shows the save in progress; wait 2 shows it finished.
			Assert.Contains("游戏保存中", Host.Frame(first, "softl"));
			Assert.Contains("游戏保存完毕", Host.Frame(first, "wait 2"));
			Assert.True(File.Exists(Path.Combine(saves, "save.sav")));

			// The title now offers 继续游戏; ok takes it and the store loads from save.sav.
			string second = Host.Run("ok\nwait 1\nok\nwait 2\nsoftl\ntouch 131077\ntouch 131077\ntouch 131076\ntouch 131076", saves);
			Assert.Contains(") 继续游戏", Host.Frame(second, "wait 1"));
			string store = Host.Frame(second, "wait 2");
			Assert.Contains("星光游戏城", store);
			Assert.Contains("资金 9,700日元", store);
			Assert.Contains("店员 1人", store);
			// The bought toy is still in stock: 3 at the start and 1 bought.
			string items = Host.Last(second);
			Assert.Contains("小熊玩偶", items);
			// Stock 3 + 1 bought = 4 survives the save and the load.
			Assert.Contains("x4", items);
		}

		[Fact]
		public void RefusingToStartOverOrToDeleteThenGoingBackLeavesTheSave()
		{
			string saves = Host.NewSaveFolder();
			// The first run only saves, so a save file exists for the second run.
			Host.Run(Host.NEW_GAME + "softl\nsoftl\nwait 2\nok", saves);
			// 从头开始, then 删除数据: each confirm opens on 否, which is taken, and back closes the save menu.
			string output = Host.Run("ok\ndown\nok\nok\nsoftr\nwait 1\nok\ndown\ndown\nok\nok\nsoftr\nwait 2\nok\nwait 3", saves);
			// Backing out of the save menu returns to the title's press-the-key prompt.
			Assert.Contains("请按确定键", Host.Frame(output, "wait 1"));
			Assert.Contains("请按确定键", Host.Frame(output, "wait 2"));
			Assert.True(File.Exists(Path.Combine(saves, "save.sav")));
			Assert.Contains(") 继续游戏", Host.Frame(output, "wait 3"));
		}

		[Fact]
		public void ASaveThatCannotBeWrittenSaysSoAndTheStoreGoesOn()
		{
			// The save folder is a file, so nothing can be written into it.
			string blocked = Path.GetTempFileName();
			string output = Host.Run(Host.NEW_GAME + "softl\nsoftl\nwait 3\nok\nwait 1", blocked);
			Assert.Contains("保存失败", Host.Frame(output, "wait 3"));
			string store = Host.Last(output);
			// The failure leaves the store as it was: the starting 10,000 yen, with the failure
			// message gone after ok.
			Assert.Contains("资金 10,000日元", store);
			Assert.DoesNotContain("保存失败", store);
		}

		[Fact]
		public void TheManualShowsEveryLineOfItsPagesAndTheRankingHasNoRecordYet()
		{
			string output = Host.Run(Host.NEW_GAME + "softl\ntouch 131078\ntouch 131078\ntouch 131074\ntouch 131074\nwait 1\nright\nleft\nleft\nsoftr\n"
				+ "softl\ntouch 131078\ntouch 131078\ntouch 131075\ntouch 131075\nwait 2\nok\nwait 3");
			string first = Host.Frame(output, "wait 1");
			Assert.Contains("教程 1/8", first);
			Assert.Contains("游戏的目的", first);
			Assert.Contains("最后会根据成绩结算分数。", first);
			Assert.Contains("要注意收支平衡。", Host.Frame(output, "right"));
			Assert.Contains("关于游戏", Host.Frame(output, "left"));
			string rank = Host.Frame(output, "wait 2");
			Assert.Contains("名人堂排行榜", rank);
			Assert.Contains("还没有纪录", rank);
			// ok closes the ranking.
			Assert.DoesNotContain("名人堂排行榜", Host.Frame(output, "wait 3"));
		}

		[Fact]
		public void TheRankingShowsTheClearScoreTheScoreScreenKeepsWithoutAName()
		{
			AppData apdat = InProcess.StartStore();
			// A high score with a null name: the score is drawn, while the name line falls back to
			// the no-record text.
			apdat.sysSave_.lngs[AppData.SYSSAVEL_HIGHSCORE] = 12345;
			apdat.sysSave_.strs[AppData.SYSSAVES_HIGHSCORE_NAME] = null;
			FormManager.GetInstance().Push(new RankForm());
			string rank = InProcess.Frame(0);
			Assert.Contains("12,345分", rank);
			Assert.Contains("还没有纪录", rank);
			FormManager.GetInstance().RemoveAllForms();
		}

		[Fact]
		public void TheCornerListSkipsAnEmptyTenantPlace()
		{
			AppData apdat = InProcess.StartStore();
			// The -1 entry is an empty tenant place; the corner list must still draw without it.
			apdat.spCornerData_[0].tenantList_ = new int[] { 0, 3, -1 };
			FormManager.GetInstance().Push(new SubForm(SubForm.TYPE_INFO_SPCORNER_TOP));
			Assert.Contains("格斗专区", InProcess.Frame(0));
			FormManager.GetInstance().RemoveAllForms();
		}

		[Fact]
		public void AMachinesDifficultyChangedOnItsSettingsStaysOnTheMachine()
		{
			// The placed 拳王传说 machine's settings screen is changed from 普通 to 难 with right, left
			// with softr, and then reopened at wait 4.
			string output = Host.Run(Host.NEW_GAME + BUILD_FIRST_TITLE + INFO_MENU + "touch 131075\ntouch 131075\nwait 1\nok\nok\nok\nok\nwait 2\nright\nsoftr\nwait 3\nok\nwait 4");
			string list = Host.Frame(output, "wait 1");
			Assert.Contains("游戏机列表1/5", list);
			Assert.Contains("拳王传说", list);
			Assert.Contains(") 普通", Host.Frame(output, "wait 2"));
			Assert.Contains(") 难", Host.Frame(output, "right"));
			// The reopened settings screen still shows 难, so the change was kept on the machine.
			Assert.Contains(") 难", Host.Frame(output, "wait 4"));
		}

		[Fact]
		public void AGuestsProfileShowsItsParametersAndOpensItsFavouriteGames()
		{
			// The guest list's first entry opens its profile; two downs reach the favourite-genre
			// row, which ok opens.
			string output = Host.Run(Host.NEW_GAME + INFO_MENU + "touch 131073\ntouch 131073\nwait 1\nok\nwait 2\ndown\ndown\nok\nwait 3");
			string list = Host.Frame(output, "wait 1");
			Assert.Contains("客人一览1/4", list);
			Assert.Contains("阿明", list);
			string profile = Host.Frame(output, "wait 2");
			Assert.Contains("阿明的信息", profile);
			Assert.Contains("好奇心", profile);
			Assert.Contains("是你喜欢的类型 TOP5", Host.Frame(output, "down"));
			Assert.Contains("阿明喜欢的类型", Host.Frame(output, "wait 3"));
		}

		[Fact]
		public void BuyingAndSellingChangeTheMoneyAndTheStock()
		{
			// Two toys are bought (ok ok right ok), then the sell screen is opened and right is
			// pressed five times.
			string output = Host.Run(Host.NEW_GAME + SHOP_FIRST_TIME + "ok\nok\nright\nok\nwait 1\nsoftr\ndown\nok\nok\nright\nright\nright\nright\nright\nwait 2\nok\nwait 3");
			string bought = Host.Frame(output, "wait 1");
			// Two toys at 300 each: 10,000 − 600 = 9,400, and stock 3 + 2 = 5 is drawn at (98,
			// 154).
			Assert.Contains("资金 9,400日元", bought);
			Assert.Contains("(98, 154) 5", bought);
			// Selling stops at the stock: five toys at 150 each.
			string selling = Host.Frame(output, "wait 2");
			Assert.Contains("出售量", selling);
			// The five rights stop at the 5 in stock, and 5 × 150 = 750 yen.
			Assert.Contains("750日元", selling);
			string sold = Host.Frame(output, "wait 3");
			// 9,400 + 750 = 10,150, and the stock drops to 0.
			Assert.Contains("资金 10,150日元", sold);
			Assert.Contains("(98, 154) 0", sold);
		}

		[Fact]
		public void AnOrderCostingMoreThanTheMoneyHeldIsRefused()
		{
			// Seven joysticks at 1,500 cost 10,500 with 10,000 held.
			string output = Host.Run(Host.NEW_GAME + SHOP_FIRST_TIME + "ok\nup\nok\nright\nright\nright\nright\nright\nright\nwait 1\nok\nwait 20\nok\nwait 21\nok\nwait 3");
			Assert.Contains("10,500日元", Host.Frame(output, "wait 1"));
			Assert.Contains("资金不够……", Host.Frame(output, "wait 20"));
			string after = Host.Frame(output, "wait 3");
			// The refused order costs nothing, and ok returns to the count screen.
			Assert.Contains("资金 10,000日元", after);
			Assert.Contains("决定购买数", after);
		}

		[Fact]
		public void ANewspaperPagesThroughItsWholeTextAndThenCloses()
		{
			AppData apdat = InProcess.StartStore();
			FormManager forms = FormManager.GetInstance();
			// The newspaper is pushed over the store; each accept turns a page, and the accept on
			// the last page closes it.
			SubForm news = SubForm.MakeNews(0, null);
			forms.Push(news);
			string first = InProcess.Frame(0);
			Assert.Contains("娱乐通信1/2", first);
			Assert.Contains(apdat.newsTitles_[0], first);
			Assert.Contains("本镇新开了一家游戏厅。", first);
			Assert.DoesNotContain("今后的发展令人期待。", first);
			string second = InProcess.Frame(kairo.unity.ui.Canvas.KEY_ACCEPT);
			Assert.Contains("娱乐通信2/2", second);
			Assert.Contains("今后的发展令人期待。", second);
			Assert.DoesNotContain("本镇新开了一家游戏厅。", second);
			InProcess.Frame(kairo.unity.ui.Canvas.KEY_ACCEPT);
			Assert.False(news.IsAlive());
			// With the newspaper closed, the store is on top again.
			Assert.Same(apdat.frmGame_, forms.GetTopForm());
			forms.RemoveAllForms();
		}

		[Fact]
		public void AStoreNoticeShowsItsTimeThenTheNextOne()
		{
			AppData apdat = InProcess.StartStore();
			// The two notices queue and show one at a time in the order added.
			apdat.AddPopupMessage(game.UserData.PUPID_GET_MONEY, "500");
			apdat.AddPopupMessage(game.UserData.PUPID_GET_HEART, "3");
			Assert.Contains("获得了500日元", InProcess.Frame(0));
			// The first frame plus these BASETIME − 1 frames show the first notice for
			// POPUP_BASETIME frames; the frame after that shows the second.
			for (int i = 1; i < AppData.POPUP_BASETIME; i++) {
				InProcess.Frame(0);
			}
			string next = InProcess.Frame(0);
			Assert.DoesNotContain("获得了500日元", next);
			Assert.Contains("获得了3满意点数", next);
			FormManager.GetInstance().RemoveAllForms();
		}

		[Fact]
		public void ChangingTheMainFormClosesEveryScreenOverTheStore()
		{
			AppData apdat = InProcess.StartStore();
			FormManager forms = FormManager.GetInstance();
			SubForm menu = new SubForm(SubForm.TYPE_MAIN_MENU);
			forms.Push(menu);
			// The change-main-form screen sits over a menu, and one Update closes both, leaving
			// the store on top.
			forms.Push(new SubForm(SubForm.TYPE_CHANGE_MAINFORM));
			forms.Update();
			Assert.Same(apdat.frmGame_, forms.GetTopForm());
			Assert.False(menu.IsAlive());
			forms.RemoveAllForms();
		}
	}
}
