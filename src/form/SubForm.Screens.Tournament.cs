/*
 * Drives the street-tournament screens through the shared SubForm fields GuestList, select_,
 * scrollValue_ and frame_. Init_tmSelectCommon fills GuestList with open tournaments. If any bonus
 * qualifies, it adds one trailing JInteger(-1) row for the bonus list, and it stacks one
 * achievement form for each newly unlocked bonus. Update_tmSelectCommon reads the same list and
 * treats any non-TMData entry as that bonus row, while Draw_tmSelectCommon renders it five rows at
 * a time. Draw_tmP2 decorates the match confirmation for the tmData_ handed over by the top
 * screen, and Draw_tmBonusListCommon draws both the bonus list and the achievement screen.
 */
using java.util;
using kairo.unity.ui;
using kairo.unity.surface;
using surface = kairo.unity.surface;
using data;
using main;

namespace form
{
	// 大会(スト) トップ・対戦確認・ボーナス一覧
	public partial class SubForm : MyFormBase
	{
		/// <summary>
		/// 大会トップの初期化: 開催中(state_ 1)の大会を一覧にする。無ければ閉じる。
		/// </summary>
		public void Init_tmSelectCommon(int type)
		{
			// The list is rebuilt from scratch on each call and keeps tmData_ array order, so a
			// tournament with state_ 1 appears in the same position every time.
			GuestList = new Vector();
			for (int i = 0; i < apdat_.tmData_.Length; i++)
			{
				TMData tmData = apdat_.tmData_[i];
				if (tmData.state_ == 1)
				{
					GuestList.AddElement(tmData);
				}
			}
			// Cursor and scroll are reset so that a rebuilt, possibly shorter list is never
			// indexed past its end.
			select_ = 0;
			scrollValue_ = 0;
			if (GuestList.Size() == 0)
			{
				// With nothing open, a message dialog is pushed and Pop is called. The return then
				// skips both the bonus row and the achievement screens.
				Push(MakeDialog("现在没有可以参加的大会"));
				Pop();
				return;
			}
			// 獲得できる(または獲得した)ボーナスがあれば、最後の行をボーナス一覧(41)にする
			for (int i = 0; i < apdat_.tmBonusData_.Length; i++)
			{
				if (apdat_.tmBonusData_[i].state_ == 1 || apdat_.tmBonusData_[i].state_ == 2)
				{
					GuestList.AddElement(new java.lang.JInteger(-1));
					// The break keeps the bonus row to a single sentinel even when several bonuses
					// qualify. Because it is a JInteger, the `as TMData` casts elsewhere give null
					// for it.
					break;
				}
			}
			// 大会ポイントで解放された(未受領の)ボーナスは、ここで獲得画面(42)を出して受け取らせる。
			// 上に積むので、番号の若いものが先に出るよう後ろから積む。
			for (int i = apdat_.tmBonusData_.Length - 1; i >= 0; i--)
			{
				if (apdat_.tmBonusData_[i].state_ == 1)
				{
					SubForm frm = new SubForm(TYPE_TM_BONUS_ACHIVE);
					// Each achievement form carries its own bonus object, which
					// Draw_tmBonusListCommon compares by reference to choose the row to highlight.
					frm.tmBonusData_ = apdat_.tmBonusData_[i];
					Push(frm);
				}
			}
		}

