/*
 * Runs five SubForm screens: the build list, the final-score tally, the settings panel, the shop
 * clerk's speech bubble, and the location test. Each screen keeps its own state in fields: the
 * build list uses page_, select_ and scrollValue_ over buildList_; the score tally uses
 * clearPoint_mode with the frame counter clearPoint_cnt; the location test uses the locationTest_
 * array and udat_.locationTestParamList_. Each Update method advances a small state machine by one
 * frame, and the matching Draw method only reads those fields. The Init or Create method of each
 * screen must run before its Update and Draw, because they index into arrays and lists the Init
 * method builds.
 */
using System;
using java.lang;
using java.util;
using kairo.common.cfg;
using kairo.unity.ui;
using kairo.unity.util;
using kairo.unity.surface;
using surface = kairo.unity.surface;
using data;
using game;
using main;

namespace form
{
	// 建設(20)・最終成績(14)・設定(9)・買い物の店員・立地調査(60)
	public partial class SubForm : MyFormBase
	{
		/// <summary>建設のタブ名(BaseGameData.buildTabType_ 0..2)。</summary>
		private static readonly string[] BUILD_TAB_NAME = new string[] { "游戏机", "设施", "装饰" };

		/// <summary>最終成績の項目名(UserData.CP_* 順)。</summary>
		private static readonly string[] CLEARPOINT_NAME = new string[]
		{
			"资金",
			"店铺人气",
			"活动等级",
			"客人等级合计",
			"好友数",
			"发现的游戏",
			"大会冠军次数",
			"高分挑战成功",
		};

		/// <summary>設定の値の表示(CONFIG_NAMES の行ごと、保存値ではなく表示する値の順)。</summary>
		private static readonly string[][] CONFIG_VALUE_STR = new string[][]
		{
			new string[] { "关", "小", "中", "大" },
			new string[] { "关", "小", "中", "大" },
			new string[] { "普通", "高速" },
			new string[] { "竖屏", "横屏" },
			new string[] { "隐藏", "显示" },
		};

		/// <summary>立地調査の感想([0] 好評, [1] 普通, [2] 不評)。</summary>
		private static readonly string[][] LOCATIONTEST_COMMENT = new string[][]
		{
			new string[] { "太好玩了！", "还想再玩！", "一定会流行的！" },
			new string[] { "还不错。", "挺有意思的。", "普普通通吧。" },
			new string[] { "有点难……", "不太懂……", "再改进一下吧。" },
		};

		/// <summary>最終成績が最高記録を更新した(同点は更新ではない)。</summary>
		private bool clearPoint_newRecord_;

		/// <summary>買い物の店員の吹き出しを出しておくフレーム数。</summary>
		private const int HELPMSG_TIME = 90;

		//----------------------------------------------------------------
		// 建設

		/// <summary>
		/// 建設一覧: 3つのタブ(buildTabType_)ごとに、置ける持ちゲームの gameDataList_ の番号を並べる。
		/// どのタブも対戦プラン(-1)とおすすめプラン(-2)から始まる(空のタブは作らない)。
		/// 置くと在庫(num_)が1つ減るので、在庫のないゲームは並べない。
		/// </summary>
		public void CreateBuldList()
		{
			// There is one list per tab. Entries are boxed indices into udat_.gameDataList_, not
			// GameData references, so an index stays meaningful only while that list is unchanged.
			buildList_ = new Vector[3];
			for (int i = 0; i < buildList_.Length; i++)
			{
				buildList_[i] = new Vector();
				buildList_[i].AddElement(new JInteger(-1));
				buildList_[i].AddElement(new JInteger(-2));
			}
			for (int i = 0; i < udat_.gameDataList_.Size(); i++)
			{
				GameData gd = (GameData)udat_.gameDataList_.ElementAt(i);
				BaseGameData bgd = gd.GetBaseGameData();
				// Games are skipped when their base state_ is not 1 or when none are left in
				// stock.
				if (bgd.state_ != 1 || gd.num_ <= 0)
				{
					continue;
				}
				// Clamp moves an out-of-range tab type into the nearest tab. For example,
				// buildTabType_ 5 lands in tab 2 and -1 lands in tab 0.
				int tab = AppData.Clamp(bgd.buildTabType_, 0, buildList_.Length - 1);
				buildList_[tab].AddElement(new JInteger(i));
			}
			// Resetting the cursor here puts it on the battle-plan entry of the first tab after
			// every rebuild.
			page_ = 0;
			select_ = 0;
			scrollValue_ = 0;
		}

