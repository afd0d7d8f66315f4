/*
 * A tile or building type of the shop map: its sprite in the map chip resource, its flags and the
 * offsets of the places people take on it (data/mapchip.tsv).
 */
using kairo.unity.ui;
using main;
using game;

namespace data
{
	public class MapchipData
	{
		/** flag_ bit: a spot from which a guest playing here can be watched */
		public const int FLAG_THREESPOT = 1;

		/** Offsets {x, y, depth} of the automatic door per pattern, open and closed */
		public static int[][] AUTODOOR_OFFPOS_OPEN = new int[][] {
			new int[] { -12, 0, 1 },
			new int[] { 12, 0, 1 },
		};
		public static int[][] AUTODOOR_OFFPOS_CLOSE = new int[][] {
			new int[] { -4, 0, 1 },
			new int[] { 4, 0, 1 },
		};

		/** Alpha of the automatic door and of the window glass */
		public static int AUTODOOR_ALPHA = 160;
		public static int WINDOW_ALPHA = 128;

		//---- table values
		public int id_;
		public string name_;
		/** sprite sheet in AppData.resMapChip_ */
		public int seb_;
		public int flag_;
		/** 0 = a machine can stand here */
		public int buildAreaInfo_;
		/** 0 or 1: how a machine is set on it (its frame / direction) */
		public int buildLayoutPattern_;
		/** {x, y} of each seat */
		public int[][] offPos_;
		/** depth options per frame */
		public int[][] depthOption_;

		/// <summary>Draws frame of chip mapchipDataId with its anchor at (x, y).</summary>
		public static void DrawMapchip(Graphics g, int x, int y, int mapchipDataId, int frame)
		{
			AppData apdat = AppData.GetInstance();
			MapchipData md = apdat.mapchipData_[mapchipDataId];
			apdat.resMapChip_.seb[md.seb_].DrawFrame(g, x, y, apdat.resMapChip_.img, frame, -1);
		}

		/// <summary>Draws frame of chip mapchipDataId centred on (x, y) (preview frames).</summary>
		public static void DrawMapchip2(Graphics g, int x, int y, int mapchipDataId, int frame)
		{
			AppData apdat = AppData.GetInstance();
			MapchipData md = apdat.mapchipData_[mapchipDataId];
			SpriteSheet seb = apdat.resMapChip_.seb[md.seb_];
			int[] rect = seb.GetSprite(frame, 0);
			seb.DrawFrame(g, x - rect[4] / 2 - rect[6], y - rect[5] / 2 - rect[7], apdat.resMapChip_.img, frame, -1);
		}

		/// <summary>
		/// Draws md in frame (direction) at (x, y). disp is a running machine's display parameters
		/// (GameMachine.GetGameDisplayModeUpdate: [0] flags, 1 screen on and 2 moving, [1] screen
		/// picture, [2] lift); null draws it still. opt is added to the screen picture. The sheets
		/// draw at their own size, the only scale (1) the callers use.
		/// </summary>
		public static void Draw_mapchip(Graphics g, int x, int y, int frame, MapchipData md, int scale, int[] disp, int opt)
		{
			AppData apdat = AppData.GetInstance();
			SpriteSheet seb = apdat.resMapChip_.seb[md.seb_];
			int lift = 0;
			int picture = -1;
			if (disp != null) {
				if (kairo.unity.util.BitUtil.Check(disp[0], 2)) {
					lift = disp[2];
				}
				if (kairo.unity.util.BitUtil.Check(disp[0], 1)) {
					picture = disp[1] + opt;
				}
			}
			seb.DrawFrame(g, x, y - lift, apdat.resMapChip_.img, frame, picture);
		}

		/// <summary>An owned title whose kind of game stands on this chip, null when there is none.</summary>
		public GameData GetGameData()
		{
			java.util.Vector titles = UserData.GetInstance().gameDataList_;
			for (int i = 0; i < titles.Size(); i++) {
				GameData gd = (GameData)titles.ElementAt(i);
				if (gd.GetBaseGameData().mapchipDataId_ == id_) {
					return gd;
				}
			}
			return null;
		}
	}
}
