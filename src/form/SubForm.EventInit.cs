using System;
using java.util;
using kairo.unity.ui;
using data;
using game;
using main;

namespace form
{
	// イベント画面・アイテム選択の初期化
	public partial class SubForm : MyFormBase
	{
		/// <summary>Frames over which the guests of a gathering start their jumps, one after another.</summary>
		const int CAP_JAMPSTART_FIRST	= 10;
		const int CAP_JAMPSTART_LAST	= 60;

		/// <summary>Special bonus of a gathering: activity points for it.</summary>
		const int SPBONUS_VALUE_SMALL	= 5;
		const int SPBONUS_VALUE			= 10;
		const int SPBONUS_VALUE_BIG		= 15;

		/// <summary>Guests of one generation (or friend pairs) that make a special bonus.</summary>
		const int SPBONUS_MEMBER_MIN	= 3;

		/// <summary>
		/// Set-up of the event screens that share Update_eventCommon/Draw_eventCommon: the gatherings 47
		/// and 79 (guests, their bonuses, special bonuses, the counted gains and the closing text), the
		/// development scenes 53/55, the activity plan 63, the challenge animation 70 and the machine
		/// item scene 96. Every screen starts on page 0 with the first button.
		/// </summary>
		void Init_eventCommon(int type)
		{
			page_ = 0;
			select_ = 0;
			frame_ = 0;
			if (type == TYPE_VACATION_P2_CAP_FINISH || type == TYPE_GAMEROOM2_FINISH) {
				Init_gatheringFinish(type);
			} else if (type == TYPE_DEVEL_NV_ANIME || type == TYPE_DEVEL_NV_ANIME_STUDY) {
				if (gameData_ == null) {
					gameData_ = udat_.GetGameDevelGameData();
				}
				GuestList = new Vector();
				for (int i = 0; i < udat_.clerkList_.Size() && GuestList.Size() < 2; i++) {
					GuestList.AddElement(((Human)udat_.clerkList_.ElementAt(i)).GetCharaData());
				}
				GuestParamList = new Vector();
				Init_anime(type);
			} else if (type == TYPE_APLAN_TOP_NEWVER_P2) {
				GuestList = GetStoreGuests(2);
			} else if (type == TYPE_ASSO_CHALLENGE_ANIME_NEWVER) {
				Init_anime(type);
			} else if (type == TYPE_TENANT_ITEM_ANIME) {
				Init_tenantItem();
			}
		}

		/// <summary>Up to max guests in the store now (state 1, customers), in random order.</summary>
		Vector GetStoreGuests(int max)
		{
			Vector all = new Vector();
			for (int i = 0; i < apdat_.guestData_.Length; i++) {
				GuestData gd = apdat_.guestData_[i];
				if (gd.state_ == 1 && gd.charaType_ == 0) {
					all.AddElement(gd);
				}
			}
			Vector list = new Vector();
			while (all.Size() > 0 && list.Size() < max) {
				int idx = GameUtil.Random(all.Size());
				list.AddElement(all.ElementAt(idx));
				all.RemoveElementAt(idx);
			}
			return list;
		}

