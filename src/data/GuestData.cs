/*
 * One person of the game world: an ordinary guest (charaType_ 0), a clerk (charaType_ 1,
 * CHARATYPE_TENANT) or the hero, who is also a clerk. The fixed values come from data/guest.tsv;
 * the rest is run-time state that starts at the table value or 0 and goes into the save.
 */
using kairo.unity.ui;
using main;
using game;

namespace data
{
	public class GuestData
	{
		//---- constants
		/** charaType_ of a clerk (shop staff) */
		public const int CHARATYPE_TENANT = 1;

		/** state_: appeared / hired */
		public const int STATE_ASSIGN = 1;

		/** AddPlayMoney kind: a friendship bonus */
		public const int PLAYMONEY_GOODFRIEND = 0;

		/** AddPlayMoney kind: a generation bonus event */
		public const int PLAYMONEY_GENERATION = 1;

		/** Columns of an INIT_SELECT_FACEDATA row */
		public const int FACEDATAIDX_00_GENDER = 0;
		public const int FACEDATAIDX_01_IMGID = 1;
		public const int FACEDATAIDX_02_INDEX = 2;

		/** Highest guest level */
		private const int LV_MAX = 99;

		/** Tournament evaluation above which each rank (E..S) starts; below the first is F */
		private static readonly int[] RANK_EVA = { 100, 200, 300, 450, 600, 800 };

		/** Parameter gain of one level-up, per parameter */
		private static readonly int[] LVUP_PARAM_ADD = { 3, 2, 0, 1 };

		/** Faces offered for the hero in a new game, {gender, imgId, index}; gender 0 rows first */
		public static int[][] INIT_SELECT_FACEDATA = new int[][] {
			new int[] { 0, 0, 0 },
			new int[] { 0, 0, 1 },
			new int[] { 0, 0, 2 },
			new int[] { 1, 1, 0 },
			new int[] { 1, 1, 1 },
			new int[] { 1, 1, 2 },
		};

		public static string[] GENDER_STR = { "男孩", "女孩" };

		/** Gender names in tournament entry conditions */
		public static string[] GENDER_STR2 = { "男性", "女性" };

		/** Guest parameters; [2] is the fire (excitement) that makes the aura */
		public static string[] PARAM_NAME = { "技术", "体力", "热情", "好奇心" };

		public static int[] PARAM_VALUE_MAX = { 999, 999, 100, 999 };

		/** Clerk values: [0] monthly salary, [1] and [2] the two clerk skills */
		public static string[] CLERKDATA_NAME = { "月薪", "接待", "整理" };

		//---- table values
		public int id_;
		public string name_;
		public int charaType_;
		/** the row is the hero (the player's own character) */
		public bool hero_;
		public int gender_;
		public int generation_;
		public int faceImg_;
		public int faceIndex_;
		public int bodyImg_;
		public int tmUseChara_;
		public int tmJoinCommentId_;
		/** [0] activity group that brings the guest in (-1 none), [1] order in the group */
		public int[] appearActGroup_;
		public string execsScript_appear;
		/** money paid for one play, before bonuses */
		public int playMoney_;
		public int salary_;
		/** [1] and [2]: clerk skills ([0] is the salary, see GetClerkData) */
		public int[] clerkData_;
		public int grCost_;
		public int actJoinCost_;
		/** base of the tournament evaluation */
		public int tmEva_;

		//---- run-time state
		public int state_;
		public bool new_;
		public int gameLv_;
		/** [0] all experience gained, [2] experience toward the next level */
		public int[] exp_;
		public int[] param_;
		public int[] medal_;
		public int[] gameFavor_;
		public int[] goodFriend_;
		public bool[] goodFriend_appearWin_;
		public bool[] ufoGetItem_;
		/** [0] 1 = entered a tournament and resting, [1] months rested */
		public int[] tmInfo_;
		/** [0] wins, [1] losses */
		public int[] tmResult_;
		public int uniform_;
		public bool isJoinGameRoom_;
		public int clerkPopular_;
		public int playMoneyAdd_goodFriend_;
		public int playMoneyAdd_generation_;
		public int tempPoint_;
		public int activityBonusContent_;
		public int activityBonusValue_;
		public int activityBonusCommentData_;
		public int activityBonusCommentIndex_;

