using System;

using kairo.unity.ui;
using main;
using data;
using game;

namespace form{
	/// <summary>
	/// The debug menu's state, its tables, the Update join and the rows' helpers.
	/// </summary>
	public partial class DebugForm : MyFormBase {
		/// <summary>The debug key steps mode through MODE_PARAM..MODE_OTHER.</summary>
		private const int MODE_NUM = 4;

		/// <summary>Rows shown at once; Update and Update_other keep select_ inside this window.</summary>
		private const int DISP_ROW = 16;

		/// <summary>
		/// Row count of each Draw_param page (state_ 0..17), in the order of its strAry tables.
		/// </summary>
		private static readonly int[] PARAM_ROW_NUM = { 15, 11, 11, 10, 2, 1, 11, 2, 3, 2, 6, 8, 10, 8, 12, 9, 16, 10 };

		/// <summary>Pages of Draw_window: window and box, speech bubble, number images.</summary>
		private const int WND_PAGE_NUM = 3;

		/// <summary>Amount OpenGamePoint adds to each kind of point.</summary>
		private const int OPEN_POINT = 100000;

		private static readonly string[] on_off = { "关", "开" };

		/// <summary>Tournament result rank, udat_.tmTotalData_[UserData.TTD_DATA_RANK] (0..5; 0 = none yet).</summary>
		private static readonly string[] rankStr = { "无", "1级", "2级", "3级", "4级", "5级" };

		/// <summary>
		/// The reasons the friendship screen (SubForm.TYPE_BEFRIEND_ACTIVITY) lists for two guests: different
		/// genders, a generation gap, a clerk with a guest.
		/// </summary>
		private static readonly string[] BE_FRIEND_STR = { "异性", "世代差", "店员和客人" };

		/// <summary>
		/// Tournament start modes of page 1: 0 goes straight to the match (state 9), 1 keeps the
		/// opening Init_tm sets, 2 goes on to the award (states 1 then 23).
		/// </summary>
		private static readonly string[] TMMODE_STR = { "通常比赛", "从开场开始", "技巧比赛" };

		/// <summary>How a guest plays at a machine, as Human.SEB_NAME indices: standing, seated.</summary>
		private static readonly int[] CH_ATTITUDE = { 0, 4 };

		/// <summary>The motion (row of Human.HUMAN_ANIME) of each CH_ATTITUDE: play standing, play seated.</summary>
		private static readonly int[] CH_ATTITUDE_MOTION = { 5, 6 };

		/// <summary>
		/// The motion the preview shows for each Human.SEB_NAME set: guests and the holding set
		/// wait, clerk and manager do the clerk's wait, the seated set sits.
		/// </summary>
		private static readonly int[] SEB_MOTION = { 0, 0, 12, 12, 10, 0 };

		/// <summary>What the preview character holds: 1 medal cup, 2 prize.</summary>
		private static readonly int[] HUMAN_HAVEOBJ = { 1, 2 };
		private static readonly string[] HUMAN_HAVEOBJ_STR = { "奖牌", "奖品" };

		/// <summary>
		/// Per BE_FRIEND_STR entry, the ids of two guests who show that reason; made from the guest
		/// table when the form opens.
		/// </summary>
		private int[][] BONUSID;

		private int mode;
		private int state_;
		private int select_;
		private int scrollValue_;
		private string[][] TEXT_P0;

		/// <summary>Frame counter of the animated previews, and the x of the walking preview.</summary>
		private int debugFrame_;
		private float moveX_ = 20;

