/*
 * A reward that tournament points unlock. The fixed values come from data/tmbonus.tsv; state_ is
 * run-time state (0 hidden, 1 available, 2 taken).
 */
using game;
using main;

namespace data
{
	public class TMBonusData
	{
		//---- table values
		public int id_;
		/** 0 hearts, 1 an item */
		public int prize_type_;
		/** item id when prize_type_ is 1 */
		public int prize_dataId_;
		public int prize_num_;
		/** tournament points (UserData.tmTotalData_[TTD_DATA_POINT]) that unlock it */
		public int needPoint_;

		//---- run-time state
		public int state_;

		/// <summary>Makes every hidden bonus whose points are reached available.</summary>
		public static void ChTMBonus()
		{
			int point = UserData.GetInstance().tmTotalData_[UserData.TTD_DATA_POINT];
			TMBonusData[] bonuses = AppData.GetInstance().tmBonusData_;
			for (int i = 0; i < bonuses.Length; i++) {
				if (bonuses[i].state_ == 0 && point >= bonuses[i].needPoint_) {
					bonuses[i].ChangeState(1);
				}
			}
		}

		public void ChangeState(int s)
		{
			state_ = s;
		}
	}
}