		/// <summary>建設の描画: タブ、2列×3行の一覧、選択中の項目の説明。</summary>
		public void Draw_buildWindow(Graphics g)
		{
			// page_ indexes both BUILD_TAB_NAME and buildList_, so it must stay in 0..2.
			apdat_.DrawWindow(g, 220, DEF_WSIZE_H1 + 13, 0, "建造 " + BUILD_TAB_NAME[page_] + (page_ + 1) + "/3");
			Draw_titleBarArrow(g, 220, DEF_WSIZE_H1 + 13);
			apdat_.DrawBox(g, 17, 62, 219, 190);
			int tabW = 60;
			for (int t = 0; t < 3; t++)
			{
				// The three 60-px tabs are centred on x=120, so they start at 30, 90 and 150.
				int tx = 120 - tabW * 3 / 2 + tabW * t;
				if (t == page_)
				{
					g.SetColor(SC_WINDOW_SELECT);
					g.FillRect(tx + 2, 64, tabW - 4, 16);
				}
				g.SetColor(t == page_ ? SC_WINDOW_BLACK : SC_WINDOW_GRAY);
				g.DrawString(BUILD_TAB_NAME[t], tx + tabW / 2, 66, 2);
			}
			Vector list = buildList_[page_];
			int cellW = 96;
			int cellH = 34;
			// scrollValue_ counts rows of two cells, so drawing starts at list index
			// scrollValue_*2. With scrollValue_=1, index 2 is row 0 and index 8 would be row 3,
			// which ends the loop, so at most six cells are drawn.
			for (int i = scrollValue_ * 2; i < list.Size(); i++)
			{
				int row = i / 2 - scrollValue_;
				if (row >= 3)
				{
					break;
				}
				// Even indices go in the left column (x=24) and odd indices in the right column
				// (x=122), 98 px apart.
				int x = 24 + (cellW + 2) * (i % 2);
				int y = 84 + (cellH + 2) * row;
				bool sele = i == select_;
				Draw_selectFrame(g, x, y, cellW, cellH, sele);
				TouchOption op = TouchOption.Create().Margin(4, 4, 4, 4);
				// The touch code carries the list index i in its low bits, so a touch maps back to
				// the same entry that select_ refers to.
				surface.GameView.AddTouch(g, 27, x, y, cellW, cellH, 131072 | i, op);
				int idx = ((JInteger)list.ElementAt(i)).IntValue();
				g.SetColor(SC_WINDOW_BLACK);
				if (idx == -1)
				{
					g.DrawString("对战方案", x + cellW / 2, y + 4, 2);
					g.DrawString("免费", x + cellW / 2, y + 19, 2);
				}
				else if (idx == -2)
				{
					g.DrawString("推荐方案", x + cellW / 2, y + 4, 2);
					// The 300 price turns red when save_.lngs[0] is below 300.
					g.SetColor(apdat_.save_.lngs[0] >= 300 ? SC_WINDOW_BLACK : SC_WINDOW_RED);
					g.DrawString("300日元", x + cellW / 2, y + 19, 2);
				}
				else
				{
					GameData gd = (GameData)udat_.gameDataList_.ElementAt(idx);
					BaseGameData bgd = gd.GetBaseGameData();
					Draw_icon(g, x + 3, y + 2, ICON_GENRE, bgd.icon_);
					if (gd.new_)
					{
						g.DrawImage(apdat_.resCom_.img[147], x + 2, y + 20);
					}
					MyFormBase.PushFontSize(g, 10);
					g.DrawString(gd.name_, x + 21, y + 4);
					MyFormBase.BackFontSize(g);
					g.DrawString(bgd.name_, x + cellW - 4, y + 19, 4);
				}
				if (sele)
				{
					// The marker is drawn at the left edge of the selected cell, vertically
					// centred.
					apdat_.resCom_.seb[21].Draw(g, x - 3, y + cellH / 2 + 3, apdat_.resCom_.img, -1);
				}
			}
			// The row count rounds up: 5 entries give 3 rows, and the scroll bar's maximum becomes
			// rows-1 (here 2), never less than 0.
			int rows = (list.Size() + 1) / 2;
			apdat_.DrawVerticalScroll(g, 221, 84, 4, 106, scrollValue_, AppData.ClampMin(rows - 1, 0), 3);
			int by = 196;
			g.SetColor(SC_WINDOW_BLACK);
			// A select_ past the end of the list falls through to the "nothing to build" text
			// instead of indexing the list.
			if (select_ < list.Size())
			{
				int idx = ((JInteger)list.ElementAt(select_)).IntValue();
				if (idx == -1)
				{
					g.DrawString("按对战条件摆放游戏机", 120f, by, 2);
				}
				else if (idx == -2)
				{
					g.DrawString("按推荐方案摆放游戏机", 120f, by, 2);
				}
				else
				{
					GameData gd = (GameData)udat_.gameDataList_.ElementAt(idx);
					g.DrawString("选择摆放的位置（库存" + gd.num_ + "台）", 120f, by, 2);
				}
			}
			else
			{
				g.DrawString("没有可以建造的东西", 120f, by, 2);
			}
			surface.GameView.AddTouch(2, TouchOption.Create(2));
		}

