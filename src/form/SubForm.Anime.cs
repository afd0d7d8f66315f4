using System;
using kairo.common.cfg;
using kairo.unity.graph;
using kairo.unity.ui;
using data;
using game;
using main;

namespace form
{
	// 状態アニメ (animeData_) と数値のカウントアップ (effValue_)
	public partial class SubForm : MyFormBase
	{
		/// <summary>Frames of each state of the development animation (ANIMESTATE_GAMEDEVEL_*).</summary>
		static readonly int[] ANIME_GAMEDEVEL = new int[] { 20, 60 };

		/// <summary>Frames of each state of the item development animation (ANIMESTATE_GAMEDEVELITEM_*).</summary>
		static readonly int[] ANIME_GAMEDEVELITEM = new int[] { 10, 20, 10, 30, 10 };

		/// <summary>Frames of a screen with a single waiting state.</summary>
		static readonly int[] ANIME_WAITONLY = new int[] { 30 };

		/// <summary>The state lengths of a screen type's animation; after the last state it is ANIMESTATE_FINISH.</summary>
		int[] GetAnimeTable(int type)
		{
			if (type == TYPE_DEVEL_NV_ANIME) {
				return ANIME_GAMEDEVEL;
			}
			if (type == TYPE_DEVEL_NV_ANIME_ITEM || type == TYPE_DEVEL_NV_ANIME_STUDY) {
				return ANIME_GAMEDEVELITEM;
			}
			if (type == TYPE_ASSO_CHALLENGE_ANIME_NEWVER) {
				return ANIME_HIGHSCORE_CHALLENGE_NEWVER;
			}
			if (type == TYPE_GETGUEST_CAP_FINISH || type == TYPE_GETGUEST_POPULAR_BUILD) {
				return ANIME_ACTLVUP_GETGUEST;
			}
			if (type == TYPE_TENANT_ITEM_ANIME) {
				return ANIME_GAMESTREN;
			}
			if (type == TYPE_BEFRIEND_ACTIVITY) {
				return ANIME_ACTLVUP_BEFRIEND;
			}
			return ANIME_WAITONLY;
		}

		/// <summary>Starts the screen's animation at state 0 (animeData_ = {state, count, value, shown value}).</summary>
		void Init_anime(int type)
		{
			animeData_ = new int[ANIME_MAX];
			animeData_[ANIME_STATE] = 0;
			animeData_[ANIME_STATECNT] = 0;
		}

		/// <summary>One frame of the animation; true once it has finished (state ANIMESTATE_FINISH).</summary>
		bool Update_anime(int type)
		{
			if (animeData_[ANIME_STATE] == ANIMESTATE_FINISH) {
				return true;
			}
			int[] table = GetAnimeTable(type);
			animeData_[ANIME_STATECNT]++;
			if (animeData_[ANIME_VALUE1_DISP] != animeData_[ANIME_VALUE1]) {
				int step = Math.Max(1, Math.Abs(animeData_[ANIME_VALUE1] - animeData_[ANIME_VALUE1_DISP]) / 8);
				animeData_[ANIME_VALUE1_DISP] += animeData_[ANIME_VALUE1] > animeData_[ANIME_VALUE1_DISP] ? step : -step;
			}
			if (animeData_[ANIME_STATECNT] >= table[animeData_[ANIME_STATE]]) {
				int next = animeData_[ANIME_STATE] + 1;
				ChangeAnimeState(next >= table.Length ? ANIMESTATE_FINISH : next);
			}
			return animeData_[ANIME_STATE] == ANIMESTATE_FINISH;
		}

		/// <summary>Jumps to state st (ANIMESTATE_FINISH ends it and shows the final value).</summary>
		void ChangeAnimeState(int st)
		{
			animeData_[ANIME_STATE] = st;
			animeData_[ANIME_STATECNT] = 0;
			if (st == ANIMESTATE_FINISH) {
				animeData_[ANIME_VALUE1_DISP] = animeData_[ANIME_VALUE1];
			}
		}

		//----------------------------------------------------------------
		// 数値のカウントアップ

		/// <summary>
		/// Starts counting up: rows[i] = {VALUE, START, GOAL, ADD, DISP, EFF} (EFFVALUE_*); meterIdx (or null)
		/// = the activity meter {value, sum, level} (EFFMETER_*) before the gain of row 0.
		/// </summary>
		void Init_effValue(int type, int[][] rows, int[][] meterIdx)
		{
			effValue_ = rows;
			effMeter_ = meterIdx;
			effData_ = new int[EFFDATA_MAX];
			effData_[EFFDATA_STATE] = EFFDATASTATE_0_NONE;
			effData_[EFFDATA_STATECNT] = 0;
		}