		// Debug selections. The on_off ones are 0/1.
		private int ch_activityPoint;
		private int ch_anime;
		private int ch_attitude;
		private int ch_autoDoorOpen;
		private int ch_autoDoorPattern;
		private int ch_beFriend;
		private int ch_bgmIndex;
		private int ch_bgmVolumeIndex;
		private int ch_charaData;
		private int ch_disH;
		private int ch_disH_inversion;
		private int ch_disW;
		private int ch_disW_inversion;
		private int ch_eventFlg;
		private int ch_extend;
		private int ch_ga_allNum;
		private int ch_ga_clearNum;
		private int ch_gameElement;
		private int ch_gameElement2;
		private int ch_gameLvMax;
		private int ch_goodFriend;
		private int ch_humanDirect;
		private int ch_humanNum;
		private int ch_mapchipFrame;
		private int ch_maxLv_activity;
		private int ch_maxLv_guest;
		private int ch_news;
		private int ch_openPointMax;
		private int ch_posEva_dispMode;
		private int ch_rival;
		private int ch_rtWin;
		private int ch_seIndex;
		private int ch_seVolumeIndex;
		private int ch_spconner_discover;
		private int ch_statndIndex;
		private int ch_storePopularMax;
		private int ch_sx;
		private int ch_sy;
		private int ch_talks;
		private int ch_tmMode;
		private int chW_itemGet;
		private int chW_itemGet_type;
		private int cmapchipDataIndex;
		private int cposx;
		private int cposy;
		private int cdepth;
		private int cdepthOptionIndex;
		private int ef_index;
		private int fenceSebIndex;
		private int humanDataIndex;
		private int human_anime;
		private int human_animeIndex;
		private int human_dataId;
		private int human_direct;
		private int human_haveObjIndex;
		private int human_seb;
		private int menu_open;
		private int value_gameElement;
		private int bririlin_actId_;
		private int bririlin_anime;
		private int bririlin_animeIndex;
		private int bririlin_charaId_;
		private int bririlin_direct;

		public DebugForm()
			: base(AppData.FORMID_DEBUG) {
			mode = MODE_OTHER;
			BONUSID = MakeBonusId(apdat_.guestData_);
			// Update_other closes the form on soft label SOFT_MODORU (返回).
			SetSoftLabel(AppData.softLabels_[AppData.SOFT_NONE], AppData.softLabels_[AppData.SOFT_MODORU], null, null);
		}

		/// <summary>
		/// Builds MODE_OTHER's rows (TEXT_P0) at once, so the first frame shows them. No key that
		/// Update_other reads is down in the frame that opens the form.
		/// </summary>
		public override bool Init() {
			base.Init();
			return Update_other();
		}

