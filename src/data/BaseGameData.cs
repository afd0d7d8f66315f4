/*
 * A kind of game machine or facility (a catalogue entry). The fixed values come from
 * data/basegame.tsv; state_, develNum_, the params and the data params are run-time state.
 * The statics hold the build state and the special kinds that the screens recognise.
 */
using kairo.unity.ui;
using main;
using game;

namespace data
{
	public class BaseGameData
	{
		/** playHow_ of a prize machine (UFO catcher): its prize and its setting can be switched; 0 video game, 2 medal game, 1 and 3 facilities */
		public const int PLAYHOW_SWITCH = 4;

		/** GetInfoType(): a prize machine (prize and setting can be changed) */
		public const int INFOTYPE_PRIZEGAME = 2;

		/** GetInfoType(): a facility with an explanation only (no setting) */
		public const int INFOTYPE_FAIRYTALE = 3;

		/** Highest data param (genre points) */
		private const int DATAPARAM_MAX = 99999;

		/** Params 0..2 ratings, 3 the fee of one play, 4 the upkeep */
		public static string[] PARAM_NAME = { "趣味", "刺激", "易懂", "游戏费", "维护费" };

		/** {icon set, icon index} per param */
		public static int[][] PARAM_ICON_DATA = new int[][] {
			new int[] { 18, 6 },
			new int[] { 18, 5 },
			new int[] { 18, 4 },
			new int[] { 31, 0 },
			new int[] { 18, 8 },
		};

		public static int[] PARAM_MAXVALUE = { 999, 999, 999, 9999, 9999 };

		/** Data param 0: the genre points, spent as development funds */
		public static string[] DATA_NAME = { "类型点数" };

		/** Caption of the setting, per info type index */
		public static string[] INFO_DIFFICULT_CAPTION = { "难易度", "赠品难度", "勋章返还", "运转速度" };

		/** Names of the five setting levels, per info type index */
		public static string[][] INFO_DIFFICULT_LEVEL = new string[][] {
			new string[] { "非常简单", "简单", "普通", "难", "非常难" },
			new string[] { "很容易拿", "容易拿", "普通", "难拿", "很难拿" },
			new string[] { "很多", "较多", "普通", "较少", "很少" },
			new string[] { "很慢", "慢", "普通", "快", "很快" },
		};

		/** Special kinds (set by the loader from the "special" column) */
		public static BaseGameData gameData_ufo;
		public static BaseGameData gameData_drive;
		public static BaseGameData gameData_race;
		public static BaseGameData gameData_shoting;
		public static BaseGameData gameData_tmUse;

		/** Build state: index of the title being built, the title and its frame (direction) */
		public static int buildGameDataIndex = -1;
		public static GameData buildGameData;
		public static int buildMapchipFrame;

		/** Tab the build mode opens on (ChangeTBMode) */
		public static int buildTabMode_;

		//---- table values
		public int id_;
		public string name_;
		public string nameInitSet_;
		public string explain_;
		public int icon_;
		public int flag_;
		public int playHow_;
		/** 1 = game machine, otherwise a facility */
		public int playInfo_;
		public int buildType_;
		public int buildTabType_;
		public int mapchipDataId_;
		public int preparation_;
		public int infoType_;
		public int infoTypeIndex_;
		public int[] generationPopular_;
		/** [0] guest param raised by a game-room event, [1] the amount */
		public int[] gameRoomUpValue_;
		public int hscNeedParamId_;
		/** most development items a title of this kind can take */
		public int develCapacity_;
		/** copies of a title of this kind the player owns when a game starts */
		public int startNum_;

		//---- run-time state
		/** 0 locked, 1 available */
		public int state_;
		public int develNum_;
		public int[] param_;
		public int[] dataParam_;