		/// <summary>
		/// One frame of the count-up: wait, count every row from START to GOAL, wait, then finished. Decide
		/// while counting shows the final values at once. True once finished (EFFDATASTATE_6_FINISH).
		/// </summary>
		bool Update_effValue(int type)
		{
			int state = effData_[EFFDATA_STATE];
			if (state == EFFDATASTATE_6_FINISH) {
				return true;
			}
			if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT) || Config.DEBUG_CMD && canvas_.CheckKeyState(Canvas.KEY_DEBUG)) {
				for (int i = 0; i < effValue_.Length; i++) {
					effValue_[i][EFFVALUE_VALUE] = effValue_[i][EFFVALUE_VALUE_GOAL];
					effValue_[i][EFFVALUE_VALUE_DISP] = effValue_[i][EFFVALUE_VALUE_GOAL];
				}
				ChangeEffState(EFFDATASTATE_6_FINISH);
				return false;
			}
			effData_[EFFDATA_STATECNT]++;
			int cnt = effData_[EFFDATA_STATECNT];
			if (state == EFFDATASTATE_0_NONE) {
				ChangeEffState(EFFDATASTATE_1_WAIT);
			} else if (state == EFFDATASTATE_1_WAIT) {
				if (cnt >= EFFADD_WAIT) {
					ChangeEffState(EFFDATASTATE_2_ADD);
					apdat_.PlaySe(AppData.RESSOUND_SND_SE_KIRAN2);
				}
			} else if (state == EFFDATASTATE_2_ADD) {
				int time = GetEffCountTime();
				for (int i = 0; i < effValue_.Length; i++) {
					int[] row = effValue_[i];
					row[EFFVALUE_VALUE_DISP] = Graph.Easing(row[EFFVALUE_VALUE_START], row[EFFVALUE_VALUE_GOAL], time, cnt, 50);
					row[EFFVALUE_VALUE] = row[EFFVALUE_VALUE_DISP];
				}
				if (cnt >= time) {
					ChangeEffState(EFFDATASTATE_3_WAIT);
				}
			} else if (state == EFFDATASTATE_3_WAIT) {
				if (cnt >= EFFADD_WAIT) {
					ChangeEffState(EFFDATASTATE_4_CNTANIME);
				}
			} else if (state == EFFDATASTATE_4_CNTANIME) {
				if (cnt >= EFFADD_JAMP_TIME) {
					ChangeEffState(EFFDATASTATE_5_WAIT);
				}
			} else if (state == EFFDATASTATE_5_WAIT) {
				if (cnt >= EFFADD_WAIT) {
					ChangeEffState(EFFDATASTATE_6_FINISH);
				}
			}
			return effData_[EFFDATA_STATE] == EFFDATASTATE_6_FINISH;
		}

		void ChangeEffState(int state)
		{
			effData_[EFFDATA_STATE] = state;
			effData_[EFFDATA_STATECNT] = 0;
		}

		/// <summary>Frames of the count: longer for bigger gains, EFFCNTANIME_TIME_MIN..MAX.</summary>
		int GetEffCountTime()
		{
			int biggest = 0;
			for (int i = 0; i < effValue_.Length; i++) {
				biggest = Math.Max(biggest, Math.Abs(effValue_[i][EFFVALUE_VALUE_GOAL] - effValue_[i][EFFVALUE_VALUE_START]));
			}
			return GameUtil.RateConvert(biggest, 0, 100, EFFCNTANIME_TIME_MIN, EFFCNTANIME_TIME_MAX, true);
		}

		/// <summary>The counted rows: name, shown value and the gain; with a meter also its level.</summary>
		void Draw_effValue(Graphics g, int type)
		{
			if (effValue_ == null) {
				return;
			}
			int baseY = 158;
			for (int i = 0; i < effValue_.Length; i++) {
				int[] row = effValue_[i];
				int y = baseY + i * 16;
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(GetEffValueName(type, i), 30, y);
				DrawNumber(g, "" + row[EFFVALUE_VALUE_DISP], 160, y, SC_WINDOW_BLACK, 4);
				int add = row[EFFVALUE_VALUE_GOAL] - row[EFFVALUE_VALUE_START];
				if (add != 0 && effData_[EFFDATA_STATE] >= EFFDATASTATE_2_ADD) {
					DrawNumber(g, (add > 0 ? "+" : "") + add, 210, y, add > 0 ? SC_WINDOW_BLUE : SC_WINDOW_RED, 4);
				}
			}
			if (effMeter_ != null && effValue_.Length > 0) {
				// The activity level as it stands with the part of the gain counted so far.
				int[] row = effValue_[0];
				int value = effMeter_[0][EFFMETER_VALUE] + row[EFFVALUE_VALUE_DISP] - row[EFFVALUE_VALUE_START];
				int lv = effMeter_[0][EFFMETER_LV];
				while (lv < 99 && value >= ActivityData.GetNextLvUpValue(lv)) {
					value -= ActivityData.GetNextLvUpValue(lv);
					lv++;
				}
				int y = baseY + effValue_.Length * 16;
				int barW = 120;
				int fill = GameUtil.RateConvert(value, 0, ActivityData.GetNextLvUpValue(lv), 0, barW, true);
				g.SetColor(SC_WINDOW_BLUE);
				g.DrawString("活动Lv" + lv, 30, y);
				g.SetColor(SC_WINDOW_GRAY);
				g.FillRect(90, y + 3, barW, 6);
				g.SetColor(SC_WINDOW_BLUE);
				g.FillRect(90, y + 3, fill, 6);
				if (lv > effMeter_[0][EFFMETER_LV]) {
					g.DrawStringBold("升级！", 214, y, SC_WINDOW_RED, 4);
				}
			}
		}

		/// <summary>Name of counted row i: the machine's parameters for the item screen, else activity points and the genre points.</summary>
		string GetEffValueName(int type, int i)
		{
			if (type == TYPE_TENANT_ITEM_ANIME) {
				return BaseGameData.PARAM_NAME[i];
			}
			if (i == 0) {
				return "活动点数";
			}
			return BaseGameData.DATA_NAME[0];
		}
	}
}
