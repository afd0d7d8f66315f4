/*
 * A special corner: a group of kinds of game (tenants) that, all placed in the shop, give a bonus.
 * The fixed values come from data/spcorner.tsv; state_, new_, isExist_ and isBuildable_ are
 * run-time state.
 */
using main;
using game;

namespace data
{
	public class SpCornerData
	{
		/** state_: discovered */
		public const int STATE_ASSIGN = 1;

		//---- table values
		public int id_;
		public string name_;
		/** bit 2: hidden from the lists */
		public int flag_;
		/** popularity bonus of the corner's machines */
		public int efValue1_;
		/** fee-per-play bonus of the corner's machines */
		public int efValue2_;
		/** the kinds of game (base game ids) that make the corner */
		public int[] tenantList_;

		//---- run-time state
		public int state_;
		public bool new_;
		/** every kind of the corner stands in the shop */
		public bool isExist_;
		/** the player owns a title of every kind, so the corner can be set up */
		public bool isBuildable_;

		/// <summary>gm's kind of game belongs to corner sp.</summary>
		public static bool ChSpCornerData(SpCornerData sp, GameMachine gm)
		{
			int baseId = gm.GetBaseGameData().id_;
			for (int i = 0; i < sp.tenantList_.Length; i++) {
				if (sp.tenantList_[i] == baseId) {
					return true;
				}
			}
			return false;
		}

		/// <summary>The frame (direction) a machine built on mc takes: the layout pattern of the tile.</summary>
		public static int GetSetTileDirectInfo(Mapchip mc)
		{
			return mc.GetMapchipData().buildLayoutPattern_;
		}

		/// <summary>Sets isBuildable_ of every corner: a title of each of its kinds is owned.</summary>
		public static void SetBuildable()
		{
			java.util.Vector titles = UserData.GetInstance().gameDataList_;
			SpCornerData[] corners = AppData.GetInstance().spCornerData_;
			for (int i = 0; i < corners.Length; i++) {
				bool all = true;
				for (int j = 0; j < corners[i].tenantList_.Length && all; j++) {
					bool owned = false;
					for (int k = 0; k < titles.Size() && !owned; k++) {
						owned = ((GameData)titles.ElementAt(k)).baseGameDataId_ == corners[i].tenantList_[j];
					}
					all = owned;
				}
				corners[i].isBuildable_ = all;
			}
		}

		/// <summary>Sets isExist_ of every corner: a machine of each of its kinds stands in the shop.</summary>
		public static void SetDepartSpFloorInfo()
		{
			java.util.Vector machines = UserData.GetInstance().gameMachineList_;
			SpCornerData[] corners = AppData.GetInstance().spCornerData_;
			for (int i = 0; i < corners.Length; i++) {
				bool all = true;
				for (int j = 0; j < corners[i].tenantList_.Length && all; j++) {
					bool placed = false;
					for (int k = 0; k < machines.Size() && !placed; k++) {
						placed = ((GameMachine)machines.ElementAt(k)).GetBaseGameData().id_ == corners[i].tenantList_[j];
					}
					all = placed;
				}
				corners[i].isExist_ = all;
			}
		}

		/// <summary>Sets state_; on being discovered the corner gets the NEW mark.</summary>
		public void ChangeState(int s)
		{
			if (s == STATE_ASSIGN && state_ != STATE_ASSIGN) {
				new_ = true;
			}
			state_ = s;
		}
	}
}
