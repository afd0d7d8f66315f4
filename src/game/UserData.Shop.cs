/*
 * UserData: the shop (buying and selling items), NEW marks, staff, owned titles, and the titles and
 * people chosen for development, the game room and vacations.
 */

using kairo.unity.util;
using main;
using data;

namespace game
{
	public partial class UserData
	{
		//-----------------------------------
		//	ショップ
		//-----------------------------------

		/// <summary>Buys num of the item at its buying price (the caller has checked the money).</summary>
		public void BuyItem(ItemData item, int num)
		{
			apdat_.SubMoney((long)item.GetPrice(0) * num, AppData.MVALUE_TYPE_SHOPPING);
			item.AddItem(num);
		}

		/// <summary>Sells num of the item at its selling price.</summary>
		public void SellItem(ItemData item, int num)
		{
			apdat_.AddMoney((long)item.GetPrice(1) * num, AppData.MVALUE_TYPE_SHOPPING);
			item.haveNum_ -= num;
		}

		/// <summary>Is any item on sale at the current rank (the shop's buy list) that the player has not looked at in the shop?</summary>
		public bool IsExistShopSeeItem()
		{
			for (int i = 0; i < apdat_.itemData_.Length; i++) {
				ItemData item = apdat_.itemData_[i];
				if (IsOnSale(item) && !item.isShopSee_) {
					return true;
				}
			}
			return false;
		}

		/// <summary>Same as IsExistShopSeeItem for the prize (fan goods) items only.</summary>
		public bool IsExistShopSeeTenant()
		{
			for (int i = 0; i < apdat_.itemData_.Length; i++) {
				ItemData item = apdat_.itemData_[i];
				if (!BitUtil.Check(item.flag_, ItemData.FLAG_PRIZE)) {
					continue;
				}
				if (IsOnSale(item) && !item.isShopSee_) {
					return true;
				}
			}
			return false;
		}

		private bool IsOnSale(ItemData item)
		{
			return item.rankShop_ >= 0 && item.rankShop_ <= nowRank_;
		}

		//-----------------------------------
		//	NEWマーク
		//-----------------------------------

		public void RefreshNewGameData()
		{
			for (int i = 0; i < gameDataList_.Size(); i++) {
				((GameData)gameDataList_.ElementAt(i)).new_ = false;
			}
		}

		public void RefreshNewGuest()
		{
			for (int i = 0; i < apdat_.guestData_.Length; i++) {
				apdat_.guestData_[i].new_ = false;
			}
		}

		/// <summary>
		/// The player has looked at the items held: they lose their NEW mark (the held-item list
		/// shows every item held except the prize goods).
		/// </summary>
		public void RefreshNewItem()
		{
			for (int i = 0; i < apdat_.itemData_.Length; i++) {
				ItemData item = apdat_.itemData_[i];
				if (BitUtil.Check(item.flag_, ItemData.FLAG_PRIZE)) {
					continue;
				}
				if (item.haveNum_ > 0) {
					item.new_ = false;
				}
			}
		}

		/// <summary>The special corners lose their NEW mark.</summary>
		public void RefreshNew_spCornerData()
		{
			for (int i = 0; i < apdat_.spCornerData_.Length; i++) {
				apdat_.spCornerData_[i].new_ = false;
			}
		}

		/// <summary>isExistBuildNew_: is there a title or corner marked NEW that the player can build?</summary>
		public void SetIsExistBuildNew()
		{
			isExistBuildNew_ = false;
			for (int i = 0; i < gameDataList_.Size(); i++) {
				if (((GameData)gameDataList_.ElementAt(i)).new_) {
					isExistBuildNew_ = true;
					return;
				}
			}
			for (int i = 0; i < apdat_.spCornerData_.Length; i++) {
				SpCornerData sp = apdat_.spCornerData_[i];
				if (sp.state_ == SpCornerData.STATE_ASSIGN && sp.new_) {
					isExistBuildNew_ = true;
					return;
				}
			}
		}

		/// <summary>Set by SetIsExistBuildNew: the build menu has something NEW.</summary>
		public bool isExistBuildNew_;

		//-----------------------------------
		//	スタッフ
		//-----------------------------------

		/// <summary>
		/// A hired clerk enters the shop at its entrance: one more character on the map
		/// (AppData.humans_, once the map exists) and in clerkList_. restore: restoring a saved clerk
		/// (no caller passes true).
		/// </summary>
		public void AppearClerk(GuestData gd, bool restore)
		{
			Human human = new Human(gd);
			if (apdat_.humans_ != null) {
				apdat_.humans_.AddElement(human);
			}
			clerkList_.AddElement(human);
		}

