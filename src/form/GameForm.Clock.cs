using System;

using data;
using game;
using main;

namespace form
{
	/// <summary>
	/// The store's run in time: while the store screen is the top form, game time passes in
	/// AppData.save_ (a week, a month, a year), guests come in, play the machines and leave, and
	/// what the store has earned shows on the store screen (activity level-ups, generation bonuses).
	/// </summary>
	public partial class GameForm
	{
		/** Frames a week lasts on the store screen */
		public const int WEEK_FRAME = 300;
		/** Game seconds one frame adds: a week is AppData.WEEK_SECOND of them */
		public const int GAMESEC_FRAME = AppData.WEEK_SECOND / WEEK_FRAME;
		/** Weeks of a month and months of a year (the debug form's date rows wrap at them) */
		public const int MONTH_WEEK = 4;
		public const int YEAR_MONTH = 12;

		/** Frames a guest takes to walk one tile (Human.MOVE_SPEED tiles a frame) */
		private static readonly int WALK_FRAME = (int)Math.Round(1 / Human.MOVE_SPEED);
		/** Frames of one play, and the most plays of one visit */
		private const int PLAY_FRAME = 60;
		private const int PLAY_NUM_MAX = 3;

		/// <summary>
		/// One frame of the store's time: the guests, then the clock; a week, month or year that
		/// ends here is turned over. True when a screen was pushed over the store.
		/// </summary>
		private bool UpdateClock()
		{
			UpdateGuests();
			int[] ints = apdat_.save_.ints;
			ints[AppData.SAVEI_GAMESEC] += GAMESEC_FRAME;
			bool newWeek = ints[AppData.SAVEI_GAMESEC] >= AppData.WEEK_SECOND;
			if (newWeek) {
				ints[AppData.SAVEI_GAMESEC] -= AppData.WEEK_SECOND;
				// SAVEI_TIME counts the weeks since the store opened.
				ints[AppData.SAVEI_TIME]++;
				if (++ints[AppData.SAVEI_WEEK] >= MONTH_WEEK) {
					ints[AppData.SAVEI_WEEK] = 0;
					if (++ints[AppData.SAVEI_MONTH] >= YEAR_MONTH) {
						ints[AppData.SAVEI_MONTH] = 0;
						ints[AppData.SAVEI_YEAR]++;
						udat_.NewYear();
					}
					udat_.NewMonth();
				}
			}
			return state_ == STATE_STORE && ShowStoreEvents(newWeek);
		}

		/// <summary>
		/// What the store has earned, shown on the store screen one at a time: a level of the
		/// activity meter (talk EVENT_GETGUEST_ACTLVUP and the new guests of that level, 82), then
		/// at the turn of a week, a generation's next popularity step (114), then the development's
		/// steps (ShowDevelEvents). True when one was pushed.
		/// </summary>
		private bool ShowStoreEvents(bool newWeek)
		{
			// The ending comes before all else (GameForm.Ending.cs).
			if (ShowEnding()) {
				return true;
			}
			int[] meter = udat_.actMeter_;
			if (meter[UserData.ACTM_LV_EVENTCH] > 0) {
				meter[UserData.ACTM_LV_EVENTCH]--;
				apdat_.ExecEvent(AppData.EVENT_GETGUEST_ACTLVUP);
				SubForm getGuest = new SubForm(SubForm.TYPE_GETGUEST_CAP_FINISH);
				getGuest.value1_ = meter[UserData.ACTM_LV] - meter[UserData.ACTM_LV_EVENTCH];
				Push(getGuest);
				return true;
			}
			int generation = newWeek ? udat_.ChGenerationBonus() : -1;
			if (generation >= 0) {
				SubForm bonus = new SubForm(SubForm.TYPE_GENERATION_BONUSUP);
				bonus.value1_ = generation;
				bonus.value2_ = udat_.generationBonusStep_[generation] - 1;
				Push(bonus);
				return true;
			}
			// What the weeks bring (GameForm.Weeks.cs): an activity's end, a season event.
			if (ShowActivityEnd() || ShowSeasonEvent()) {
				return true;
			}
			return ShowDevelEvents();
		}

