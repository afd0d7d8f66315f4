/*
 * UserData: what the store's clock brings on the model's side: guests coming in by the
 * appearance fields, and the turn of a month and of a year.
 */

using kairo.unity.util;
using main;
using data;

namespace game
{
	public partial class UserData
	{
		/** Store popularity at which passers-by come in at the highest PASSER_RATE */
		private const int PASSER_RATE_POPULAR = 100;

		/** Per generation, the steps of GenerationData.EVENTOCCUR_DATA reached so far */
		public int[] generationBonusStep_ = new int[STOREPOPULAR_GENE05 - STOREPOPULAR_GENE00 + 1];

		//-----------------------------------
		//	来店
		//-----------------------------------

		/// <summary>
		/// One frame of the shop door: every appearRate frames (APPEAR_RATE, or APPEAR_RATE2 while
		/// an activity runs) a regular who is not inside passes by, and comes in with the chance
		/// appear_guestRate that the store's popularity gives (PASSER_RATE), while fewer than
		/// PASSER_LIMIT people are inside and a machine is free. Returns that guest, or null.
		/// appear_guestNowNum (the guests inside) is kept by the store screen.
		/// </summary>
		public GuestData UpdateAppear(bool machineFree)
		{
			if (--appearCnt > 0) {
				return null;
			}
			appearRate = IsActivityRunning() ? APPEAR_RATE2 : APPEAR_RATE;
			appearCnt = appearRate[0] + GameUtil.Random(appearRate[1] - appearRate[0] + 1);
			if (!machineFree || apdat_.humans_.Size() >= PASSER_LIMIT) {
				return null;
			}
			appearList.RemoveAllElements();
			for (int i = 0; i < apdat_.guestData_.Length; i++) {
				GuestData gd = apdat_.guestData_[i];
				if (gd.state_ == GuestData.STATE_ASSIGN && gd.charaType_ == 0 && GetCharaInTownFromCharaInfoWindow(gd) == null) {
					appearList.AddElement(gd);
				}
			}
			appear_guestRate = GameUtil.RateConvert(GetStorePopular(), 0, PASSER_RATE_POPULAR, PASSER_RATE[0], PASSER_RATE[1], true);
			if (appearList.Size() == 0 || GameUtil.Random(100) >= appear_guestRate) {
				return null;
			}
			appear_guestSum++;
			return (GuestData)appearList.ElementAt(GameUtil.Random(appearList.Size()));
		}

		private bool IsActivityRunning()
		{
			foreach (ActivityData act in apdat_.activityData_) {
				if (act.actState_ == 2) {
					return true;
				}
			}
			return false;
		}

		//-----------------------------------
		//	月・年の変わり目
		//-----------------------------------

		/// <summary>
		/// A new month (save_ already holds it): its books start from 0, each machine's upkeep and
		/// each clerk's salary are paid, the guests may enter tournaments again, this month's
		/// tournaments open (the repeatable ones stay open), and the marked prizes that ran out are
		/// restocked.
		/// </summary>
		public void NewMonth()
		{
			int month = apdat_.save_.ints[AppData.SAVEI_MONTH];
			for (int r = 0; r < RECORD_ID_END; r++) {
				records_[month][r][0] = 0;
				records_[month][r][1] = 0;
			}
			for (int i = 0; i < MDISP_MAX; i++) {
				monthDispData_[i] = 0;
			}
			upKeep_[UPKEEPIDX_GAMEMACHINE] = 0;
			for (int i = 0; i < gameMachineList_.Size(); i++) {
				upKeep_[UPKEEPIDX_GAMEMACHINE] += ((GameMachine)gameMachineList_.ElementAt(i)).PayUpkeep();
			}
			if (upKeep_[UPKEEPIDX_GAMEMACHINE] > 0) {
				apdat_.SubMoney(upKeep_[UPKEEPIDX_GAMEMACHINE], RECORD_ID_GAMEMACHINE);
				apdat_.AddPopupMessage(PUPID_KEEPCOST, AppData.CommaSeparate(upKeep_[UPKEEPIDX_GAMEMACHINE]));
			}
			upKeep_[UPKEEPIDX_CHARA] = 0;
			for (int i = 0; i < clerkList_.Size(); i++) {
				upKeep_[UPKEEPIDX_CHARA] += ((Human)clerkList_.ElementAt(i)).GetCharaData().GetSalary();
			}
			if (upKeep_[UPKEEPIDX_CHARA] > 0) {
				apdat_.SubMoney(upKeep_[UPKEEPIDX_CHARA], RECORD_ID_CLERK);
				apdat_.AddPopupMessage(PUPID_KEEPCOST, AppData.CommaSeparate(upKeep_[UPKEEPIDX_CHARA]));
			}
			foreach (GuestData gd in apdat_.guestData_) {
				gd.tmInfo_[0] = 0;
			}
			foreach (TMData tm in apdat_.tmData_) {
				if (tm.type_ != 1) {
					tm.ChangeState(tm.GetTmMonth() == month + 1 ? 1 : 0);
				}
			}
			foreach (ItemData item in apdat_.itemData_) {
				if (item.isAutoStock_ && item.IsAutoStockChangeAble() && item.haveNum_ <= 0 && apdat_.ChPayMoney(item.GetPrice(0))) {
					BuyItem(item, 1);
					apdat_.AddPopupMessage(PUPID_SHOP_STOCK, item.name_);
				}
			}
		}

		/// <summary>A new year: the year's books and each machine's year records start again.</summary>
		public void NewYear()
		{
			records_ = java.util.JTool.MakeArray<int[][][]>(form.GameForm.YEAR_MONTH, RECORD_ID_END, 2);
			for (int i = 0; i < gameMachineList_.Size(); i++) {
				((GameMachine)gameMachineList_.ElementAt(i)).NewYear();
			}
		}

		/// <summary>
		/// The generation whose popularity in the store (GetStorePopular's breakdown) has reached
		/// its next step of GenerationData.EVENTOCCUR_DATA, which is then counted as reached; -1
		/// when there is none.
		/// </summary>
		public int ChGenerationBonus()
		{
			GetStorePopular();
			for (int gen = 0; gen < generationBonusStep_.Length; gen++) {
				int step = generationBonusStep_[gen];
				if (step < GenerationData.EVENTOCCUR_DATA.Length && storePopularData_[STOREPOPULAR_GENE00 + gen] >= GenerationData.EVENTOCCUR_DATA[step][0]) {
					generationBonusStep_[gen]++;
					return gen;
				}
			}
			return -1;
		}
	}
}