		/// <summary>
		/// gd を置く建設状態にしてゲーム画面に戻る(7.cs のおすすめプランと同じ流れ)。建設のタブは gd の種類のタブ。
		/// </summary>
		public void Proc_changeBuildState(GameData gd, int idx)
		{
			// The pending build is stored in BaseGameData's static fields before the game form is
			// refreshed, switched to state 1 and made current, so it is already in place when that
			// form takes over.
			BaseGameData.buildGameData = gd;
			BaseGameData.buildGameDataIndex = idx;
			BaseGameData.ChangeTBMode(gd.GetBaseGameData().buildTabType_);
			apdat_.frmGame_.Update_buildable();
			apdat_.frmGame_.ChangeState(1);
			formMan_.ChangeCurrentForm(apdat_.frmGame_);
		}

		//----------------------------------------------------------------
		// 最終成績

		/// <summary>
		/// 最終成績: 名前 → 項目ごとの加算 → 合計 → 最高記録と最高資金(更新なら保存) → 結果 → 閉じる。
		/// 決定でその段階の表示を終わらせて次へ進む。
		/// </summary>
		public void Update_clearPoint()
		{
			// accept is a fresh press of the accept key, or the debug key being held while
			// Config.DEBUG_CMD is on.
			bool accept = canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT) || Config.DEBUG_CMD && canvas_.CheckKeyState(Canvas.KEY_DEBUG);
			// clearPoint_cnt counts frames since the current mode began. Every mode change below
			// resets it to 0.
			clearPoint_cnt++;
			if (clearPoint_mode == CLEARPOINT_MODE_INIT)
			{
				// For the first 20 frames the running total and item index are cleared on every
				// frame. Only then does the name appear.
				clearPoint_score = 0;
				clearPoint_index = 0;
				if (clearPoint_cnt >= 20)
				{
					clearPoint_mode = CLEARPOINT_MODE_NAME;
					clearPoint_cnt = 0;
				}
			}
			else if (clearPoint_mode == CLEARPOINT_MODE_NAME)
			{
				// The name stays up until accept or 40 frames, whichever comes first.
				if (accept || clearPoint_cnt >= 40)
				{
					clearPoint_mode = CLEARPOINT_MODE_CPOINT;
					clearPoint_cnt = 0;
					clearPoint_index = 0;
				}
			}
			else if (clearPoint_mode == CLEARPOINT_MODE_CPOINT)
			{
				// 1項目 20 フレームで加える。決定で残りを全部加える。
				if (accept)
				{
					// Accept adds every remaining item at once. For example, from index 3 it adds
					// items 3..CP_MAX-1, and the index ends at CP_MAX, so the check below changes
					// mode in the same frame.
					for (; clearPoint_index < UserData.CP_MAX; clearPoint_index++)
					{
						clearPoint_score += udat_.clear_point[clearPoint_index][1];
					}
				}
				else if (clearPoint_cnt >= 20)
				{
					// Column [1] of clear_point is the points value that is summed. Column [0] is
					// the raw figure that Draw shows beside it.
					clearPoint_score += udat_.clear_point[clearPoint_index][1];
					clearPoint_index++;
					clearPoint_cnt = 0;
					apdat_.PlaySe(24);
				}
				// This check runs after both branches, so the mode changes whether the last item
				// was added by the timer or by accept.
				if (clearPoint_index >= UserData.CP_MAX)
				{
					clearPoint_mode = CLEARPOINT_MODE_SCORE;
					clearPoint_cnt = 0;
				}
			}
			else if (clearPoint_mode == CLEARPOINT_MODE_SCORE)
			{
				// The total waits for accept with no timeout.
				if (accept)
				{
					clearPoint_mode = CLEARPOINT_MODE_HIGHSCORE;
					clearPoint_cnt = 0;
					// 最高資金と最高得点は店の名前と一緒に残す
					long money = udat_.clear_point[UserData.CP_MONEY][0];
					// The money record needs a strictly larger amount. Equal money neither updates
					// the record nor saves.
					bool moneyRecord = money > apdat_.sysSave_.lngs[AppData.SYSSAVEL_MONEY_HIGHSCORE];
					if (moneyRecord)
					{
						apdat_.sysSave_.lngs[AppData.SYSSAVEL_MONEY_HIGHSCORE] = money;
						apdat_.sysSave_.strs[AppData.SYSSAVES_MONEY_HIGHSCORE_NAME] = apdat_.save_.strs[0];
					}
					// Only a strictly higher total counts as a new record, which sets the flag
					// that Draw uses to show the red "new record" text.
					if (clearPoint_score > clearPoint_highScore)
					{
						clearPoint_newRecord_ = true;
						clearPoint_highScore = clearPoint_score;
						apdat_.sysSave_.lngs[AppData.SYSSAVEL_HIGHSCORE] = clearPoint_score;
						apdat_.sysSave_.strs[AppData.SYSSAVES_HIGHSCORE_NAME] = apdat_.save_.strs[0];
						apdat_.PlayJingle(7);
					}
					// System data is written only when one of the two records changed. A failed
					// save is logged only when Config.PRINT is set, and the tally carries on
					// either way.
					if (moneyRecord || clearPoint_newRecord_)
					{
						try
						{
							apdat_.SaveSystem();
						}
						catch (System.Exception ex)
						{
							if (Config.PRINT)
							{
								Log.Info(ex);
							}
						}
					}
				}
			}
			else if (clearPoint_mode == CLEARPOINT_MODE_HIGHSCORE)
			{
				// 表示の最高記録を新しい値まで数え上げる
				long step = AppData.ClampMin((clearPoint_highScore - clearPoint_highScore_disp) / 10, 1L);
				clearPoint_highScore_disp = System.Math.Min(clearPoint_highScore, clearPoint_highScore_disp + step);
				// Accept skips the count-up and shows the final high score at once.
				if (accept)
				{
					clearPoint_highScore_disp = clearPoint_highScore;
					clearPoint_mode = CLEARPOINT_MODE_NEXT;
					clearPoint_cnt = 0;
				}
			}
			else if (clearPoint_mode == CLEARPOINT_MODE_NEXT)
			{
				// NEXT lasts exactly one frame before the result.
				clearPoint_mode = CLEARPOINT_MODE_RESULT;
				clearPoint_cnt = 0;
			}
			else if (clearPoint_mode == CLEARPOINT_MODE_RESULT)
			{
				// Accept is ignored for the first 10 frames of the result.
				if (accept && clearPoint_cnt >= 10)
				{
					clearPoint_mode = CLEARPOINT_MODE_END;
				}
			}
			else if (clearPoint_mode == CLEARPOINT_MODE_END)
			{
				// Closing restores the main BGM before the form is popped.
				apdat_.PlayBgmMain();
				Pop();
			}
		}