		/// <summary>
		/// The end of a vacation event (47) or game room meeting (79) with the guests of
		/// udat_.activityCapList_. GuestParamList[k] = CAPARY_* {jump start, bonus kind, bonus, -, fire gain,
		/// aura}; ReserveList = special bonuses {GAMEROOM_SPBONUS_*, activity points, generation or -1};
		/// effValue_ rows = {activity points, the title's genre points}.
		/// </summary>
		void Init_gatheringFinish(int type)
		{
			GameData gameData = type == TYPE_VACATION_P2_CAP_FINISH ? udat_.GetVacanceGameData() : udat_.GetGameRoomGameData();
			BaseGameData bgData = gameData.GetBaseGameData();
			GuestList = new Vector();
			for (int i = 0; i < udat_.activityCapList_.Size(); i++) {
				GuestList.AddElement(udat_.activityCapList_.ElementAt(i));
			}
			int n = GuestList.Size();
			GuestParamList = new Vector();
			for (int k = 0; k < n; k++) {
				GuestData guest = (GuestData)GuestList.ElementAt(k);
				bool aura = guest.IsAura();
				int[] cand = new int[CAPARY_MAX];
				cand[CAPARY_JAMPSTART_CNT] = GameUtil.RateConvert(k, 0, Math.Max(1, n - 1), CAP_JAMPSTART_FIRST, CAP_JAMPSTART_LAST, true);
				int kind;
				int value;
				if (type == TYPE_VACATION_P2_CAP_FINISH) {
					kind = AppData.Clamp(activityData_.vacationEffect_, 0, ActivityData.VAEFF_ICONDATA.Length - 1);
					value = GetVacationBonusValue(kind);
				} else {
					kind = bgData.gameRoomUpValue_[0];
					value = 1 + GameUtil.Random(3) + AppData.ClampMax(guest.gameFavor_[bgData.id_] / 10, 3);
					cand[CAPARY_VAEVENT_FIRE_UP] = 1 + GameUtil.Random(3);
				}
				if (aura) {
					value *= 2;
				}
				cand[CAPARY_VAEVENT_DATA] = kind;
				cand[CAPARY_VAEVENT_VALUE] = value;
				cand[CAPARY_VAEVENT_IS_FIRE] = aura ? 1 : 0;
				GuestParamList.AddElement(cand);
			}

			ReserveList = GetGatheringSpBonus();
			int spBonus = 0;
			for (int i = 0; i < ReserveList.Size(); i++) {
				spBonus += ((int[])ReserveList.ElementAt(i))[1];
			}

			int[] upValue = GetGameRoomUpValue(bgData);
			int actAdd = upValue[0] + spBonus;
			int dataAdd = upValue[1];
			int[][] effRes = JTool.MakeArray<int[][]>(2, EFFVALUE_MAX);
			int actSum = udat_.actMeter_[UserData.ACTM_VALUESUM];
			effRes[0][EFFVALUE_VALUE] = actSum;
			effRes[0][EFFVALUE_VALUE_START] = actSum;
			effRes[0][EFFVALUE_VALUE_GOAL] = actSum + actAdd;
			effRes[0][EFFVALUE_ADD] = actAdd;
			effRes[0][EFFVALUE_VALUE_DISP] = actSum;
			int data0 = bgData.GetDataParam(0);
			effRes[1][EFFVALUE_VALUE] = data0;
			effRes[1][EFFVALUE_VALUE_START] = data0;
			effRes[1][EFFVALUE_VALUE_GOAL] = bgData.GetVirtualAddData(0, dataAdd);
			effRes[1][EFFVALUE_ADD] = dataAdd;
			effRes[1][EFFVALUE_VALUE_DISP] = data0;
			int[][] effIdx = JTool.MakeArray<int[][]>(1, EFFMETER_MAX);
			effIdx[0][EFFMETER_VALUE] = udat_.actMeter_[UserData.ACTM_VALUE];
			effIdx[0][EFFMETER_VALUESUM] = actSum;
			effIdx[0][EFFMETER_LV] = udat_.actMeter_[UserData.ACTM_LV];
			Init_effValue(type, effRes, effIdx);

			string message;
			if (type == TYPE_VACATION_P2_CAP_FINISH) {
				message = activityData_.name_ + "圆满结束了！<br>大家都玩得很开心。";
			} else {
				message = "游戏交流会圆满结束了！<br>大家的关系变得更好了。";
			}
			textLay_ = new TextLayout();
			textLay_.SetSize(173, 35);
			textLay_.SetLineSpace(TEXT_LINESPACE);
			textLay_.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
			textLay_.SetText(message);
			textLay_.SetAnchor(2);
			textLay_.SetSpeed(1500);
		}

		/// <summary>Amount of a vacation bonus of kind (ActivityData.AddBonusValue): parameters, hearts, favour, clerk popularity, friendship.</summary>
		static int GetVacationBonusValue(int kind)
		{
			if (kind < GuestData.PARAM_NAME.Length) {
				return 2 + GameUtil.Random(4);
			}
			if (kind == 4) {
				return 5 + GameUtil.Random(6);
			}
			if (kind == 7) {
				return 10 + GameUtil.Random(11);
			}
			return 1 + GameUtil.Random(3);
		}

