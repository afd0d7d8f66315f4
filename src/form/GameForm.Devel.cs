using data;
using game;
using main;

namespace form
{
	/// <summary>
	/// Game development in time: the test machine placed after the development (59) starts the
	/// location test; when its weeks are over the location test (60), the test's result with the
	/// title's name (56) and the completion (61) show over the store, and the test machine plays the
	/// developed title.
	/// </summary>
	public partial class GameForm
	{
		/** Weeks the location test lasts */
		public const int LOCATIONTEST_WEEK = 1;

		/// <summary>
		/// The development's steps that wait on the store: the test machine placed starts the
		/// location test (its start week kept), and a test whose weeks are over shows talk
		/// EVENT_FINISH_LOCATIONTEST, 60, 56 and 61. True when they were pushed.
		/// </summary>
		private bool ShowDevelEvents()
		{
			int[] develParam = udat_.develParam_;
			int state = develParam[UserData.DEVELPARAM_STATE];
			GameData gd = udat_.GetGameDevelGameData();
			if (state == UserData.DEVELPARAMSTATE_DEVELPARAUP_FINISH && FindTestMachine(gd) != null) {
				udat_.ChangeDevelParamState(UserData.DEVELPARAMSTATE_LOCATIONTEST);
				develParam[UserData.DEVELPARAM_STARTWEEKNUM] = apdat_.save_.ints[AppData.SAVEI_TIME];
				apdat_.AddPopupMessage(UserData.PUPID_START_LOCATIONTEST, gd.name_);
				return false;
			}
			if (state != UserData.DEVELPARAMSTATE_LOCATIONTEST
				|| apdat_.save_.ints[AppData.SAVEI_TIME] - develParam[UserData.DEVELPARAM_STARTWEEKNUM] < LOCATIONTEST_WEEK) {
				return false;
			}
			// The test machines play the developed title from now on, and the working copy is no
			// title's any more (the development list offers the title again).
			for (GameMachine gm = FindTestMachine(gd); gm != null; gm = FindTestMachine(gd)) {
				gm.gameData_ = gd;
			}
			GameData.Get_develGameData().uid_ = UserData.DATA_NONE;
			// 60 puts the state back to DEVELPARAMSTATE_NOTHING when it closes.
			apdat_.ExecEvent(AppData.EVENT_FINISH_LOCATIONTEST);
			Push(new SubForm(SubForm.TYPE_DEVEL_NV_LOCATIONTEST));
			SubForm result = new SubForm(SubForm.TYPE_DEVEL_NV_NEWGAME);
			result.gameData_ = gd;
			Push(result);
			SubForm complete = new SubForm(SubForm.TYPE_DEVEL_NV_COMPLETE);
			complete.getObjType_ = SubForm.GETGAME;
			complete.getObjValue_ = gd.baseGameDataId_;
			Push(complete);
			return true;
		}

		/// <summary>A machine that plays the development's working copy of gd (a title of gd's uid that is not owned); null when none.</summary>
		private GameMachine FindTestMachine(GameData gd)
		{
			if (gd == null) {
				return null;
			}
			java.util.Vector machines = udat_.gameMachineList_;
			for (int i = 0; i < machines.Size(); i++) {
				GameMachine gm = (GameMachine)machines.ElementAt(i);
				GameData title = gm.GetGameData();
				if (title.uid_ == gd.uid_ && udat_.gameDataList_.IndexOf(title) < 0) {
					return gm;
				}
			}
			return null;
		}
	}
}