		/// <summary>最終成績の描画。</summary>
		public void Draw_clearPoint(Graphics g)
		{
			apdat_.DrawWindow(g, 220, 200, 0, "最终成绩");
			apdat_.DrawBox(g, 17, 46, 223, 196);
			g.SetColor(SC_WINDOW_BLACK);
			// During INIT only the empty window is drawn.
			if (clearPoint_mode == CLEARPOINT_MODE_INIT)
			{
				return;
			}
			// 最後は名前の代わりにお礼
			g.DrawString(clearPoint_mode >= CLEARPOINT_MODE_RESULT ? "辛苦了！感谢游玩" : apdat_.save_.strs[0], 120f, 50f, 2);
			int y = 68;
			// During the tally the rows already added are shown. For example, clearPoint_index 3
			// draws items 0..2, 14 px apart from y=68. NAME shows none.
			int shown = clearPoint_mode == CLEARPOINT_MODE_NAME ? 0 : AppData.ClampMax(clearPoint_index, UserData.CP_MAX);
			for (int i = 0; i < shown; i++)
			{
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(CLEARPOINT_NAME[i], 26, y);
				g.DrawString(string.Empty + udat_.clear_point[i][0], 150, y, 4);
				g.SetColor(SC_WINDOW_BLUE);
				g.DrawString(udat_.clear_point[i][1] + "分", 214, y, 4);
				y += 14;
			}
			// Both branches draw the same total, so it is visible from the tally onward.
			if (clearPoint_mode >= CLEARPOINT_MODE_SCORE)
			{
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString("合计", 26, 184);
				g.DrawString(clearPoint_score + "分", 214, 184, 4);
			}
			else if (clearPoint_mode == CLEARPOINT_MODE_CPOINT)
			{
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString("合计", 26, 184);
				g.DrawString(clearPoint_score + "分", 214, 184, 4);
			}
			if (clearPoint_mode >= CLEARPOINT_MODE_HIGHSCORE)
			{
				bool record = clearPoint_newRecord_;
				g.SetColor(record ? SC_WINDOW_RED : SC_WINDOW_BLACK);
				g.DrawString((record ? "新纪录！" : "最高纪录") + clearPoint_highScore_disp + "分", 120f, 200f, 2);
			}
			// The cursor appears only in modes that wait for accept.
			if (clearPoint_mode == CLEARPOINT_MODE_NAME || clearPoint_mode == CLEARPOINT_MODE_SCORE || clearPoint_mode >= CLEARPOINT_MODE_HIGHSCORE)
			{
				Draw_btmCursor(g);
			}
			surface.GameView.AddTouch(2, TouchOption.Create(2));
		}

