/*
 * The conditions of one store rank-up (data/rankup.tsv, one row per rank). Each condition is a
 * kind (TERM_NAME row) and a target value; ChRankUpTerm works out where the player stands.
 */
using main;
using game;

namespace data
{
	public class RankUpTerm
	{
		/** Highest store rank */
		private const int RANK_MAX = 5;

		/** Per condition of the current check: met, and the value now */
		public static bool[] rankUpTerm_ch = new bool[0];
		public static int[] rankUpTerm_value = new int[0];

		/**
		 * {text (%s = the game's name for kind 3), unit} per condition kind: 0 money, 1 store
		 * popularity, 2 machines, 3 own a game, 4 titles, 5 clerks, 6 regular guests, 7 tournament
		 * victories, 8 hearts, 9 activity level, 10 high-score challenges, 11 developments
		 */
		public static string[][] TERM_NAME = new string[][] {
			new string[] { "资金", "日元" },
			new string[] { "店人气", "点" },
			new string[] { "游戏机数量", "台" },
			new string[] { "拥有%s", "" },
			new string[] { "游戏种类", "种" },
			new string[] { "店员人数", "人" },
			new string[] { "常客人数", "人" },
			new string[] { "大会优胜", "次" },
			new string[] { "满意点数", "点" },
			new string[] { "活动等级", "级" },
			new string[] { "高分挑战成功", "次" },
			new string[] { "游戏研发", "次" },
		};

		public int rank_;
		public int[] terms_;
		/** target per condition (kind 3: the base game id) */
		public int[] termValues_;

		/// <summary>Fills rankUpTerm_value and rankUpTerm_ch for the conditions of rank.</summary>
		public static void ChRankUpTerm(int rank)
		{
			RankUpTerm term = AppData.GetInstance().rankUpTerm_[rank];
			rankUpTerm_value = new int[term.terms_.Length];
			rankUpTerm_ch = new bool[term.terms_.Length];
			for (int i = 0; i < term.terms_.Length; i++) {
				int value = GetTermValue(term.terms_[i], term.termValues_[i]);
				rankUpTerm_value[i] = value;
				rankUpTerm_ch[i] = term.terms_[i] == 3 ? value > 0 : value >= term.termValues_[i];
			}
		}

		/// <summary>The store goes up one rank (up to RANK_MAX); the conditions of the new rank are checked.</summary>
		public static void UpRank()
		{
			UserData udat = UserData.GetInstance();
			if (udat.nowRank_ >= RANK_MAX) {
				return;
			}
			udat.nowRank_++;
			if (udat.nowRank_ < AppData.GetInstance().rankUpTerm_.Length) {
				ChRankUpTerm(udat.nowRank_);
			}
		}

		/// <summary>Where the player stands for condition kind (target is the base game id for kind 3).</summary>
		private static int GetTermValue(int kind, int target)
		{
			AppData apdat = AppData.GetInstance();
			UserData udat = UserData.GetInstance();
			switch (kind) {
			case 0:
				return (int)AppData.ClampMax(apdat.save_.lngs[AppData.SAVEL_MONEY], int.MaxValue);
			case 1:
				return udat.GetStorePopular();
			case 2:
				return udat.gameMachineList_.Size();
			case 3: {
				int owned = 0;
				for (int i = 0; i < udat.gameDataList_.Size(); i++) {
					if (((GameData)udat.gameDataList_.ElementAt(i)).baseGameDataId_ == target) {
						owned++;
					}
				}
				return owned;
			}
			case 4:
				return udat.gameDataList_.Size();
			case 5:
				return udat.clerkList_.Size();
			case 6: {
				int regulars = 0;
				for (int i = 0; i < apdat.guestData_.Length; i++) {
					GuestData gd = apdat.guestData_[i];
					if (gd.state_ == GuestData.STATE_ASSIGN && gd.charaType_ == 0) {
						regulars++;
					}
				}
				return regulars;
			}
			case 7:
				return udat.tmTotalData_[UserData.TTD_NUM_VICTORY];
			case 8:
				return udat.heartNum_;
			case 9:
				return udat.actMeter_[UserData.ACTM_LV];
			case 10:
				return udat.hscAchieveNum_;
			case 11: {
				int developments = 0;
				for (int i = 0; i < apdat.baseGameData_.Length; i++) {
					developments += apdat.baseGameData_[i].develNum_;
				}
				return developments;
			}
			}
			return 0;
		}
	}
}
