/*
 * A machine standing on the shop floor, running one owned title (GameData). Its parameters are
 * the title's, moved by the setting (gameDifficult_, 0 easiest .. 4 hardest, 2 = normal), by
 * permanent boosts from tenant items, by the special corners it belongs to and, for a UFO
 * catcher, by its prize. It keeps its own play records and income.
 */
using kairo.unity.util;
using main;

namespace game
{
	public class GameMachine
	{
		//---- tables
		/** The normal setting (of 0..4), which leaves the title's parameters as they are */
		private const int DIFFICULT_NORMAL = 2;
		/** Percent moved per setting step away from normal */
		private const int DIFFICULT_STEP_RATE = 10;
		/** Percent of upkeep each special corner of the machine takes off, and the most taken off */
		private const int UPKEEP_CUT_PER_CORNER = 5;
		private const int UPKEEP_CUT_MAX = 50;
		/** Frames one screen picture of a running machine lasts, and the pictures in its loop */
		private const int GAMEANIME_FRAME_TIME = 4;
		private const int GAMEANIME_FRAME_NUM = 4;
		/** Frames of one bounce of a ride machine (drive, race) and its height in pixels */
		private const int GAMEANIME_BOUNCE_TIME = 16;
		private const int GAMEANIME_BOUNCE_H = 3;

		/// <summary>
		/// Display parameters handed to MapchipData.Draw_mapchip for a running machine:
		/// [0] flags (1 = screen on, 2 = the machine moves), [1] screen picture, [2] height it is
		/// lifted by. Shared buffer: GetGameDisplayModeUpdate fills and returns it.
		/// </summary>
		public static int[] tempGDParam = new int[3];

		/** Debug: 1 = show the machine animation with the two values below instead of the timed ones */
		public static int GAMEANIME_CHMODE = 0;
		public static int GAMEANIME_CHVALUE1 = 0;
		public static int GAMEANIME_CHVALUE2 = 0;
		/** Debug: when above 0, the ability every player is judged with */
		public static int debug_playerAbilityEva = 0;

		/// <summary>The display parameters of a running machine of kind bgd at time frame (tempGDParam, filled).</summary>
		public static int[] GetGameDisplayModeUpdate(data.BaseGameData bgd, int frame)
		{
			tempGDParam[0] = BitUtil.On(0, 1);
			tempGDParam[1] = frame / GAMEANIME_FRAME_TIME % GAMEANIME_FRAME_NUM;
			tempGDParam[2] = 0;
			// Ride machines (drive and race) rock their seat, and the player with it.
			if (bgd == data.BaseGameData.gameData_drive || bgd == data.BaseGameData.gameData_race) {
				tempGDParam[0] = BitUtil.On(tempGDParam[0], 2);
				tempGDParam[2] = (int)GameUtil.GetParabolaValue(GAMEANIME_BOUNCE_H, GAMEANIME_BOUNCE_TIME, frame % GAMEANIME_BOUNCE_TIME);
			}
			if (GAMEANIME_CHMODE == 1) {
				tempGDParam[1] = GAMEANIME_CHVALUE1;
				tempGDParam[2] = GAMEANIME_CHVALUE2;
			}
			return tempGDParam;
		}

		//---- state
		/** Unique machine id */
		public int uid_;
		/** The tile {x, y} the machine stands on */
		public int[] baseAddress_;
		/** Direction the machine was built in (MapchipData frame) */
		public int frame_;
		/** The title it runs */
		public data.GameData gameData_;
		/** Setting 0 (easiest) .. 4 (hardest) */
		public int gameDifficult_;
		/** [0] plays, [1] clears */
		public int[] playData_;
		/** Medals paid out this year (medal games) */
		public int yearMedalTotal_;
		/** Prizes paid out this year (UFO catchers) */
		public int yearPrize_;
		/** Income: [0] since it was built, [1] this year (fees less upkeep; may be negative) */
		public int[] recordIncome_;
		/** Permanent boosts per parameter (tenant items) */
		public int[] addParam_;
		/** Item id of the UFO catcher prize */
		public int ufoItem_;
		//---- worked out by UpdateParam
		/** Bonus per parameter from the special corners the machine belongs to */
		public int[] cornerParam_;
		/** Number of special corners the machine belongs to */
		public int cornerNum_;
		/** Popularity the prize adds (UFO catchers) */
		public int ufoPopular_;