		//----------------------------------------------------------------
		// 設定

		/// <summary>設定の描画: 行ごとの名前と値、選択中の行の左右の矢印。</summary>
		public void DrawConfig(Graphics g)
		{
			apdat_.DrawWindow(g, 200, 150, 0, "设置");
			apdat_.DrawBox(g, 30, 66, 210, 180);
			for (int i = 0; i < CONFIG_NAMES.Length; i++)
			{
				int y = 72 + 21 * i;
				// For rows flagged in CONFIG_VALUE_REVERSE, the value is flipped between 0 and 1
				// before display. A value of 0 shows name [1], and 1 shows name [0].
				int value = GetTouchValue(CONFIG_VALUES[i], 0);
				if (CONFIG_VALUE_REVERSE[i])
				{
					value = (value + 1) % 2;
				}
				// The speed row stays grey and gets no arrows while
				// sysSave_.ints[SYSSAVEI_OPEN_HIGHSPEED] is 0.
				bool locked = i == CONFIG_SPEED && apdat_.sysSave_.ints[AppData.SYSSAVEI_OPEN_HIGHSPEED] == 0;
				if (i == select_)
				{
					g.SetColor(SC_WINDOW_SELECT);
					g.FillRect(36, y - 3, 168, 19);
				}
				TouchOption op = TouchOption.Create().Margin(10, 10, 2, 2);
				// As in the build list, the touch code carries the row index i.
				surface.GameView.AddTouch(g, 10, 36, y - 3, 168, 19, 131072 | i, op);
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(CONFIG_NAMES[i], 44, y);
				// The row index is clamped into CONFIG_VALUE_STR, and a value with no matching
				// name is drawn as its number.
				string[] names = CONFIG_VALUE_STR[AppData.Clamp(i, 0, CONFIG_VALUE_STR.Length - 1)];
				string text = value >= 0 && value < names.Length ? names[value] : string.Empty + value;
				g.SetColor(locked ? SC_WINDOW_GRAY : SC_WINDOW_BLUE);
				g.DrawString(text, 164, y, 2);
				if (i == select_ && !locked)
				{
					// 矢印は frame_(0..19) で左右に揺れる
					int shake = frame_ / 5;
					// The touch areas for the arrows sit at the same shaken positions where the
					// arrows are drawn.
					surface.GameView.AddTouch(g, 1, 130 - shake, y, apdat_.resCom_.seb[3], 3, 16);
					surface.GameView.AddTouch(g, 1, 198 + shake, y, apdat_.resCom_.seb[3], 0, 18);
					apdat_.DrawSeb(g, 130 - shake, y, apdat_.resCom_.seb[3], apdat_.resCom_.img[3], 3);
					apdat_.DrawSeb(g, 198 + shake, y, apdat_.resCom_.seb[3], apdat_.resCom_.img[3], 0);
				}
			}
			g.SetColor(SC_WINDOW_BLACK);
			g.DrawString("左右键更改设置", 120f, 186f, 2);
		}

		//----------------------------------------------------------------
		// 買い物の店員の吹き出し (static の shopMode_helpMsg*)

		/// <summary>
		/// 吹き出しを消し、選んでいる商品の持ち数を覚え直す(買う/売るの後の変化を見つけるため)。
		/// </summary>
		public void SetHelpMsgInit(int buyType)
		{
			// A count of 0 means no message is on screen, which lets UpdateHelpMsg start watching
			// for changes.
			shopMode_helpMsgCnt = 0;
			shopMode_helpMsg = buyType == BUYTYPE_BUY ? "欢迎光临！" : "要卖什么呢？";
			Screens_HelpMsgWatch();
		}