		//----------------------------------------------------------------
		//------------------------------------------------お客
		/// <summary>
		/// A guest who passes the door (UserData.UpdateAppear) comes in for a free machine chosen by
		/// its popularity; each guest walks to the machine, plays it (its fee goes to the funds and
		/// the machine's books, a clear gives a heart), and walks out.
		/// </summary>
		private void UpdateGuests()
		{
			GameMachine free = ChooseMachine();
			udat_.appear_guestNowNum = CountGuests();
			GuestData gd = udat_.UpdateAppear(free != null);
			if (gd != null) {
				Human guest = new Human(gd);
				guest.visit_ = Human.VISIT_GO;
				guest.playMachine_ = free;
				guest.playNum_ = 1 + GameUtil.Random(PLAY_NUM_MAX);
				guest.motion_ = 1;
				apdat_.humans_.AddElement(guest);
			}
			java.util.Vector humans = apdat_.humans_;
			for (int i = humans.Size() - 1; i >= 0; i--) {
				Human h = (Human)humans.ElementAt(i);
				if (h.GetCharaData().charaType_ != 0) {
					continue;
				}
				h.frame_++;
				// A machine taken away sends its guest home.
				if (h.visit_ != Human.VISIT_LEAVE && udat_.gameMachineList_.IndexOf(h.playMachine_) < 0) {
					h.visit_ = Human.VISIT_LEAVE;
					h.motion_ = 1;
				}
				if (h.visit_ == Human.VISIT_PLAY) {
					if (--h.visitCnt_ > 0) {
						continue;
					}
					if (h.playNum_ > 0) {
						PlayMachine(h);
						continue;
					}
					h.visit_ = Human.VISIT_LEAVE;
					h.motion_ = 1;
				}
				if (h.frame_ % WALK_FRAME != 0) {
					continue;
				}
				int[] to = h.visit_ == Human.VISIT_GO ? h.playMachine_.baseAddress_ : Map.GetEntranceAddress();
				if (StepToward(h, to)) {
					continue;
				}
				if (h.visit_ == Human.VISIT_GO) {
					h.visit_ = Human.VISIT_PLAY;
					h.motion_ = 5;
					PlayMachine(h);
				} else {
					if (state_ == Game.VIEW_HUMAN && apdat_.camera.subPlayer_ == h) {
						ChangeState(STATE_STORE);
					}
					h.DeleteChara();
				}
			}
		}

		/// <summary>A machine no guest plays or walks to, chosen by popularity; null when every machine is taken.</summary>
		private GameMachine ChooseMachine()
		{
			java.util.Vector machines = udat_.gameMachineList_;
			int[] rates = new int[machines.Size()];
			bool any = false;
			for (int i = 0; i < rates.Length; i++) {
				GameMachine gm = (GameMachine)machines.ElementAt(i);
				rates[i] = IsMachineTaken(gm) ? 0 : Math.Max(1, gm.GetPopular());
				any |= rates[i] > 0;
			}
			return any ? (GameMachine)machines.ElementAt(GameUtil.GetAryRateIndex(rates)) : null;
		}

		private bool IsMachineTaken(GameMachine gm)
		{
			for (int i = 0; i < apdat_.humans_.Size(); i++) {
				Human h = (Human)apdat_.humans_.ElementAt(i);
				if (h.playMachine_ == gm && h.visit_ != Human.VISIT_LEAVE) {
					return true;
				}
			}
			return false;
		}

		/// <summary>One play of the guest's machine: the money goes into the funds, a clear gives a heart.</summary>
		private void PlayMachine(Human h)
		{
			GameMachine gm = h.playMachine_;
			int clears = gm.playData_[1];
			apdat_.AddMoney(gm.Play(h), UserData.RECORD_ID_GAMEMACHINE);
			if (gm.playData_[1] > clears) {
				udat_.AddHeart(1);
			}
			h.playNum_--;
			h.visitCnt_ = PLAY_FRAME;
		}

		/// <summary>One tile toward the address (across first, then along); false when the character is there.</summary>
		private static bool StepToward(Human h, int[] to)
		{
			int[] at = h.address_;
			if (at[0] != to[0]) {
				h.direct_ = at[0] < to[0] ? 2 : 1;
				at[0] += Math.Sign(to[0] - at[0]);
				return true;
			}
			if (at[1] != to[1]) {
				h.direct_ = at[1] < to[1] ? 0 : 3;
				at[1] += Math.Sign(to[1] - at[1]);
				return true;
			}
			return false;
		}
	}
}