		/// <summary>
		/// A new machine running gd on the tile address, built in direction frame: normal setting,
		/// no records, and (for every kind) the first UFO prize item as its prize.
		/// </summary>
		public GameMachine(data.GameData gd, int[] address, int frame)
		{
			gameData_ = gd;
			baseAddress_ = new int[] { address[Map.ADDRESS_MAPX], address[Map.ADDRESS_MAPY] };
			frame_ = frame;
			uid_ = NewUid();
			gameDifficult_ = DIFFICULT_NORMAL;
			playData_ = new int[2];
			recordIncome_ = new int[2];
			addParam_ = new int[data.BaseGameData.PARAM_NAME.Length];
			cornerParam_ = new int[data.BaseGameData.PARAM_NAME.Length];
			ufoItem_ = FirstUfoItem();
			UpdateParam();
		}

		/// <summary>One more than the highest uid of the machines in the shop.</summary>
		private static int NewUid()
		{
			java.util.Vector list = UserData.GetInstance().gameMachineList_;
			int uid = 0;
			for (int i = 0; i < list.Size(); i++) {
				uid = System.Math.Max(uid, ((GameMachine)list.ElementAt(i)).uid_ + 1);
			}
			return uid;
		}

		/// <summary>The first item that can be a UFO prize (0 when there is none).</summary>
		private static int FirstUfoItem()
		{
			data.ItemData[] items = AppData.GetInstance().itemData_;
			for (int i = 0; i < items.Length; i++) {
				if (items[i].ufoItemType_ >= 0) {
					return i;
				}
			}
			return 0;
		}

		public data.GameData GetGameData()
		{
			return gameData_;
		}

		public data.BaseGameData GetBaseGameData()
		{
			return gameData_.GetBaseGameData();
		}

		/// <summary>How far the setting moves a parameter, in percent: 80 at 0, 100 at normal, 120 at 4.</summary>
		private int GetDifficultRate()
		{
			return 100 + (gameDifficult_ - DIFFICULT_NORMAL) * DIFFICULT_STEP_RATE;
		}

		/// <summary>
		/// Parameter i as the machine runs it: the title's value with the boosts and corner
		/// bonuses, then the setting: a harder setting raises 刺激 (1) and lowers 易懂 (2), and on a
		/// medal game lowers the medal rate (3); upkeep (4) is cut by the corners.
		/// </summary>
		public int GetParam(int i)
		{
			int value = gameData_.GetParam(i) + addParam_[i] + cornerParam_[i];
			int rate = GetDifficultRate();
			if (i == 1) {
				value = value * rate / 100;
			}
			else if (i == 2) {
				value = value * (200 - rate) / 100;
			}
			else if (i == 3 && GetBaseGameData().playHow_ == 2) {
				value = value * (200 - rate) / 100;
			}
			else if (i == 4) {
				value = value * (100 - GetUpkeepCutRate()) / 100;
			}
			return AppData.Clamp(value, 0, data.BaseGameData.PARAM_MAXVALUE[i]);
		}

		/// <summary>Permanent boost of v to parameter i.</summary>
		public void AddParam(int i, int v)
		{
			addParam_[i] += v;
		}

		/// <summary>
		/// Works out again what the machine's surroundings give it: the special corners it belongs
		/// to (their first value adds to 易懂 (2), their second to the fee (3)) and its prize's pull.
		/// </summary>
		public void UpdateParam()
		{
			AppData apdat = AppData.GetInstance();
			for (int i = 0; i < cornerParam_.Length; i++) {
				cornerParam_[i] = 0;
			}
			cornerNum_ = 0;
			if (apdat.spCornerData_ != null) {
				for (int i = 0; i < apdat.spCornerData_.Length; i++) {
					data.SpCornerData sp = apdat.spCornerData_[i];
					if (data.SpCornerData.ChSpCornerData(sp, this)) {
						cornerParam_[2] += sp.efValue1_;
						cornerParam_[3] += sp.efValue2_;
						cornerNum_++;
					}
				}
			}
			ufoPopular_ = 0;
			if (GetBaseGameData().playHow_ == data.BaseGameData.PLAYHOW_SWITCH) {
				ufoPopular_ = apdat.itemData_[ufoItem_].ufoParam_[0];
			}
		}

