/*
 * One tile of the shop map (AppData.mapchip_[y][x]): its tile type and the machine that stands
 * on it, if any. A machine larger than one tile is set on each tile it covers.
 */
using main;

namespace game
{
	public class Mapchip
	{
		/** Index into AppData.mapchipData_ */
		public int mapchipDataId_;
		/** The machine on this tile, null when the tile is empty */
		public GameMachine gameMachine_;

		public Mapchip(int mapchipDataId)
		{
			mapchipDataId_ = mapchipDataId;
		}

		public data.MapchipData GetMapchipData()
		{
			return AppData.GetInstance().mapchipData_[mapchipDataId_];
		}

		public GameMachine GetGameMachine()
		{
			return gameMachine_;
		}

		/// <summary>Puts gm on this tile; null empties it.</summary>
		public void SetGameMachine(GameMachine gm)
		{
			gameMachine_ = gm;
		}
	}
}
