using kairo.common.cfg;
using kairo.unity.util;

using game;
using main;

namespace form
{
	/// <summary>
	/// The end of the game: once AppData.ENDING_YEAR years have passed (SAVEI_YEAR, which counts the
	/// years gone by, reaches it as the last week of the year shown as ENDING_YEAR ends), the ending
	/// event (8) and the final tally (14) show over the store; when the tally closes, the game is
	/// saved with SAVEI_ENDING set, so that its ending shows only once, and the title opens.
	/// </summary>
	public partial class GameForm
	{
		/** The final tally of the ending while it is open over the store */
		private SubForm endingTally_;

		/// <summary>The ending's screens, or the title after them; true when either was opened.</summary>
		private bool ShowEnding()
		{
			int[] ints = apdat_.save_.ints;
			if (endingTally_ != null) {
				ints[AppData.SAVEI_ENDING] = 1;
				try {
					apdat_.SaveGame(false);
				} catch (System.Exception ex) {
					if (Config.PRINT) {
						Log.Info(ex);
					}
				}
				formMan_.ChangeCurrentForm(new TitleForm());
				return true;
			}
			if (ints[AppData.SAVEI_ENDING] != 0 || ints[AppData.SAVEI_YEAR] < AppData.ENDING_YEAR) {
				return false;
			}
			// A new best score makes the ending happy with the record's talks; otherwise it closes sad.
			udat_.SetClearPoint();
			long score = 0;
			for (int i = 0; i < UserData.CP_MAX; i++) {
				score += udat_.clear_point[i][1];
			}
			if (score > apdat_.GetHighScore()) {
				Push(SubForm.MakeEvent(new int[] { AppData.EVENT_ED_1, AppData.EVENT_ED_HIGHSCORE_1, AppData.EVENT_ED_HIGHSCORE_2 },
					new int[] { SubForm.EVENT_HAPPY, SubForm.EVENT_HAPPY, SubForm.EVENT_HAPPY }));
			} else {
				Push(SubForm.MakeEvent(new int[] { AppData.EVENT_ED_1, AppData.EVENT_ED_2 },
					new int[] { SubForm.EVENT_HAPPY, SubForm.EVENT_UNHAPPY }));
			}
			endingTally_ = new SubForm(SubForm.TYPE_CLEARPOINT);
			return Push(endingTally_);
		}
	}
}
