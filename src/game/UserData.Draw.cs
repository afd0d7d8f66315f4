/*
 * UserData: drawing helpers. The tournament stage, the activity meter bar, the aura animation and
 * the puppet (dispHuman_) that the screens use to draw one person.
 */

using kairo.unity.ui;
using kairo.unity.util;
using main;
using data;

namespace game
{
	public partial class UserData
	{
		//-----------------------------------
		//	人物表示（画面用）
		//-----------------------------------

		/// <summary>The person the puppet shows (SetDispPlayerData) and the sprite frame to draw.</summary>
		private static GuestData dispGuest_;
		private static int dispAnimeIndex_;

		/// <summary>
		/// Sprite set (RESHUMAN3_SEB_*) of each Human motion: 0 wait, 1 walk, 2 run, 3 cheer, 4 sad,
		/// 5 play standing, 6 play seated, 7 play seated (busy), 8 dance, 9 surprise, 10 sit,
		/// 11 talk, 12 clerk wait, 13 clerk work, 14 clerk dance.
		/// </summary>
		private static readonly int[] DISP_MOTION_SEB = new int[]{
			AppData.RESHUMAN3_SEB_TATI, AppData.RESHUMAN3_SEB_WALK, AppData.RESHUMAN3_SEB_WALK, AppData.RESHUMAN3_SEB_CHEER,
			AppData.RESHUMAN3_SEB_SAD01, AppData.RESHUMAN3_SEB_TATI, AppData.RESHUMAN3_SEB_SIT, AppData.RESHUMAN3_SEB_SIT,
			AppData.RESHUMAN3_SEB_GLAD, AppData.RESHUMAN3_SEB_CHEER, AppData.RESHUMAN3_SEB_SIT, AppData.RESHUMAN3_SEB_TATI,
			AppData.RESHUMAN3_SEB_TATI, AppData.RESHUMAN3_SEB_TATI, AppData.RESHUMAN3_SEB_GLAD,
		};

		/// <summary>The same for clerks (RESCLERK_SEB_CLERK_*).</summary>
		private static readonly int[] DISP_MOTION_SEB_CLERK = new int[]{
			AppData.RESCLERK_SEB_CLERK_MOVE, AppData.RESCLERK_SEB_CLERK_MOVE, AppData.RESCLERK_SEB_CLERK_MOVE, AppData.RESCLERK_SEB_CLERK_CHEER,
			AppData.RESCLERK_SEB_CLERK_MOVE, AppData.RESCLERK_SEB_CLERK_WORK, AppData.RESCLERK_SEB_CLERK_SIT, AppData.RESCLERK_SEB_CLERK_SIT,
			AppData.RESCLERK_SEB_CLERK_CHEER, AppData.RESCLERK_SEB_CLERK_CHEER, AppData.RESCLERK_SEB_CLERK_SIT, AppData.RESCLERK_SEB_CLERK_MOVE,
			AppData.RESCLERK_SEB_CLERK_MOVE, AppData.RESCLERK_SEB_CLERK_WORK, AppData.RESCLERK_SEB_CLERK_CHEER,
		};

		/// <summary>Sets up the puppet: the guest's look in a motion (Human motion id), facing direction, at sprite frame animeIndex.</summary>
		public static void SetDispPlayerData(int motion, GuestData guest, int animeIndex, int direction, int frame)
		{
			dispGuest_				= guest;
			dispAnimeIndex_			= animeIndex;
			dispHuman_.motion_		= motion;
			dispHuman_.direct_		= direction;
			dispHuman_.frame_		= frame;
		}

