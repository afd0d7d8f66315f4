/*
 * One side (1P or 2P) of a tournament battle: a battle character (ActChara) on a flat stage,
 * its power, what it is doing and what it has scored. Each frame it gets an action wish (from
 * the keys or from its own thinking) and moves one step.
 */
using main;

namespace game
{
	public class TournamentPlayer
	{
		//---- actions
		public const int ACT_STAND = 0;
		public const int ACT_FORWARD = 1;
		public const int ACT_BACK = 2;
		public const int ACT_JUMP = 3;
		public const int ACT_CROUCH = 4;
		public const int ACT_GUARD = 5;
		public const int ACT_PUNCH = 6;
		public const int ACT_KICK = 7;
		public const int ACT_LOWKICK = 8;
		public const int ACT_JUMPKICK = 9;
		public const int ACT_UPPER = 10;
		public const int ACT_DASHPUNCH = 11;
		public const int ACT_SPECIAL = 12;
		public const int ACT_HURT = 13;
		public const int ACT_DOWN = 14;
		public const int ACT_GETUP = 15;
		public const int ACT_WIN = 16;

		/** Names of the 17 actions */
		public static string[] ACT_NAME = new string[] {
			"站立", "前进", "后退", "跳跃", "蹲下", "防御", "拳", "踢", "下段踢",
			"跳踢", "上勾拳", "冲刺拳", "必杀技", "受伤", "倒下", "起身", "胜利",
		};

		/** The action each of the three action keys starts */
		public static int[] ACTKEY = new int[] { ACT_PUNCH, ACT_KICK, ACT_SPECIAL };

		/// <summary>
		/// Per action: {frames it lasts (0 = as long as it is wished), first and last frame it can
		/// hit, damage at strength 500, x speed in pixels a frame (forward)}.
		/// </summary>
		private static readonly int[][] ACT_TABLE = new int[][] {
			new int[] { 0, 0, 0, 0, 0 },	// stand
			new int[] { 0, 0, 0, 0, 2 },	// forward
			new int[] { 0, 0, 0, 0, -2 },	// back
			new int[] { 24, 0, 0, 0, 0 },	// jump
			new int[] { 0, 0, 0, 0, 0 },	// crouch
			new int[] { 0, 0, 0, 0, 0 },	// guard
			new int[] { 12, 4, 6, 30, 0 },	// punch
			new int[] { 16, 6, 9, 45, 0 },	// kick
			new int[] { 16, 6, 9, 40, 0 },	// low kick
			new int[] { 24, 8, 16, 50, 2 },	// jump kick
			new int[] { 20, 7, 10, 60, 0 },	// uppercut
			new int[] { 20, 6, 12, 50, 4 },	// dash punch
			new int[] { 36, 12, 20, 150, 1 },	// special
			new int[] { 12, 0, 0, 0, -2 },	// hurt
			new int[] { 0, 0, 0, 0, 0 },	// down
			new int[] { 20, 0, 0, 0, 0 },	// get up
			new int[] { 0, 0, 0, 0, 0 },	// win
		};
		private const int ACTT_TIME = 0;
		private const int ACTT_HIT_START = 1;
		private const int ACTT_HIT_END = 2;
		private const int ACTT_DAMAGE = 3;
		private const int ACTT_SPEED = 4;

		/** Stage: the fighters stay between these x, with the floor at FLOOR_Y */
		public const int STAGE_LEFT = 20;
		public const int STAGE_RIGHT = 220;
		public const int FLOOR_Y = 180;
		/** Body box: width, standing height, crouching height */
		public const int BODY_W = 24;
		public const int BODY_H = 48;
		public const int BODY_H_CROUCH = 28;
		/** Peak of a jump */
		private const int JUMP_H = 40;
		/** Power at strength 0 and the power added at full strength (UserData.EVA_MAX) */
		private const int POWER_BASE = 600;
		private const int POWER_EVA_ADD = 400;
		/** Special gauge: full at SP_MAX; a hit landed adds SP_HIT, a hit taken SP_HURT */
		public const int SP_MAX = 100;
		private const int SP_HIT = 15;
		private const int SP_HURT = 10;
		/** Percent of damage that gets through a guard (the special gets through half) */
		private const int GUARD_THROUGH = 20;
		private const int GUARD_THROUGH_SPECIAL = 50;
		/** Frames between two hits that still count as one combo */
		private const int COMBO_TIME = 30;

