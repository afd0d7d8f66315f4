/*
 * A high-score challenge on one kind of game. The target score and the cost rise with each rank
 * reached. The fixed values come from data/hsc.tsv; rank_ and priScore_ are run-time state.
 */
namespace data
{
	public class HscData
	{
		/** Debug: 1 counts every challenge as cleared */
		public static int CH_HSC_OK = 0;

		/** How a challenge is paid: 1 money, 0 satisfaction points (hearts) */
		public const int COSTMODE = 0;

		public const string HSC_NAME = "高分挑战";

		/**
		 * Rise of the fee of one play when the level with index n (rank_ before LvUp) is cleared; the
		 * bonus screen shows n + 1 of 5 stars. The last index is the top level, which has no challenge.
		 */
		public static int[] RANKUP_ADDPRICE = { 10, 20, 30, 50, 100, 0 };

		//---- table values
		public int id_;
		/** the kind of game (index into AppData.baseGameData_) */
		public int game_;
		public int purpose_;
		public int purposeStep_;
		public int cost_;
		public int costStep_;

		//---- run-time state
		public int rank_;
		/** score of the last attempt that fell short */
		public int priScore_;

		/// <summary>Cost of one challenge at the current rank.</summary>
		public int GetCost()
		{
			return cost_ + costStep_ * rank_;
		}

		/// <summary>The score to beat at the current rank.</summary>
		public int GetPurposeValue()
		{
			return purpose_ + purposeStep_ * rank_;
		}

		/// <summary>The next rank (up to the last of RANKUP_ADDPRICE); the last short score is forgotten.</summary>
		public void LvUp()
		{
			if (rank_ < RANKUP_ADDPRICE.Length - 1) {
				rank_++;
			}
			priScore_ = 0;
		}
	}
}