		/// <summary>
		/// The debug key steps the mode and starts it on its first page. MODE_OTHER runs its rows;
		/// the other modes only move the row and turn the page on row 0.
		/// </summary>
		public override bool Update() {
			if (canvas_.CheckKeyPulse(Canvas.KEY_DEBUG)) {
				mode = (mode + 1) % MODE_NUM;
				state_ = 0;
				select_ = 0;
				scrollValue_ = 0;
				// MODE_OTHER rebuilds its rows now, so its first frame shows them as they are.
				if (mode == MODE_OTHER)
					return Update_other();
				return true;
			}
			if (mode == MODE_OTHER)
				return Update_other();

			// The same keys as Update_other: up/down move the row (wrapping), left/right and
			// select turn the page while row 0 is selected.
			int PAGE_MAX = GetPageNum();
			int MAX = GetRowNum();
			if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
				select_ = (select_ - 1 + MAX) % MAX;
			if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
				select_ = (select_ + 1) % MAX;
			if (scrollValue_ > select_) scrollValue_ = select_;
			if (scrollValue_ + DISP_ROW <= select_) scrollValue_ = select_ - DISP_ROW + 1;
			if (select_ == 0) {
				if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
					state_ = (state_ - 1 + PAGE_MAX) % PAGE_MAX;
				if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
					state_ = (state_ + 1) % PAGE_MAX;
				if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT))
					state_ = (state_ + 1) % PAGE_MAX;
			}
			if (mode == MODE_PARAM && UserData.dispGameMachine1_ == null)
				SetDispGameMachine();
			return true;
		}

		/// <summary>
		/// The machine the game-animation page shows: the first one on the floor, else one made
		/// for the first title the store owns.
		/// </summary>
		private void SetDispGameMachine() {
			if (udat_.gameMachineList_.Size() > 0)
				UserData.dispGameMachine1_ = (GameMachine)udat_.gameMachineList_.ElementAt(0);
			else if (udat_.gameDataList_.Size() > 0)
				UserData.dispGameMachine1_ = new GameMachine((GameData)udat_.gameDataList_.ElementAt(0), new int[2], 0);
		}

		/// <summary>Pages of the current mode (not MODE_OTHER).</summary>
		private int GetPageNum() {
			if (mode == MODE_PARAM)
				return PARAM_ROW_NUM.Length;
			if (mode == MODE_GPARAM)
				return Math.Max(1, udat_.gameDataList_.Size());
			return WND_PAGE_NUM;
		}

		/// <summary>Rows of the current page (not MODE_OTHER).</summary>
		private int GetRowNum() {
			if (mode == MODE_PARAM)
				return PARAM_ROW_NUM[state_];
			if (mode == MODE_GPARAM)
				return Make_gameParamRows().Length;
			return Make_windowRows().Length;
		}

		/// <summary>
		/// For each friendship reason, the first two guests (ordinary or clerk) that have only that
		/// reason, else the first two that have it among others, else guests 0 and 1.
		/// </summary>
		private static int[][] MakeBonusId(GuestData[] guests) {
			int[][] ids = new int[BE_FRIEND_STR.Length][];
			for (int r = 0; r < ids.Length; r++) {
				int[] only = null;
				int[] any = null;
				for (int a = 0; a < guests.Length && only == null; a++) {
					if (guests[a].charaType_ > 1) continue;
					for (int b = a + 1; b < guests.Length; b++) {
						if (guests[b].charaType_ > 1) continue;
						bool[] why = GetBeFriendReason(guests[a], guests[b]);
						if (!why[r]) continue;
						if (any == null) any = new int[] { a, b };
						int num = 0;
						foreach (bool w in why)
							if (w) num++;
						if (num == 1) {
							only = new int[] { a, b };
							break;
						}
					}
				}
				ids[r] = only ?? any ?? new int[] { 0, 1 };
			}
			return ids;
		}

		/// <summary>The reasons of BE_FRIEND_STR, worked out as SubForm.TYPE_BEFRIEND_ACTIVITY does.</summary>
		private static bool[] GetBeFriendReason(GuestData a, GuestData b) {
			return new bool[] {
				a.gender_ != b.gender_,
				a.generation_ != b.generation_,
				(a.charaType_ == 1 && b.charaType_ == 0) || (a.charaType_ == 0 && b.charaType_ == 1)
			};
		}

		/// <summary>
		/// Unlocks the game's elements: every base game, activity, battle character and special
		/// corner still locked becomes available. With all, the player also gets one title of
		/// every game machine not yet owned and one of every item not held.
		/// </summary>
		public void OpenGameElement(bool all) {
			for (int i = 0; i < apdat_.baseGameData_.Length; i++) {
				BaseGameData bgd = apdat_.baseGameData_[i];
				if (bgd.state_ == 0) bgd.state_ = 1;
			}
			for (int i = 0; i < apdat_.activityData_.Length; i++) {
				ActivityData ad = apdat_.activityData_[i];
				if (ad.state_ == 0) ad.ChangeState(ActivityData.STATE_ASSIGN);
			}
			for (int i = 0; i < apdat_.actChara_.Length; i++) {
				ActChara ac = apdat_.actChara_[i];
				if (ac.state_ == 0) ac.state_ = 1;
			}
			for (int i = 0; i < apdat_.spCornerData_.Length; i++) {
				SpCornerData sp = apdat_.spCornerData_[i];
				if (sp.state_ == 0) sp.ChangeState(SpCornerData.STATE_ASSIGN);
			}
			if (!all)
				return;
			for (int i = 0; i < apdat_.baseGameData_.Length; i++) {
				BaseGameData bgd = apdat_.baseGameData_[i];
				if (bgd.playInfo_ != 1) continue;
				bool owned = false;
				for (int j = 0; j < udat_.gameDataList_.Size(); j++) {
					GameData gd = (GameData)udat_.gameDataList_.ElementAt(j);
					if (gd.baseGameDataId_ == bgd.id_) {
						owned = true;
						break;
					}
				}
				if (owned) continue;
				GameData got = BaseGameData.GetGame(bgd.id_);
				got.AddNum(1);
			}
			for (int i = 0; i < apdat_.itemData_.Length; i++) {
				ItemData item = apdat_.itemData_[i];
				if (item.haveNum_ == 0) item.AddItem();
			}
		}

		/// <summary>
		/// Adds OPEN_POINT satisfaction points, development points and genre points of every base
		/// game (the base game caps its own).
		/// </summary>
		public void OpenGamePoint() {
			udat_.AddHeart(OPEN_POINT);
			udat_.AddDevelPoint(OPEN_POINT);
			for (int i = 0; i < apdat_.baseGameData_.Length; i++)
				apdat_.baseGameData_[i].AddDataParam(0, OPEN_POINT);
		}

		/// <summary>The first placed machine that is a UFO catcher, or null.</summary>
		public game.GameMachine GetUfoGameMachine() {
			for (int i = 0; i < udat_.gameMachineList_.Size(); i++) {
				game.GameMachine gm = (game.GameMachine)udat_.gameMachineList_.ElementAt(i);
				if (gm.GetBaseGameData() == BaseGameData.gameData_ufo)
					return gm;
			}
			return null;
		}
	}
}