		/// <summary>Popularity: the title's, plus the prize's pull, raised by an easy setting and lowered by a hard one.</summary>
		public int GetPopular()
		{
			int popular = gameData_.GetPopular() + ufoPopular_;
			return popular * (200 - GetDifficultRate()) / 100;
		}

		/// <summary>Income since the machine was built, or with year this year's; fees less upkeep.</summary>
		public int GetRecordIncome(bool year)
		{
			return recordIncome_[year ? 1 : 0];
		}

		public int GetUfoItem()
		{
			return ufoItem_;
		}

		public void SetUfoItem(int id)
		{
			ufoItem_ = id;
		}

		/// <summary>Percent taken off the upkeep: UPKEEP_CUT_PER_CORNER for each special corner, at most UPKEEP_CUT_MAX.</summary>
		public int GetUpkeepCutRate()
		{
			return System.Math.Min(cornerNum_ * UPKEEP_CUT_PER_CORNER, UPKEEP_CUT_MAX);
		}

		/// <summary>
		/// The character human plays once. The fee is the machine's (3) plus what the guest adds;
		/// a medal game sells medals for the guest's own stake instead and pays out by its medal
		/// rate. The player clears by ability against the setting, and playing warms the fire; on
		/// a UFO catcher a clear wins the prize if one is in stock (the guest keeps it and gets its
		/// bonus). Returns the money taken, which is also booked as income.
		/// </summary>
		public int Play(Human human)
		{
			data.GuestData gd = human.GetCharaData();
			data.BaseGameData bgd = GetBaseGameData();
			int money = gd.Get1PlayMoney(true);
			if (bgd.playHow_ != 2) {
				money += GetParam(3);
			}
			playData_[0]++;
			int ability = debug_playerAbilityEva > 0 ? debug_playerAbilityEva : gd.GetTmCharaEva();
			int clearRate = GameUtil.RateConvert(ability, 0, UserData.EVA_MAX, 10, 90, true) - (gameDifficult_ - DIFFICULT_NORMAL) * 15;
			bool clear = GameUtil.Random(100) < clearRate;
			if (bgd.playHow_ == 2) {
				// One medal is sold per 10 of the stake; the medal rate is the percent of them
				// that comes back, twice as many on a clear.
				int medal = money / 10 * GetParam(3) / 100;
				if (clear) {
					medal *= 2;
				}
				yearMedalTotal_ += medal;
				human.medal_[0] += medal;
			}
			if (clear) {
				playData_[1]++;
				if (bgd.playHow_ == data.BaseGameData.PLAYHOW_SWITCH) {
					WinPrize(gd);
				}
			}
			human.fire_ = System.Math.Min(human.fire_ + 1, data.GuestData.PARAM_VALUE_MAX[2]);
			gd.AddGameFavor(bgd.id_, 1);
			recordIncome_[0] += money;
			recordIncome_[1] += money;
			return money;
		}

		/// <summary>gd wins the UFO prize: one less in stock, the guest has it, and its bonus (ItemData.ufoItemGetParam_) is given.</summary>
		private void WinPrize(data.GuestData gd)
		{
			data.ItemData item = AppData.GetInstance().itemData_[ufoItem_];
			if (item.haveNum_ <= 0) {
				return;
			}
			item.haveNum_--;
			yearPrize_++;
			gd.ufoGetItem_[item.id_] = true;
			int kind = item.ufoItemGetParam_[0];
			int amount = item.ufoItemGetParam_[1];
			if (kind == 0) {
				gd.AddParam(2, amount);
			}
			else if (kind == 1) {
				UserData.GetInstance().AddHeart(amount);
			}
			else if (kind == 2) {
				gd.AddParam(0, amount);
			}
			else if (kind == 3) {
				gd.AddParam(1, amount);
			}
			else if (kind == 4) {
				gd.AddParam(3, amount);
			}
		}

		/// <summary>The upkeep due (parameter 4), booked against the income; returns it for the caller to pay.</summary>
		public int PayUpkeep()
		{
			int upkeep = GetParam(4);
			recordIncome_[0] -= upkeep;
			recordIncome_[1] -= upkeep;
			return upkeep;
		}

		/// <summary>A new year: this year's income, medals and prizes start again from 0.</summary>
		public void NewYear()
		{
			recordIncome_[1] = 0;
			yearMedalTotal_ = 0;
			yearPrize_ = 0;
		}
	}
}
