using System;
using form;
using kairo.unity.ui;
using main;

namespace ArcadeGame.Tests
{
	/// <summary>The game run in the test's own process, for the rules the screens rest on.</summary>
	public static class InProcess
	{
		/// <summary>A new game with its store as the only form; saves go to a new folder.</summary>
		public static AppData StartStore()
		{
			Environment.SetEnvironmentVariable("KAIRO_SAVE_DIR", Host.NewSaveFolder());
			AppData apdat = AppData.GetInstance();
			apdat.LoadResources();
			apdat.LoadData();
			apdat.LoadSystem();
			apdat.NewGame();
			FormManager forms = FormManager.GetInstance();
			forms.RemoveAllForms();
			apdat.frmGame_ = new GameForm();
			apdat.frmGame_.MakeStore();
			forms.Push(apdat.frmGame_);
			return apdat;
		}

		/// <summary>One frame with the keys held, as the host runs it; the strings drawn, one a line.</summary>
		public static string Frame(int keys)
		{
			Canvas canvas = Canvas.GetInstance();
			canvas.SetKeys(0);
			canvas.SetKeys(keys);
			canvas.SetSoftKeys(0);
			FormManager.GetInstance().Update();
			Graphics g = new Graphics();
			FormManager.GetInstance().Draw(g);
			return string.Join("\n", g.texts_.ConvertAll(t => t.text_));
		}
	}
}
