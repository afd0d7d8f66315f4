/*
 * A character walking in the shop: a guest or a clerk, showing one GuestData. It lives in
 * AppData.humans_ (and a clerk also in UserData.clerkList_). The static tables describe the
 * character animations: HUMAN_ANIME gives, per motion, the frame counts at which each sprite
 * frame starts, ending with the length of one cycle.
 */
using main;

namespace game
{
	public class Human
	{
		/** Motion ids (rows of HUMAN_ANIME) */
		public const int STATE_WAIT = 0;
		/** A guest's visit: walking to its machine, playing it, walking out */
		public const int VISIT_GO = 0;
		public const int VISIT_PLAY = 1;
		public const int VISIT_LEAVE = 2;

		/// <summary>
		/// Per motion: ascending frame counts at which sprite frame 0, 1, 2 ... starts; the last
		/// entry is the length of one cycle. Motions: 0 wait, 1 walk, 2 run, 3 cheer, 4 sad,
		/// 5 play standing, 6 play seated, 7 play seated (busy), 8 dance, 9 surprise, 10 sit,
		/// 11 talk, 12 clerk wait, 13 clerk work, 14 clerk dance.
		/// </summary>
		public static int[][] HUMAN_ANIME = new int[][] {
			new int[] { 0, 20, 40 },
			new int[] { 0, 6, 12, 18, 24 },
			new int[] { 0, 4, 8, 12, 16 },
			new int[] { 0, 8, 16, 24, 32 },
			new int[] { 0, 15, 30 },
			new int[] { 0, 10, 20 },
			new int[] { 0, 10, 20 },
			new int[] { 0, 4, 8 },
			new int[] { 0, 6, 12, 18, 24 },
			new int[] { 0, 10, 20 },
			new int[] { 0, 30, 60 },
			new int[] { 0, 8, 16 },
			new int[] { 0, 20, 40 },
			new int[] { 0, 6, 12, 18, 24 },
			new int[] { 0, 6, 12, 18, 24 },
		};

		/** Walking speed in tiles a frame */
		public static float MOVE_SPEED = 0.1f;

		/** Names of the character sprite sets (resHuman_, resHumanWoman_, resClerk_ ...) */
		public static string[] SEB_NAME = new string[] {
			"男性客人", "女性客人", "店员", "店长", "坐着", "拿着东西",
		};

		/// <summary>[direction][sprite frame] -> {dx, dy} of a medal cup held in the hand. Directions: 0 front, 1 left, 2 right, 3 back.</summary>
		public static int[][][] HAVEOBJ_POS_MEDAL = new int[][][] {
			new int[][] { new int[] { 6, -10 }, new int[] { 6, -11 }, new int[] { 6, -10 }, new int[] { 6, -11 } },
			new int[][] { new int[] { -7, -10 }, new int[] { -8, -11 }, new int[] { -7, -10 }, new int[] { -6, -11 } },
			new int[][] { new int[] { 7, -10 }, new int[] { 8, -11 }, new int[] { 7, -10 }, new int[] { 6, -11 } },
			new int[][] { new int[] { -6, -12 }, new int[] { -6, -13 }, new int[] { -6, -12 }, new int[] { -6, -13 } },
		};

		/// <summary>[direction][sprite frame] -> {dx, dy} of a prize held in the arms.</summary>
		public static int[][][] HAVEOBJ_POS_PRIZE = new int[][][] {
			new int[][] { new int[] { 0, -8 }, new int[] { 0, -9 }, new int[] { 0, -8 }, new int[] { 0, -9 } },
			new int[][] { new int[] { -5, -8 }, new int[] { -6, -9 }, new int[] { -5, -8 }, new int[] { -4, -9 } },
			new int[][] { new int[] { 5, -8 }, new int[] { 6, -9 }, new int[] { 5, -8 }, new int[] { 4, -9 } },
			new int[][] { new int[] { 0, -10 }, new int[] { 0, -11 }, new int[] { 0, -10 }, new int[] { 0, -11 } },
		};

