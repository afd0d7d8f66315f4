/*
 * Runs the battles of a tournament (one manager for the game, GetInstance). UserData's
 * tournament steps start a battle in TMSTATE_GAME_MAIN, step it once a frame until it is
 * decided and read the result: the winner, the power left, the hits and the best combo.
 */
using kairo.unity.ui;
using main;

namespace game
{
	public class TournamentManager
	{
		//---- states
		public const int STATE_NONE = 0;
		public const int STATE_BATTLE = 1;
		public const int STATE_FINISH = 2;

		/** Length of a battle in frames (60 seconds) and frames a second */
		public const int BATTLE_TIME = 1800;
		private const int FPS = 30;

		//---- debug settings (DebugForm)
		/** Battle characters of 1P and 2P used instead of the real ones while DEBUG_FLG_CHANGECHARA */
		public static int[] DEBUG_CHARACHANGE_DATA = new int[] { 0, 0 };
		public static bool DEBUG_FLG_CHANGECHARA = false;
		/** 1 = draw the body and attack boxes */
		public static int DEBUG_DISP_COLLISON = 0;
		public static string[] DEBUG_DISPMODE_NAME = new string[] { "普通", "位置评价" };

		/** How 1P is controlled: 0 it fights by itself (the accept key fires the special), 1 by the keys */
		public static string[] OPERATIONMODE_NAME = new string[] { "自动", "手动" };
		public static int operationMode = 0;
		/** 1 = with key control 1P guards by itself against an attack about to land */
		public static int autoGuardMode = 0;

		private static TournamentManager instance_;

		public static TournamentManager GetInstance()
		{
			if (instance_ == null) {
				instance_ = new TournamentManager();
			}
			return instance_;
		}

		//---- state
		public int state_;
		/** [0] 1P, [1] 2P; two fresh fighters until the first battle starts */
		public TournamentPlayer[] bp_ = new TournamentPlayer[] { new TournamentPlayer(0, 0, 0), new TournamentPlayer(1, 0, 0) };
		/** Best combo of 1P in the last battle */
		public int comboNumMax_;
		/** 1 = the tournament was started from the entry screen */
		public int fromStartForm_;
		/** Frames the battle has run */
		public int battleCnt_;
		/** 0 = 1P won, 1 = 2P won */
		public int winner_;

		/// <summary>
		/// A new battle: 1P is player with its battle character at its tournament strength, 2P
		/// is battle character enemyChara at strength enemyLv (the TMData.GetTMLv scale). With
		/// DEBUG_FLG_CHANGECHARA the characters come from DEBUG_CHARACHANGE_DATA.
		/// </summary>
		public void StartBattle(data.GuestData player, int enemyChara, int enemyLv)
		{
			int chara1 = player.tmUseChara_;
			int chara2 = enemyChara;
			if (DEBUG_FLG_CHANGECHARA) {
				chara1 = DEBUG_CHARACHANGE_DATA[0];
				chara2 = DEBUG_CHARACHANGE_DATA[1];
			}
			bp_[0] = new TournamentPlayer(0, chara1, player.GetTmCharaEva());
			bp_[1] = new TournamentPlayer(1, chara2, enemyLv);
			comboNumMax_ = 0;
			battleCnt_ = 0;
			winner_ = 1;
			ChangeState(STATE_BATTLE);
		}

		public void ChangeState(int s)
		{
			state_ = s;
		}

		/// <summary>
		/// One frame of the battle: both sides choose, move and strike. Returns true once the
		/// battle is decided (a side without power, or the time is up: the larger share of power
		/// left wins, 2P on a tie); IsWin1P() then holds the result.
		/// </summary>
		public bool UpdateBattle()
		{
			if (state_ != STATE_BATTLE) {
				return state_ == STATE_FINISH;
			}
			TournamentPlayer p1 = bp_[0];
			TournamentPlayer p2 = bp_[1];
			// Power set to 0 from outside (the match menu) ends the battle at once.
			if (p1.powerP_[0] <= 0 || p2.powerP_[0] <= 0) {
				Finish();
				return true;
			}
			battleCnt_++;
			p1.Wish(GetPlayerWish(p1, p2));
			p2.Wish(p2.Think(p1));
			p1.Step(p2);
			p2.Step(p1);
			p1.CheckHit(p2);
			p2.CheckHit(p1);
			comboNumMax_ = p1.comboMax_;
			if (p1.powerP_[0] <= 0 || p2.powerP_[0] <= 0 || battleCnt_ >= BATTLE_TIME) {
				Finish();
				return true;
			}
			return false;
		}

		/// <summary>What 1P wants this frame, from the keys or from its own thinking (operationMode).</summary>
		private int GetPlayerWish(TournamentPlayer p1, TournamentPlayer p2)
		{
			Canvas canvas = Canvas.GetInstance();
			if (operationMode == 0) {
				if (canvas.CheckKeyPulse(Canvas.KEY_ACCEPT) && p1.sp_ >= TournamentPlayer.SP_MAX) {
					return TournamentPlayer.ACTKEY[2];
				}
				return p1.Think(p2);
			}
			if (canvas.CheckKeyState(Canvas.KEY_DOWN) && canvas.CheckKeyPulse(Canvas.KEY_ACCEPT)) {
				return TournamentPlayer.ACTKEY[2];
			}
			if (canvas.CheckKeyPulse(Canvas.KEY_ACCEPT)) {
				return TournamentPlayer.ACTKEY[0];
			}
			if (canvas.CheckKeyPulse(Canvas.KEY_UP)) {
				return TournamentPlayer.ACTKEY[1];
			}
			if (autoGuardMode == 1 && p2.IsAttack() && !p2.hitDone_ && System.Math.Abs(p2.x_ - p1.x_) < TournamentPlayer.BODY_W * 3) {
				return TournamentPlayer.ACT_GUARD;
			}
			if (canvas.CheckKeyState(Canvas.KEY_DOWN)) {
				return TournamentPlayer.ACT_GUARD;
			}
			int toward = p2.x_ >= p1.x_ ? Canvas.KEY_RIGHT : Canvas.KEY_LEFT;
			int away = toward == Canvas.KEY_RIGHT ? Canvas.KEY_LEFT : Canvas.KEY_RIGHT;
			if (canvas.CheckKeyState(toward)) {
				return TournamentPlayer.ACT_FORWARD;
			}
			if (canvas.CheckKeyState(away)) {
				return TournamentPlayer.ACT_BACK;
			}
			return TournamentPlayer.ACT_STAND;
		}