		/// <summary>The i-th hero row (the player's character; i is 0 in every caller).</summary>
		public static GuestData GetHeroData(int i)
		{
			GuestData[] guests = AppData.GetInstance().guestData_;
			for (int k = 0; k < guests.Length; k++) {
				if (guests[k].hero_) {
					if (i == 0) {
						return guests[k];
					}
					i--;
				}
			}
			return null;
		}

		/// <summary>Experience needed to go from level lv to lv + 1.</summary>
		public static int GetNextLvUpExp(int lv)
		{
			return 10 + lv * 5;
		}

		/// <summary>Rank index 0..6 (F..S) of a tournament evaluation 0..UserData.EVA_MAX.</summary>
		public static int GetTmCharaRankIndex(int eva)
		{
			int rank = 0;
			while (rank < RANK_EVA.Length && eva >= RANK_EVA[rank]) {
				rank++;
			}
			return rank;
		}

		/// <summary>Hearts paid when a and b become good friends: 10, plus 5 for a different gender, 5 per generation apart and 10 for a clerk with a guest.</summary>
		public static int GetGoodFriendBonusHeart(GuestData a, GuestData b)
		{
			int heart = 10;
			if (a.gender_ != b.gender_) {
				heart += 5;
			}
			heart += 5 * System.Math.Abs(a.generation_ - b.generation_);
			if ((a.charaType_ == CHARATYPE_TENANT && b.charaType_ == 0) || (a.charaType_ == 0 && b.charaType_ == CHARATYPE_TENANT)) {
				heart += 10;
			}
			return heart;
		}

		/// <summary>Rise of the fee per play for one friendship reason: kind 0 a different gender, 1 a generation gap of amount, 2 a clerk with a guest.</summary>
		public static int GetGoodFriendBonusUpMoney(int kind, int amount)
		{
			if (kind == 0) {
				return 20;
			}
			if (kind == 1) {
				return 10 * amount;
			}
			if (kind == 2) {
				return 30;
			}
			return 0;
		}

		public int GetParam(int i)
		{
			return param_[i];
		}

		public void AddParam(int i, int v)
		{
			param_[i] = AppData.Clamp(param_[i] + v, 0, PARAM_VALUE_MAX[i]);
		}

		/// <summary>Sets the fire (parameter 2); at its maximum the guest has the aura.</summary>
		public void SetFireParam(int v)
		{
			param_[2] = AppData.Clamp(v, 0, PARAM_VALUE_MAX[2]);
		}

		public bool IsAura()
		{
			return param_[2] >= PARAM_VALUE_MAX[2];
		}

		/// <summary>One level up (up to 99): the experience toward the next level starts again.</summary>
		public void LvUp()
		{
			LevelUp();
			exp_[2] = 0;
		}

		/// <summary>Tournament experience; every full GetNextLvUpExp raises the level and the rest carries over.</summary>
		public void AddBattleExp(int v)
		{
			exp_[0] += v;
			exp_[2] += v;
			while (gameLv_ < LV_MAX && exp_[2] >= GetNextLvUpExp(gameLv_)) {
				exp_[2] -= GetNextLvUpExp(gameLv_);
				LevelUp();
			}
			if (gameLv_ >= LV_MAX) {
				exp_[2] = 0;
			}
		}

		private void LevelUp()
		{
			if (gameLv_ >= LV_MAX) {
				return;
			}
			gameLv_++;
			for (int i = 0; i < param_.Length; i++) {
				AddParam(i, LVUP_PARAM_ADD[i]);
			}
		}

		public void AddClerkPopular(int v)
		{
			clerkPopular_ = AppData.Clamp(clerkPopular_ + v, 0, 999);
		}

		public int GetClerkPopular()
		{
			return clerkPopular_;
		}

