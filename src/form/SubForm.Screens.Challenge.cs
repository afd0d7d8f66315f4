/*
 * Runs the association's high-score challenge and draws the shop rank-up celebration. The
 * challenge list stores HscData entries in GuestList for owned games, and confirming an entry
 * pushes a SubForm carrying that entry in hscData_. On the member screen, SetHscGuestFavorList
 * orders the candidates, Init_hscValue rolls each member's score into hscValue_, and
 * Update_3GuestSelectCommon charges the cost and hands hscData_ and the reordered scores to the
 * animation form. IsAchieveHighScore compares the summed scores with the target. Draw_townRankUp
 * animates guests and stars from frame counters passed in by its caller.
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
	// 協議会の高分挑戦(66, 68)と店舗ランクアップ演出(74)
	public partial class SubForm : MyFormBase
	{
		/// <summary>
		/// 高分挑戦トップの初期化: 持っているゲームの挑戦を一覧にする(最上級まで達したものも表示)。
		/// </summary>
		public void Init_hscTopSelectCommon(int type)
		{
			// Here GuestList holds HscData, not guests. The break keeps a challenge from being
			// listed twice when several owned games share its base game.
			GuestList = new Vector();
			for (int i = 0; i < apdat_.hscData_.Length; i++)
			{
				HscData hsc = apdat_.hscData_[i];
				for (int j = 0; j < udat_.gameDataList_.Size(); j++)
				{
					GameData gd = (GameData)udat_.gameDataList_.ElementAt(j);
					if (gd.baseGameDataId_ == hsc.game_)
					{
						GuestList.AddElement(hsc);
						break;
					}
				}
			}
			select_ = 0;
			scrollValue_ = 0;
			// With nothing to list, event 121 runs and the form closes right away.
			if (GuestList.Size() == 0)
			{
				apdat_.ExecEvent(121, null, null);
				Pop();
			}
		}

		/// <summary>最上級(RANKUP_ADDPRICE の最後、LvUp が止まる階級)まで達した挑戦はもう受けられない。</summary>
		private static bool Screens_IsHscComplete(HscData hsc)
		{
			// For example, with 5 entries in RANKUP_ADDPRICE, rank 4 counts as complete.
			return hsc.rank_ >= HscData.RANKUP_ADDPRICE.Length - 1;
		}

		/// <summary>
		/// 高分挑戦トップ: 決定で挑戦画面(67)へ。
		/// </summary>
		public void Update_hscTopSelectCommon(int type)
		{
			// The cursor uses 5 visible rows, matching the rows Draw_hscTopSelectCommon shows.
			Screens_UpdateListCursor(GuestList.Size(), 5);
			if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT))
			{
				HscData hsc = (HscData)GuestList.ElementAt(select_);
				if (Screens_IsHscComplete(hsc))
				{
					Push(MakeDialog("这个挑战已经全部完成了"));
					return;
				}
				SubForm frm = new SubForm(TYPE_ASSO_CHALLENGE);
				frm.hscData_ = hsc;
				Push(frm);
			}
			else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU))
			{
				Pop();
			}
		}

		/// <summary>
		/// 高分挑戦トップの描画: ゲーム・難度・目標分数の一覧と選択中の挑戦の費用。
		/// </summary>
		public void Draw_hscTopSelectCommon(Graphics g, int type)
		{
			int dy = 13;
			int y = Screens_DrawListWindow(g, "高分挑战", "游戏", "难度", 130, "目标");
			int x = 30;
			int baseY = 97 - dy / 2;
			// At most five rows are drawn, 22 px apart, starting at scrollValue_.
			for (int i = scrollValue_; i < GuestList.Size(); i++)
			{
				int row = i - scrollValue_;
				if (row >= 5)
				{
					break;
				}
				HscData hsc = (HscData)GuestList.ElementAt(i);
				BaseGameData bgd = apdat_.baseGameData_[hsc.game_];
				y = baseY + row * 22 + 1;
				Screens_DrawListRow(g, i, x, y, GuestList.Size());
				Draw_icon(g, x, y - 2, ICON_GENRE, bgd.icon_);
				bool complete = Screens_IsHscComplete(hsc);
				g.SetColor(complete ? SC_WINDOW_GRAY : SC_WINDOW_BLACK);
				g.DrawString(bgd.name_, x + 18, y);
				if (complete)
				{
					g.DrawString("已完成", 210, y, 4);
				}
				else
				{
					// The rank shows as an icon offset by 2 and as a 1-based level: rank_ 0 is
					// "Lv1".
					Draw_icon(g, 130, y - 1, ICON_RANK, hsc.rank_ + 2);
					g.DrawString("Lv" + (hsc.rank_ + 1), 148, y);
					g.DrawString(hsc.GetPurposeValue() + "分", 210, y, 4);
				}
			}
			apdat_.DrawVerticalScroll(g, 221, 85 - dy / 2, 4, 110 + dy, scrollValue_, GuestList.Size() - 1, 5);
			y = 201 + dy / 2;
			if (select_ < GuestList.Size())
			{
				HscData hsc = (HscData)GuestList.ElementAt(select_);
				g.SetColor(SC_WINDOW_BLACK);
				// COSTMODE 1 shows the cost in yen. COSTMODE 0 shows satisfaction points, in red
				// when udat_.ChPayHeart rejects the cost.
				if (HscData.COSTMODE == 1)
				{
					g.DrawString("挑战费用 " + hsc.GetCost() + "日元", 120f, y, 2);
				}
				else if (HscData.COSTMODE == 0)
				{
					g.SetColor(udat_.ChPayHeart(hsc.GetCost()) ? SC_WINDOW_BLACK : SC_WINDOW_RED);
					g.DrawString("挑战费用 满意点数" + hsc.GetCost(), 120f, y, 2);
				}
			}
			surface.GameView.AddTouch(2, TouchOption.Create(2));
		}

		/// <summary>
		/// 挑戦するゲーム h.game_ が好きな順(gameFavor_)に、会ったことのある客と店員を outList に入れる。
		/// 挑戦者の枠より少なければ先頭から繰り返して埋める。
		/// </summary>
		public void SetHscGuestFavorList(Vector outList, HscData h)
		{
			outList.RemoveAllElements();
			for (int i = 0; i < apdat_.guestData_.Length; i++)
			{
				GuestData gd = apdat_.guestData_[i];
				// Only guests with state_ 1 and charaType_ 0 or 1 are candidates.
				if (gd.state_ != 1 || (gd.charaType_ != 0 && gd.charaType_ != 1))
				{
					continue;
				}
				// tempPoint_ is overwritten here as the sort key for this call.
				gd.tempPoint_ = gd.gameFavor_[h.game_];
				outList.AddElement(gd);
			}
			if (outList.Size() == 0)
			{
				// The fallback entry keeps the list non-empty, so the padding below never takes i
				// % 0.
				outList.AddElement(GuestData.GetHeroData(0));
			}
			// This exchange sort orders by tempPoint_ from high to low. For example, favors 2, 5,
			// 3 become 5, 3, 2.
			for (int i = 0; i < outList.Size() - 1; i++)
			{
				for (int j = outList.Size() - 1; j > i; j--)
				{
					GuestData upper = (GuestData)outList.ElementAt(i);
					GuestData lower = (GuestData)outList.ElementAt(j);
					if (lower.tempPoint_ > upper.tempPoint_)
					{
						outList.SetElementAt(lower, i);
						outList.SetElementAt(upper, j);
					}
				}
			}
			int have = outList.Size();
			// Slots are padded by cycling from the front. Two guests for three slots give A, B, A.
			for (int i = have; i < udat_.hscGuestAry_.Length; i++)
			{
				outList.AddElement(outList.ElementAt(i % have));
			}
		}

		/// <summary>
		/// 挑戦者ごとの得点と吹き出しを決める。目標分数を3人で分けた分に対して、必要パラメータ・
		/// ゲームの好み・調子(オーラ)で得点が上下する。
		/// </summary>
		public void Init_hscValue()
		{
			HscData hsc = hscData_;
			BaseGameData bgd = apdat_.baseGameData_[hsc.game_];
			int needId = bgd.GetHscNeedParamId();
			int guestCount = udat_.hscGuestAry_.Length;
			// Integer division splits the target. For 1000 and three members, share is 333, so
			// three members who exactly meet their share total 999 and still miss the target.
			int share = hsc.GetPurposeValue() / guestCount;
			hscValue_ = JTool.MakeArray<int[][]>(guestCount, HSC_MAX);
			for (int i = 0; i < guestCount; i++)
			{
				GuestData gd = apdat_.guestData_[udat_.hscGuestAry_[i]];
				int param = gd.GetParam(needId);
				int paramMax = GuestData.PARAM_VALUE_MAX[AppData.Clamp(needId, 0, GuestData.PARAM_VALUE_MAX.Length - 1)];
				bool fire = gd.IsAura();
				// 70% から: パラメータ 1 につき +1%(100 まで)、好み 1 につき +2%(30% まで)、オーラ +20%、ぶれ ±15%
				int rate = 70 + AppData.Clamp(param, 0, AppData.ClampMax(paramMax, 100));
				rate += AppData.ClampMax(gd.gameFavor_[hsc.game_] * 2, 30);
				if (fire)
				{
					rate += 20;
				}
				rate += GameUtil.Random(31) - 15;
				// Negative scores are raised to 0.
				int score = AppData.ClampMin(share * rate / 100, 0);
				int[] v = hscValue_[i];
				v[HSC_DISP] = score;
				v[HSC_DISPGOAL] = score;
				v[HSC_GOAL] = share;
				v[HSC_FUKIDASHI_START] = GameUtil.Random(HSCFUKIDASHI_STR.Length);
				// The end bubble and face icon compare each member with their own share, not the
				// team with the target.
				v[HSC_FUKIDASHI_END_DATA] = score >= share ? 0 : 1;
				v[HSC_FUKIDASHI_END_INDEX] = GameUtil.Random(HSCFUKIDASHI_END_STR[v[HSC_FUKIDASHI_END_DATA]].Length);
				// 0 = 好調(プレイ中に炎の演出)
				v[HSC_CONDITION] = fire ? 0 : 1;
				v[HSC_FACEICON] = score >= share ? 0 : 1;
				v[HSC_IS_FIRE] = fire ? 1 : 0;
			}
		}

		/// <summary>3人の合計得点が目標分数に届いたか(デバッグの CH_HSC_OK で常に成功)。</summary>
		public bool IsAchieveHighScore(HscData h)
		{
			if (HscData.CH_HSC_OK != 0)
			{
				return true;
			}
			int total = 0;
			// Only HSC_DISP is summed, so rounding in the share can make a team miss even when
			// every member meets their share.
			for (int i = 0; i < hscValue_.Length; i++)
			{
				total += hscValue_[i][HSC_DISP];
			}
			return total >= h.GetPurposeValue();
		}

		/// <summary>
		/// 挑戦メンバー確認(68): LEFT/RIGHT で「开始挑战」「重新考虑」、決定で費用を払って挑戦(70)へ。
		/// </summary>
		public void Update_3GuestSelectCommon(int type)
		{
			if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
			{
				// The two buttons wrap: left from 0 goes to 1, and right from 1 goes to 0.
				select_ = (select_ - 1 + 2) % 2;
			}
			if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
			{
				select_ = (select_ + 1) % 2;
			}
			if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT))
			{
				// Button 1 is "reconsider" and closes without paying.
				if (select_ == 1)
				{
					Pop();
					return;
				}
				int cost = hscData_.GetCost();
				if (HscData.COSTMODE == 1)
				{
					// Payment is checked before anything is deducted. On failure an event runs and
					// the screen stays open.
					if (!apdat_.ChPayMoney(cost))
					{
						apdat_.ExecEvent(7, null, null);
						return;
					}
					apdat_.SubMoney(cost, 4);
				}
				else if (HscData.COSTMODE == 0)
				{
					if (!udat_.ChPayHeart(cost))
					{
						apdat_.ExecEvent(8, null, null);
						return;
					}
					udat_.SubHeart(cost);
				}
				SubForm frm = new SubForm(TYPE_ASSO_CHALLENGE_ANIME_NEWVER);
				frm.hscData_ = hscData_;
				// 70 の Init が挑戦者の 1 人目と 3 人目を入れ替えるので、得点も同じく入れ替えて渡す
				int[][] values = (int[][])hscValue_.Clone();
				if (values.Length > 2)
				{
					values[0] = hscValue_[2];
					values[2] = hscValue_[0];
				}
				frm.hscValue_ = values;
				Push(frm);
				Pop();
			}
			else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU))
			{
				Pop();
			}
		}

		/// <summary>
		/// 挑戦メンバー確認の描画: 3人の顔・名前・必要パラメータ・好み、目標分数と費用、ボタン。
		/// </summary>
		public void Draw_3GuestSelectCommon(Graphics g, int type)
		{
			HscData hsc = hscData_;
			BaseGameData bgd = apdat_.baseGameData_[hsc.game_];
			int needId = bgd.GetHscNeedParamId();
			apdat_.DrawWindow(g, 220, DEF_WSIZE_H1 + 13, 0, "挑战成员");
			apdat_.DrawBox(g, 17, 74 - 6, 219, 74 - 6 + 96);
			int x = 30;
			int y = 70 - 6;
			Draw_icon(g, x, y - 2, ICON_GENRE, bgd.icon_);
			g.SetColor(SC_WINDOW_BLACK);
			g.DrawString(bgd.name_, x + 18, y);
			g.DrawString(GuestData.PARAM_NAME[needId], 168, y, 4);
			g.DrawString("喜好", 210, y, 4);
			// One row per challenger slot, 22 px apart from y=91, showing the needed parameter and
			// the favor that Init_hscValue uses.
			for (int i = 0; i < udat_.hscGuestAry_.Length; i++)
			{
				GuestData gd = apdat_.guestData_[udat_.hscGuestAry_[i]];
				y = 97 - 6 + i * 22;
				Draw_charaBackRect(g, x - 1, y - 2, 16, 16);
				Draw_charaClip(g, x - 1, y - 1, gd.faceImg_, gd.bodyImg_, 1, 15, 14);
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(gd.name_, x + 20, y);
				g.DrawString(string.Empty + gd.GetParam(needId), 168, y, 4);
				g.DrawString(string.Empty + gd.gameFavor_[hsc.game_], 210, y, 4);
			}
			y = 172;
			g.SetColor(SC_WINDOW_BLACK);
			g.DrawString("目标分数", 30, y);
			g.DrawString(hsc.GetPurposeValue() + "分", 120, y, 4);
			if (HscData.COSTMODE == 1)
			{
				g.DrawString("费用" + hsc.GetCost() + "日元", 210, y, 4);
			}
			else if (HscData.COSTMODE == 0)
			{
				g.SetColor(udat_.ChPayHeart(hsc.GetCost()) ? SC_WINDOW_BLACK : SC_WINDOW_RED);
				g.DrawString("满意点数" + hsc.GetCost(), 210, y, 4);
			}
			y = 194;
			int buttonOff = 45;
			for (int k = 0; k < 2; k++)
			{
				// The two buttons are centred at x=75 and x=165.
				int bx = 120 - buttonOff + 2 * buttonOff * k;
				string str = k == 0 ? "开始挑战" : "重新考虑";
				bool selected = k == select_;
				Draw_btmMsg_touch(g, str, bx, y, selected, selected, SC_WINDOW_BLACK, k);
			}
			surface.GameView.AddTouch(2, TouchOption.Create(2));
		}

		/// <summary>
		/// 店舗ランクアップのお祝い(74): page 0 客が集まる、page 1 星が増える、page 2 結果。
		/// pos の各要素は {x, y, ゲストID, 状態, 向き}。
		/// </summary>
		public void Draw_townRankUp(Graphics g, int frame, int frame2, int page, Vector pos)
		{
			apdat_.DrawWindow(g, 220, DEF_WSIZE_H1 + 20, 0, "店铺排名上升");
			// Guests are clipped to the stage area. PopClip ends the clip before the stars and
			// text are drawn.
			g.ClipRect(10f, 60f, 220f, 130f, true);
			// Walking ends at the first frame value of page 0's timing table.
			int walkEnd = TOWNRANKUP_ANIME_ALL[0][0];
			for (int i = 0; i < pos.Size(); i++)
			{
				int[] p = (int[])pos.ElementAt(i);
				GuestData gd = apdat_.guestData_[p[2]];
				int px = p[0];
				int motion = 8;
				int animeIndex = Human.GetAnimeIndex(motion, frame2);
				if (page == 0)
				{
					// 画面の端から自分の位置まで歩いてくる
					int fromX = p[4] == 2 ? -20 : 260;
					px = GameUtil.RateConvert(frame, 0, walkEnd, fromX, p[0], true);
					motion = frame < walkEnd ? 2 : 0;
					animeIndex = frame < walkEnd ? Human.GetAnimeIndex(motion, frame2) : 0;
				}
				UserData.SetDispPlayerData(motion, gd, animeIndex, p[4], frame2);
				UserData.DrawDispPlayer(g, px, p[1]);
			}
			g.PopClip();
			int rank = udat_.nowRank_;
			int y = 84;
			// page 0 は上がる前の星の数
			Draw_star(g, 120, y, page == 0 ? rank - 1 : rank, 5, 2);
			// The star effect plays for 12 frames from page 1's first timing value. Dividing by 4
			// gives effect frames 0..2.
			if (page == 1 && frame >= TOWNRANKUP_ANIME_ALL[1][0] && frame < TOWNRANKUP_ANIME_ALL[1][0] + 12)
			{
				int effectFrame = (frame - TOWNRANKUP_ANIME_ALL[1][0]) / 4;
				apdat_.DrawSeb(g, 120, y + 6, apdat_.resEffect_.seb[3], apdat_.resEffect_.img[6], effectFrame);
			}
			g.SetColor(SC_WINDOW_BLACK);
			if (page == 0)
			{
				g.DrawString("大家都来祝贺了！", 120f, 110f, 2);
			}
			else
			{
				g.DrawString2(apdat_.save_.strs[0] + "的排名上升到<co=0064FF>" + rank + "星</co>了！", 120f, 110f, 2);
			}
			// The cursor appears only after page 2's last timing value.
			if (page == 2 && frame >= TOWNRANKUP_ANIME_ALL[2][TOWNRANKUP_ANIME_ALL[2].Length - 1])
			{
				Draw_btmCursor(g);
			}
			surface.GameView.AddTouch(2, TouchOption.Create(2));
		}
	}
}