		//---- state
		/** 0 = 1P, 1 = 2P */
		public int side_;
		/** ActChara id */
		public int chara_;
		/** Strength 0..UserData.EVA_MAX */
		public int eva_;
		/** [0] power now, [1] power shown on the bar (follows [0]) */
		public int[] powerP_;
		public int powerMax_;
		/** Position: x of the body centre, y height of the feet above the floor */
		public int x_;
		public int y_;
		/** Facing: 1 right, -1 left */
		public int dir_;
		public int act_;
		public int actCnt_;
		/** The current attack has hit already */
		public bool hitDone_;
		public int sp_;
		/** Hits landed, the combo running now and frames since the last hit */
		public int hitNum_;
		public int comboNum_;
		public int comboCnt_;
		public int comboMax_;
		public int score_;
		/** Frames until the next thought (computer control) */
		public int thinkCnt_;
		public int thinkAct_;

		public TournamentPlayer(int side, int chara, int eva)
		{
			side_ = side;
			chara_ = chara;
			eva_ = AppData.Clamp(eva, 0, UserData.EVA_MAX);
			powerMax_ = POWER_BASE + POWER_EVA_ADD * eva_ / UserData.EVA_MAX;
			powerP_ = new int[] { powerMax_, powerMax_ };
			x_ = side == 0 ? 80 : 160;
			dir_ = side == 0 ? 1 : -1;
			act_ = ACT_STAND;
			thinkAct_ = ACT_STAND;
		}

		public int GetPowerMax()
		{
			return powerMax_;
		}

		/** The character is in an action that cannot be broken off */
		public bool IsBusy()
		{
			int time = ACT_TABLE[act_][ACTT_TIME];
			return act_ == ACT_DOWN || act_ == ACT_WIN || (time > 0 && actCnt_ < time);
		}

		public bool IsAttack()
		{
			return ACT_TABLE[act_][ACTT_DAMAGE] > 0;
		}

		/** The attack is in its hitting frames */
		public bool IsHitFrame()
		{
			return IsAttack() && !hitDone_ && actCnt_ >= ACT_TABLE[act_][ACTT_HIT_START] && actCnt_ <= ACT_TABLE[act_][ACTT_HIT_END];
		}

		/// <summary>Starts action act unless the current one cannot be broken off; the special needs a full gauge.</summary>
		public void Wish(int act)
		{
			if (IsBusy() || act == act_) {
				return;
			}
			if (act == ACT_SPECIAL) {
				if (sp_ < SP_MAX) {
					return;
				}
				sp_ = 0;
			}
			ChangeAct(act);
		}

		public void ChangeAct(int act)
		{
			act_ = act;
			actCnt_ = 0;
			hitDone_ = false;
		}

		/// <summary>
		/// Computer control: every few frames (fewer for a stronger character) picks what to do
		/// by the distance to the enemy; a stronger character guards more often when the enemy
		/// attacks and uses the special as soon as it can.
		/// </summary>
		public int Think(TournamentPlayer enemy)
		{
			int dist = System.Math.Abs(enemy.x_ - x_);
			if (enemy.IsAttack() && !enemy.hitDone_ && dist < BODY_W * 3) {
				if (GameUtil.Random(UserData.EVA_MAX) < eva_ / 2 + 200) {
					return ACT_GUARD;
				}
			}
			if (thinkCnt_ > 0) {
				thinkCnt_--;
				return thinkAct_;
			}
			thinkCnt_ = GameUtil.RateConvert(eva_, 0, UserData.EVA_MAX, 20, 6, true);
			if (sp_ >= SP_MAX && dist < BODY_W * 3) {
				thinkAct_ = ACT_SPECIAL;
			}
			else if (dist > BODY_W * 3) {
				thinkAct_ = GameUtil.Random(6) == 0 ? ACT_JUMPKICK : ACT_FORWARD;
			}
			else if (dist < BODY_W) {
				thinkAct_ = GameUtil.Random(3) == 0 ? ACT_BACK : ACT_UPPER;
			}
			else {
				int[] attacks = { ACT_PUNCH, ACT_KICK, ACT_LOWKICK, ACT_DASHPUNCH, ACT_GUARD, ACT_STAND };
				thinkAct_ = attacks[GameUtil.Random(attacks.Length)];
			}
			return thinkAct_;
		}

