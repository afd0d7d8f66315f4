/*
 * A tournament: the opposing team, who may enter, its strength and its rewards. The fixed values
 * come from data/tm.tsv; state_ and the counters in tm_ are run-time state.
 */
using main;
using game;

namespace data
{
	public class TMData
	{
		/** Reward rate in percent per rank index 0..6 (F..S) */
		public static int[] TMRET_RANKRATE = { 60, 80, 100, 120, 140, 170, 200 };

		/** tm_ slots */
		private const int TM_WIN = 1;
		private const int TM_TROPHY = 5;
		private const int TM_LVUP_TOTAL = 9;
		private const int TM_SIZE = 10;

		//---- table values
		public int id_;
		public string name_;
		public string explain_;
		/** 0 normal, 1 exhibition (repeatable), 2 association team, 3 special */
		public int type_;
		/** shown rank 0..6 (F..S); -1 = from the level */
		public int dispRank_;
		public int joinCost_;
		public int month_;
		/** -1 anyone, 0 by generation, 1 by gender */
		public int entry_type_;
		public int[] entry_value_;
		public bool oneMatch_;
		public int[] ntmGuestData_;
		public int[] ntmChara_;
		public string[] ntmPlayerName_;
		/** strength of the first match and of the final (0..UserData.EVA_MAX) */
		public int[] lv_;
		public int lvUpAdd_;
		public int victoryMoney_;
		public int victoryHeart_;
		public int victoryPopular_;
		public int prizeGuest_;
		public string execsScript_prize_;
		public int rankUp_;
		public int tmJoinPrizeLv_;

		//---- run-time state
		/** 0 not held, 1 open for entry, 2 finished */
		public int state_;
		/**
		 * [0] entries, [1] wins, [2] win streak, [3] played, [4] reset on entry, [5] trophy mark,
		 * [7] wins at the last revenge, [8] last revenge level gain, [9] all revenge gains
		 */
		public int[] tm_ = new int[TM_SIZE];

		public void ChangeState(int s)
		{
			state_ = s;
		}

		/// <summary>Trophy mark: 1 entered, 4 won; a mark is never lowered.</summary>
		public void ChangeTrophy(int t)
		{
			if (t > tm_[TM_TROPHY]) {
				tm_[TM_TROPHY] = t;
			}
		}

		/// <summary>Opponents per match.</summary>
		public int GetMemberNum()
		{
			return ntmGuestData_.Length;
		}

		/// <summary>Strength of match i (0 first, 1 final); withRevenge adds the gains of revenge matches.</summary>
		public int GetTMLv(int i, bool withRevenge)
		{
			int lv = lv_[AppData.Clamp(i, 0, lv_.Length - 1)];
			if (withRevenge) {
				lv += tm_[TM_LVUP_TOTAL];
			}
			return AppData.Clamp(lv, 0, UserData.EVA_MAX);
		}

		/// <summary>Strength gained by each revenge match.</summary>
		public int GetTMLvUpAddValue()
		{
			return lvUpAdd_;
		}

		public int GetTmMonth()
		{
			return month_;
		}

		/// <summary>Store popularity for a victory: the table value, and half again for each rank of the tournament above C.</summary>
		public int GetTournamentVictoryAddPopular()
		{
			int rank = dispRank_ >= 0 ? dispRank_ : GuestData.GetTmCharaRankIndex(GetTMLv(0, true));
			return victoryPopular_ + victoryPopular_ * AppData.ClampMin(rank - 3, 0) / 2;
		}

		/// <summary>Hearts for winning again.</summary>
		public int GetTournamentVictoryHeart()
		{
			return victoryHeart_;
		}

		/// <summary>Money for the first victory.</summary>
		public int GetTournamentVictoryMoney()
		{
			return victoryMoney_;
		}

		/// <summary>gd meets the entry condition: its generation (entry_type_ 0) or gender (1) is listed; anyone when nothing is listed.</summary>
		public bool IsEntryAble(GuestData gd)
		{
			if (entry_type_ < 0 || entry_value_.Length == 0) {
				return true;
			}
			int value = entry_type_ == 0 ? gd.generation_ : gd.gender_;
			for (int i = 0; i < entry_value_.Length; i++) {
				if (entry_value_[i] == value) {
					return true;
				}
			}
			return false;
		}

		public bool IsOneMatch()
		{
			return oneMatch_;
		}

		/// <summary>The tournament was won before, so the next entry is a revenge match.</summary>
		public bool IsRevenge()
		{
			return tm_[TM_WIN] > 0;
		}
	}
}