		/// <summary>
		/// 毎フレーム: 覚えた商品の持ち数が変わったら(購入・売却の画面から戻った)、店員が個数と金額を言う。
		/// </summary>
		public void UpdateHelpMsg(int buyType)
		{
			// While a message is showing, nothing is compared. When it expires, the item is
			// re-read, because shopMode_helpMsg_num was overwritten with the announced count and
			// no longer holds the owned count.
			if (shopMode_helpMsgCnt > 0)
			{
				shopMode_helpMsgCnt--;
				if (shopMode_helpMsgCnt == 0)
				{
					Screens_HelpMsgWatch();
				}
				return;
			}
			// If the cursor is past the end of the list, nothing is watched this frame.
			if (select_ >= GuestList.Size())
			{
				return;
			}
			ItemData item = (ItemData)GuestList.ElementAt(select_);
			// Moving to another item only re-records the baseline, so the change of selection is
			// not reported as a purchase.
			if (item.id_ != shopMode_helpMsg_itemId)
			{
				Screens_HelpMsgWatch();
				return;
			}
			// For example, owning 2 and now 5 gives diff 3, so 3 is stored with the item's price.
			// GetPrice(0) is used when buying and GetPrice(1) when selling.
			int diff = item.haveNum_ - shopMode_helpMsg_num;
			if (diff != 0)
			{
				shopMode_helpMsg_num = System.Math.Abs(diff);
				shopMode_helpMsg_price = item.GetPrice(buyType == BUYTYPE_BUY ? 0 : 1);
				shopMode_helpMsg = buyType == BUYTYPE_BUY ? "谢谢惠顾！" : "谢谢！收下了";
				shopMode_helpMsgCnt = HELPMSG_TIME;
			}
		}

		/// <summary>選んでいる商品と、その持ち数を覚える。</summary>
		private void Screens_HelpMsgWatch()
		{
			// Without a selectable item, the previous baseline is kept.
			if (GuestList != null && select_ < GuestList.Size())
			{
				ItemData item = (ItemData)GuestList.ElementAt(select_);
				shopMode_helpMsg_itemId = item.id_;
				shopMode_helpMsg_num = item.haveNum_;
			}
		}

		//----------------------------------------------------------------
		// 立地調査 (60)

		/// <summary>
		/// 立地調査の初期化: 会ったことのある一般客から最大3人が開発中のゲームを試し、
		/// 年齢層と性別の人気から点数と感想を決める。
		/// </summary>
		public void Init_locationTest()
		{
			// A fresh state array starts in WAIT with all counters at 0.
			locationTest_ = new int[LOCATIONTEST_MAX];
			locationTest_[LOCATIONTEST_STATE] = ANIMELOCATIONTEST_STATE00_WAIT;
			GameData gd = udat_.GetGameDevelGameData();
			// The list is created only if absent, then emptied, so results from an earlier test
			// are dropped.
			if (udat_.locationTestParamList_ == null)
			{
				udat_.locationTestParamList_ = new Vector();
			}
			Vector list = udat_.locationTestParamList_;
			list.RemoveAllElements();
			Vector guests = new Vector();
			for (int i = 0; i < apdat_.guestData_.Length; i++)
			{
				GuestData guest = apdat_.guestData_[i];
				if (guest.state_ == 1 && guest.charaType_ == 0)
				{
					guests.AddElement(guest);
				}
			}
			// Candidates are drawn at random without repeats. With fewer than three candidates the
			// test has fewer testers, possibly none.
			while (guests.Size() > 0 && list.Size() < 3)
			{
				int r = GameUtil.Random(guests.Size());
				GuestData guest = (GuestData)guests.ElementAt(r);
				guests.RemoveElementAt(r);
				int pop = gd.GetGenerationPopular(guest.generation_) + gd.GetGenderPopular(guest.gender_);
				// The RateConvert result gets a random offset of -5..+5 and is clamped to 0..100.
				int score = AppData.Clamp(GameUtil.RateConvert(pop, 0, 100, 20, 100, true) + GameUtil.Random(11) - 5, 0, 100);
				// Scores of 70 and up are tier 0, 40..69 are tier 1, and below 40 is tier 2. For
				// example, 69 is tier 1 and 39 is tier 2.
				int tier = score >= 70 ? 0 : (score >= 40 ? 1 : 2);
				int[] p = new int[UserData.LOCATIONTESTPARAM_ARY_MAX];
				// Draw uses this id as an index into apdat_.guestData_.
				p[UserData.LOCATIONTESTPARAM_ARY_GUESTDATAID] = guest.id_;
				p[UserData.LOCATIONTESTPARAM_ARY_MSG_INDEX0] = tier;
				// The comment index is drawn within the tier's own row, so Draw can use both
				// values directly on LOCATIONTEST_COMMENT.
				p[UserData.LOCATIONTESTPARAM_ARY_MSG_INDEX1] = GameUtil.Random(LOCATIONTEST_COMMENT[tier].Length);
				p[UserData.LOCATIONTESTPARAM_ARY_MSG_INDEX2] = 0;
				p[UserData.LOCATIONTESTPARAM_ARY_UPICON_TYPE] = ICON_GENERATION;
				p[UserData.LOCATIONTESTPARAM_ARY_UPICON_TYPEINDEX] = guest.generation_;
				// The popularity gain is +3 for tier 0, +2 for tier 1 and +1 for tier 2. It is
				// applied to the tester's generation in state 03.
				p[UserData.LOCATIONTESTPARAM_ARY_UPICON_VALUE] = 3 - tier;
				p[UserData.LOCATIONTESTPARAM_ARY_SCORE] = score;
				list.AddElement(p);
			}
		}

