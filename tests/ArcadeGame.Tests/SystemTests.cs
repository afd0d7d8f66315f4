/*
 * Covers system-level behavior: a newer published version blocks startup, settings persist between
 * host runs that share a save folder, and store purchases fail in-process. The first two tests
 * drive the game through Host.Run; the third loads AppData and billing directly and clears the
 * shared FormManager afterwards.
 */
using System;
using form;
using kairo.unity.form;
using main;
using system.billing;
using Xunit;

namespace ArcadeGame.Tests
{
	public class SystemTests
	{
		[Fact]
		public void AnOlderInstalledVersionShowsTheUpdateDialogAndDoesNotStart()
		{
			// Reporting the latest version as one above the installed one takes the update path.
			string older = Host.Run("ok", null, "KAIRO_LATEST_VERSION=" + (AppData.APPLI_VERSION + 1));
			Assert.Contains("执行游戏的程序修订", Host.Frame(older, "start"));
			Assert.DoesNotContain("请按确定键", older);
			Assert.Contains("event: browser: market://details?id=", older);
			Assert.Contains("the game has stopped", older);

			string same = Host.Run("wait 1", null, "KAIRO_LATEST_VERSION=" + AppData.APPLI_VERSION);
			Assert.Contains("请按确定键", Host.Frame(same, "start"));
			Assert.Contains("event: lineup: start 1", same);
		}

		[Fact]
		public void SystemDataWrittenInOneRunIsReadInTheNext()
		{
			// The background music is turned down on the settings screen, which saves on the way back.
			string saves = Host.NewSaveFolder();
			// Both runs use the same saves folder, so the second reads what the first wrote.
			string first = Host.Run(Host.NEW_GAME + "softl\nup\nok\ndown\nok\nleft\nsoftr", saves);
			Assert.Contains("背景音乐", Host.Frame(first, "left"));
			Assert.Contains("sound: loop bgm_title volume 2", first);
			string second = Host.Run("wait 1", saves);
			Assert.Contains("sound: loop bgm_title volume 1", Host.Frame(second, "start"));
		}

		[Fact]
		public void AStorePurchaseIsNotPaidAndTheCancelledAdOffPutsTheOrientationBack()
		{
			Environment.SetEnvironmentVariable("KAIRO_SAVE_DIR", Host.NewSaveFolder());
			AppData apdat = AppData.GetInstance();
			apdat.LoadResources();
			apdat.LoadData();
			apdat.LoadSystem();
			MyBilling billing = MyBilling.GetInstance();
			billing.Init();
			FormManager.GetInstance().RemoveAllForms();
			FormBase top = new RankForm();
			FormManager.GetInstance().Push(top);
			// Set to 1 and saved, so the checks below can see the cancelled purchase return it to
			// 0, both on the form and in the reloaded save.
			top.SetTouchValue(0xB0000, 1);
			apdat.SaveSystem();

			Assert.False(billing.Purchase(MyBilling.ITEM_AD_OFF));
			Assert.Equal(0, top.GetTouchValue(0xB0000, -1));
			apdat.LoadSystem();
			Assert.Equal(0, apdat.sysSave_.ints[AppData.SYSSAVEI_SCREEN_ORIENTATION]);
			Assert.False(billing.Purchase(1));
			FormManager.GetInstance().RemoveAllForms();
		}
	}
}