		/// <summary>
		/// Places a new machine running gd at address (tile {x, y}) with the frame (direction),
		/// registers it on the tile and in the player's machine list, and returns it. With
		/// countUp the title's copy count goes down by one (a copy from stock is used); with
		/// newMark the machine's kind is marked available.
		/// </summary>
		public static GameMachine Build(int[] address, GameData gd, int frame, bool countUp, bool newMark)
		{
			GameMachine gm = new GameMachine(gd, address, frame);
			Mapchip mc = Map.GetMapchip(address[Map.ADDRESS_MAPX], address[Map.ADDRESS_MAPY]);
			mc.SetGameMachine(gm);
			UserData.GetInstance().gameMachineList_.AddElement(gm);
			if (countUp) {
				gd.AddNum(-1);
			}
			if (newMark) {
				gd.GetBaseGameData().state_ = 1;
			}
			return gm;
		}

		/// <summary>Sets the tab the build mode opens on.</summary>
		public static void ChangeTBMode(int mode)
		{
			buildTabMode_ = mode;
		}

		/// <summary>
		/// The player gets a title of kind baseId: the kind becomes available, and the owned,
		/// released title of that kind is returned, or a new one with no copies yet is made and added
		/// to the list (AddNum gives copies).
		/// </summary>
		public static GameData GetGame(int baseId)
		{
			AppData.GetInstance().baseGameData_[baseId].state_ = 1;
			java.util.Vector list = UserData.GetInstance().gameDataList_;
			for (int i = 0; i < list.Size(); i++) {
				GameData owned = (GameData)list.ElementAt(i);
				if (owned.baseGameDataId_ == baseId && owned.setInfo_ == 0) {
					return owned;
				}
			}
			GameData gd = GameData.GetPlainGameData(baseId);
			gd.uid_ = GameData.NewUid();
			gd.new_ = true;
			list.AddElement(gd);
			return gd;
		}

		/// <summary>Starts the development item choice for gd: only the start block stays, no gain is chosen and every held item can be used again.</summary>
		public static void Update_gameDevelItemList(GameData gd)
		{
			UserData udat = UserData.GetInstance();
			foreach (ItemData it in AppData.GetInstance().itemData_) {
				it.tempHaveNum = it.haveNum_;
			}
			udat.develBtmItemList_.RemoveAllElements();
			udat.develBtmItemList_.AddElement(new int[][] { new int[] { UserData.DATA_NONE } });
			for (int i = 0; i < udat.ary_develAdd_.Length; i++) {
				udat.ary_develAdd_[i] = 0;
			}
		}

		/// <summary>The explanation of the kind that gd (or m's title) belongs to, wrapped in the info window.</summary>
		public static void Draw_explain(Graphics g, int y, GameMachine m, GameData gd)
		{
			GameData title = m != null ? m.GetGameData() : gd;
			TextLayout.Draw(g, title.GetBaseGameData().explain_, 24, y, 192, 26, Graphics.GetColorOfRGB(0, 0, 0), 2, 1);
		}

		public int GetParam(int i)
		{
			return param_[i];
		}

		public void AddParam(int i, int v)
		{
			param_[i] = AppData.Clamp(param_[i] + v, 0, PARAM_MAXVALUE[i]);
		}

		public int GetDataParam(int i)
		{
			return dataParam_[i];
		}

		public void AddDataParam(int i, int v)
		{
			dataParam_[i] = GetVirtualAddData(i, v);
		}

		/// <summary>What GetDataParam(i) would be after AddDataParam(i, v).</summary>
		public int GetVirtualAddData(int i, int v)
		{
			return AppData.Clamp(dataParam_[i] + v, 0, DATAPARAM_MAX);
		}

		public int GetGenerationPopular(int gen)
		{
			return generationPopular_[gen];
		}

		public int GetHscNeedParamId()
		{
			return hscNeedParamId_;
		}

		public int GetInfoType()
		{
			return infoType_;
		}

		public int GetInfoTypeIndex()
		{
			return infoTypeIndex_;
		}

		public MapchipData GetMapchipData()
		{
			return AppData.GetInstance().mapchipData_[mapchipDataId_];
		}
	}
}
