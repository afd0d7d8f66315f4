/*
 * Handles who takes part in events, how friendly they become, and the event rewards.
 * Proc_activityCapListSuffle picks up to seven participants from known ordinary guests.
 * Update_friendData raises friendship symmetrically between every pair of participants and pushes
 * a befriend screen the first time a pair reaches FRIEND_LINE. The special bonus helpers derive
 * timing from frame_ and the size of ReserveList, and each bonus lasts the last value of
 * ANIME_GAMEROOM_SPBONUS_ONE frames. GetGameRoomUpValue turns the number of guests who like a game
 * into activity and development points.
 */
using java.util;
using kairo.unity.ui;
using data;
using game;
using main;

namespace form
{
	// ゲーム交流会・季節事件の参加者、特別ボーナス、仲良し
	public partial class SubForm : MyFormBase
	{
		/// <summary>一度の催しで増える仲良し度(FRIENDMODE_* 順)。</summary>
		private static readonly int[] FRIEND_ADD = new int[] { 10, 15, 10, 25 };

		/// <summary>この仲良し度に達すると仲良しになる。</summary>
		private const int FRIEND_LINE = 100;

		/// <summary>特別ボーナスの名前(GAMEROOM_SPBONUS_* 順)。</summary>
		private static readonly string[] GAMEROOM_SPBONUS_NAME = new string[]
		{
			"同年龄段聚会",
			"全员男性",
			"全员女性",
			"各年龄段齐聚",
			"全员店员",
			"三对好友",
		};

		/// <summary>
		/// 活動参加者を選び直す: 会ったことのある一般客を混ぜて最大7人、足りなければ主人公を加える。
		/// </summary>
		public void Proc_activityCapListSuffle()
		{
			int eventInCnt = 7;
			udat_.activityCapList_.RemoveAllElements();
			Vector vec = new Vector();
			for (int i = 0; i < apdat_.guestData_.Length; i++)
			{
				GuestData gd = apdat_.guestData_[i];
				if (gd.state_ != 1 || gd.charaType_ != 0)
				{
					continue;
				}
				vec.AddElement(gd);
			}
			// Shuffles by swapping each slot with a randomly chosen slot.
			for (int i = 0; i < vec.Size(); i++)
			{
				GuestData tmp = (GuestData)vec.ElementAt(i);
				int rand = GameUtil.Random(vec.Size());
				if (rand == i)
				{
					continue;
				}
				vec.SetElementAt(vec.ElementAt(rand), i);
				vec.SetElementAt(tmp, rand);
			}
			int count = AppData.ClampMax(vec.Size(), eventInCnt);
			for (int i = 0; i < count; i++)
			{
				udat_.activityCapList_.AddElement(vec.ElementAt(i));
			}
			// The hero is added only when fewer than seven were picked; for example, 4 known
			// guests give 5 members.
			if (udat_.activityCapList_.Size() < eventInCnt)
			{
				udat_.activityCapList_.Add(GuestData.GetHeroData(0));
			}
		}

		/// <summary>
		/// 催しの参加者どうしの仲良し度を上げる。初めて FRIEND_LINE に達した二人は仲良しになり、
		/// 仲良し画面(111)を出す。mode は FRIENDMODE_*。
		/// </summary>
		public void Update_friendData(int mode)
		{
			Vector members = new Vector();
			// HSC events read hscGuestAry_, where -1 marks an empty slot; other modes read
			// GuestList and skip items that are not GuestData.
			if (mode == FRIENDMODE_HSC)
			{
				for (int i = 0; i < udat_.hscGuestAry_.Length; i++)
				{
					if (udat_.hscGuestAry_[i] != -1)
					{
						members.AddElement(apdat_.guestData_[udat_.hscGuestAry_[i]]);
					}
				}
			}
			else if (GuestList != null)
			{
				for (int i = 0; i < GuestList.Size(); i++)
				{
					GuestData gd = GuestList.ElementAt(i) as GuestData;
					if (gd != null)
					{
						members.AddElement(gd);
					}
				}
			}
			// An out-of-range mode uses the nearest table entry.
			int add = FRIEND_ADD[AppData.Clamp(mode, 0, FRIEND_ADD.Length - 1)];
			for (int i = 0; i < members.Size(); i++)
			{
				GuestData a = (GuestData)members.ElementAt(i);
				for (int j = i + 1; j < members.Size(); j++)
				{
					GuestData b = (GuestData)members.ElementAt(j);
					// The same guest appearing twice gets no friendship with itself.
					if (a.id_ == b.id_)
					{
						continue;
					}
					// Both directions are raised by the same amount and capped to 0..999.
					a.goodFriend_[b.id_] = AppData.Clamp(a.goodFriend_[b.id_] + add, 0, 999);
					b.goodFriend_[a.id_] = AppData.Clamp(b.goodFriend_[a.id_] + add, 0, 999);
					// appearWin is set in both directions, so each pair pushes the screen only
					// once; for example 90 + 15 = 105 crosses the line.
					if (!a.goodFriend_appearWin_[b.id_] && a.goodFriend_[b.id_] >= FRIEND_LINE)
					{
						a.goodFriend_appearWin_[b.id_] = true;
						b.goodFriend_appearWin_[a.id_] = true;
						SubForm frm = new SubForm(TYPE_BEFRIEND_ACTIVITY);
						frm.value1_ = a.id_;
						frm.value2_ = b.id_;
						apdat_.Push(frm);
					}
				}
			}
		}