		/// <summary>Draws the puppet with its feet at (x, y); layer 0 is the only one the screens use.</summary>
		public static void DrawDispPlayer(Graphics g, int x, int y, int layer = 0, int animeIndex = 0)
		{
			if (dispGuest_ == null) {
				return;
			}
			int motion = dispHuman_.motion_;
			int direct = dispHuman_.direct_;
			if (dispGuest_.charaType_ == GuestData.CHARATYPE_TENANT) {
				ResourceManager res = apdat_.resClerk_;
				res.seb[AppData.RESCLERK_SEB_CLERK_SHADOW].Draw(g, x, y, res.img, 0);
				res.seb[DISP_MOTION_SEB_CLERK[motion] + direct].Draw(g, x, y, res.img, dispAnimeIndex_);
			}else {
				ResourceManager res = dispGuest_.gender_ == 0 ? apdat_.resHuman_ : apdat_.resHumanWoman_;
				int seb = DISP_MOTION_SEB[motion];
				// the sad sets have one direction only
				if (seb < AppData.RESHUMAN3_SEB_SAD01) {
					seb += direct;
				}
				res.seb[seb].Draw(g, x, y, res.img, dispAnimeIndex_);
			}
			// hand pose 2/3 = frame 0/1 of the hand set; it lasts one drawing
			if (dispHuman_.handMotion_ != 0) {
				apdat_.resHuman_.seb[AppData.RESHUMAN3_SEB_HAND].Draw(g, x, y, apdat_.resHuman_.img, dispHuman_.handMotion_ - 2);
				dispHuman_.handMotion_		= 0;
				dispHuman_.handMotionCnt_	= 0;
			}
		}

		//-----------------------------------
		//	オーラ・メーター
		//-----------------------------------

		/// <summary>Frames of the aura animation (resEffect_.seb[RESEFFECT_SEB_AURA00]); each is shown 2 frames.</summary>
		private const int AURA_FRAME_NUM = 4;

		public int GetAuraFrame(int frame)
		{
			return frame / 2 % AURA_FRAME_NUM;
		}

		/// <summary>Size of the activity meter bar.</summary>
		private const int ACTIVITYBAR_W = 60;
		private const int ACTIVITYBAR_H = 5;

		/// <summary>Meter bar at (x, y): value of max filled, subValue (points about to be added) after it in a lighter colour.</summary>
		public void Draw_activityBar(Graphics g, int x, int y, int value, int subValue, int max)
		{
			int w = GameUtil.RateConvert(value, 0, max, 0, ACTIVITYBAR_W, true);
			int w2 = GameUtil.RateConvert(value + subValue, 0, max, 0, ACTIVITYBAR_W, true);
			g.SetColor(Graphics.GetColorOfRGB(64, 48, 32));
			g.FillRect(x, y, ACTIVITYBAR_W, ACTIVITYBAR_H);
			if (w2 > w) {
				g.SetColor(Graphics.GetColorOfRGB(255, 220, 120));
				g.FillRect(x + w, y, w2 - w, ACTIVITYBAR_H);
			}
			g.SetColor(Graphics.GetColorOfRGB(255, 96, 128));
			g.FillRect(x, y, w, ACTIVITYBAR_H);
		}

		//-----------------------------------
		//	大会ステージ
		//-----------------------------------

		private static readonly int TM_COLOR_WHITE	= Graphics.GetColorOfRGB(255, 255, 255);
		private static readonly int TM_COLOR_YELLOW	= Graphics.GetColorOfRGB(255, 248, 64);

