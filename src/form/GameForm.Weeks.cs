using data;
using game;
using main;

namespace form
{
	/// <summary>
	/// What the weeks bring on the store screen: a running activity ends when its run is over
	/// (the result 64, or for staff recruiting a candidate on the hire screen 91), and each
	/// school break opens the season event 65.
	/// </summary>
	public partial class GameForm
	{
		/** Weeks an activity runs (STAY_WEEK and the talks 64/65 are for stays, which no activity is) */
		public const int ACTIVITY_WEEK = 1;
		/** {month (SAVEI_MONTH), talk} of each school break; it starts in the last week of that month */
		private static readonly int[][] SEASON_DATA = new int[][] {
			new int[] { 2, AppData.EVENT_VAE_SPRING },
			new int[] { 6, AppData.EVENT_VAE_SUMMER },
			new int[] { 11, AppData.EVENT_VAE_WINTER },
		};

		/// <summary>
		/// A running activity whose run is over becomes idle, and its end shows: talk
		/// EVENT_ACTIVITY_ACT_FINISH and the result 64 (which grants the effect when it closes), or
		/// for staff recruiting the candidate. True when one was shown.
		/// </summary>
		private bool ShowActivityEnd()
		{
			int now = apdat_.save_.ints[AppData.SAVEI_TIME];
			foreach (ActivityData act in apdat_.activityData_) {
				if (act.actState_ != 2 || now - act.actTime_ < ACTIVITY_WEEK) {
					continue;
				}
				act.ChangeActState(0);
				if (act.effect_[0] == ActivityData.EFFECT_CLERKRECRUIT) {
					ShowClerkCandidate();
				} else {
					apdat_.ExecEvent(AppData.EVENT_ACTIVITY_ACT_FINISH);
					SubForm result = new SubForm(SubForm.TYPE_APLAN_TOP_FINISH);
					result.activityData_ = act;
					Push(result);
				}
				return true;
			}
			return false;
		}

		/// <summary>The end of staff recruiting: talk 68 and the hire screen 91 with one clerk not yet hired, or talk 16 when there is none.</summary>
		private void ShowClerkCandidate()
		{
			java.util.Vector candidates = new java.util.Vector();
			foreach (GuestData gd in apdat_.guestData_) {
				if (gd.charaType_ == GuestData.CHARATYPE_TENANT && gd.state_ != GuestData.STATE_ASSIGN) {
					candidates.AddElement(gd);
				}
			}
			if (candidates.Size() == 0) {
				apdat_.ExecEvent(AppData.EVENT_CLERKRECRUIT_NOT);
				return;
			}
			apdat_.ExecEvent(AppData.EVENT_ACTIVITY_CLERKRECRUIT_FINISH);
			SubForm hire = new SubForm(SubForm.TYPE_CLERK_INFO_RECRUIT);
			hire.GuestList = new java.util.Vector();
			hire.GuestList.AddElement(candidates.ElementAt(GameUtil.Random(candidates.Size())));
			Push(hire);
		}

		/// <summary>
		/// In the last week of a school break's month, once: its talk (the first time also
		/// EVENT_INIT_VAE_SUMMER, what breaks are) and the season event 65. True when it opened.
		/// </summary>
		private bool ShowSeasonEvent()
		{
			int[] ints = apdat_.save_.ints;
			int month = ints[AppData.SAVEI_YEAR] * YEAR_MONTH + ints[AppData.SAVEI_MONTH];
			if (ints[AppData.SAVEI_WEEK] != MONTH_WEEK - 1 || udat_.seasonMonth_ == month) {
				return false;
			}
			foreach (int[] season in SEASON_DATA) {
				if (season[0] != ints[AppData.SAVEI_MONTH]) {
					continue;
				}
				udat_.seasonMonth_ = month;
				apdat_.ExecEvent(season[1]);
				if (!apdat_.CheckAlreadyEvent(AppData.EVENT_INIT_VAE_SUMMER)) {
					apdat_.ExecEvent(AppData.EVENT_INIT_VAE_SUMMER);
				}
				Push(new SubForm(SubForm.TYPE_VACATION_TOP));
				return true;
			}
			return false;
		}
	}
}
