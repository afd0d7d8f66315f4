/*
 * A battle character used in tournaments. The fixed values come from data/actchara.tsv;
 * state_, winNum_ and isAchivePerfect_ are run-time state.
 */
namespace data
{
	public class ActChara
	{
		public int id_;
		public string name_;
		/** frame of the name logo (AppData.resTM_ seb 6) */
		public int nameLogoIndex_;

		/** 1 = can be chosen */
		public int state_;
		public int winNum_;
		/** won with full power left */
		public bool isAchivePerfect_;
	}
}
