/*
 * The shop map: tile lookup by address. The tiles themselves are AppData.mapchip_, rows of
 * columns ([y][x]); an address is an int[] {x, y}.
 */
using main;

namespace game
{
	public class Map
	{
		/** Slots of an address int[] */
		public const int ADDRESS_MAPX = 0;
		public const int ADDRESS_MAPY = 1;

		/// <summary>The tile at x, y; null outside the map or while there is no map.</summary>
		public static Mapchip GetMapchip(int x, int y)
		{
			Mapchip[][] chips = AppData.GetInstance().mapchip_;
			if (chips == null || y < 0 || y >= chips.Length || x < 0 || x >= chips[y].Length) {
				return null;
			}
			return chips[y][x];
		}

		/// <summary>
		/// Where characters come into the shop: the middle tile of the bottom row, the side that
		/// opens to the street; {0, 0} while there is no map.
		/// </summary>
		public static int[] GetEntranceAddress()
		{
			Mapchip[][] chips = AppData.GetInstance().mapchip_;
			if (chips == null || chips.Length == 0) {
				return new int[] { 0, 0 };
			}
			int y = chips.Length - 1;
			return new int[] { chips[y].Length / 2, y };
		}
	}
}
