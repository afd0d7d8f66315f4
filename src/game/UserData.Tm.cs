/*
 * UserData: the tournament as it runs on the stage screen (SubForm.TYPE_TM). tm_ holds the run
 * state (TM_* slots), playerList_ the two teams (rows of PL_* slots). The state machine walks the
 * TMSTATE_* values in order: curtain, introductions, both teams, the match (played by
 * TournamentManager), its result screen (SubForm.TYPE_TM_BATTLESCORE), the curtain again; the
 * final repeats the match at an offset of 10; a champion gets the award ceremony. Update_tm
 * reports the end: after a lost match, after the only match of a one-match tournament, or after
 * the award.
 */

using kairo.unity.form;
using java.util;
using main;
using data;
using form;

namespace game
{
	public partial class UserData
	{
		/// <summary>The running tournament, TM_* slots; tm_[TM_MAKER] is the TMData index (set by the caller before Init_tm).</summary>
		public int[] tm_ = new int[TM_MAX];

		/// <summary>Tournament points (tmTotalData_[TTD_DATA_POINT]) per result: 0 lost the first match, 1 lost the final, 2 won.</summary>
		private static readonly int[] TM_DATAPOINT = new int[]{ 1, 3, 10 };

		/// <summary>Match results shown by SubForm.TYPE_TM_BATTLESCORE (its value1_).</summary>
		private const int TMRESULT_LOSE1 = 0;
		private const int TMRESULT_LOSE2 = 1;
		private const int TMRESULT_WIN1 = 2;
		private const int TMRESULT_WIN2 = 3;

		/// <summary>Team slots of playerList_: 0 the player's team (A), 1 the opponents (B).</summary>
		private const int TMTEAM_A = 0;
		private const int TMTEAM_B = 1;

		/// <summary>Stage positions (feet) of the first member of each team and the step between members.</summary>
		private static readonly int[] TMTEAM_PX = new int[]{ 60, 180 };
		private const int TMTEAM_PY = 170;
		private const int TMTEAM_DX = 22;
		private const int TMTEAM_DY = 6;

		/// <summary>Frames of each award state (ANIMESTATE_AWARD_0_WAIT .. ANIMESTATE_AWARD_9_GLAD).</summary>
		private static readonly int[] AWARD_ANIME_TIME = new int[]{ 20, 40, 20, 40, 10, 10, 20, 40, 20, 30, 20, 40 };

		/// <summary>The result screen of the last match while it is open.</summary>
		private FormBase tmResultForm_;

		//-----------------------------------
		//	大会ポイント
		//-----------------------------------

		/// <summary>Adds the tournament points of a result (0 lost the first match, 1 lost the final, 2 won).</summary>
		public void AddTmDataPoint(int result)
		{
			tmTotalData_[TTD_DATA_POINT] += TM_DATAPOINT[result];
		}

		//-----------------------------------
		//	大会開始
		//-----------------------------------

		/// <summary>
		/// Starts the tournament tm_[TM_MAKER]: team A is tHoldList_ (the entered guests, the first
		/// one plays), team B the tournament's opponents; the final is against the opponents'
		/// leader (member 0), the first match against one of the others.
		/// </summary>
		public void Init_tm()
		{
			for (int i = 0; i < TM_MAX; i++) {
				if (i != TM_MAKER) {
					tm_[i] = 0;
				}
			}
			TMData tmd = apdat_.tmData_[tm_[TM_MAKER]];

			playerList_ = new Vector[TMTEAM_MAX];
			playerList_[TMTEAM_A] = new Vector();
			for (int i = 0; i < tHoldList_.Size(); i++) {
				GuestData gd = (GuestData)tHoldList_.ElementAt(i);
				playerList_[TMTEAM_A].AddElement(MakeTmPlayer(TMTEAM_A, i, gd.id_));
			}
			playerList_[TMTEAM_B] = new Vector();
			int memberNum = tmd.GetMemberNum();
			for (int i = 0; i < memberNum; i++) {
				playerList_[TMTEAM_B].AddElement(MakeTmPlayer(TMTEAM_B, i, tmd.ntmGuestData_[i]));
			}

			tm_[TM_LEADERID] = ((int[])playerList_[TMTEAM_A].ElementAt(0))[PL_DATA];
			if (tmd.IsOneMatch() || memberNum <= 1) {
				tm_[TM_FIRSTENEMYINDEX] = 0;
			}else {
				tm_[TM_FIRSTENEMYINDEX] = 1 + GameUtil.Random(memberNum - 1);
			}

			tournamentManager_ = TournamentManager.GetInstance();
			if (tournamentManager_.state_ != TournamentManager.STATE_NONE) {
				tournamentManager_.ChangeState(TournamentManager.STATE_NONE);
			}
			for (int i = 0; i < ANIME_MAX; i++) {
				animeData_[i] = 0;
			}
			tmResultForm_ = null;
			ChangeTmState(TMSTATE_TM_START);
		}