		/// <summary>The tournament stage for the state in tm_.</summary>
		public void Draw_tm(Graphics g)
		{
			TMData tmd = apdat_.tmData_[tm_[TM_MAKER]];
			ResourceManager res = apdat_.resTM_;
			int state = tm_[TM_STATE];
			int cnt = tm_[TM_STATECNT];
			// the final repeats the first match's states 10 higher
			bool final = state >= TMSTATE_CURTAIN_OPEN2 && state <= TMSTATE_CURTAIN_CLOSE2;
			int s = final ? state - 10 : state;

			g.DrawImage(res.img[AppData.RESTM_IMG_BG], 0, 0);
			g.DrawImage(res.img[AppData.RESTM_IMG_GALLERY], 0, 0);
			g.DrawImage(res.img[AppData.RESTM_IMG_TOPBAR], 0, 0);
			g.SetColor(TM_COLOR_WHITE);
			g.DrawString(tmd.name_, 120, 4, 2);

			if (playerList_ != null) {
				if (state >= TMSTATE_CURTAIN_OPEN3) {
					Draw_tmAward(g);
				}else {
					if (s >= TMSTATE_APPEAR_ATEAM && s <= TMSTATE_CURTAIN_CLOSE1) {
						Draw_tmTeam(g, TMTEAM_A, s);
					}
					if (s >= TMSTATE_APPEAR_BTEAM && s <= TMSTATE_CURTAIN_CLOSE1) {
						Draw_tmTeam(g, TMTEAM_B, s);
					}
				}
			}

			if (s >= TMSTATE_GAME_MAIN && s <= TMSTATE_GAME_MAIN_RESULT && state < TMSTATE_CURTAIN_OPEN3) {
				tournamentManager_.DrawBattle(g);
			}

			g.SetColor(TM_COLOR_YELLOW);
			if (s == TMSTATE_INTRODUCT && !final) {
				g.DrawString("欢迎来到" + tmd.name_ + "！", 120, 100, 2);
			}else if (s == TMSTATE_INTRODUCT2) {
				string round = tmd.IsOneMatch() ? "一局定胜负" : (final ? "决赛" : "第一回合");
				g.DrawString(round, 120, 100, 2);
			}else if (s == TMSTATE_APPEAR_ATEAM) {
				g.DrawString(tmTeamName_ + " 登场！", 120, 100, 2);
			}else if (s == TMSTATE_APPEAR_BTEAM) {
				g.DrawString("对手：" + GetTmPlayerName(tmd, TMTEAM_B, GetTmEnemyIndexOf(final)), 120, 100, 2);
			}else if (s == TMSTATE_GAME_START_PRIPARE) {
				g.DrawString("准备", 120, 100, 2);
			}else if (s == TMSTATE_GAME_LETS_START) {
				g.DrawString("比赛开始！", 120, 100, 2);
			}else if (s == TMSTATE_GAME_MAIN_FINISH) {
				g.DrawString(tournamentManager_.IsWin1P() ? "胜利！" : "败北……", 120, 100, 2);
			}

			// curtain: closed at the start, opening, closing, closed once a match is over
			int curtainH = -1;
			if (state == TMSTATE_TM_START) {
				curtainH = TM_CURTAIN_H;
			}else if (state == TMSTATE_CURTAIN_OPEN1 || state == TMSTATE_CURTAIN_OPEN2 || state == TMSTATE_CURTAIN_OPEN3) {
				curtainH = TM_CURTAIN_H * System.Math.Max(TMTIME_WINDOW_OPEN - cnt, 0) / TMTIME_WINDOW_OPEN;
			}else if (state == TMSTATE_CURTAIN_CLOSE1 || state == TMSTATE_CURTAIN_CLOSE2) {
				curtainH = TM_CURTAIN_H * System.Math.Min(cnt, TMTIME_WINDOW_OPEN) / TMTIME_WINDOW_OPEN;
			}
			if (curtainH > 0) {
				g.DrawImage(apdat_.resCom_.img[AppData.RESCOM_IMG_CURTAIN00], 0, TM_CURTAIN_ADDH + curtainH - TM_CURTAIN_H);
			}
		}

		/// <summary>Opponent index in team B for the first match or the final.</summary>
		private int GetTmEnemyIndexOf(bool final)
		{
			return final ? 0 : tm_[TM_FIRSTENEMYINDEX];
		}

		/// <summary>Name shown for a member: team A the guest's name, team B the tournament's player name.</summary>
		private string GetTmPlayerName(TMData tmd, int team, int index)
		{
			if (team == TMTEAM_B && tmd.ntmPlayerName_ != null && index < tmd.ntmPlayerName_.Length) {
				return tmd.ntmPlayerName_[index];
			}
			int[] pl = (int[])playerList_[team].ElementAt(index);
			return apdat_.guestData_[pl[PL_DATA]].name_;
		}