		/// <summary>The character on the map that shows gd (a guest in the shop or a clerk), or null.</summary>
		public Human GetCharaInTownFromCharaInfoWindow(GuestData gd)
		{
			if (apdat_.humans_ != null) {
				for (int i = 0; i < apdat_.humans_.Size(); i++) {
					Human human = (Human)apdat_.humans_.ElementAt(i);
					if (human.GetCharaData() == gd) {
						return human;
					}
				}
			}
			for (int i = 0; i < clerkList_.Size(); i++) {
				Human human = (Human)clerkList_.ElementAt(i);
				if (human.GetCharaData() == gd) {
					return human;
				}
			}
			return null;
		}

		//-----------------------------------
		//	ゲームタイトル
		//-----------------------------------

		public void RemoveGameData(GameData gd)
		{
			gameDataList_.RemoveElement(gd);
		}

		/// <summary>The owned title with this uid, or null (DATA_NONE or not owned).</summary>
		private GameData GetGameDataFromUid(int uid)
		{
			if (uid == DATA_NONE) {
				return null;
			}
			for (int i = 0; i < gameDataList_.Size(); i++) {
				GameData gd = (GameData)gameDataList_.ElementAt(i);
				if (gd.uid_ == uid) {
					return gd;
				}
			}
			return null;
		}

		//-----------------------------------
		//	開発
		//-----------------------------------

		/// <summary>
		/// Sets the development state. When the gains have been applied (DEVELPARAMSTATE_DEVELPARAUP_FINISH)
		/// the title counts the items used and the developer's skill (param 0) rises.
		/// </summary>
		public void ChangeDevelParamState(int state)
		{
			develParam_[DEVELPARAM_STATE] = state;
			if (state != DEVELPARAMSTATE_DEVELPARAUP_FINISH) {
				return;
			}
			GameData gd = GetGameDevelGameData();
			for (int i = 0; i < develBtmItemList_.Size(); i++) {
				if (develBtmItemList_.ElementAt(i)[0][0] != DATA_NONE) {
					gd.develItemNum_++;
				}
			}
			GetGameDevelDeveloperData().AddParam(0, GetDevelDeveloperUpValue());
		}

		/// <summary>Rise of the developer's skill (param 0) for this development: 1, and 1 more for every 10 points the title's params gain.</summary>
		public int GetDevelDeveloperUpValue()
		{
			int sum = 0;
			for (int i = 0; i < 4 && i < ary_develAdd_.Length; i++) {
				sum += AppData.ClampMin(ary_develAdd_[i], 0);
			}
			return 1 + sum / 10;
		}

		/// <summary>
		/// The title under development: the one chosen (develParam_ GAME), else the first owned
		/// title the development screen offers (released, its kind available, a video, medal or
		/// prize game); null when there is none.
		/// </summary>
		public GameData GetGameDevelGameData()
		{
			GameData chosen = GetGameDataFromUid(develParam_[DEVELPARAM_GAME]);
			if (chosen != null) {
				return chosen;
			}
			for (int i = 0; i < gameDataList_.Size(); i++) {
				GameData gd = (GameData)gameDataList_.ElementAt(i);
				BaseGameData bgd = gd.GetBaseGameData();
				if (gd.setInfo_ == 0 && bgd.state_ == 1
					&& (bgd.playHow_ == 0 || bgd.playHow_ == 2 || bgd.playHow_ == BaseGameData.PLAYHOW_SWITCH)) {
					return gd;
				}
			}
			return null;
		}

		/// <summary>The developer of the title under development: the one chosen, else the hero.</summary>
		public GuestData GetGameDevelDeveloperData()
		{
			if (develParam_[DEVELPARAM_DEVELOPER] == DATA_NONE) {
				return GuestData.GetHeroData(0);
			}
			return apdat_.guestData_[develParam_[DEVELPARAM_DEVELOPER]];
		}

		/// <summary>Development cost of the items chosen so far (entries of develBtmItemList_ after the start block).</summary>
		public int GetDevelItemCost()
		{
			int cost = 0;
			for (int i = 0; i < develBtmItemList_.Size(); i++) {
				int itemId = develBtmItemList_.ElementAt(i)[0][0];
				if (itemId == DATA_NONE) {
					continue;
				}
				cost += apdat_.itemData_[itemId].develGenreCost_;
			}
			return cost;
		}

		//-----------------------------------
		//	ゲームルーム・休暇
		//-----------------------------------

		/// <summary>The title chosen for the game room, or null.</summary>
		public GameData GetGameRoomGameData()
		{
			return GetGameDataFromUid(grData_[GRDATA_GAME]);
		}

		/// <summary>The title chosen for the vacation (activity), or null.</summary>
		public GameData GetVacanceGameData()
		{
			return GetGameDataFromUid(activityCapData_[ACTCAP_GAME]);
		}
	}
}