		/// <summary>Clerk value i: 0 the monthly salary, 1 and 2 the clerk skills.</summary>
		public int GetClerkData(int i)
		{
			if (i == 0) {
				return GetSalary();
			}
			return clerkData_[i];
		}

		/// <summary>Monthly salary: the table value plus 50 for each point of clerk popularity.</summary>
		public int GetSalary()
		{
			return salary_ + clerkPopular_ * 50;
		}

		public void AddGameFavor(int baseGameId, int v)
		{
			gameFavor_[baseGameId] = AppData.Clamp(gameFavor_[baseGameId] + v, 0, 999);
		}

		/// <summary>Raises the money paid per play: kind PLAYMONEY_GOODFRIEND by friendship, PLAYMONEY_GENERATION by a generation event.</summary>
		public void AddPlayMoney(int money, int kind)
		{
			if (kind == PLAYMONEY_GOODFRIEND) {
				playMoneyAdd_goodFriend_ += money;
			}
			else if (kind == PLAYMONEY_GENERATION) {
				playMoneyAdd_generation_ += money;
			}
		}

		/// <summary>Money paid for one play; with the bonus it includes friendship and UFO prize rises.</summary>
		public int Get1PlayMoney(bool withBonus)
		{
			int money = playMoney_ + playMoneyAdd_generation_;
			if (withBonus) {
				money += playMoneyAdd_goodFriend_ + GetUfoGetParam()[1];
			}
			return money;
		}

		/// <summary>Money to take this guest on an activity: the table value plus 100 a level.</summary>
		public int GetActivityJoinCost()
		{
			return actJoinCost_ + gameLv_ * 100;
		}

		/// <summary>Hearts to call this guest to a game-room event: the table value plus 1 every 5 levels.</summary>
		public int GetGRCost()
		{
			return grCost_ + gameLv_ / 5;
		}

		/// <summary>Tournament strength 0..EVA_MAX: the table base, 6 a level and a quarter of the parameter sum.</summary>
		public int GetTmCharaEva()
		{
			int sum = 0;
			for (int i = 0; i < param_.Length; i++) {
				sum += param_[i];
			}
			return AppData.Clamp(tmEva_ + gameLv_ * 6 + sum / 4, 0, UserData.EVA_MAX);
		}

		/// <summary>[0] kinds of UFO prize won, [1] the rise of the fee per play they bring.</summary>
		public int[] GetUfoGetParam()
		{
			ItemData[] items = AppData.GetInstance().itemData_;
			int kinds = 0;
			int money = 0;
			for (int i = 0; i < ufoGetItem_.Length; i++) {
				if (ufoGetItem_[i]) {
					kinds++;
					money += items[i].ufoParam_[1];
				}
			}
			return new int[] { kinds, money };
		}

		/// <summary>True while the guest rests after a tournament entry.</summary>
		public bool IsTmHoliday()
		{
			return tmInfo_[0] != 0;
		}

		/// <summary>Sets state_; on becoming STATE_ASSIGN the guest is marked new in the lists.</summary>
		public void ChangeState(int s)
		{
			if (s == STATE_ASSIGN && state_ != STATE_ASSIGN) {
				new_ = true;
			}
			state_ = s;
		}

		/// <summary>Draws the number of good friends, right-aligned at x.</summary>
		public void Draw_goodFriendNum(Graphics g, int x, int y)
		{
			Draw_goodFriendNum(g, x, y, false);
		}

		/// <summary>Same; with withUnit the count is followed by "人".</summary>
		public void Draw_goodFriendNum(Graphics g, int x, int y, bool withUnit)
		{
			int friends = 0;
			for (int i = 0; i < goodFriend_appearWin_.Length; i++) {
				if (goodFriend_appearWin_[i]) {
					friends++;
				}
			}
			if (withUnit) {
				g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
				g.DrawString("人", x, y - 1, 4);
				x -= 12;
			}
			AppData.GetInstance().DrawNumImage(g, AppData.RESCOM_SEB_NUMBER08, friends, x, y, 0, 4);
		}
	}
}