		/// <summary>One team on the stage: waiting, then cheering or sad once the match is decided.</summary>
		private void Draw_tmTeam(Graphics g, int team, int s)
		{
			TMData tmd = apdat_.tmData_[tm_[TM_MAKER]];
			bool decided = s >= TMSTATE_GAME_MAIN_FINISH;
			bool won = tournamentManager_.IsWin1P() == (team == TMTEAM_A);
			for (int i = 0; i < playerList_[team].Size(); i++) {
				int[] pl = (int[])playerList_[team].ElementAt(i);
				int motion = Human.STATE_WAIT;
				if (decided && pl[PL_PLAYSTATE] == PLPLAYSTATE_PLAY) {
					motion = won ? 3 : 4;
				}
				int anime = Human.GetAnimeIndex(motion, pl[PL_FRAME]);
				SetDispPlayerData(motion, apdat_.guestData_[pl[PL_DATA]], anime, pl[PL_DIRECT], pl[PL_FRAME]);
				DrawDispPlayer(g, pl[PL_PX], pl[PL_PY] - pl[PL_AY], 0, anime);
				g.SetColor(TM_COLOR_WHITE);
				g.DrawString(GetTmPlayerName(tmd, team, i), pl[PL_PX], pl[PL_PY] + 4, 2);
			}
		}

		/// <summary>The award ceremony: the champion (team A's player) and the presenter.</summary>
		private void Draw_tmAward(Graphics g)
		{
			ResourceManager res = apdat_.resTM_;
			int aState = animeData_[ANIME_STATE];
			int[] pl = (int[])playerList_[TMTEAM_A].ElementAt(0);
			GuestData gd = apdat_.guestData_[pl[PL_DATA]];
			int px = animeData_[ANIME_VALUE1] / 100;
			int py = TMAWARD_OY / 100 - animeData_[ANIME_VALUE1_DISP];

			g.DrawImage(res.img[AppData.RESTM_IMG_PRESENTER], (TMAWARD_OX + TMAWARD_MA_W * 8 + TMAWARD_TOPOX) / 100, TMAWARD_OY / 100 - 40);

			int motion = Human.STATE_WAIT;
			if (aState == ANIMESTATE_AWARD_1_MOVERIGHT) {
				motion = 1;
			}else if (aState == ANIMESTATE_AWARD_9_GLAD) {
				motion = 3;
			}else if (aState == ANIMESTATE_AWARD_34_HAND1 || aState == ANIMESTATE_AWARD_35_HAND2) {
				dispHuman_.handMotion_ = aState == ANIMESTATE_AWARD_34_HAND1 ? 2 : 3;
			}
			int anime = Human.GetAnimeIndex(motion, pl[PL_FRAME]);
			SetDispPlayerData(motion, gd, anime, aState == ANIMESTATE_AWARD_1_MOVERIGHT ? 2 : 0, pl[PL_FRAME]);
			DrawDispPlayer(g, px, py, 0, anime);

			g.SetColor(TM_COLOR_YELLOW);
			g.DrawString("优胜：" + tmTeamName_, 120, 24, 2);
			g.SetColor(TM_COLOR_WHITE);
			if (aState == ANIMESTATE_AWARD_3_CONGRATULATION || aState == ANIMESTATE_AWARD_34_HAND1 || aState == ANIMESTATE_AWARD_35_HAND2) {
				g.DrawString("恭喜" + gd.name_ + "获得优胜！", 120, 100, 2);
			}else if (aState == ANIMESTATE_AWARD_5_THANK || aState == ANIMESTATE_AWARD_6_WAIT) {
				g.DrawString(gd.name_ + "：谢谢大家的支持！", 120, 100, 2);
			}else if (aState == ANIMESTATE_AWARD_7_THROW || aState == ANIMESTATE_AWARD_8_WAIT) {
				g.DrawString(gd.name_ + "把花束抛向了观众席！", 120, 100, 2);
			}else if (aState == ANIMESTATE_AWARD_9_GLAD || aState == ANIMESTATE_FINISH) {
				g.DrawString("太棒了！", 120, 100, 2);
			}
		}
	}
}
