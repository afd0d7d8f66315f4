/*
 * UserData: event flags, hearts, development points, the activity meter, store popularity and the
 * clear points of the final tally.
 */

using main;
using data;

namespace game
{
	public partial class UserData
	{
		//-----------------------------------
		//	イベントフラグ
		//-----------------------------------

		public bool ChEventFlg(int flag)
		{
			return (eventActFlg_ & flag) != 0;
		}

		public void OnEventFlg(int flag)
		{
			eventActFlg_ |= flag;
		}

		public void OffEventFlg(int flag)
		{
			eventActFlg_ &= ~flag;
		}

		//-----------------------------------
		//	満足ポイント・開発ポイント
		//-----------------------------------

		public void AddHeart(int v)
		{
			heartNum_ += v;
		}

		public void SubHeart(int v)
		{
			heartNum_ -= v;
		}

		/// <summary>True when the hearts held cover the cost.</summary>
		public bool ChPayHeart(int cost)
		{
			return heartNum_ >= cost;
		}

		public void AddDevelPoint(int v)
		{
			develPointNum_ += v;
		}

		public void AddPopularActBonus(int v)
		{
			popularActBonus_ += v;
		}

		//-----------------------------------
		//	活動メーター
		//-----------------------------------

		/// <summary>
		/// Adds activity points to the meter and raises its level while the points reach the next
		/// level's requirement (up to ACTMLV_MAX); ACTM_LV_EVENTCH counts the levels gained that
		/// have not been announced yet. actMeter_ holds one group, the interaction meter (group 0,
		/// the only one the callers pass).
		/// </summary>
		public void AddActivityMeter(int group, int value)
		{
			actMeter_[ACTM_VALUE]		+= value;
			actMeter_[ACTM_VALUESUM]	+= value;
			while (actMeter_[ACTM_LV] < ACTMLV_MAX) {
				int need = ActivityData.GetNextLvUpValue(actMeter_[ACTM_LV]);
				if (actMeter_[ACTM_VALUE] < need) {
					break;
				}
				actMeter_[ACTM_VALUE] -= need;
				actMeter_[ACTM_LV]++;
				actMeter_[ACTM_LV_EVENTCH]++;
			}
		}

		//-----------------------------------
		//	お店の人気
		//-----------------------------------

		/// <summary>
		/// Store popularity: the popularity of every machine in the shop plus the bonus from
		/// activities. Fills storePopularData_ with the breakdown, including the popularity of the
		/// machines' titles with each generation and gender.
		/// </summary>
		public int GetStorePopular()
		{
			for (int i = 0; i < storePopularData_.Length; i++) {
				storePopularData_[i] = 0;
			}
			for (int i = 0; i < gameMachineList_.Size(); i++) {
				GameMachine gm = (GameMachine)gameMachineList_.ElementAt(i);
				storePopularData_[STOREPOPULAR_GAMEMACHINE] += gm.GetPopular();
				GameData gd = gm.GetGameData();
				for (int gen = 0; gen <= STOREPOPULAR_GENE05 - STOREPOPULAR_GENE00; gen++) {
					storePopularData_[STOREPOPULAR_GENE00 + gen] += gd.GetGenerationPopular(gen);
				}
				for (int gender = 0; gender <= STOREPOPULAR_GENDER01 - STOREPOPULAR_GENDER00; gender++) {
					storePopularData_[STOREPOPULAR_GENDER00 + gender] += gd.GetGenderPopular(gender);
				}
			}
			storePopularData_[STOREPOPULAR_ACTBONUS] = popularActBonus_;
			return storePopularData_[STOREPOPULAR_GAMEMACHINE] + storePopularData_[STOREPOPULAR_ACTBONUS];
		}

		//-----------------------------------
		//	クリアポイント
		//-----------------------------------

		/// <summary>Fills clear_point[CP_*] with {value, weighted points} for the final tally.</summary>
		public void SetClearPoint()
		{
			long guestLvSum = 0;
			long goodFriendNum = 0;
			for (int i = 0; i < apdat_.guestData_.Length; i++) {
				GuestData gd = apdat_.guestData_[i];
				if (gd.state_ != GuestData.STATE_ASSIGN || gd.charaType_ != 0) {
					continue;
				}
				guestLvSum += gd.gameLv_;
			}
			// each pair of good friends once
			for (int i = 0; i < apdat_.guestData_.Length; i++) {
				GuestData gd = apdat_.guestData_[i];
				for (int j = i + 1; j < gd.goodFriend_appearWin_.Length; j++) {
					if (gd.goodFriend_appearWin_[j]) {
						goodFriendNum++;
					}
				}
			}
			long gameDiscover = 0;
			for (int i = 0; i < apdat_.baseGameData_.Length; i++) {
				if (apdat_.baseGameData_[i].state_ != 0) {
					gameDiscover++;
				}
			}

			SetClearPoint(CP_MONEY,					apdat_.save_.lngs[AppData.SAVEL_MONEY],	W_MONEY);
			SetClearPoint(CP_STOREPOPULAR,			GetStorePopular(),						W_STOREPOPULAR);
			SetClearPoint(CP_ACTIVITYLV,			actMeter_[ACTM_LV],						W_ACTIVITYLV);
			SetClearPoint(CP_GUEST_LVSUM,			guestLvSum,								W_GUEST_LVSUM);
			SetClearPoint(CP_GUEST_GOODFRIENDNUM,	goodFriendNum,							W_GUEST_GOODFRIENDNUM);
			SetClearPoint(CP_GAME_DISCOVER,			gameDiscover,							W_GAME_DISCOVER);
			SetClearPoint(CP_TM_WINNUM,				tmTotalData_[TTD_NUM_VICTORY],			W_TM_WINNUM);
			SetClearPoint(CP_HSC_WINNUM,			hscAchieveNum_,							W_HSC_WINNUM);
		}

		private void SetClearPoint(int cp, long value, float weight)
		{
			clear_point[cp][0] = value;
			clear_point[cp][1] = (long)(value * weight);
		}
	}
}