		private int[] MakeTmPlayer(int team, int index, int guestId)
		{
			int[] pl = new int[PL_MAX];
			pl[PL_DATA]			= guestId;
			pl[PL_INDEX]		= index;
			pl[PL_PLAYSIDE]		= team;
			pl[PL_PX]			= TMTEAM_PX[team] + (team == TMTEAM_A ? -TMTEAM_DX : TMTEAM_DX) * index;
			pl[PL_PY]			= TMTEAM_PY - TMTEAM_DY * index;
			// team A faces right (2), team B left (1)
			pl[PL_DIRECT]		= team == TMTEAM_A ? 2 : 1;
			pl[PL_PLAYSTATE]	= PLPLAYSTATE_NOTPLAY;
			return pl;
		}

		//-----------------------------------
		//	状態
		//-----------------------------------

		/// <summary>Enters a tournament state and does its entry work.</summary>
		public void ChangeTmState(int state)
		{
			tm_[TM_STATE]		= state;
			tm_[TM_STATECNT]	= 0;
			switch (state) {
			case TMSTATE_TM_START:
				tm_[TM_TMINDEX] = 0;
				break;
			case TMSTATE_GAME_MAIN:
			case TMSTATE_GAME_MAIN2:
				tm_[TM_TMINDEX] = state == TMSTATE_GAME_MAIN ? 0 : 1;
				StartTmBattle();
				break;
			case TMSTATE_GAME_MAIN_FINISH:
			case TMSTATE_GAME_MAIN_FINISH2:
				tm_[TM_GAMEPLAY_SCORE_1P] = tournamentManager_.GetScore(0);
				tm_[TM_GAMEPLAY_SCORE_2P] = tournamentManager_.GetScore(1);
				if (tournamentManager_.IsWin1P()) {
					tm_[TM_GAMEPLAY_PLAYNUM_1P]++;
				}else {
					tm_[TM_GAMEPLAY_PLAYNUM_2P]++;
				}
				break;
			case TMSTATE_GAME_MAIN_RESULT:
			case TMSTATE_GAME_MAIN_RESULT2:
				SubForm result = new SubForm(SubForm.TYPE_TM_BATTLESCORE);
				result.value1_ = GetTmMatchResult();
				tmResultForm_ = result;
				apdat_.Push(result);
				break;
			case TMSTATE_AWARD:
				animeData_[ANIME_STATE]		= ANIMESTATE_AWARD_0_WAIT;
				animeData_[ANIME_STATECNT]	= 0;
				animeData_[ANIME_VALUE1]	= TMAWARD_OX;
				animeData_[ANIME_VALUE1_DISP]	= 0;
				break;
			}
		}

		/// <summary>The match of tm_[TM_TMINDEX] begins: the first member of team A against this match's opponent.</summary>
		private void StartTmBattle()
		{
			TMData tmd = apdat_.tmData_[tm_[TM_MAKER]];
			int matchIndex = tm_[TM_TMINDEX];
			int enemyIndex = GetTmEnemyIndex();
			for (int team = 0; team < TMTEAM_MAX; team++) {
				for (int i = 0; i < playerList_[team].Size(); i++) {
					int[] pl = (int[])playerList_[team].ElementAt(i);
					bool play = team == TMTEAM_A ? i == 0 : i == enemyIndex;
					pl[PL_PLAYSTATE]	= play ? PLPLAYSTATE_PLAY : PLPLAYSTATE_NOTPLAY;
					pl[PL_PLAYSTATECNT]	= 0;
				}
			}
			GuestData player = apdat_.guestData_[((int[])playerList_[TMTEAM_A].ElementAt(0))[PL_DATA]];
			int lvIndex = tmd.IsOneMatch() ? 0 : matchIndex;
			tournamentManager_.StartBattle(player, tmd.ntmChara_[enemyIndex], tmd.GetTMLv(lvIndex, false));
		}

		/// <summary>Index in team B of the opponent of the current match.</summary>
		private int GetTmEnemyIndex()
		{
			return tm_[TM_TMINDEX] == 0 ? tm_[TM_FIRSTENEMYINDEX] : 0;
		}

		/// <summary>
		/// Result of the match just played, as SubForm.TYPE_TM_BATTLESCORE shows it (TMRESULT_*):
		/// won or lost, in the first match or the final. The only match of a one-match tournament
		/// counts as a first match (SubForm.TYPE_TM_BATTLESCORE labels its prize as the winner's).
		/// </summary>
		private int GetTmMatchResult()
		{
			bool final = tm_[TM_TMINDEX] == 1;
			if (tournamentManager_.IsWin1P()) {
				return final ? TMRESULT_WIN2 : TMRESULT_WIN1;
			}
			return final ? TMRESULT_LOSE2 : TMRESULT_LOSE1;
		}