		/// <summary>
		/// Special bonuses of the guests in GuestList: all men / all women, all of one generation (or at
		/// least three of one), all clerks, and three or more pairs of good friends.
		/// </summary>
		Vector GetGatheringSpBonus()
		{
			Vector list = new Vector();
			int n = GuestList.Size();
			if (n < 2) {
				return list;
			}
			int men = 0;
			int clerks = 0;
			int[] gene = new int[6];
			for (int k = 0; k < n; k++) {
				GuestData gd = (GuestData)GuestList.ElementAt(k);
				if (gd.gender_ == 0) {
					men++;
				}
				if (gd.charaType_ == 1) {
					clerks++;
				}
				if (gd.generation_ >= 0 && gd.generation_ < gene.Length) {
					gene[gd.generation_]++;
				}
			}
			if (n >= SPBONUS_MEMBER_MIN && men == n) {
				list.AddElement(new int[] { GAMEROOM_SPBONUS_ALL_MAN, SPBONUS_VALUE, -1 });
			} else if (n >= SPBONUS_MEMBER_MIN && men == 0) {
				list.AddElement(new int[] { GAMEROOM_SPBONUS_ALL_WOMAN, SPBONUS_VALUE, -1 });
			}
			int topGene = 0;
			for (int i = 1; i < gene.Length; i++) {
				if (gene[i] > gene[topGene]) {
					topGene = i;
				}
			}
			if (n >= SPBONUS_MEMBER_MIN && gene[topGene] == n) {
				list.AddElement(new int[] { GAMEROOM_SPBONUS_ALL_GENERATION, SPBONUS_VALUE_BIG, topGene });
			} else if (gene[topGene] >= SPBONUS_MEMBER_MIN) {
				list.AddElement(new int[] { GAMEROOM_SPBONUS_COMMON_GENERATION, SPBONUS_VALUE_SMALL, topGene });
			}
			if (clerks == n) {
				list.AddElement(new int[] { GAMEROOM_SPBONUS_ALL_CLERK, SPBONUS_VALUE, -1 });
			}
			int pairs = 0;
			for (int a = 0; a < n; a++) {
				GuestData ga = (GuestData)GuestList.ElementAt(a);
				for (int b = a + 1; b < n; b++) {
					GuestData gb = (GuestData)GuestList.ElementAt(b);
					if (ga.goodFriend_appearWin_[gb.id_]) {
						pairs++;
					}
				}
			}
			if (pairs >= SPBONUS_MEMBER_MIN) {
				list.AddElement(new int[] { GAMEROOM_SPBONUS_2PAIR_3, SPBONUS_VALUE, -1 });
			}
			return list;
		}

		/// <summary>
		/// Using itemData_ on gameMachine_ (96): the item is spent, the fit of the item to the machine is
		/// worked out (ItemData.tenantItemCombi), and effValue_ rows 0..2 count the machine's parameters
		/// 0..2 up by the item's boosts (tenantItemUp_ columns 1..3).
		/// </summary>
		void Init_tenantItem()
		{
			GameMachine gm = gameMachine_;
			ItemData item = itemData_;
			if (baseGameData_ == null) {
				baseGameData_ = gm.GetBaseGameData();
			}
			GuestList = GetStoreGuests(2);
			int[] up = new int[3];
			for (int p = 0; p < up.Length; p++) {
				up[p] = p + 1 < item.tenantItemUp_.Length ? item.tenantItemUp_[p + 1] : 0;
			}
			ItemData.tenantItemCombi = GetTenantItemCombi(gm, up);
			int[][] effRes = JTool.MakeArray<int[][]>(up.Length, EFFVALUE_MAX);
			for (int p = 0; p < up.Length; p++) {
				int add = up[p];
				if (ItemData.tenantItemCombi == 0) {
					add = add * 3 / 2;
				} else if (ItemData.tenantItemCombi == 2) {
					add = add / 2;
				}
				int now = gm.GetParam(p);
				int goal = AppData.Clamp(now + add, 0, BaseGameData.PARAM_MAXVALUE[p]);
				effRes[p][EFFVALUE_VALUE] = now;
				effRes[p][EFFVALUE_VALUE_START] = now;
				effRes[p][EFFVALUE_VALUE_GOAL] = goal;
				effRes[p][EFFVALUE_ADD] = add;
				effRes[p][EFFVALUE_VALUE_DISP] = now;
			}
			Init_effValue(TYPE_TENANT_ITEM_ANIME, effRes, null);
			item.AddItem(-1);
			Init_anime(TYPE_TENANT_ITEM_ANIME);
		}