		/// <summary>[direction][sprite frame] -> {dx, dy} of the face when sitting.</summary>
		public static int[][][] face_off_sit = new int[][][] {
			new int[][] { new int[] { 0, 4 }, new int[] { 0, 5 }, new int[] { 0, 4 }, new int[] { 0, 5 } },
			new int[][] { new int[] { -1, 4 }, new int[] { -1, 5 }, new int[] { -1, 4 }, new int[] { -1, 5 } },
			new int[][] { new int[] { 1, 4 }, new int[] { 1, 5 }, new int[] { 1, 4 }, new int[] { 1, 5 } },
			new int[][] { new int[] { 0, 3 }, new int[] { 0, 4 }, new int[] { 0, 3 }, new int[] { 0, 4 } },
		};

		/// <summary>Sprite frame of motion at time frame: the last start in HUMAN_ANIME[motion] not after frame, looping every cycle.</summary>
		public static int GetAnimeIndex(int motion, int frame)
		{
			int[] starts = HUMAN_ANIME[motion];
			int cycle = starts[starts.Length - 1];
			int f = frame % cycle;
			if (f < 0) {
				f += cycle;
			}
			int index = 0;
			for (int i = 1; i < starts.Length - 1; i++) {
				if (f >= starts[i]) {
					index = i;
				}
			}
			return index;
		}

		//---- state
		private data.GuestData charaData_;
		/** Tile {x, y} the character stands on */
		public int[] address_;
		/** Facing: 0 front, 1 left, 2 right, 3 back */
		public int direct_;
		/** Current motion (row of HUMAN_ANIME) and its frame count */
		public int motion_;
		public int frame_;
		/** [0] medals held, as they are now (taken from the guest data on entering, given back on leaving) */
		public int[] medal_;
		/** Hand pose (2, 3) and the frames it has lasted */
		public int handMotion_;
		public int handMotionCnt_;
		/** Fire (guest parameter 2) as it is now, rising while the character plays (given back on leaving) */
		public int fire_;
		/** A guest's visit: VISIT_* step, the machine it plays and the frames the step has left */
		public int visit_;
		public GameMachine playMachine_;
		public int visitCnt_;
		/** Plays left before the guest leaves */
		public int playNum_;

		/// <summary>
		/// A character showing gd, standing at the shop entrance. With null it is a drawing
		/// puppet only: it reads nothing and stands at {0, 0}.
		/// </summary>
		public Human(data.GuestData gd)
		{
			charaData_ = gd;
			medal_ = new int[1];
			motion_ = STATE_WAIT;
			if (gd == null) {
				address_ = new int[2];
				return;
			}
			address_ = Map.GetEntranceAddress();
			direct_ = 3;
			motion_ = gd.charaType_ == data.GuestData.CHARATYPE_TENANT ? 12 : STATE_WAIT;
			medal_[0] = gd.medal_[0];
			fire_ = gd.GetParam(2);
		}

		public data.GuestData GetCharaData()
		{
			return charaData_;
		}

		/// <summary>Guest parameter i as it is now: the fire (2) is the character's own, the rest come from the guest data.</summary>
		public int GetParam(int i)
		{
			if (i == 2) {
				return fire_;
			}
			return charaData_.GetParam(i);
		}

		/// <summary>
		/// Takes the character off the map: its medals and fire go back to the guest data, it
		/// leaves AppData.humans_ and, for a clerk, UserData.clerkList_, whose guest data then
		/// goes back to not hired (state 0). A camera following it stops.
		/// </summary>
		public void DeleteChara()
		{
			charaData_.medal_[0] = medal_[0];
			charaData_.SetFireParam(fire_);
			AppData apdat = AppData.GetInstance();
			if (apdat.humans_ != null) {
				apdat.humans_.RemoveElement(this);
			}
			UserData udat = UserData.GetInstance();
			if (udat.clerkList_ != null && udat.clerkList_.RemoveElement(this)) {
				charaData_.ChangeState(0);
			}
			if (apdat.camera != null && apdat.camera.subPlayer_ == this && apdat.camera.state_ == Camera.STATE_CHASE) {
				apdat.camera.ChangeState(Camera.STATE_NORMAL);
			}
		}
	}
}