		/// <summary>One step of the tournament. True when it has ended (the caller then settles the results).</summary>
		public bool Update_tm()
		{
			int state = tm_[TM_STATE];
			int cnt = ++tm_[TM_STATECNT];
			for (int team = 0; playerList_ != null && team < TMTEAM_MAX; team++) {
				for (int i = 0; i < playerList_[team].Size(); i++) {
					((int[])playerList_[team].ElementAt(i))[PL_FRAME]++;
				}
			}
			switch (state) {
			case TMSTATE_TM_START:
				ChangeTmState(TMSTATE_CURTAIN_OPEN1);
				break;
			case TMSTATE_CURTAIN_OPEN1:
			case TMSTATE_CURTAIN_OPEN2:
			case TMSTATE_CURTAIN_OPEN3:
			case TMSTATE_GAME_START_PRIPARE:
			case TMSTATE_GAME_START_PRIPARE2:
				if (cnt >= TMTIME_WINDOW_OPEN) {
					ChangeTmState(state + 1);
				}
				break;
			case TMSTATE_INTRODUCT:
			case TMSTATE_INTRODUCT2:
			case TMSTATE_INTRODUCT2_2:
			case TMSTATE_APPEAR_ATEAM:
			case TMSTATE_APPEAR_ATEAM2:
			case TMSTATE_APPEAR_BTEAM:
			case TMSTATE_APPEAR_BTEAM2:
			case TMSTATE_GAME_MAIN_FINISH:
			case TMSTATE_GAME_MAIN_FINISH2:
				if (cnt >= TMTIME_APPEAR) {
					ChangeTmState(state + 1);
				}
				break;
			case TMSTATE_GAME_LETS_START:
			case TMSTATE_GAME_LETS_START2:
				if (cnt >= TMTIME_LETSSTART) {
					ChangeTmState(state + 1);
				}
				break;
			case TMSTATE_GAME_MAIN:
			case TMSTATE_GAME_MAIN2:
				tm_[TM_GAMEPLAY_STATECNT]++;
				if (tournamentManager_.UpdateBattle()) {
					ChangeTmState(state + 1);
				}
				break;
			case TMSTATE_GAME_MAIN_RESULT:
			case TMSTATE_GAME_MAIN_RESULT2:
				if (tmResultForm_ == null || !tmResultForm_.IsAlive()) {
					tmResultForm_ = null;
					ChangeTmState(state + 1);
				}
				break;
			case TMSTATE_CURTAIN_CLOSE1:
				if (cnt >= TMTIME_WINDOW_OPEN) {
					if (!tournamentManager_.IsWin1P() || apdat_.tmData_[tm_[TM_MAKER]].IsOneMatch()) {
						return true;
					}
					ChangeTmState(TMSTATE_CURTAIN_OPEN2);
				}
				break;
			case TMSTATE_CURTAIN_CLOSE2:
				if (cnt >= TMTIME_WINDOW_OPEN) {
					if (!tournamentManager_.IsWin1P()) {
						return true;
					}
					ChangeTmState(TMSTATE_CURTAIN_OPEN3);
				}
				break;
			case TMSTATE_AWARD:
				if (Update_tmAward()) {
					ChangeTmState(TMSTATE_TM_END);
				}
				break;
			case TMSTATE_TM_END:
				return true;
			}
			return false;
		}

		/// <summary>
		/// One step of the award ceremony (animeData_): the champion walks to the middle of the
		/// stage, is congratulated, waves, thanks the crowd, throws the bouquet and rejoices.
		/// ANIME_VALUE1 is the champion's x in 1/100 px, ANIME_VALUE1_DISP the jump height.
		/// True when it has finished.
		/// </summary>
		private bool Update_tmAward()
		{
			int aState = animeData_[ANIME_STATE];
			if (aState == ANIMESTATE_FINISH) {
				return true;
			}
			int aCnt = ++animeData_[ANIME_STATECNT];
			int aTime = AWARD_ANIME_TIME[aState];
			if (aState == ANIMESTATE_AWARD_1_MOVERIGHT) {
				animeData_[ANIME_VALUE1] = TMAWARD_OX + TMAWARD_MA_W * 4 * aCnt / aTime;
			}else if (aState == ANIMESTATE_AWARD_9_GLAD) {
				animeData_[ANIME_VALUE1_DISP] = (int)GameUtil.GetParabolaValue(TMAWARD_MA_H / 100, aTime / 2, aCnt % (aTime / 2));
			}
			if (aCnt >= aTime) {
				animeData_[ANIME_STATECNT]		= 0;
				animeData_[ANIME_VALUE1_DISP]	= 0;
				animeData_[ANIME_STATE]	= aState == ANIMESTATE_AWARD_9_GLAD ? ANIMESTATE_FINISH : aState + 1;
			}
			return false;
		}
	}
}
