/*
 * A store activity (event, vacation, service) the player can run. The fixed values come from
 * data/activity.tsv; state_, actState_ and actTime_ are run-time state.
 */
using kairo.unity.ui;
using main;
using game;

namespace data
{
	public class ActivityData
	{
		/** state_: available */
		public const int STATE_ASSIGN = 1;

		/** effect_[0] of staff recruiting: when it ends a clerk candidate is offered (91) */
		public const int EFFECT_CLERKRECRUIT = 3;

		/** Column of DISP_COMMENT used for the speech bubble */
		public const int DISP_COMMENTINDEX = 0;

		/** Speech-bubble texts per dispFukidashiType_ (column DISP_COMMENTINDEX is the one shown) */
		public static string[][] DISP_COMMENT = new string[][] {
			new string[] { "好开心！", "再来一次！" },
			new string[] { "真好吃！", "吃饱了～" },
			new string[] { "好厉害！", "原来如此！" },
			new string[] { "好热闹啊！", "加油！" },
		};

		/**
		 * Bonus kinds of an activity (AddBonusValue; an activity gives its vacationEffect_):
		 * 0..3 guest param, 4 hearts, 5 favour of the game, 6 clerk popularity, 7 friendship with
		 * the others taking part. {icon set, icon index} per kind.
		 */
		public static int[][] VAEFF_ICONDATA = new int[][] {
			new int[] { 19, 0 },
			new int[] { 19, 1 },
			new int[] { 19, 2 },
			new int[] { 19, 3 },
			new int[] { 18, 0 },
			new int[] { 39, 0 },
			new int[] { 11, 0 },
			new int[] { 28, 1 },
		};

		/** Activity points per level: the next level needs LVUP_BASE + LVUP_STEP * level */
		private const int LVUP_BASE = 50;
		private const int LVUP_STEP = 25;

		//---- table values
		public int id_;
		public string name_;
		public string explain_;
		public int icon_;
		/** store rank that makes it available; -1 never by rank */
		public int appearRank_;
		public int cost_;
		/** {kind, amount}: 1 store popularity, 2 hearts, 3 staff recruiting (EFFECT_CLERKRECRUIT), 9 activity points */
		public int[] effect_;
		/** items that can be found (may be empty) */
		public int[] discoverDevelItem_;
		public int dispFukidashiType_;
		/** 0 or 1: staff and guests are drawn */
		public int dispPattern_;
		/** bonus kind of the guests taking part (see VAEFF_ICONDATA); 7 = socialising */
		public int vacationEffect_;

		//---- run-time state
		/** 0 locked, 1 available */
		public int state_;
		/** 0 idle, 2 running */
		public int actState_;
		/** AppData.SAVEI_TIME (weeks since the store opened) when the activity was last started */
		public int actTime_;

		/// <summary>Activity points needed to go from level lv to lv + 1.</summary>
		public static int GetNextLvUpValue(int lv)
		{
			return LVUP_BASE + LVUP_STEP * lv;
		}

		/// <summary>Gives guest gd the bonus of kind with amount v (gm is the title of the activity, list everyone taking part).</summary>
		public static void AddBonusValue(int kind, int v, GuestData gd, GameData gm, java.util.Vector list)
		{
			if (kind >= 0 && kind < GuestData.PARAM_NAME.Length) {
				gd.AddParam(kind, v);
			}
			else if (kind == 4) {
				UserData.GetInstance().AddHeart(v);
			}
			else if (kind == 5) {
				gd.AddGameFavor(gm.baseGameDataId_, v);
			}
			else if (kind == 6) {
				if (gd.charaType_ == GuestData.CHARATYPE_TENANT) {
					gd.AddClerkPopular(v);
				}
			}
			else if (kind == 7) {
				for (int i = 0; i < list.Size(); i++) {
					GuestData other = (GuestData)list.ElementAt(i);
					if (other != gd) {
						gd.goodFriend_[other.id_] = AppData.Clamp(gd.goodFriend_[other.id_] + v, 0, 999);
					}
				}
			}
		}

		public void ChangeState(int s)
		{
			state_ = s;
		}

		public void ChangeActState(int s)
		{
			actState_ = s;
			if (s == 2) {
				actTime_ = AppData.GetInstance().save_.ints[AppData.SAVEI_TIME];
			}
		}

		public int GetCost()
		{
			return cost_;
		}

		/// <summary>A found item becomes the player's.</summary>
		public void RegistDiscoverItem(ItemData it)
		{
			it.AddItem();
		}

		/// <summary>Draws icon_ from the activity icon sheet (16 by 16 cells).</summary>
		public void Draw_icon(Graphics g, int x, int y)
		{
			AppData apdat = AppData.GetInstance();
			g.DrawImage(apdat.resCom_.img[AppData.RESCOM_IMG_ICON_ACTIVITY], x, y, (icon_ % 16) * 16, (icon_ / 16) * 16, 16, 16);
		}
	}
}
