/*
 * Runs two list screens over the unlocked activities: the activity plan screen and the seasonal
 * event screen. Both fill GuestList through Init_unlockedActivityList and share select_,
 * scrollValue_ and the drawing in Screens_DrawActivityList. On the plan screen, accept rejects a
 * running activity or an unaffordable cost, then pushes a confirmation SubForm. On the event
 * screen, accept first makes sure a game is chosen, then pushes a child kept in subForm_. Its
 * result_ is read on the next update here.
 */
using java.util;
using kairo.unity.ui;
using kairo.unity.surface;
using surface = kairo.unity.surface;
using data;
using game;
using main;

namespace form
{
	// 活動計画(62)・季節事件(65)
	public partial class SubForm : MyFormBase
	{
		/// <summary>
		/// 活動計画トップの初期化: 解放済み(state_ 1 以上)の活動。
		/// </summary>
		public void Init_activitySelectCommon(int type)
		{
			Init_unlockedActivityList("现在没有可以实施的活动");
		}

		/// <summary>The unlocked activities (state_ 1 or more) in GuestList; with none, a dialog with the text and this screen closes.</summary>
		private void Init_unlockedActivityList(string noneText)
		{
			// The list is rebuilt on every init, and the cursor and scroll are reset so they index
			// into the new list.
			GuestList = new Vector();
			for (int i = 0; i < apdat_.activityData_.Length; i++)
			{
				ActivityData act = apdat_.activityData_[i];
				if (act.state_ >= ActivityData.STATE_ASSIGN)
				{
					GuestList.AddElement(act);
				}
			}
			select_ = 0;
			scrollValue_ = 0;
			// With no unlocked activity, the screen closes at once, so the update and draw code
			// never see an empty list from here.
			if (GuestList.Size() == 0)
			{
				Push(MakeDialog(noneText));
				Pop();
			}
		}

