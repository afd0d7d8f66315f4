/*
 * Runs the game development screens. Choosing an item (Add_develItem) appends an entry to
 * udat_.develBtmItemList_ and adds its effects to udat_.ary_develAdd_, and Remove_develItem undoes
 * the last entry. udat_.develRoadItemList is a parallel list of icons that slide into the shelf
 * band; it is kept in step by calling Add_DevelRoadItem after Add_develItem and
 * RemoveDevelRoadItem alongside Remove_develItem. The first entry of both lists stands for the
 * game itself and is never removed. Init_devel spends the items and the development cost, then
 * Update_devel steps the animation through the ANIME_DEVEL thresholds while Draw_devel renders it.
 * The file also holds the two-face helpers and the callbacks for name entry.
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
	// ゲーム開発(49-61): 道具の選択と道具置き場、開発アニメ、名前入力
	public partial class SubForm : MyFormBase
	{
		/// <summary>開発の吹き出し(DEVEL_FUKIDASHIID_* 順)。</summary>
		private static readonly string[] DEVEL_FUKIDASHI_STR = new string[]
		{
			"慢慢来吧……",
			"顺利进行中！",
			"进展飞快！",
			"收入会增加的！",
			"品质提高了！",
			"难度调整好了！",
			"更有魅力了！",
			"会变成什么样呢？",
		};

		//----------------------------------------------------------------
		// 開発の項目 (udat_.develBtmItemList_ の要素 = int[][]: [0][0] は道具 ID(-1 はゲーム自身の先頭項目)、
		// 道具の項目は [1] に効果の行 int[DEVELITEMIDX_99_MAX] を持つ。効果の合計は udat_.ary_develAdd_)

		/// <summary>
		/// 道具 it を開発に加える: 効果(同じ道具の重ね掛けは半分、ゲームに合う道具はパラメータ 1.5 倍)を
		/// ary_develAdd_ に足し、この開発で使える数(tempHaveNum)を一つ減らす。持ち数は開発を始めたときに減る。
		/// gd は開発するゲーム(null なら開発中のゲーム)。使える数が残っていなければ何もしない。
		/// </summary>
		public void Add_develItem(GameData gd, ItemData it)
		{
			// tempHaveNum is the count left for this development only; haveNum_ is reduced later
			// in Init_devel, so an item can be added as many times as tempHaveNum allows.
			if (it == null || it.tempHaveNum <= 0)
			{
				return;
			}
			GameData target = gd != null ? gd : udat_.GetGameDevelGameData();
			Vector<int[][]> list = udat_.develBtmItemList_;
			// add is both the row stored in the entry and the delta applied to ary_develAdd_. Only
			// the slots up to DEVELITEMIDX_11_GENDER01 are effects; the later slots hold the
			// combination, data type and id.
			int[] add = new int[DEVELITEMIDX_99_MAX];
			// 列 0..3 は収入・品質・難度・魅力(ゲームのパラメータ 3,0,1,2)、4..9 は年齢層、10..11 は性別の人気
			for (int i = 0; i < 4; i++)
			{
				add[DEVELITEMIDX_00_INCOME + i] = it.tenantItemUp_[i];
			}
			for (int i = 0; i < 6; i++)
			{
				add[DEVELITEMIDX_04_GENERATION00 + i] = it.develGenerationPopular_[i];
			}
			for (int i = 0; i < 2; i++)
			{
				add[DEVELITEMIDX_10_GENDER00 + i] = it.develGenderPopular_[i];
			}
			int combi = DEVELITEM_COMBI_NORMAL;
			bool used = false;
			// Any existing entry with the same id marks this addition as stacked. The leading game
			// entry cannot match a real item id.
			for (int i = 0; i < list.Size(); i++)
			{
				if (list.ElementAt(i)[0][0] == it.id_)
				{
					used = true;
				}
			}
			if (used)
			{
				combi = DEVELITEM_COMBI_BAD;
				// Integer division truncates toward zero, so 5 becomes 2, 1 becomes 0 and -3
				// becomes -1; the popularity columns are halved as well.
				for (int i = 0; i <= DEVELITEMIDX_11_GENDER01; i++)
				{
					add[i] = add[i] / 2;
				}
			}
			else if (Screens_IsDevelItemCombGood(target, it))
			{
				// This branch is reached only when the item is not stacked. best is the largest of
				// the first four columns, and a tie keeps the lower index; for example add
				// {2,5,5,1} gives best 1, so combi is DEVELITEM_COMBI_GAME_INCOME + 1.
				int best = 0;
				for (int i = 1; i < 4; i++)
				{
					if (add[i] > add[best])
					{
						best = i;
					}
				}
				combi = DEVELITEM_COMBI_GAME_INCOME + best;
				for (int i = 0; i < 4; i++)
				{
					// Only the four parameter columns are boosted, again with truncation: 3
					// becomes 4 and 5 becomes 7.
					add[i] = add[i] * 3 / 2;
				}
			}
			add[DEVELITEMIDX_12_COMBI] = combi;
			add[DEVELITEMIDX_13_DATA_TYPE] = DEVELITEM_DATATYPE_ITEMDATA;
			add[DEVELITEMIDX_14_DATA_ID] = it.id_;
			// Only the effect columns are summed into the totals. The bound also stops at the
			// length of ary_develAdd_.
			for (int i = 0; i < udat_.ary_develAdd_.Length && i <= DEVELITEMIDX_11_GENDER01; i++)
			{
				udat_.ary_develAdd_[i] += add[i];
			}
			it.tempHaveNum--;
			// Entry shape: [0] holds just the id and [1] holds the add row. Remove_develItem
			// subtracts [1] to undo this exact addition, rounding included.
			list.AddElement(new int[][] { new int[] { it.id_ }, add });
		}

		/// <summary>最後に加えた道具を取り消す(効果を引き、使える数を戻す)。先頭の項目は残す。</summary>
		public void Remove_develItem()
		{
			Vector<int[][]> list = udat_.develBtmItemList_;
			// A list of one keeps the leading game entry.
			if (list.Size() <= 1)
			{
				return;
			}
			int[][] entry = list.ElementAt(list.Size() - 1);
			// Entries whose id equals UserData.DATA_NONE have no item whose count could be
			// restored.
			if (entry[0][0] != UserData.DATA_NONE)
			{
				apdat_.itemData_[entry[0][0]].tempHaveNum++;
				if (entry.Length > 1)
				{
					for (int i = 0; i < udat_.ary_develAdd_.Length && i <= DEVELITEMIDX_11_GENDER01; i++)
					{
						udat_.ary_develAdd_[i] -= entry[1][i];
					}
				}
			}
			// The road list is left as it is; RemoveDevelRoadItem has to be called separately.
			list.RemoveElementAt(list.Size() - 1);
		}

		/// <summary>道具の項目の組み合わせ(DEVELITEM_COMBI_*)。</summary>
		private static int Screens_DevelEntryCombi(int[][] entry)
		{
			// An entry with only its id row, like the leading game entry, counts as normal.
			return entry.Length > 1 ? entry[1][DEVELITEMIDX_12_COMBI] : DEVELITEM_COMBI_NORMAL;
		}

		/// <summary>
		/// 道具が開発中のゲームに合うか: ゲームの種類が一番人気の年齢層で、道具がその人気を上げる。
		/// </summary>
		public bool IsDevelItemCombGood(ItemData it)
		{
			return Screens_IsDevelItemCombGood(udat_.GetGameDevelGameData(), it);
		}

		private bool Screens_IsDevelItemCombGood(GameData gd, ItemData it)
		{
			if (gd == null)
			{
				return false;
			}
			BaseGameData bgd = gd.GetBaseGameData();
			int best = 0;
			// Finds the game's most popular generation; a tie keeps the lower index.
			for (int i = 1; i < apdat_.generationData_.Length; i++)
			{
				if (bgd.GetGenerationPopular(i) > bgd.GetGenerationPopular(best))
				{
					best = i;
				}
			}
			// The combination is judged on this one generation only; the item's gender and
			// parameter columns do not matter.
			return it.develGenerationPopular_[best] > 0;
		}

		/// <summary>道具選択(52)の初期化: 先頭の行、開発の先頭項目、人気の上がる客の一覧。</summary>
		public void Init_develItem()
		{
			// 9999 is the select_ value of the decide button in Draw_develItemSelect, so an empty
			// list starts with that button selected.
			select_ = GuestList.Size() > 0 ? 0 : 9999;
			oldSelect_ = select_;
			scrollValue_ = 0;
			page_ = 0;
			if (udat_.develBtmItemList_.Size() == 0)
			{
				// The leading entry is built only while the list is empty, so coming back to this
				// screen keeps the items already chosen.
				BaseGameData.Update_gameDevelItemList(udat_.GetGameDevelGameData());
			}
			if (GuestParamList == null)
			{
				GuestParamList = new Vector();
			}
			if (select_ != 9999)
			{
				// Skipped when the button is selected, since there is no item row to read.
				Update_popularGuestList(select_, GuestParamList);
			}
		}

		/// <summary>list を、sel 行目の道具で人気の上がる客(年齢層か性別が合う一般客)にする。</summary>
		public void Update_popularGuestList(int sel, Vector list)
		{
			list.RemoveAllElements();
			// Any index outside the list, 9999 included, leaves the list empty.
			if (sel < 0 || sel >= GuestList.Size())
			{
				return;
			}
			ItemData it = (ItemData)GuestList.ElementAt(sel);
			for (int i = 0; i < apdat_.guestData_.Length; i++)
			{
				GuestData gd = apdat_.guestData_[i];
				// Same guest filter (state_ 1, charaType_ 0) as in SetGenerationGuestAry and
				// Proc_activityCapListSuffle.
				if (gd.state_ != 1 || gd.charaType_ != 0)
				{
					continue;
				}
				// A match on either generation or gender is enough for a guest to be listed.
				if (it.develGenerationPopular_[gd.generation_] > 0 || it.develGenderPopular_[gd.gender_] > 0)
				{
					list.AddElement(gd);
				}
			}
		}

		/// <summary>
		/// 道具選択の描画: page 0 は道具一覧(共通の道具選択)、page 1 は道具の効果、page 2 は人気の上がる客。
		/// </summary>
		public void Draw_develItemSelect(Graphics g)
		{
			if (page_ == 0)
			{
				// Page 0 is drawn entirely by the shared item-select code, so the shelf band and
				// decide button below are not drawn here.
				Draw_itemSelectCommon(g, type_);
				return;
			}
			int sizeH = 34;
			apdat_.DrawWindow(g, 220, DEF_WSIZE_H1 + sizeH, 0, "选择道具" + (page_ + 1) + "/3");
			apdat_.DrawBox(g, 17, 74 - sizeH / 2, 219, 74 - sizeH / 2 + 110 + sizeH);
			Draw_titleBarArrow(g, 220, DEF_WSIZE_H1 + sizeH);
			int x = 30;
			int y = 70 - sizeH / 2;
			g.SetColor(SC_WINDOW_BLACK);
			if (page_ == 1)
			{
				g.DrawString("名字", x, y);
				// Maps the four display columns to the game parameter indices 3,0,1,2, the same
				// order as columns 0..3 of the effect row.
				int[] paramOrder = new int[] { 3, 0, 1, 2 };
				for (int c = 0; c < 4; c++)
				{
					g.DrawString(BaseGameData.PARAM_NAME[paramOrder[c]], 118 + 26 * c, y, 2);
				}
				for (int i = scrollValue_; i < GuestList.Size(); i++)
				{
					int row = i - scrollValue_;
					// Five rows are visible, which matches the listSize threshold of
					// Screens_DrawListRow.
					if (row >= 5)
					{
						break;
					}
					ItemData it = (ItemData)GuestList.ElementAt(i);
					y = 97 - sizeH / 2 + row * 22 + 1;
					Screens_DrawListRow(g, i, x, y, GuestList.Size());
					it.Draw_icon(g, x, y - 2, 0);
					// この開発で使える残り(tempHaveNum)
					g.SetColor(it.tempHaveNum > 0 ? SC_WINDOW_BLACK : SC_WINDOW_GRAY);
					g.DrawString(it.name_ + "×" + it.tempHaveNum, x + 20, y);
					for (int c = 0; c < 4; c++)
					{
						if (it.tenantItemUp_[c] > 0)
						{
							// Only positive boosts are printed; zero and negative columns stay
							// blank.
							g.DrawString("+" + it.tenantItemUp_[c], 118 + 26 * c, y, 2);
						}
					}
				}
			}
			else
			{
				// When the button is selected (9999) there is no item, so the heading has no item
				// name.
				ItemData it = select_ < GuestList.Size() ? (ItemData)GuestList.ElementAt(select_) : null;
				g.DrawString(it != null ? it.name_ + "：人气会上升的客人" : "人气会上升的客人", 120f, y, 2);
				// Shows at most 10 guests in two columns: i % 2 picks the column and i / 2 the
				// row, so i = 7 is drawn at x 126 in row 3.
				for (int i = 0; i < GuestParamList.Size() && i < 10; i++)
				{
					GuestData gd = (GuestData)GuestParamList.ElementAt(i);
					int gx = 30 + 96 * (i % 2);
					int gy = 97 - sizeH / 2 + 22 * (i / 2) + 1;
					Draw_charaBackRect(g, gx - 1, gy - 2, 16, 16);
					Draw_charaClip(g, gx - 1, gy - 1, gd.faceImg_, gd.bodyImg_, 1, 15, 14);
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(gd.name_, gx + 18, gy);
				}
				if (GuestParamList.Size() == 0)
				{
					g.SetColor(SC_WINDOW_GRAY);
					g.DrawString("没有人气会上升的客人", 120f, 97, 2);
				}
				// For example, 13 guests show 10 faces plus a count of 3 others.
				if (GuestParamList.Size() > 10)
				{
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString("其他" + (GuestParamList.Size() - 10) + "人", 210f, 187 - sizeH / 2, 4);
				}
			}
			// With integer division 13 / 2 is 6, so the band is at 193.
			DrawDevelRoadItem(g, 187 + 13 / 2);
			y = 201 + sizeH / 2;
			string str = "决定";
			// The button is the text width plus 12; the highlight and touch area are 8 wider
			// still, centred on x 120.
			int width = g.GetFont(null).StringWidth(str) + 12;
			if (select_ == 9999)
			{
				g.SetColor(SC_WINDOW_SELECT);
				g.FillRect(120 - (width + 8) / 2, y - 2, width + 8, 16);
			}
			TouchOption op = TouchOption.Create();
			op.Flag(272);
			op.Margin(20, 20, 10, 10);
			surface.GameView.AddTouch(g, 10, 120 - (width + 8) / 2, y - 2, width + 8, 16, 131072 | 9999, op);
			g.SetColor(SC_WINDOW_BLACK);
			g.DrawString(str, 120f, y, 2);
		}

		//----------------------------------------------------------------
		// 道具置き場 (udat_.develRoadItemList の要素 = int[DEVELROAD_MAX]、座標は 1/100 px)

		/// <summary>開発の項目と同じ並びで置き場を作る(すでに置いた道具は止まった状態)。</summary>
		public void InitDevelRoadItem()
		{
			// The list is rebuilt from scratch so that it lines up index by index with
			// develBtmItemList_.
			udat_.develRoadItemList.RemoveAllElements();
			for (int i = 0; i < udat_.develBtmItemList_.Size(); i++)
			{
				int[][] entry = udat_.develBtmItemList_.ElementAt(i);
				int[] road = new int[DEVELROAD_MAX];
				road[DEVELROAD_STATE] = DEVELROADSTATE_STOP;
				road[DEVELROAD_ITEMDATAID] = entry[0][0];
				road[DEVELROAD_COMBIID] = Screens_DevelEntryCombi(entry);
				// The entry is already stopped, so its combination mark may blink at once.
				road[DEVELROAD_COMBI_SET] = 1;
				udat_.develRoadItemList.AddElement(road);
			}
			// A second pass is needed because the first visible index depends on the final list
			// size.
			for (int i = 0; i < udat_.develRoadItemList.Size(); i++)
			{
				int[] road = (int[])udat_.develRoadItemList.ElementAt(i);
				road[DEVELROAD_PX] = Screens_DevelRoadTarget(i);
				road[DEVELROAD_ISDISP] = Screens_DevelRoadFirst() <= i ? DEVELROAD_DISP_ON : DEVELROAD_DISP_OFF;
			}
		}

		/// <summary>置き場に見えている先頭の番号(最後の DEVELROAD_DISPMAX 個が見える)。</summary>
		private int Screens_DevelRoadFirst()
		{
			// Only the last DEVELROAD_DISPMAX entries are visible; with fewer entries than that
			// the first visible index is 0.
			return AppData.ClampMin(udat_.develRoadItemList.Size() - DEVELROAD_DISPMAX, 0);
		}

		/// <summary>i 番目の止まる位置。</summary>
		private int Screens_DevelRoadTarget(int i)
		{
			// Entries before the first visible one get positions left of DEVELROAD_PX_LEFT. The
			// values are in 1/100 px.
			return DEVELROAD_PX_LEFT + (i - Screens_DevelRoadFirst()) * DEVELROAD_ONEBLOCK_W;
		}

		/// <summary>置き場を1フレーム進める: 新しい道具は右から流れてきて自分の位置で止まる。</summary>
		public void UpdateDevelRoadItem()
		{
			int first = Screens_DevelRoadFirst();
			for (int i = 0; i < udat_.develRoadItemList.Size(); i++)
			{
				int[] road = (int[])udat_.develRoadItemList.ElementAt(i);
				int target = Screens_DevelRoadTarget(i);
				road[DEVELROAD_ISDISP] = i >= first ? DEVELROAD_DISP_ON : DEVELROAD_DISP_OFF;
				// Counts every frame; it is reset to 0 when the state changes.
				road[DEVELROAD_STATECNT]++;
				if (road[DEVELROAD_PX] > target)
				{
					if (road[DEVELROAD_STATE] != DEVELROADSTATE_MOVE)
					{
						road[DEVELROAD_STATE] = DEVELROADSTATE_MOVE;
						road[DEVELROAD_STATECNT] = 0;
					}
					// ClampMin keeps the position from passing target.
					road[DEVELROAD_PX] = AppData.ClampMin(road[DEVELROAD_PX] + DEVELROAD_MOVE_V, target);
				}
				else if (road[DEVELROAD_PX] < target)
				{
					// An entry right of where it belongs snaps there in one frame. This happens
					// when the first visible index shifts.
					road[DEVELROAD_PX] = target;
				}
				if (road[DEVELROAD_STATE] == DEVELROADSTATE_MOVE && road[DEVELROAD_PX] == target)
				{
					road[DEVELROAD_STATE] = DEVELROADSTATE_STOP;
					road[DEVELROAD_STATECNT] = 0;
					road[DEVELROAD_COMBI_SET] = 1;
				}
				// COMBICNT drives the blinking in DrawDevelRoadItem.
				if (road[DEVELROAD_COMBI_SET] == 1 && road[DEVELROAD_COMBIID] != DEVELITEM_COMBI_NORMAL)
				{
					road[DEVELROAD_COMBICNT]++;
				}
			}
		}

		/// <summary>
		/// 置いた道具を置き場に流す。Add_develItem の直後に呼ばれ、その組み合わせを受け継ぐ
		/// (Add_develItem が道具を加えなかったときは何もしない)。
		/// </summary>
		public void Add_DevelRoadItem(ItemData it)
		{
			// The road list must stay shorter than the entry list. If Add_develItem added nothing,
			// the sizes are equal and nothing is done.
			if (udat_.develRoadItemList.Size() >= udat_.develBtmItemList_.Size())
			{
				return;
			}
			int[] road = new int[DEVELROAD_MAX];
			road[DEVELROAD_PX] = DEVELROAD_PX_RIGHT;
			road[DEVELROAD_STATE] = DEVELROADSTATE_MOVE;
			road[DEVELROAD_ITEMDATAID] = it.id_;
			road[DEVELROAD_ISDISP] = DEVELROAD_DISP_ON;
			Vector<int[][]> list = udat_.develBtmItemList_;
			if (list.Size() > 0)
			{
				// Copies the combination of the last entry, which is the one Add_develItem just
				// appended.
				road[DEVELROAD_COMBIID] = Screens_DevelEntryCombi(list.ElementAt(list.Size() - 1));
			}
			udat_.develRoadItemList.AddElement(road);
			apdat_.PlaySe(24);
		}

		/// <summary>最後に置いた道具を置き場から外す。</summary>
		public void RemoveDevelRoadItem()
		{
			// Keeps the first entry, like Remove_develItem.
			if (udat_.develRoadItemList.Size() > 1)
			{
				udat_.develRoadItemList.RemoveElementAt(udat_.develRoadItemList.Size() - 1);
			}
		}

		/// <summary>置き場の描画: 高さ h の帯に、ゲームと道具のアイコン、組み合わせの印。</summary>
		public void DrawDevelRoadItem(Graphics g, int h)
		{
			g.SetColor(Graphics.GetColorOfRGB(181, 219, 166));
			g.FillRect(24, h - 4, 192, 20);
			// Clips to the band so icons sliding in are cut at its edges; PopClip below restores
			// the clip.
			g.ClipRect(24, h - 4, 192, 20, true);
			GameData gd = udat_.GetGameDevelGameData();
			for (int i = 0; i < udat_.develRoadItemList.Size(); i++)
			{
				int[] road = (int[])udat_.develRoadItemList.ElementAt(i);
				if (road[DEVELROAD_ISDISP] != DEVELROAD_DISP_ON)
				{
					continue;
				}
				// Converts hundredths of a pixel to pixels.
				int x = road[DEVELROAD_PX] / 100;
				if (road[DEVELROAD_ITEMDATAID] == -1)
				{
					if (gd != null)
					{
						Draw_icon(g, x, h - 2, ICON_GENRE, gd.GetBaseGameData().icon_);
					}
				}
				else
				{
					apdat_.itemData_[road[DEVELROAD_ITEMDATAID]].Draw_icon(g, x, h - 2, 0);
				}
				if (road[DEVELROAD_STATE] == DEVELROADSTATE_STOP && road[DEVELROAD_COMBIID] != DEVELITEM_COMBI_NORMAL)
				{
					// 組み合わせの印は止まってから点滅する
					if (road[DEVELROAD_COMBICNT] % 16 < 12)
					{
						bool bad = road[DEVELROAD_COMBIID] == DEVELITEM_COMBI_BAD;
						g.SetColor(bad ? SC_WINDOW_RED : SC_WINDOW_BLUE);
						g.DrawString(bad ? "×" : "◎", x + 8, h - 6, 2);
					}
				}
			}
			g.PopClip();
			// The leading game entry is not counted, so 4 entries show 3 items.
			int used = AppData.ClampMin(udat_.develRoadItemList.Size() - 1, 0);
			g.SetColor(SC_WINDOW_BLACK);
			g.DrawString("道具" + used + "个", 214, h, 4);
		}

		//----------------------------------------------------------------
		// 開発アニメ (54)

		/// <summary>
		/// 開発アニメの初期化: 選んだ道具を持ち数から使い、道具の研发点数(GetDevelItemCost)を
		/// ゲームの種類の研发点数(データ値 0)から払う。効果の合計は ary_develAdd_ に入っている。
		/// </summary>
		public void Init_devel()
		{
			// Fresh arrays, so restarting the animation clears every counter.
			devel_ = new int[DEVEL_MAX];
			devel_[DEVEL_STATE] = ANIMEDEVEL_STATE00_WAIT;
			animeData_ = new int[ANIME_MAX];
			// gameData_ takes precedence over the game in development.
			GameData gd = gameData_ != null ? gameData_ : udat_.GetGameDevelGameData();
			BaseGameData bgd = gd.GetBaseGameData();
			int cost = udat_.GetDevelItemCost();
			bgd.AddDataParam(0, -cost);
			Vector<int[][]> list = udat_.develBtmItemList_;
			for (int i = 0; i < list.Size(); i++)
			{
				int itemId = list.ElementAt(i)[0][0];
				if (itemId != UserData.DATA_NONE)
				{
					ItemData it = apdat_.itemData_[itemId];
					// haveNum_ is floored at 0. tempHaveNum is left unchanged.
					it.haveNum_ = AppData.ClampMin(it.haveNum_ - 1, 0);
				}
			}
			devel_[DEVEL_INCOME_ADDNUM] = udat_.ary_develAdd_[DEVELITEMIDX_00_INCOME];
			devel_[DEVEL_INCOME_ADDNUM_GUARANTEE] = cost;
			apdat_.PlayBgm(4);
		}

		/// <summary>
		/// 開発アニメを1ステップ進める。devel_[1] は通し時間で、ANIME_DEVEL の区切りを越えるたびに
		/// 状態が進む(待ち→メーター→待ち→吹き出し→終了)。終わったら使った道具を項目から外す。
		/// </summary>
		public void Update_devel()
		{
			// Once the final state is reached and the last threshold has passed, the count stops
			// growing, so Draw_devel keeps showing the completion screen.
			if (devel_[DEVEL_STATE] >= ANIMEDEVEL_STATE04_WAIT && devel_[DEVEL_STATECNT] >= ANIME_DEVEL[ANIME_DEVEL.Length - 1])
			{
				return;
			}
			devel_[DEVEL_STATECNT]++;
			int cnt = devel_[DEVEL_STATECNT];
			int state = 0;
			// state is the number of thresholds reached. With thresholds {a,b,c,d} and cnt between
			// b and c, state is 2; ClampMax caps it.
			for (int i = 0; i < ANIME_DEVEL.Length; i++)
			{
				if (cnt >= ANIME_DEVEL[i])
				{
					state = i + 1;
				}
			}
			state = AppData.ClampMax(state, ANIMEDEVEL_STATE04_WAIT);
			// Sounds and the result bubble are set up only on the frame of the transition.
			if (state != devel_[DEVEL_STATE])
			{
				devel_[DEVEL_STATE] = state;
				if (state == ANIMEDEVEL_STATE01_METER)
				{
					apdat_.PlaySe(23);
				}
				else if (state == ANIMEDEVEL_STATE03_MSG)
				{
					// 一番伸びたパラメータで吹き出しを決める
					int best = -1;
					for (int i = 0; i < 4; i++)
					{
						// Picks the largest positive parameter total; a tie keeps the lower index,
						// and with no positive total the question mode is used.
						if (udat_.ary_develAdd_[i] > 0 && (best == -1 || udat_.ary_develAdd_[i] > udat_.ary_develAdd_[best]))
						{
							best = i;
						}
					}
					devel_[DEVEL_MODE] = best == -1 ? DEVELMODE_QUESTION : DEVELMODE_GAMEPARAM00_INCOME + best;
					devel_[DEVEL_FUKIDASHI_ID] = devel_[DEVEL_MODE] + 2;
					devel_[DEVEL_FUKIDASHI_CNT] = 0;
					apdat_.PlayJingle(8);
				}
				else if (state == ANIMEDEVEL_STATE04_WAIT)
				{
					apdat_.PlaySe(21);
				}
			}
			if (state == ANIMEDEVEL_STATE01_METER)
			{
				// 道具ごとに順番に効果を出す
				Vector<int[][]> list = udat_.develBtmItemList_;
				// items excludes the leading game entry.
				int items = list.Size() - 1;
				int span = ANIME_DEVEL[1] - ANIME_DEVEL[0];
				for (int k = 0; k < items; k++)
				{
					// Spreads the effects evenly over the meter: with a span of 40 and 3 items
					// they fire 10, 20 and 30 frames after ANIME_DEVEL[0]. The check for equality
					// fires each one only once.
					int at = ANIME_DEVEL[0] + span * (k + 1) / (items + 1);
					if (cnt == at)
					{
						int[][] entry = list.ElementAt(k + 1);
						ItemData it = apdat_.itemData_[entry[0][0]];
						int sum = 0;
						if (entry.Length > 1)
						{
							// The popup shows the sum of the four parameter columns of this entry.
							sum = entry[1][0] + entry[1][1] + entry[1][2] + entry[1][3];
						}
						AddEffectVStop(23, 120, 109, 0, ICON_ITEM_DATA, it.icon_, sum, 9);
						apdat_.PlaySe(24);
					}
				}
				// The progress bubble depends on the item count: 0 or 1 is slow, 2 or 3 is normal,
				// 4 or more is fast. It is rewritten on every meter frame.
				devel_[DEVEL_MODE2] = items <= 1 ? DEVELMODE2_SLOW : (items <= 3 ? DEVELMODE2_NORMAL : DEVELMODE2_FAST);
				devel_[DEVEL_FUKIDASHI_ID] = devel_[DEVEL_MODE2];
			}
			devel_[DEVEL_FUKIDASHI_CNT]++;
			// Draw_eventCommon の場面(開発者と台)に状態を渡す: 1 作業中、5 以上で喜ぶ
			animeData_[ANIME_STATE] = state == ANIMEDEVEL_STATE01_METER ? 1 : (state >= ANIMEDEVEL_STATE03_MSG ? 5 : 0);
			animeData_[ANIME_STATECNT] = cnt;
		}

		/// <summary>開発アニメの描画: 場面と「改良中」、進行メーター、吹き出し、結果。</summary>
		public void Draw_devel(Graphics g)
		{
			Draw_eventCommon(g, TYPE_DEVEL_NV_ANIME_ITEM);
			int state = devel_[DEVEL_STATE];
			int cnt = devel_[DEVEL_STATECNT];
			int last = ANIME_DEVEL[ANIME_DEVEL.Length - 1];
			int x = 40;
			int y = 154;
			int width = 160;
			// Maps cnt between the first two thresholds onto 0..width-2 pixels of fill.
			int fill = GameUtil.RateConvert(cnt, ANIME_DEVEL[0], ANIME_DEVEL[1], 0, width - 2, true);
			g.SetColor(Graphics.GetColorOfRGB(43, 37, 32));
			g.DrawRect(x, y, width - 1, 8);
			g.SetColor(Graphics.GetColorOfRGB(255, 180, 40));
			g.FillRect(x + 1, y + 1, fill, 7);
			// The bubble index is checked against the string table before use.
			if (state >= ANIMEDEVEL_STATE01_METER && devel_[DEVEL_FUKIDASHI_ID] < DEVEL_FUKIDASHI_STR.Length)
			{
				apdat_.Draw_fukidashi(g, DEVEL_FUKIDASHI_STR[devel_[DEVEL_FUKIDASHI_ID]], 70, 90);
			}
			if (state >= ANIMEDEVEL_STATE03_MSG)
			{
				int[] paramOrder = new int[] { 3, 0, 1, 2 };
				string text = string.Empty;
				for (int i = 0; i < 4; i++)
				{
					if (udat_.ary_develAdd_[i] != 0)
					{
						text += BaseGameData.PARAM_NAME[paramOrder[i]] + "+" + udat_.ary_develAdd_[i] + " ";
					}
				}
				// Fallback text when none of the four parameters changed.
				if (text.Length == 0)
				{
					text = "参数没有变化";
				}
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(text.Trim(), 120f, 190f, 2);
			}
			// The completion text and cursor appear only after the last threshold.
			if (state >= ANIMEDEVEL_STATE04_WAIT && cnt >= last)
			{
				g.SetColor(SC_WINDOW_BLUE);
				g.DrawString("研发完成！", 120f, 136f, 2);
				Draw_btmCursor(g);
			}
		}

		/// <summary>開発者のパラメータ 0 の伸び: 開発で上がったゲームのパラメータ合計 10 ごとに 1、最低 1。</summary>
		public int GetDevelParamUpValue()
		{
			return udat_.GetDevelDeveloperUpValue();
		}

		/// <summary>子画面で一覧が変わったとき(result_ 0)、ゲーム一覧を作り直す。</summary>
		public void UpdateDevelList()
		{
			// Rebuilds the list, then clamps the cursor. For example, if the list shrinks from 6
			// to 4 with select_ at 5, select_ becomes 3 and scrollValue_ is at most 3.
			Init_gameSelectCommon(type_);
			if (GuestList.Size() > 0)
			{
				select_ = AppData.Clamp(select_, 0, GuestList.Size() - 1);
				scrollValue_ = AppData.Clamp(scrollValue_, 0, select_);
			}
		}

		//----------------------------------------------------------------
		// 顔

		/// <summary>
		/// 開発室に並ぶ二人(店員から、足りなければ主人公)と、コメントの番号(0..n-1)を決める。
		/// </summary>
		public void SetTwoFaceChara(int n)
		{
			Vector clerks = new Vector();
			for (int i = 0; i < udat_.clerkList_.Size(); i++)
			{
				Human human = (Human)udat_.clerkList_.ElementAt(i);
				clerks.AddElement(human.GetCharaData());
			}
			GuestData hero = GuestData.GetHeroData(0);
			// The hero is the default for both faces when there are too few clerks.
			twoFaceChara1_ = hero.id_;
			twoFaceChara2_ = hero.id_;
			if (clerks.Size() > 0)
			{
				int a = GameUtil.Random(clerks.Size());
				twoFaceChara1_ = ((GuestData)clerks.ElementAt(a)).id_;
				if (clerks.Size() > 1)
				{
					// An offset of 1..size-1 taken modulo size can never give a again; with size
					// 3, a = 2 and a random 0, b is 0.
					int b = (a + 1 + GameUtil.Random(clerks.Size() - 1)) % clerks.Size();
					twoFaceChara2_ = ((GuestData)clerks.ElementAt(b)).id_;
				}
			}
			questCommentIndex_ = GameUtil.Random(n);
		}

		/// <summary>SetTwoFaceChara の二人の顔を x1, x2 に。mode 1 は向かい合わせ。</summary>
		public void Draw_twoFaceCharaIcon(Graphics g, int x1, int x2, int y, int mode)
		{
			for (int i = 0; i < 2; i++)
			{
				GuestData gd = apdat_.guestData_[i == 0 ? twoFaceChara1_ : twoFaceChara2_];
				int x = i == 0 ? x1 : x2;
				// dir is 2 only for the second face in mode 1, and 1 otherwise.
				int dir = mode == 1 && i == 1 ? 2 : 1;
				Draw_charaBackRect(g, x - 8, y - 8, 16, 16);
				Draw_charaClip(g, x - 8, y - 7, gd.faceImg_, gd.bodyImg_, dir, 15, 14);
			}
		}

		/// <summary>社長と秘書の顔。</summary>
		public void Draw_twoFaceCharaIcon_president(Graphics g, int x1, int x2, int y)
		{
			Draw_twoFaceCharaIcon_president(g, x1, x2, y, 0, 0);
		}

		/// <summary>社長と秘書の顔(それぞれの表情 motion1, motion2)。</summary>
		public void Draw_twoFaceCharaIcon_president(Graphics g, int x1, int x2, int y, int motion1, int motion2)
		{
			Draw_eventCharaClip(g, x1 - 9, y - 9, EVENTCHARA_ID_PRESIDENT, motion1, 18, 18);
			Draw_eventCharaClip(g, x2 - 9, y - 9, EVENTCHARA_ID_HISHO, motion2, 18, 18);
		}

		/// <summary>年齢層ごとの一般客の ID 一覧(人気グラフ用)。</summary>
		public void SetGenerationGuestAry()
		{
			int genCount = apdat_.generationData_.Length;
			// Two passes, one to count and one to fill, so each generation's array has exactly its
			// guest count.
			generationGuestAry = new int[genCount][];
			for (int gen = 0; gen < genCount; gen++)
			{
				int count = 0;
				for (int i = 0; i < apdat_.guestData_.Length; i++)
				{
					GuestData gd = apdat_.guestData_[i];
					if (gd.state_ == 1 && gd.charaType_ == 0 && gd.generation_ == gen)
					{
						count++;
					}
				}
				generationGuestAry[gen] = new int[count];
				int k = 0;
				for (int i = 0; i < apdat_.guestData_.Length; i++)
				{
					GuestData gd = apdat_.guestData_[i];
					if (gd.state_ == 1 && gd.charaType_ == 0 && gd.generation_ == gen)
					{
						generationGuestAry[gen][k++] = gd.id_;
					}
				}
			}
		}

		//----------------------------------------------------------------
		// 名前入力 (kfw.panel.MainPanel.OnFinishMethod、null は取り消し)

		/// <summary>新しいゲーム(101)の店名。</summary>
		public void OnFinishMethod_SetNewGameName(string text)
		{
			// Null means cancelled; both null and empty keep the previous name.
			if (text != null && text.Length > 0)
			{
				apdat_.frmTitle_.newGameName_ = text;
			}
		}

		/// <summary>新しいゲーム(101)の主人公の名前。</summary>
		public void OnFinishMethod_SetCharaName(string text)
		{
			if (text != null && text.Length > 0)
			{
				GuestData hero = GuestData.GetHeroData(0);
				// Keeps the hero's face, gender and battle character, so only the name changes.
				SetNewGameCharaInfo(text, hero.faceImg_, hero.faceIndex_, hero.gender_, hero.tmUseChara_);
			}
		}

		/// <summary>開発した新しいゲーム(56)の名前。</summary>
		public void SetGameDataName1_onFinishMethod(string text)
		{
			if (text != null && text.Length > 0)
			{
				gameData_.name_ = text;
				// changeName is set only when a name was actually stored.
				changeName = true;
			}
		}

		/// <summary>テナント情報(93)で開発中のゲームの名前。</summary>
		public void SetGameDataName2_onFinishMethod(string text)
		{
			if (text != null && text.Length > 0)
			{
				// A game machine's game takes precedence over gameData_.
				GameData gd = gameMachine_ != null ? gameMachine_.GetGameData() : gameData_;
				gd.name_ = text;
				changeName = true;
			}
		}

		/// <summary>主人公(GetHeroData(0))の名前・顔・性別・対戦キャラを書き換える。name が null なら名前はそのまま。</summary>
		public void SetNewGameCharaInfo(string name, int faceImg, int faceIdx, int gender, int tmUseChara)
		{
			GuestData hero = GuestData.GetHeroData(0);
			if (name != null)
			{
				hero.name_ = name;
			}
			hero.faceImg_ = faceImg;
			hero.faceIndex_ = faceIdx;
			hero.gender_ = gender;
			hero.tmUseChara_ = tmUseChara;
		}
	}
}