		/// <summary>One frame of movement: the action runs on, ends, and moves the character.</summary>
		public void Step(TournamentPlayer enemy)
		{
			actCnt_++;
			comboCnt_++;
			if (comboCnt_ > COMBO_TIME) {
				comboNum_ = 0;
			}
			int time = ACT_TABLE[act_][ACTT_TIME];
			if (act_ == ACT_JUMP || act_ == ACT_JUMPKICK) {
				y_ = (int)GameUtil.GetParabolaValue(JUMP_H, time, actCnt_);
			}
			x_ += ACT_TABLE[act_][ACTT_SPEED] * dir_;
			x_ = AppData.Clamp(x_, STAGE_LEFT + BODY_W / 2, STAGE_RIGHT - BODY_W / 2);
			if (time > 0 && actCnt_ >= time) {
				y_ = 0;
				ChangeAct(act_ == ACT_HURT && powerP_[0] <= 0 ? ACT_DOWN : ACT_STAND);
			}
			if (act_ != ACT_DOWN && act_ != ACT_WIN && !IsBusy()) {
				dir_ = enemy.x_ >= x_ ? 1 : -1;
			}
			// The bar catches up with the power a little every frame.
			if (powerP_[1] > powerP_[0]) {
				powerP_[1] = System.Math.Max(powerP_[0], powerP_[1] - 4);
			}
			else {
				powerP_[1] = powerP_[0];
			}
		}

		/// <summary>
		/// The attack box of the current action in stage coordinates {left, bottom, right, top}
		/// (heights above the floor), or null outside the hitting frames. The character's
		/// AttackData gives it from the foot in screen terms: x forward, y up as negative, width
		/// and height.
		/// </summary>
		public int[] GetAttackBox()
		{
			if (!IsHitFrame()) {
				return null;
			}
			int[] range = data.ActData.GetActData(chara_, act_).GetAttackData().atk_range_;
			int x1 = x_ + dir_ * range[0];
			int x2 = x_ + dir_ * (range[0] + range[2]);
			int top = y_ - range[1];
			return new int[] { System.Math.Min(x1, x2), top - range[3], System.Math.Max(x1, x2), top };
		}

		/// <summary>The body box {left, bottom, right, top}; lower when crouching or guarding low.</summary>
		public int[] GetBodyBox()
		{
			int h = act_ == ACT_CROUCH || act_ == ACT_DOWN ? BODY_H_CROUCH : BODY_H;
			return new int[] { x_ - BODY_W / 2, y_, x_ + BODY_W / 2, y_ + h };
		}

		/// <summary>
		/// Checks this character's attack against enemy: on a hit the enemy loses power (less
		/// through a guard facing the attack), the hit and combo are counted and scored, and the
		/// gauges fill. Returns true on a hit.
		/// </summary>
		public bool CheckHit(TournamentPlayer enemy)
		{
			int[] atk = GetAttackBox();
			if (atk == null || atk[2] - atk[0] <= 0 || enemy.act_ == ACT_DOWN) {
				return false;
			}
			int[] body = enemy.GetBodyBox();
			if (atk[2] < body[0] || atk[0] > body[2] || atk[3] < body[1] || atk[1] > body[3]) {
				return false;
			}
			hitDone_ = true;
			int damage = ACT_TABLE[act_][ACTT_DAMAGE] * (UserData.EVA_MAX / 2 + eva_) / UserData.EVA_MAX;
			bool guarded = enemy.act_ == ACT_GUARD && enemy.dir_ == -dir_;
			if (guarded) {
				damage = damage * (act_ == ACT_SPECIAL ? GUARD_THROUGH_SPECIAL : GUARD_THROUGH) / 100;
			}
			enemy.powerP_[0] = System.Math.Max(0, enemy.powerP_[0] - damage);
			enemy.sp_ = System.Math.Min(SP_MAX, enemy.sp_ + SP_HURT);
			sp_ = System.Math.Min(SP_MAX, sp_ + SP_HIT);
			if (!guarded || enemy.powerP_[0] <= 0) {
				enemy.ChangeAct(ACT_HURT);
				enemy.dir_ = -dir_;
			}
			hitNum_++;
			comboNum_ = comboCnt_ <= COMBO_TIME ? comboNum_ + 1 : 1;
			comboCnt_ = 0;
			comboMax_ = System.Math.Max(comboMax_, comboNum_);
			score_ += damage + (comboNum_ >= 2 ? comboNum_ * 10 : 0);
			return true;
		}
	}
}