		/// <summary>
		/// 活動計画トップ: 決定で実施確認(63)へ。実施中の活動と費用不足は進めない。
		/// </summary>
		public void Update_activitySelectCommon(int type)
		{
			// Four visible rows, matching the four rows that Screens_DrawActivityList draws.
			Screens_UpdateListCursor(GuestList.Size(), 4);
			if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT))
			{
				ActivityData act = (ActivityData)GuestList.ElementAt(select_);
				// actState_ 2 is the state the list shows as running (实施中).
				if (act.actState_ == 2)
				{
					Push(MakeDialog(act.name_ + "<br>正在实施中"));
					return;
				}
				// When ChPayMoney reports the cost cannot be paid, event 7 runs instead and
				// nothing is pushed.
				if (!apdat_.ChPayMoney(act.GetCost()))
				{
					apdat_.ExecEvent(7, null, null);
					return;
				}
				SubForm frm = new SubForm(TYPE_APLAN_TOP_NEWVER_P2);
				frm.activityData_ = act;
				Push(frm);
			}
			else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU))
			{
				Pop();
			}
		}

		/// <summary>
		/// 活動計画トップの描画: 活動名・費用・状態、選択中の活動の効果と説明。
		/// </summary>
		public void Draw_activitySelectCommon(Graphics g, int type)
		{
			Screens_DrawActivityList(g, "活动计划", true);
			int y = 201;
			if (select_ < GuestList.Size())
			{
				ActivityData act = (ActivityData)GuestList.ElementAt(select_);
				string effect = string.Empty;
				// effect_[0] picks the kind and effect_[1] is the amount. An unknown kind leaves
				// the text empty, so only "效果:" is drawn.
				if (act.effect_[0] == 1)
				{
					effect = "店人气+" + act.effect_[1];
				}
				else if (act.effect_[0] == 2)
				{
					effect = "满意点数+" + act.effect_[1];
				}
				else if (act.effect_[0] == ActivityData.EFFECT_CLERKRECRUIT)
				{
					effect = "店员候选人+" + act.effect_[1];
				}
				else if (act.effect_[0] == 9)
				{
					effect = "活动点数+" + act.effect_[1];
				}
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString2("效果:<co=0064FF>" + effect + "</co>", 120f, y, 2);
			}
		}

		/// <summary>
		/// 季節事件トップの初期化: 解放済み(state_ 1 以上)の活動。季節事件では参加者へのボーナス(vacationEffect_)が効く。
		/// </summary>
		public void Init_vacationEventSelectCommon(int type)
		{
			Init_unlockedActivityList("现在没有可以举办的季节事件");
		}

		/// <summary>
		/// 季節事件トップ: 決定で封筒画面(43)へ。43 が開催して閉じたら(result_ 0)この画面も閉じる。
		/// 戻るは確認ダイアログ(結果は UpdateTournamentToRankUp が読む)。
		/// </summary>
		public void Update_vacationEventSelectCommon(int type)
		{
			// subForm_ is set only when the envelope screen is pushed. It is cleared before its
			// result is read, so each result is handled once. A nonzero result leaves this screen
			// open.
			if (subForm_ != null)
			{
				SubForm child = subForm_;
				subForm_ = null;
				if (child.result_ == 0)
				{
					Pop();
					return;
				}
			}
			Screens_UpdateListCursor(GuestList.Size(), 4);
			if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT))
			{
				// 封筒画面は使うゲームを前提にするので、未選択なら持っている最初のゲームにする
				if (udat_.GetVacanceGameData() == null)
				{
					// Picks the first owned game whose base data has state_ 1 and playHow_ 0, 2 or
					// 4. Its uid_ is stored in the capture slot that GetVacanceGameData reads.
					for (int i = 0; i < udat_.gameDataList_.Size(); i++)
					{
						GameData gd = (GameData)udat_.gameDataList_.ElementAt(i);
						BaseGameData bgd = gd.GetBaseGameData();
						if (bgd.state_ == 1 && (bgd.playHow_ == 0 || bgd.playHow_ == 2 || bgd.playHow_ == 4))
						{
							udat_.activityCapData_[UserData.ACTCAP_GAME] = gd.uid_;
							break;
						}
					}
					// If no game qualifies, event 121 runs and the envelope screen is not opened.
					if (udat_.GetVacanceGameData() == null)
					{
						apdat_.ExecEvent(121, null, null);
						return;
					}
				}
				subForm_ = new SubForm(TYPE_VACATION_P2_CAP);
				subForm_.activityData_ = (ActivityData)GuestList.ElementAt(select_);
				Push(subForm_);
			}
			else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU))
			{
				dialog_ = MakeDialog("结束季节事件吗？", BUTTONSTR_HAI_IIE, 1);
				Push(dialog_);
			}
		}

		/// <summary>
		/// 季節事件トップの描画: 事件名・費用と選択中の事件の説明。
		/// </summary>
		public void Draw_vacationEventSelectCommon(Graphics g, int type)
		{
			Screens_DrawActivityList(g, "季节事件", false);
			int y = 201;
			if (select_ < GuestList.Size())
			{
				ActivityData act = (ActivityData)GuestList.ElementAt(select_);
				// 参加した客へのボーナス(ActivityData.AddBonusValue の種類)
				int kind = act.vacationEffect_;
				string bonus;
				// Kinds inside PARAM_NAME are tested first, then 4, 5 and 6. Any other value, such
				// as -1, falls through to the friendship text.
				if (kind >= 0 && kind < GuestData.PARAM_NAME.Length)
				{
					bonus = GuestData.PARAM_NAME[kind] + "提升";
				}
				else if (kind == 4)
				{
					bonus = "满意点数";
				}
				else if (kind == 5)
				{
					bonus = "游戏喜好度提升";
				}
				else if (kind == 6)
				{
					bonus = "员工人气提升";
				}
				else
				{
					bonus = "客人之间变得更要好";
				}
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString2("参加奖励:<co=0064FF>" + bonus + "</co>", 120f, y, 2);
			}
		}

		/// <summary>
		/// 活動一覧(62/65 共通)の窓・行・説明欄。
		/// </summary>
		private void Screens_DrawActivityList(Graphics g, string title, bool showState)
		{
			int dy = 13;
			int y = Screens_DrawListWindow(g, title, "名字", null, 0, "费用");
			int x = 30;
			// 13 / 2 is 6 in integer math, so baseY is 91. Row r is drawn at 92 + 22r; for
			// example, row 3 is at 158.
			int baseY = 97 - dy / 2;
			for (int i = scrollValue_; i < GuestList.Size(); i++)
			{
				int row = i - scrollValue_;
				if (row >= 4)
				{
					break;
				}
				ActivityData act = (ActivityData)GuestList.ElementAt(i);
				y = baseY + row * 22 + 1;
				Screens_DrawListRow(g, i, x, y, GuestList.Size());
				act.Draw_icon(g, x, y - 2);
				// The seasonal event list passes showState false, so its rows are never grayed or
				// marked running.
				bool running = showState && act.actState_ == 2;
				g.SetColor(running ? SC_WINDOW_GRAY : SC_WINDOW_BLACK);
				g.DrawString(act.name_, x + 18, y);
				if (running)
				{
					g.SetColor(SC_WINDOW_BLUE);
					g.DrawString("实施中", 210, y, 4);
				}
				else
				{
					int cost = act.GetCost();
					// The cost color shows affordability: 11 when ChPayMoney succeeds, 14 when it
					// does not.
					int color = apdat_.ChPayMoney(cost) ? 11 : 14;
					apdat_.Draw_money(g, 210, y + 1, (long)cost, color, 4);
				}
			}
			apdat_.DrawVerticalScroll(g, 221, 85 - dy / 2, 4, 110 + dy, scrollValue_, GuestList.Size() - 1, 4);
			if (select_ < GuestList.Size())
			{
				ActivityData act = (ActivityData)GuestList.ElementAt(select_);
				g.SetColor(SC_WINDOW_BLACK);
				// The explanation box starts four rows below baseY, at 179, just under the last
				// visible row.
				TextLayout.Draw(g, act.explain_, 26f, (float)(baseY + 4 * 22), 188f, 34f, SC_WINDOW_BLACK, 2, 1);
			}
			surface.GameView.AddTouch(2, TouchOption.Create(2));
		}
	}
}