		/// <summary>
		/// 立地調査を1フレーム進める: 待ち → 客ごとに感想 → 人気が上がる → 結果で決定待ち → 閉じる。
		/// 決定で感想を早送りする。
		/// </summary>
		public void Update_locationTest()
		{
			bool accept = canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT) || Config.DEBUG_CMD && canvas_.CheckKeyState(Canvas.KEY_DEBUG);
			int[] lt = locationTest_;
			Vector list = udat_.locationTestParamList_;
			// STATECNT counts frames in the current state, and Screens_ChangeLocationTestState
			// resets it.
			lt[LOCATIONTEST_STATECNT]++;
			int state = lt[LOCATIONTEST_STATE];
			if (state == ANIMELOCATIONTEST_STATE00_WAIT)
			{
				if (lt[LOCATIONTEST_STATECNT] >= 20 || accept)
				{
					// With no testers, the comments and the popularity gain are skipped and the
					// test goes straight to the result.
					Screens_ChangeLocationTestState(list.Size() > 0 ? ANIMELOCATIONTEST_STATE01_MSG : ANIMELOCATIONTEST_STATE05_WAIT);
					lt[LOCATIONTEST_MSG_INDEX] = 0;
					lt[LOCATIONTEST_MSG_CNT] = 0;
				}
			}
			else if (state == ANIMELOCATIONTEST_STATE01_MSG)
			{
				// MSG_CNT is a separate timer for how long the current comment stays before the
				// next tester.
				lt[LOCATIONTEST_MSG_CNT]++;
				if (lt[LOCATIONTEST_MSG_CNT] >= 40 || accept)
				{
					Screens_ChangeLocationTestState(ANIMELOCATIONTEST_STATE02_WAIT);
				}
			}
			else if (state == ANIMELOCATIONTEST_STATE02_WAIT)
			{
				if (lt[LOCATIONTEST_STATECNT] >= 10)
				{
					lt[LOCATIONTEST_MSG_INDEX]++;
					lt[LOCATIONTEST_MSG_CNT] = 0;
					// With three testers, MSG_INDEX runs through 0, 1 and 2. When it reaches 3 the
					// test moves on to the gain.
					Screens_ChangeLocationTestState(lt[LOCATIONTEST_MSG_INDEX] < list.Size() ? ANIMELOCATIONTEST_STATE01_MSG : ANIMELOCATIONTEST_STATE03_WAIT);
				}
			}
			else if (state == ANIMELOCATIONTEST_STATE03_WAIT)
			{
				if (lt[LOCATIONTEST_STATECNT] >= 10)
				{
					// 試した客の年齢層で人気が上がる
					GameData gd = udat_.GetGameDevelGameData();
					// The state changes right after this loop, so the gains are added exactly
					// once.
					for (int i = 0; i < list.Size(); i++)
					{
						int[] p = (int[])list.ElementAt(i);
						gd.AddGenerationPopular(p[UserData.LOCATIONTESTPARAM_ARY_UPICON_TYPEINDEX], p[UserData.LOCATIONTESTPARAM_ARY_UPICON_VALUE]);
					}
					apdat_.PlaySe(24);
					Screens_ChangeLocationTestState(ANIMELOCATIONTEST_STATE04_EFF_JUMP);
				}
			}
			else if (state == ANIMELOCATIONTEST_STATE04_EFF_JUMP)
			{
				if (lt[LOCATIONTEST_STATECNT] >= 20)
				{
					// The 20 frames match the 20-frame jump arc in Draw_locationTest.
					Screens_ChangeLocationTestState(ANIMELOCATIONTEST_STATE05_WAIT);
				}
			}
			else if (state == ANIMELOCATIONTEST_STATE05_WAIT)
			{
				if (lt[LOCATIONTEST_STATECNT] >= 10)
				{
					apdat_.PlayJingle(8);
					Screens_ChangeLocationTestState(ANIMELOCATIONTEST_STATE06_SELECT);
				}
			}
			else if (state == ANIMELOCATIONTEST_STATE06_SELECT)
			{
				if (accept)
				{
					// 調査が終わったので開発室を使えるようにする
					if (udat_.develParam_[UserData.DEVELPARAM_STATE] == UserData.DEVELPARAMSTATE_LOCATIONTEST)
					{
						udat_.ChangeDevelParamState(UserData.DEVELPARAMSTATE_NOTHING);
					}
					Pop();
				}
			}
		}

		private void Screens_ChangeLocationTestState(int state)
		{
			locationTest_[LOCATIONTEST_STATE] = state;
			locationTest_[LOCATIONTEST_STATECNT] = 0;
		}

		/// <summary>立地調査の描画: 客の顔と感想、人気の上昇、平均点。</summary>
		public void Draw_locationTest(Graphics g)
		{
			GameData gd = udat_.GetGameDevelGameData();
			apdat_.DrawWindow(g, 220, DEF_WSIZE_H1 + 13, 0, "立地调查");
			apdat_.DrawBox(g, 17, 62, 219, 196);
			g.SetColor(SC_WINDOW_BLACK);
			Draw_icon(g, 30, 66, ICON_GENRE, gd.GetBaseGameData().icon_);
			g.DrawString(gd.name_ + "的试玩", 48, 68);
			int[] lt = locationTest_;
			int state = lt[LOCATIONTEST_STATE];
			Vector list = udat_.locationTestParamList_;
			int total = 0;
			for (int i = 0; i < list.Size(); i++)
			{
				int[] p = (int[])list.ElementAt(i);
				GuestData guest = apdat_.guestData_[p[UserData.LOCATIONTESTPARAM_ARY_GUESTDATAID]];
				int x = 30;
				int y = 90 + 26 * i;
				Draw_charaBackRect(g, x - 1, y - 2, 16, 16);
				Draw_charaClip(g, x - 1, y - 1, guest.faceImg_, guest.bodyImg_, 1, 15, 14);
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(guest.name_, x + 20, y);
				// A comment shows for every row once state 02 is passed, for rows before
				// MSG_INDEX, and for the current row from MSG onward. For example, MSG_INDEX 1 in
				// state 01 shows rows 0 and 1.
				bool spoken = state > ANIMELOCATIONTEST_STATE02_WAIT || i < lt[LOCATIONTEST_MSG_INDEX]
					|| (i == lt[LOCATIONTEST_MSG_INDEX] && state >= ANIMELOCATIONTEST_STATE01_MSG);
				if (spoken)
				{
					int tier = p[UserData.LOCATIONTESTPARAM_ARY_MSG_INDEX0];
					string comment = LOCATIONTEST_COMMENT[tier][p[UserData.LOCATIONTESTPARAM_ARY_MSG_INDEX1]];
					g.SetColor(tier == 0 ? SC_WINDOW_BLUE : (tier == 2 ? SC_WINDOW_RED : SC_WINDOW_BLACK));
					g.DrawString("「" + comment + "」", x + 20, y + 12);
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(p[UserData.LOCATIONTESTPARAM_ARY_SCORE] + "分", 210, y, 4);
				}
				if (state >= ANIMELOCATIONTEST_STATE04_EFF_JUMP)
				{
					int gen = p[UserData.LOCATIONTESTPARAM_ARY_UPICON_TYPEINDEX];
					// During the jump state the icon follows a parabola of height 6 over 20
					// frames. Afterwards it rests at offset 0.
					int jump = state == ANIMELOCATIONTEST_STATE04_EFF_JUMP ? -(int)GameUtil.GetParabolaValue(6f, 20, lt[LOCATIONTEST_STATECNT]) : 0;
					Draw_icon(g, 150, y + 10 + jump, p[UserData.LOCATIONTESTPARAM_ARY_UPICON_TYPE], gen);
					g.SetColor(SC_WINDOW_BLUE);
					g.DrawString("+" + p[UserData.LOCATIONTESTPARAM_ARY_UPICON_VALUE], 210, y + 12 + jump, 4);
				}
				// Every score is summed whether or not it has been shown yet. The average uses
				// integer division, so 70+55+41 shows 55.
				total += p[UserData.LOCATIONTESTPARAM_ARY_SCORE];
			}
			if (state >= ANIMELOCATIONTEST_STATE05_WAIT)
			{
				g.SetColor(SC_WINDOW_BLACK);
				// The empty case is handled separately, so there is no division by zero.
				if (list.Size() > 0)
				{
					g.DrawString("平均" + total / list.Size() + "分　年龄段人气提高了！", 120f, 172f, 2);
				}
				else
				{
					g.DrawString("没有来试玩的客人", 120f, 172f, 2);
				}
			}
			if (state == ANIMELOCATIONTEST_STATE06_SELECT)
			{
				Draw_btmCursor(g);
			}
			surface.GameView.AddTouch(2, TouchOption.Create(2));
		}
	}
}