		/// <summary>The battle is decided: the winner strikes a pose, a loser without power goes down.</summary>
		private void Finish()
		{
			TournamentPlayer p1 = bp_[0];
			TournamentPlayer p2 = bp_[1];
			// Shares of power left compared without division: p1/max1 > p2/max2.
			bool win1 = (long)p1.powerP_[0] * p2.powerMax_ > (long)p2.powerP_[0] * p1.powerMax_;
			winner_ = win1 ? 0 : 1;
			TournamentPlayer win = bp_[winner_];
			TournamentPlayer lose = bp_[1 - winner_];
			win.ChangeAct(TournamentPlayer.ACT_WIN);
			win.y_ = 0;
			if (lose.powerP_[0] <= 0) {
				lose.ChangeAct(TournamentPlayer.ACT_DOWN);
				lose.y_ = 0;
			}
			else {
				lose.ChangeAct(TournamentPlayer.ACT_STAND);
				lose.y_ = 0;
			}
			comboNumMax_ = p1.comboMax_;
			ChangeState(STATE_FINISH);
		}

		public bool IsWin1P()
		{
			return winner_ == 0;
		}

		/// <summary>Hits 1P landed in the last battle.</summary>
		public int GetDispCnt()
		{
			return bp_[0].hitNum_;
		}

		/// <summary>Points scored in the battle by side 0 (1P) or 1 (2P): damage dealt plus combo bonuses.</summary>
		public int GetScore(int side)
		{
			return bp_[side].score_;
		}

		/// <summary>
		/// The battle: time left, both fighters' names, power and special gauge, each fighter at
		/// its place on the stage with what it is doing, the running combo, and the outcome.
		/// </summary>
		public void DrawBattle(Graphics g)
		{
			AppData apdat = AppData.GetInstance();
			int black = Graphics.GetColorOfRGB(0, 0, 0);
			int red = Graphics.GetColorOfRGB(230, 40, 40);
			int yellow = Graphics.GetColorOfRGB(250, 210, 40);
			int rest = (BATTLE_TIME - battleCnt_ + FPS - 1) / FPS;
			g.SetColor(black);
			g.DrawString(rest.ToString(), 120, 40, 2);
			for (int side = 0; side < 2; side++) {
				TournamentPlayer p = bp_[side];
				int barX = side == 0 ? 10 : 130;
				g.SetColor(black);
				g.DrawString((side == 0 ? "1P " : "2P ") + apdat.actChara_[p.chara_].name_, barX, 44);
				g.DrawRect(barX, 60, 100, 8);
				g.SetColor(red);
				g.FillRect(barX + 1, 61, 98 * p.powerP_[1] / p.powerMax_, 6);
				g.SetColor(yellow);
				g.FillRect(barX + 1, 61, 98 * p.powerP_[0] / p.powerMax_, 6);
				g.SetColor(black);
				g.DrawString(p.powerP_[0] + "/" + p.powerMax_, barX, 70);
				g.FillRect(barX, 86, 100 * p.sp_ / TournamentPlayer.SP_MAX, 3);
				// The fighter: body, and its action named above it.
				int[] body = p.GetBodyBox();
				g.SetColor(side == 0 ? Graphics.GetColorOfRGB(40, 90, 230) : red);
				g.FillRect(body[0], TournamentPlayer.FLOOR_Y - body[3], body[2] - body[0], body[3] - body[1]);
				g.SetColor(black);
				g.DrawString(TournamentPlayer.ACT_NAME[p.act_], p.x_, TournamentPlayer.FLOOR_Y - body[3] - 14, 2);
				if (p.comboNum_ >= 2) {
					g.DrawString(p.comboNum_ + "连击", side == 0 ? 40 : 200, 100, 2);
				}
				if (DEBUG_DISP_COLLISON == 1) {
					g.DrawRect(body[0], TournamentPlayer.FLOOR_Y - body[3], body[2] - body[0], body[3] - body[1]);
					int[] atk = p.GetAttackBox();
					if (atk != null) {
						g.SetColor(red);
						g.DrawRect(atk[0], TournamentPlayer.FLOOR_Y - atk[3], atk[2] - atk[0], atk[3] - atk[1]);
					}
				}
			}
			g.SetColor(black);
			g.DrawLine(TournamentPlayer.STAGE_LEFT, TournamentPlayer.FLOOR_Y, TournamentPlayer.STAGE_RIGHT, TournamentPlayer.FLOOR_Y, 1);
			if (state_ == STATE_FINISH) {
				string result = IsWin1P() ? "1P 胜利" : "2P 胜利";
				if (bp_[0].powerP_[0] > 0 && bp_[1].powerP_[0] > 0) {
					result = "时间到 " + result;
				}
				g.DrawString(result, 120, 120, 2);
			}
		}
	}
}