		/// <summary>特別ボーナス表示(47/79 の page 1)の全フレーム数。</summary>
		public int GetGameRoomSpBonusAllTime()
		{
			return ReserveList.Size() * ANIME_GAMEROOM_SPBONUS_ONE[ANIME_GAMEROOM_SPBONUS_ONE.Length - 1];
		}

		/// <summary>いま表示している特別ボーナスの番号(ReserveList の添字)。</summary>
		public int GetGameRoomSpBonusAnimeIndex()
		{
			int one = ANIME_GAMEROOM_SPBONUS_ONE[ANIME_GAMEROOM_SPBONUS_ONE.Length - 1];
			// For example, with one = 30 and frame_ 65 the index is 2, clamped to the last bonus.
			return AppData.Clamp(frame_ / one, 0, ReserveList.Size() - 1);
		}

		/// <summary>いま表示している特別ボーナスの経過フレーム。</summary>
		public int GetGameRoomSpBonusAnimeCnt()
		{
			int one = ANIME_GAMEROOM_SPBONUS_ONE[ANIME_GAMEROOM_SPBONUS_ONE.Length - 1];
			// Once every bonus has played, it holds on the last frame of the last bonus.
			if (frame_ >= GetGameRoomSpBonusAllTime())
			{
				return one - 1;
			}
			return frame_ % one;
		}

		/// <summary>
		/// 特別ボーナス一つ: bonusRow = {GAMEROOM_SPBONUS_* 種類, 活動点数の加算値, 年齢層 or -1}。
		/// 場面の上から帯が降りてきて名前と加算値を出す。
		/// </summary>
		public void Draw_gameRoomSpBonus(Graphics g, int y, int[] bonusRow)
		{
			int kind = bonusRow[0];
			int value = bonusRow[1];
			int cnt = GetGameRoomSpBonusAnimeCnt();
			int boxH = 40;
			// The band slides from y-40 to y+20 over the 6 frames after
			// ANIME_GAMEROOM_SPBONUS_ONE[0].
			int boxY = GameUtil.RateConvert(cnt, ANIME_GAMEROOM_SPBONUS_ONE[0], ANIME_GAMEROOM_SPBONUS_ONE[0] + 6, y - boxH, y + 20, true);
			g.ClipRect(30f, (float)y, 180f, 82f, true);
			Draw_blackBack(g, 30, boxY, 180, boxH);
			string name = GAMEROOM_SPBONUS_NAME[AppData.Clamp(kind, 0, GAMEROOM_SPBONUS_NAME.Length - 1)];
			// A generation name is prefixed only when the third value is a valid generation index.
			if (bonusRow.Length > 2 && bonusRow[2] >= 0 && bonusRow[2] < apdat_.generationData_.Length)
			{
				name = apdat_.generationData_[bonusRow[2]].name_ + name;
			}
			g.SetColor(SC_WINDOW_WHITE);
			g.DrawStringBold("特别奖励！" + name, 120f, (float)(boxY + 5), Graphics.GetColorOfRGB(0, 0, 0x99), 2);
			g.DrawStringBold("活动点数+" + value, 120f, (float)(boxY + 22), Graphics.GetColorOfRGB(0, 0, 0x99), 2);
			g.PopClip();
		}

		/// <summary>
		/// 交流会の簡易アニメ(各参加者のパラメータ表示 GuestParamList[col][row][DISP])が目標値まで進んだか。
		/// </summary>
		public bool IsFinishGRSimpleAnime()
		{
			for (int col = 0; col < udat_.grGuestAry_.Length; col++)
			{
				// Skips empty slots and columns that have no parameter data.
				if (udat_.grGuestAry_[col] == -1 || col >= GuestParamList.Size())
				{
					continue;
				}
				int[][] rows = (int[][])GuestParamList.ElementAt(col);
				for (int row = 0; row < rows.Length; row++)
				{
					if (rows[row][EFFVALUE_VALUE_DISP] != rows[row][EFFVALUE_VALUE_GOAL])
					{
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// 催し一回の評判: {活動メーターの加算値, ゲームの開発点数(データ値 0)の加算値}。
		/// このゲームが好きな客(gameFavor_ &gt; 0)が多いほど増える。
		/// </summary>
		public int[] GetGameRoomUpValue(BaseGameData bg)
		{
			int favorNum = 0;
			for (int i = 0; i < apdat_.guestData_.Length; i++)
			{
				GuestData gd = apdat_.guestData_[i];
				if (gd.state_ == 1 && gd.gameFavor_[bg.id_] > 0)
				{
					favorNum++;
				}
			}
			// For example, 8 fans give activity 13 and development points 1 + 4 = 5; activity is
			// capped at 99.
			int activity = AppData.ClampMax(5 + favorNum, 99);
			int develPoint = 1 + favorNum / 2;
			return new int[] { activity, develPoint };
		}
	}
}
