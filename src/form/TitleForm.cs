using System;

using kairo.unity.ui;
using kairo.unity.surface;

using main;

namespace form
{
	//----------------------------------------------------------------
	//------------------------------------------------タイトル
	/// <summary>
	/// The title. The decide key opens the save menu when a game is saved (continue, new game,
	/// delete), otherwise the new-game screen; a started or continued game goes to the store.
	/// </summary>
	public class TitleForm
		: MyFormBase
	{
		/** 新しいお店の名前（これから始める画面で入力） */
		public string newGameName_ = "";

		/** 開いたセーブメニュー・これから始める画面 */
		private SubForm subForm_;

		public TitleForm()
			: base(AppData.FORMID_TITLE)
		{
		}

		public override bool Init()
		{
			base.Init();
			apdat_.frmTitle_ = this;
			SetSoftLabel(AppData.softLabels_[AppData.SOFT_NONE], AppData.softLabels_[AppData.SOFT_NONE], null, null);
			apdat_.PlayBgm(AppData.RESSOUND_SND_BGM_TITLE);
			system.lineup.MyLineup.GetInstance().Start();
			return true;
		}

		/// <summary>The screen this form opened has closed: its result_ says what comes next.</summary>
		public override bool Resume()
		{
			if (subForm_ == null) {
				return true;
			}
			int type = subForm_.type_;
			int result = subForm_.result_;
			subForm_ = null;
			if (type == SubForm.TYPE_SAVE_MENU) {
				if (result == 0) {
					return ContinueGame();
				} else if (result == 1) {
					return OpenNewGame();
				} else if (result == 2) {
					apdat_.DeleteGame();
				}
			} else if (type == SubForm.TYPE_NEWGAME) {
				if (result == 1) {
					return StartGame();
				}
			}
			return true;
		}

		public override bool Update()
		{
			if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT)) {
				if (apdat_.ExistsGameSave()) {
					subForm_ = new SubForm(SubForm.TYPE_SAVE_MENU);
					return Push(subForm_);
				}
				return OpenNewGame();
			}
			return true;
		}

		/// <summary>A fresh game, then the new-game screen (shop name, your name, face, battle character).</summary>
		private bool OpenNewGame()
		{
			apdat_.NewGame();
			subForm_ = new SubForm(SubForm.TYPE_NEWGAME);
			return Push(subForm_);
		}

		/// <summary>The new game opens its store under the name typed in.</summary>
		private bool StartGame()
		{
			apdat_.save_.strs[AppData.SAVES_NAME] = newGameName_;
			apdat_.frmGame_ = new GameForm();
			apdat_.frmGame_.MakeStore();
			apdat_.PlayBgmMain();
			formMan_.ChangeCurrentForm(apdat_.frmGame_);
			return true;
		}

		/// <summary>The saved game comes back and its store opens.</summary>
		private bool ContinueGame()
		{
			if (!apdat_.LoadGame()) {
				return true;
			}
			apdat_.frmGame_ = new GameForm();
			apdat_.PlayBgmMain();
			formMan_.ChangeCurrentForm(apdat_.frmGame_);
			return true;
		}

		public override void Draw(Graphics g)
		{
			if (formMan_.GetTopForm() != this) {
				return;
			}
			g.SetColor(0);
			g.DrawString("Ver." + (AppData.APPLI_VERSION / 100) + "." + (AppData.APPLI_VERSION % 100).ToString("00"), 236, 226, 4);
			g.DrawString("请按确定键", 120, 160, 2);
			// A touch anywhere is the decide key.
			GameView.AddTouch(5, 0x10014);
		}
	}
}