		/// <summary>
		/// How well the boosts fit the machine: 0 good (the biggest boost goes to its weakest parameter),
		/// 2 poor (to its strongest), 1 ordinary, -1 when the item boosts none of them.
		/// </summary>
		static int GetTenantItemCombi(GameMachine gm, int[] up)
		{
			int best = -1;
			for (int p = 0; p < up.Length; p++) {
				if (up[p] > 0 && (best == -1 || up[p] > up[best])) {
					best = p;
				}
			}
			if (best == -1) {
				return -1;
			}
			int weakest = 0;
			int strongest = 0;
			for (int p = 1; p < up.Length; p++) {
				int rate = gm.GetParam(p) * 100 / BaseGameData.PARAM_MAXVALUE[p];
				if (rate < gm.GetParam(weakest) * 100 / BaseGameData.PARAM_MAXVALUE[weakest]) {
					weakest = p;
				}
				if (rate > gm.GetParam(strongest) * 100 / BaseGameData.PARAM_MAXVALUE[strongest]) {
					strongest = p;
				}
			}
			if (best == weakest) {
				return 0;
			}
			if (best == strongest) {
				return 2;
			}
			return 1;
		}

		//----------------------------------------------------------------
		// アイテム選択

		/// <summary>
		/// GuestList = the items a selection screen offers: 52 development items held, 85 items held to
		/// give a guest, 86 every prize (the guest's own are shown), 94 items held that boost a machine,
		/// 95 prizes held or sold. An empty list shows why and closes the screen.
		/// </summary>
		void Init_itemSelectCommon(int type)
		{
			GuestList = new Vector();
			int rank = udat_.nowRank_;
			for (int i = 0; i < apdat_.itemData_.Length; i++) {
				ItemData it = apdat_.itemData_[i];
				bool prize = it.ufoItemType_ != -1;
				bool use = false;
				if (type == TYPE_DEVEL_NV_SELE_ITEM) {
					use = it.develGenreCost_ > 0 && it.haveNum_ > 0;
				} else if (type == TYPE_CHARA_INFO_ITEMSELECT) {
					use = it.haveNum_ > 0 && !prize;
				} else if (type == TYPE_CHARA_INFO_ITEMSELECT_UFO) {
					use = prize;
				} else if (type == TYPE_TENANT_INFO_ITEMSELECT) {
					use = it.haveNum_ > 0 && IsTenantItem(it);
				} else if (type == TYPE_TENANT_INFO_ITEMSELECT_UFO) {
					use = prize && (it.haveNum_ > 0 || it.rankShop_ >= 0 && it.rankShop_ <= rank);
				}
				if (use) {
					GuestList.AddElement(it);
				}
			}
			select_ = 0;
			scrollValue_ = 0;
			page_ = 0;
			if (type == TYPE_TENANT_INFO_ITEMSELECT_UFO && gameMachine_ != null) {
				// The cursor starts on the machine's current prize.
				int idx = GuestList.IndexOf(apdat_.itemData_[gameMachine_.GetUfoItem()]);
				if (idx >= 0) {
					select_ = idx;
					scrollValue_ = AppData.ClampMin(idx - 4, 0);
				}
			}
			oldSelect_ = select_;
			if (GuestList.Size() == 0) {
				apdat_.ExecEvent(type == TYPE_DEVEL_NV_SELE_ITEM ? AppData.EVENT_GAMEDEVELOP_ITEMNONE : AppData.EVENT_ITEM_NONE, null, null);
				Pop();
			}
		}

		/// <summary>True when the item raises one of a machine's parameters.</summary>
		static bool IsTenantItem(ItemData it)
		{
			for (int i = 0; i < it.tenantItemUp_.Length; i++) {
				if (it.tenantItemUp_[i] > 0) {
					return true;
				}
			}
			return false;
		}
	}
}