		/// <summary>
		/// 大会トップ: UP/DOWN で選択、決定で対戦確認(37)へ。ボーナス一覧(41)、敵情報(35)、戻る。
		/// </summary>
		public void Update_tmSelectCommon(int type)
		{
			Screens_UpdateListCursor(GuestList.Size(), 5);
			// A null here means the cursor is on the bonus sentinel row.
			TMData sele = GuestList.ElementAt(select_) as TMData;
			if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT))
			{
				if (sele == null)
				{
					Push(new SubForm(TYPE_TM_BONUS_LIST));
					return;
				}
				SubForm frm = new SubForm(TYPE_TM_P2);
				frm.tmData_ = sele;
				Push(frm);
			}
			else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU))
			{
				Pop();
			}
			else if (apdat_.IsPushSoftLabel(AppData.SOFT_BONUS))
			{
				Push(new SubForm(TYPE_TM_BONUS_LIST));
			}
			else if (apdat_.IsPushSoftLabel(AppData.SOFT_BATTLE) && sele != null)
			{
				// The sele != null guard means the enemy info screen opens only for a real
				// tournament, never for the bonus row.
				SubForm frm = new SubForm(TYPE_TM_P3ENEMYINFO);
				frm.tmData_ = sele;
				Push(frm);
			}
		}

		/// <summary>
		/// 大会トップの描画: 大会名・開催月・難易度・参加費の一覧と選択中の大会の説明。
		/// </summary>
		public void Draw_tmSelectCommon(Graphics g, int type)
		{
			int dy = 13;
			int y = Screens_DrawListWindow(g, "街头大会", "大会名", "月", 132, "参赛费");
			int x = 30;
			// 13 / 2 is 6 in integer division, so baseY is 91; row 0 draws at y 92 and row 4 at
			// 180.
			int baseY = 97 - dy / 2;
			for (int i = scrollValue_; i < GuestList.Size(); i++)
			{
				int row = i - scrollValue_;
				if (row >= 5)
				{
					break;
				}
				y = baseY + row * 22 + 1;
				Screens_DrawListRow(g, i, x, y, GuestList.Size());
				TMData tmData = GuestList.ElementAt(i) as TMData;
				if (tmData == null)
				{
					Draw_icon(g, x, y - 2, ICON_TROPHY, 0);
					g.SetColor(SC_WINDOW_BLUE);
					g.DrawString("大会奖励一览", x + 18, y);
					continue;
				}
				// A non-negative dispRank_ overrides the rank icon; otherwise the rank comes from
				// GetTMLv(0, true) through GetTmCharaRankIndex.
				int rank = tmData.dispRank_ >= 0 ? tmData.dispRank_ : GuestData.GetTmCharaRankIndex(tmData.GetTMLv(0, true));
				Draw_icon(g, x, y - 2, ICON_RANK, rank);
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(tmData.name_, x + 18, y);
				g.DrawString(tmData.GetTmMonth() + "月", 150, y, 4);
				// 参加費が払えない大会は赤字
				int color = apdat_.ChPayMoney(tmData.joinCost_) ? 11 : 14;
				apdat_.Draw_money(g, 210, y + 1, (long)tmData.joinCost_, color, 4);
			}
			apdat_.DrawVerticalScroll(g, 221, 85 - dy / 2, 4, 110 + dy, scrollValue_, GuestList.Size() - 1, 5);
			y = 201 + dy / 2;
			TMData sele = select_ < GuestList.Size() ? GuestList.ElementAt(select_) as TMData : null;
			if (sele == null)
			{
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString("查看大会成绩带来的奖励", 120f, y, 2);
			}
			else
			{
				string kind = sele.IsOneMatch() ? "一局定胜负" : "淘汰赛";
				if (sele.IsRevenge())
				{
					kind += "・复仇战";
				}
				g.SetColor(SC_WINDOW_BLACK);
				// tm_[0] is shown as the entry count and tm_[1] as the win count. Draw_tmP2 uses
				// the same tm_[1] to choose between prize money and satisfaction points.
				g.DrawString(kind + "　已参赛" + sele.tm_[0] + "次　冠军" + sele.tm_[1] + "次", 120f, y, 2);
			}
			surface.GameView.AddTouch(2, TouchOption.Create(2));
		}

		/// <summary>
		/// 対戦確認(37): 説明・出場/重新考虑 のボタン(Draw_eventCommon)に参加費と賞金を加える。
		/// </summary>
		public void Draw_tmP2(Graphics g)
		{
			Draw_eventCommon(g, TYPE_TM_P2);
			TMData tmData = tmData_;
			int y = 150;
			g.SetColor(SC_WINDOW_BLACK);
			g.DrawString("参赛费", 24, y);
			int color = apdat_.ChPayMoney(tmData.joinCost_) ? 11 : 14;
			apdat_.Draw_money(g, 112, y + 1, (long)tmData.joinCost_, color, 4);
			// 初優勝は賞金、2回目以降は満意点数
			if (tmData.tm_[1] == 0)
			{
				g.DrawString("冠军奖金", 124, y);
				g.DrawString(tmData.GetTournamentVictoryMoney() + "日元", 216, y, 4);
			}
			else
			{
				g.DrawString("满意点数", 124, y);
				g.DrawString("+" + tmData.GetTournamentVictoryHeart(), 216, y, 4);
			}
		}

		/// <summary>
		/// 大会ボーナス一覧(41)と獲得(42): 5行の一覧。42 は獲得したボーナスを光らせる。
		/// </summary>
		public void Draw_tmBonusListCommon(Graphics g, int type)
		{
			string title = type == TYPE_TM_BONUS_ACHIVE ? "获得大会奖励" : "大会奖励一览";
			apdat_.DrawWindow(g, 220, DEF_WSIZE_H1, 0, title);
			apdat_.DrawBox(g, 17, 74, 219, 74 + 110);
			int y = 70;
			g.SetColor(SC_WINDOW_BLACK);
			g.DrawString("奖励", 30, y);
			g.DrawString("状态", 210, y, 4);
			int x = 30;
			for (int i = scrollValue_; i < GuestList.Size(); i++)
			{
				int row = i - scrollValue_;
				if (row >= 5)
				{
					break;
				}
				// The direct cast requires every GuestList entry on these screens to be a
				// TMBonusData.
				TMBonusData bonus = (TMBonusData)GuestList.ElementAt(i);
				y = 97 + row * 22 + 1;
				// Only the row whose object is the same instance as this form's tmBonusData_ is
				// highlighted, and only on the achievement screen.
				bool achive = type == TYPE_TM_BONUS_ACHIVE && bonus == tmBonusData_;
				if (achive)
				{
					g.SetColor(SC_WINDOW_SELECT);
					g.FillRect(x - 7, y - 3, 191, 19);
				}
				string prize;
				if (bonus.prize_type_ == 0)
				{
					Draw_icon(g, x, y - 2, ICON_STATUS, ICONIDX_STA_HEART);
					prize = "满意点数×" + bonus.prize_num_;
				}
				else
				{
					ItemData item = apdat_.itemData_[bonus.prize_dataId_];
					item.Draw_icon(g, x, y - 2, 0);
					prize = item.name_ + "×" + bonus.prize_num_;
				}
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(prize, x + 20, y);
				// 42 では獲得アニメの最後まで「未领取」のまま
				bool taken = bonus.state_ == 2;
				if (achive)
				{
					// On the achievement row the status becomes taken once frame_ reaches the last
					// ANIME_TMBONUS entry, whatever state_ holds.
					taken = frame_ >= ANIME_TMBONUS[ANIME_TMBONUS.Length - 1];
				}
				g.SetColor(taken ? SC_WINDOW_GRAY : SC_WINDOW_BLUE);
				g.DrawString(taken ? "已领取" : "未领取", 210, y, 4);
				if (achive && frame_ >= ANIME_TMBONUS[0] && frame_ < ANIME_TMBONUS[0] + 12)
				{
					// The effect spans 12 frames from ANIME_TMBONUS[0], with 4 frames per sprite
					// frame, so effectFrame runs 0, 1, 2. For example, frame_ = ANIME_TMBONUS[0] +
					// 9 gives 2.
					int effectFrame = (frame_ - ANIME_TMBONUS[0]) / 4;
					apdat_.DrawSeb(g, 190, y + 6, apdat_.resEffect_.seb[3], apdat_.resEffect_.img[6], effectFrame);
				}
			}
			apdat_.DrawVerticalScroll(g, 221, 85, 4, 110, scrollValue_, GuestList.Size() - 1, 5);
			y = 201;
			g.SetColor(SC_WINDOW_BLACK);
			if (type == TYPE_TM_BONUS_ACHIVE)
			{
				// The completion text and the bottom cursor appear only after the last animation
				// frame, which is the same threshold that marks the row taken.
				if (frame_ >= ANIME_TMBONUS[ANIME_TMBONUS.Length - 1])
				{
					g.DrawString("获得了奖励！", 120f, y, 2);
					Draw_btmCursor(g);
				}
			}
			else
			{
				g.DrawString("大会的成绩可以获得奖励", 120f, y, 2);
			}
			surface.GameView.AddTouch(2, TouchOption.Create(2));
		}
	}
}
