/*
 * Sets up a SubForm for whichever screen its type_ names. It first resets the shared fields: user
 * data, jingle, frame and the two soft-key labels. Then it branches on type_. Depending on the
 * type, a branch fills the menu with AddMenu, builds and shuffles guest lists, prepares text
 * layout, computes tournament scores, rewards and prizes into workI_ and itemData_, or builds
 * parameter-change tables for development. Several branches shuffle a Vector in place with the
 * same random swap loop. A few types give up at once by running an event and returning base.Pop();
 * types that no branch here handles go to InitGameRoomToReport.
 */
using System;
using java.util;

using data;
using game;
using kairo;
using kairo.unity.form;
using kairo.unity.graph;
using kairo.unity.ui;
using kairo.unity.util;
using main;
using kairo.unity.surface;
using kairo.common.cfg;

namespace form
{
public partial class SubForm : MyFormBase
{
	/// <summary>
	/// Returns true when setup finishes. Returns base.Pop()'s result when a type aborts on a
	/// game-state check. Otherwise returns InitGameRoomToReport()'s result for the final
	/// fallthrough.
	/// </summary>
	public override bool Init()
	{
		base.Init();
		this.err_method = "init()";
		this.udat_ = UserData.GetInstance();
		this.jingle_ = -1;
		this.frame_ = 0;
		// softLabels_ holds one pair per form type: element 0 indexes the left soft label in
		// AppData.softLabels_ and element 1 the right one.
		int strtIdx = softLabels_[this.type_][0];
		int desIdx = softLabels_[this.type_][1];
		this.SetSoftLabel(AppData.softLabels_[strtIdx], AppData.softLabels_[desIdx], null, null);
		if (this.type_ == TYPE_MAIN_MENU)
		{
			this.udat_.SetIsExistBuildNew();
			this.menus_ = null;
			bool showExtraMenu = false;
			if (this.udat_.ChEventFlg(1024))
			{
				showExtraMenu = true;
			}
			if (this.udat_.ChEventFlg(4))
			{
				showExtraMenu = true;
			}
			if (this.udat_.ChEventFlg(1))
			{
				showExtraMenu = true;
			}
			showExtraMenu = true;
			this.AddMenu(0, 1);
			if (this.udat_.ChEventFlg(16))
			{
				this.AddMenu(21, 1);
			}
			this.AddMenu(17, 1);
			if (showExtraMenu)
			{
				this.AddMenu(3, 1);
			}
			if (this.udat_.ChEventFlg(4096))
			{
				this.AddMenu(23, 1);
			}
			this.AddMenu(9, 1);
			this.AddMenu(10, 1);
		}
		else if (this.type_ == TYPE_GAME_MENU)
		{
			if (this.udat_.ChEventFlg(1024))
			{
				this.AddMenu(14, 1);
			}
			this.AddMenu(17, 1);
		}
		else if (this.type_ == TYPE_ACT_MENU)
		{
			if (this.udat_.ChEventFlg(1024))
			{
				this.AddMenu(14, 1);
			}
			if (this.udat_.ChEventFlg(4))
			{
				this.AddMenu(20, 1);
			}
			if (this.udat_.ChEventFlg(1))
			{
				this.AddMenu(24, 1);
			}
			this.AddMenu(7, 1);
			this.AddMenu(29, 1);
		}
		else if (this.type_ == TYPE_INFO_MENU)
		{
			this.AddMenu(32, 1);
			this.AddMenu(37, 1);
			this.AddMenu(36, 1);
			this.AddMenu(12, 1);
			this.AddMenu(35, 1);
			this.AddMenu(38, 1);
		}
		else if (this.type_ == TYPE_SYSTEM_MENU)
		{
			this.AddMenu(39, 1);
			this.AddMenu(40, 1);
			this.AddMenu(41, 1);
			this.AddMenu(42, 1);
			this.AddMenu(43, 1);
		}
		else if (this.type_ == TYPE_MANUAL)
		{
			// value1_ of 1 opens the manual at the first hint page; any other value opens it at
			// page 0.
			int hintType = this.value1_;
			if (hintType == 1)
			{
				this.page_ = MANUAL_HINT_PAGE[0];
			}
			else
			{
				this.page_ = 0;
			}
			// The layout is 152 by 124 with 6-pixel line spacing. Flush is called after SetText so
			// that text is laid out before the form draws.
			this.textLay_ = new TextLayout();
			this.textLay_.SetSize(152f, 124f);
			this.textLay_.SetLineSpace(6);
			this.textLay_.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
			this.textLay_.SetText(this.apdat_.manualTexts_[this.page_]);
			this.textLay_.Flush();
			// Collects guests with state_ 1 and charaType_ 0; everyone else is skipped by the
			// continue.
			this.GuestList = new Vector();
			for (int i = 0; i < this.apdat_.guestData_.Length; i++)
			{
				GuestData guestData = this.apdat_.guestData_[i];
				if (guestData.state_ != 1 || guestData.charaType_ != 0)
				{
					continue;
				}
				this.GuestList.AddElement(guestData);
			}
			// In-place shuffle: each position j swaps with an index drawn by GameUtil.Random over
			// the list size. A draw equal to j leaves that element where it is.
			for (int j = 0; j < this.GuestList.Size(); j++)
			{
				GuestData tmp = (GuestData)this.GuestList.ElementAt(j);
				int index = GameUtil.Random(this.GuestList.Size());
				if (index == j)
				{
					continue;
				}
				this.GuestList.SetElementAt(this.GuestList.ElementAt(index), j);
				this.GuestList.SetElementAt(tmp, index);
			}
		}
		else if (this.type_ == TYPE_SAVE)
		{
			this.InitDialog("游戏保存中", string.Empty);
		}
		else if (this.type_ == TYPE_CLEARPOINT)
		{
			this.apdat_.PlayBgm(6);
			// The high score is read before SetClearPoint runs, and the display copy starts equal
			// to it.
			this.clearPoint_highScore = this.apdat_.GetHighScore();
			this.clearPoint_highScore_disp = this.clearPoint_highScore;
			this.udat_.SetClearPoint();
		}
		else if (this.type_ == TYPE_SAVE_MENU)
		{
			this.AddMenu(44, 1);
			this.AddMenu(45, 1);
			this.AddMenu(46, 1);
		}
		else if (this.type_ == TYPE_MATCH_MENU)
		{
			this.AddMenu(47, 1);
			this.AddMenu(48, 1);
		}
		else if (this.type_ == TYPE_BUILD)
		{
			// The generation-bonus event runs only if CheckAlreadyEvent reports it has not run
			// yet, so reopening this form does not repeat it.
			if (!this.apdat_.CheckAlreadyEvent(SubForm.TYPE_GENERATION_BONUSUP))
			{
				this.apdat_.ExecEvent(SubForm.TYPE_GENERATION_BONUSUP, null, null);
			}
			this.udat_.SetIsExistBuildNew();
			this.CreateBuldList();
		}
		else if (this.type_ != TYPE_DIALOG_SYSTEM)
		{
			if (this.type_ == TYPE_DESTRUCT_DEVELGAME)
			{
				this.GuestList = new Vector();
				Vector clerkCharas = new Vector();
				// Gathers each clerk's chara data, shuffles it with the same swap loop, then keeps
				// the first min(2, clerk count) entries. With five clerks, two random clerks go
				// into GuestList; with one clerk, just that one.
				for (int k = 0; k < this.udat_.clerkList_.Size(); k++)
				{
					Human human = (Human)this.udat_.clerkList_.ElementAt(k);
					clerkCharas.AddElement(human.GetCharaData());
				}
				for (int l = 0; l < clerkCharas.Size(); l++)
				{
					GuestData tmp = (GuestData)clerkCharas.ElementAt(l);
					int swapIndex = GameUtil.Random(clerkCharas.Size());
					if (swapIndex == l)
					{
						continue;
					}
					clerkCharas.SetElementAt(clerkCharas.ElementAt(swapIndex), l);
					clerkCharas.SetElementAt(tmp, swapIndex);
				}
				int count = AppData.ClampMax(2, clerkCharas.Size());
				for (int i2 = 0; i2 < count; i2++)
				{
					this.GuestList.AddElement((GuestData)clerkCharas.ElementAt(i2));
				}
				// Event 170 runs after GuestList is filled and gets this form's game name.
				this.apdat_.ExecEvent(170, this.gameData_.name_, null);
			}
			else if (this.type_ == TYPE_INFO_GUESTLIST)
			{
				this.Init_guestSelectCommon(this.type_);
			}
			else if (this.type_ == TYPE_TM_P3_CHARASELECT)
			{
				this.Init_guestSelectCommon(this.type_);
			}
			else if (this.type_ != TYPE_TM_P3ENEMYINFO)
			{
				if (this.type_ == TYPE_TM_TOP)
				{
					this.Init_tmSelectCommon(this.type_);
				}
				else if (this.type_ == TYPE_TM_P2)
				{
					this.Init_eventCommon(this.type_);
					TMData tmData = this.tmData_;
					if (tmData.IsRevenge() && tmData.tm_[7] != tmData.tm_[1])
					{
						// On a win not yet reported, tm_[7] copies tm_[1], tm_[8] takes the level-up gain
						// and tm_[9] accumulates it; the report form 117 is pushed afterwards with
						// the same data.
						tmData.tm_[7] = tmData.tm_[1];
						tmData.tm_[8] = tmData.GetTMLvUpAddValue();
						tmData.tm_[9] += tmData.tm_[8];
						SubForm reportForm = new SubForm(TYPE_REPORT);
						reportForm.tmData_ = tmData;
						this.apdat_.Push(reportForm);
					}
				}
				else if (this.type_ == TYPE_TM)
				{
					// 前に出てる追加エフェクト
					this.apdat_.RemoveEffect();
					// Touch effects left from earlier screens are cleared along with the added
					// effect above.
					TouchEffectManager.GetInstance().Clear();
					if (Config.DEBUG_CMD)
					{
						// With debug commands on, the debug and hint labels replace the pair set
						// at the top of Init.
						this.SetSoftLabel(AppData.softLabels_[AppData.SOFT_DEBUG], AppData.softLabels_[AppData.SOFT_HINT], null, null);
					}
				}
				else if (this.type_ == TYPE_TM_BATTLESCORE)
				{
					TournamentManager manager = TournamentManager.GetInstance();
					TMData tmData = this.apdat_.tmData_[this.udat_.tm_[2]];
					int result = this.value1_;
					// workI_ layout for the score screen: 0–2 hold the power, count and combo
					// scores, and 3–5 are copies of them. 6 holds the max combo and 7 the user's
					// tm_[9]. 8 and 11 hold the reward, 9 the second value and 10 the evaluation.
					this.workI_ = new int[12];
					// Integer division then multiply drops the last digit, e.g. power 1234 scores
					// 1230.
					this.workI_[0] = manager.bp_[0].powerP_[0] / 10 * 10;
					this.workI_[3] = this.workI_[0];
					int dispCnt = manager.GetDispCnt();
					this.workI_[1] = dispCnt * 10;
					this.workI_[4] = this.workI_[1];
					int comboMax = TournamentManager.GetInstance().comboNumMax_;
					int[] comboBonus = new int[]{0, 0, 100, 300, 500};
					// The max combo is clamped into the bonus table. A combo of 2 gives 100, 4 or
					// more gives 500, and 0 or 1 gives 0.
					int comboScore = comboBonus[AppData.Clamp(comboMax, 0, comboBonus.Length - 1)];
					this.workI_[2] = comboScore;
					this.workI_[5] = this.workI_[2];
					this.workI_[6] = comboMax;
					this.workI_[7] = this.udat_.tm_[9];
					int totalScore = this.workI_[3] + this.workI_[4] + this.workI_[5];
					int lvIndex = 0;
					// Results 1 and 3 read tournament level at index 1, and results 0 and 2 at
					// index 0. A one-match tournament always uses index 0.
					if (result == 3 || result == 1)
					{
						lvIndex = 1;
					}
					if (tmData.IsOneMatch())
					{
						lvIndex = 0;
					}
					int tmLv = tmData.GetTMLv(lvIndex, false);
					int resultRate = 0;
					int scoreRate = GameUtil.RateConvert(totalScore, 500, 2500, 0, 1000, true);
					// Result maps to a rate: 0 and 1 give 0, 2 gives 300, 3 gives 1000. Any other
					// value keeps 0.
					if (result == 0)
					{
						resultRate = 0;
					}
					else if (result == 1)
					{
						resultRate = 0;
					}
					else if (result == 2)
					{
						resultRate = 300;
					}
					else if (result == 3)
					{
						resultRate = 1000;
					}
					float wLv = 0.6f;
					float wResult = 0.3f;
					float wScore = w_gameGenreP;
					// Weighted mean of level, result rate and score rate, using weights 0.6, 0.3
					// and w_gameGenreP. Dividing by the weight sum keeps the result on the same
					// scale as its inputs.
					int weighted = (int)((wLv * tmLv + wResult * resultRate + wScore * scoreRate) / (wLv + wResult + wScore));
					// 本来の結果値。
					int easedValue = Graph.Easing(3, 66, 1000, weighted, 80);
					if (easedValue > 100)
					{
						// Values above 100 get Random(20% of the value) minus 10% added. For
						// example, 200 gets Random(40) - 20. Values from 11 to 100 use 30% and 15%
						// instead, and values of 10 or less stay as they are.
						easedValue += GameUtil.Random(easedValue * 2 / 10) - easedValue * 1 / 10;
					}
					else if (easedValue > 10)
					{
						easedValue += GameUtil.Random(easedValue * 3 / 10) - easedValue * 3 / 20;
					}
					wLv = 0.3f;
					wResult = 0.3f;
					wScore = 0.3f;
					// With all weights at 0.3 this is a plain mean. For example, level 600, result
					// rate 300 and score rate 600 give 500.
					int weighted2 = (int)((wLv * tmLv + wResult * resultRate + wScore * scoreRate) / (wLv + wResult + wScore));
					int second = GameUtil.RateConvert(weighted2, 0, 1000, 1, 40, true);
					// The same jitter applies above 5. For example, 20 gets Random(6) - 3 added.
					if (second > 5)
					{
						second += GameUtil.Random(second * 3 / 10) - second * 3 / 20;
					}
					this.workI_[8] = easedValue;
					this.workI_[9] = second;
					GuestData playerGuest = null;
					if (this.udat_.playerList_ != null)
					{
						// playerList_[0]'s first entry is an int array whose element 2 indexes
						// guestData_.
						int[] player = (int[])this.udat_.playerList_[0].ElementAt(0);
						playerGuest = this.apdat_.guestData_[player[2]];
					}
					if (playerGuest != null)
					{
						ActChara actChara = this.apdat_.actChara_[playerGuest.tmUseChara_];
						// Results 2 and 3 count as a win for the player's chosen chara. Finishing
						// with power at its maximum also marks a perfect.
						if (result == 2 || result == 3)
						{
							actChara.winNum_++;
							if (manager.bp_[0].powerP_[0] == manager.bp_[0].GetPowerMax())
							{
								actChara.isAchivePerfect_ = true;
							}
						}
					}
					GuestData evaGuest;
					if (this.udat_.playerList_ != null)
					{
						// The evaluated guest is the player's guest when a player list exists,
						// else guestData_[0].
						int[] player2 = (int[])this.udat_.playerList_[0].ElementAt(0);
						evaGuest = this.apdat_.guestData_[player2[2]];
					}
					else
					{
						evaGuest = this.apdat_.guestData_[0];
					}
					int lvIndex2 = 0;
					if (result == 3 || result == 1)
					{
						lvIndex2 = 1;
					}
					if (tmData.IsOneMatch())
					{
						lvIndex2 = 0;
					}
					int tmLv2 = tmData.GetTMLv(lvIndex2, false);
					int[][] rangeTable = new int[][]
					{
						new int[]
						{
							10,
							15
						},
						new int[]
						{
							40,
							45
						}
					};
					// rangeTable's first row gives the easing start values and its second row the
					// end values. The minimum eases between 10 and 40 and the maximum between 15
					// and 45, driven by tmLv2 against 1000.
					int minValue = Graph.Easing(rangeTable[0][0], rangeTable[1][0], 1000, tmLv2, 80);
					int maxValue = Graph.Easing(rangeTable[0][1], rangeTable[1][1], 1000, tmLv2, 80);
					// Levels of 1000 or more add the same extra (0 to 15) to both bounds. This
					// shifts the window up without widening it.
					if (tmLv2 >= 1000)
					{
						int extra = GameUtil.RateConvert(tmLv2 - 1000, 0, 1000, 0, 15, true);
						minValue += extra;
						maxValue += extra;
					}
					// The reward is drawn between minValue and maxValue inclusive.
					int reward = GameUtil.Random(maxValue - minValue + 1) + minValue;
					if (result == 0 || result == 1)
					{
						// Results 0 and 1 cut the reward to 60%, e.g. 20 becomes 12.
						reward = reward * 60 / 100;
					}
					int tmCharaEva = evaGuest.GetTmCharaEva();
					int tmCharaRankIndex = GuestData.GetTmCharaRankIndex(tmCharaEva);
					int tmCharaRankIndex2 = GuestData.GetTmCharaRankIndex(tmData.GetTMLv(lvIndex2, true));
					// When tm_[1] is positive and the chara's rank index is above the tournament's
					// rank index, the reward is halved. For example, 12 becomes 6.
					if (tmData.tm_[1] > 0 && tmCharaRankIndex > tmCharaRankIndex2)
					{
						reward = reward * 50 / 100;
					}
					// The reward is at least 1 after all cuts. It is stored in both workI_[8] and
					// workI_[11].
					reward = AppData.ClampMin(reward, 1);
					this.workI_[8] = reward;
					this.workI_[11] = reward;
					this.workI_[10] = evaGuest.GetTmCharaEva();
					this.itemData_ = null;
					// Result 3 gives the trophy. Result 2 gives a random item whose join-prize
					// level equals the tournament's. Other results leave itemData_ null.
					if (result == 3)
					{
						// 優勝
						this.itemData_ = ItemData.itemData_trophy_;
					}
					else if (result == 2)
					{
						// 決勝進出
						Vector prizes = new Vector();
						int prizeLv = tmData.tmJoinPrizeLv_;
						for (int m = 0; m < this.apdat_.itemData_.Length; m++)
						{
							ItemData itemData = this.apdat_.itemData_[m];
							// Items with join-prize level 0 are never prize candidates.
							if (itemData.tmJoinPrizeLv_ != 0)
							{
								if (prizeLv == itemData.tmJoinPrizeLv_)
								{
									prizes.AddElement(itemData);
								}
							}
						}
						int prizeIndex = GameUtil.Random(prizes.Size());
						this.itemData_ = (ItemData)prizes.ElementAt(prizeIndex);
					}
				}
				else if (this.type_ == TYPE_TM_RESULT)
				{
					TMData tmData = this.apdat_.tmData_[this.udat_.tm_[2]];
					int tmLv = tmData.GetTMLv(0, false);
					int rankIndex = GuestData.GetTmCharaRankIndex(tmLv);
					if (tmData.dispRank_ >= 0)
					{
						rankIndex = tmData.dispRank_;
					}
					rankIndex = AppData.Clamp(rankIndex, 0, TMData.TMRET_RANKRATE.Length - 1);
					// Both rewards divide tm_[9] first and then scale by the rank rate in percent.
					// For example, tm_[9] 3000 with rate 50 gives value2_ 3000/150=20, then 10,
					// and value3_ 3000/240=12, then 6. The floors are 3 and 1.
					this.value2_ = this.udat_.tm_[9] / 150;
					this.value2_ = this.value2_ * TMData.TMRET_RANKRATE[rankIndex] / 100;
					this.value2_ = AppData.ClampMin(this.value2_, 3);
					this.value3_ = this.udat_.tm_[9] / 240;
					this.value3_ = this.value3_ * TMData.TMRET_RANKRATE[rankIndex] / 100;
					this.value3_ = AppData.ClampMin(this.value3_, 1);
					int result = this.value1_;
					// Here value1_ 2 means the trophy; any other result draws a prize at the
					// tournament's join-prize level.
					if (result == 2)
					{
						this.itemData_ = ItemData.itemData_trophy_;
					}
					else
					{
						Vector prizes = new Vector();
						for (int n = 0; n < this.apdat_.itemData_.Length; n++)
						{
							ItemData itemData = this.apdat_.itemData_[n];
							if (itemData.tmJoinPrizeLv_ != 0)
							{
								if (tmData.tmJoinPrizeLv_ == itemData.tmJoinPrizeLv_)
								{
									prizes.AddElement(itemData);
								}
							}
						}
						int prizeIndex = GameUtil.Random(prizes.Size());
						this.itemData_ = (ItemData)prizes.ElementAt(prizeIndex);
					}
				}
				else if (this.type_ == TYPE_TM_BONUS_LIST)
				{
					this.GuestList = new Vector();
					for (int i = 0; i < this.apdat_.tmBonusData_.Length; i++)
					{
						TMBonusData bonusData = this.apdat_.tmBonusData_[i];
						// The bonus list holds entries with state_ 1 or 2.
						if (bonusData.state_ == 1 || bonusData.state_ == 2)
						{
							this.GuestList.Add(bonusData);
						}
					}
				}
				else if (this.type_ == TYPE_TM_BONUS_ACHIVE)
				{
					this.GuestList = new Vector();
					for (int i = 0; i < this.apdat_.tmBonusData_.Length; i++)
					{
						TMBonusData bonusData = this.apdat_.tmBonusData_[i];
						// The current bonus is added even when its state_ is neither 1 nor 2, so
						// IndexOf below can find it.
						if (bonusData.state_ == 1 || bonusData.state_ == 2 || bonusData.id_ == this.tmBonusData_.id_)
						{
							this.GuestList.Add(bonusData);
						}
					}
					this.select_ = this.GuestList.IndexOf(this.tmBonusData_);
					// The scroll starts at the selected row, clamped so it does not go past size
					// minus 5.
					this.scrollValue_ = AppData.Clamp(this.select_, 0, this.GuestList.Size() - 5);
				}
				else if (this.type_ == TYPE_VACATION_P2_CAP)
				{
					GameData vacanceGameData = this.udat_.GetVacanceGameData();
					BaseGameData baseGameData = vacanceGameData.GetBaseGameData();
				}
				else if (this.type_ == TYPE_VACATION_P2_CAP_SELE_GAME)
				{
					this.Init_gameSelectCommon(this.type_);
				}
				else if (this.type_ == TYPE_VACATION_P2_CAP_SELE_G || this.type_ == TYPE_VACATION_P2_CAP_SELE_GADD)
				{
					this.Init_guestSelectCommon(this.type_);
				}
				else if (this.type_ == TYPE_VACATION_P2_CAP_FINISH)
				{
					this.Init_eventCommon(this.type_);
					this.apdat_.PlayBgm(4);
				}
				else if (this.type_ == TYPE_VACATION_P2_CAP_FINISH_BONUS)
				{
					this.Init_guestSelectCommon(this.type_);
					// activityCapData_[0] picks a row of weights. For each capped guest,
					// GetAryRateIndex picks a content index from them, and the bonus value is
					// Random(100) converted from 0–99 into that content's range.
					int[] bonusRates = UserData.ACTCAPCONTENT_BONUSRATE[this.udat_.activityCapData_[0]];
					for (int i = 0; i < this.udat_.activityCapList_.Size(); i++)
					{
						GuestData capGuest = (GuestData)this.udat_.activityCapList_.ElementAt(i);
						int content = GameUtil.GetAryRateIndex(bonusRates);
						int[] bonusRange = UserData.ACTCAPCONTENT_BONUSVALUE[content];
						capGuest.activityBonusContent_ = content;
						capGuest.activityBonusValue_ = GameUtil.RateConvert(GameUtil.Random(100), 0, 99, bonusRange[0], bonusRange[1], true);
						// Comments are drawn from one pool: group 3 followed by the content's own
						// group. If group 3 has 4 comments and the content group has 6, a draw of
						// 7 picks index 3 of the content group.
						int commentCount = UserData.ACTCAPCOMMENT[3].Length + UserData.ACTCAPCOMMENT[content].Length;
						int commentIndex = GameUtil.Random(commentCount);
						if (commentIndex < UserData.ACTCAPCOMMENT[3].Length)
						{
							capGuest.activityBonusCommentData_ = 3;
							capGuest.activityBonusCommentIndex_ = commentIndex;
						}
						else
						{
							capGuest.activityBonusCommentData_ = content;
							capGuest.activityBonusCommentIndex_ = commentIndex - UserData.ACTCAPCOMMENT[3].Length;
						}
					}
				}
				else if (this.type_ == TYPE_DEVEL_NV_TOP)
				{
					// develParam_[3] of 3 runs event 141 and closes this form. A value of 2 pushes
					// the second parameter-up form and closes this one.
					if (this.udat_.develParam_[3] == 3)
					{
						this.apdat_.ExecEvent(141, null, null);
						return base.Pop();
					}
					if (this.udat_.develParam_[3] == 2)
					{
						SubForm paramUpForm = new SubForm(TYPE_DEVEL_NV_PARAMUP2);
						this.Push(paramUpForm);
						return base.Pop();
					}
					// ゲーム作成上限チェック
					int releasedCount = 0;
					// Counts games whose setInfo_ is 1. At 10 or more, event 144 runs and the form
					// closes before any setup.
					for (int i = 0; i < this.udat_.gameDataList_.Size(); i++)
					{
						GameData gameData = (GameData)this.udat_.gameDataList_.ElementAt(i);
						// 配信中
						if (gameData.setInfo_ == 1)
						{
							releasedCount++;
						}
					}
					if (releasedCount >= 10)
					{
						this.apdat_.ExecEvent(144, null, null);
						return base.Pop();
					}
					for (int i = 0; i < this.apdat_.itemData_.Length; i++)
					{
						ItemData itemData = this.apdat_.itemData_[i];
						// Each item's held count is copied into tempHaveNum before development
						// setup begins.
						itemData.tempHaveNum = itemData.haveNum_;
					}
					this.GuestList = new Vector();
					this.SetTwoFaceChara(1);
					GameData gameDevelGameData = this.udat_.GetGameDevelGameData();
					BaseGameData.Update_gameDevelItemList(gameDevelGameData);
					this.SetGenerationGuestAry();
				}
				else if (this.type_ == TYPE_DEVEL_NV_SELE_DEVELOPER)
				{
					this.Init_guestSelectCommon(this.type_);
				}
				else if (this.type_ == TYPE_DEVEL_NV_SELE_GAME)
				{
					this.Init_gameSelectCommon(this.type_);
				}
				else if (this.type_ == TYPE_DEVEL_NV_SELE_ITEM)
				{
					this.Init_itemSelectCommon(this.type_);
					this.Init_develItem();
					this.InitDevelRoadItem();
				}
				else if (this.type_ == TYPE_DEVEL_NV_ANIME || this.type_ == TYPE_DEVEL_NV_ANIME_STUDY)
				{
					this.Init_eventCommon(this.type_);
				}
				else if (this.type_ == TYPE_DEVEL_NV_ANIME_ITEM)
				{
					this.Init_devel();
				}
				else if (this.type_ == TYPE_DEVEL_NV_DEVELSTART)
				{
					this.GuestList = new Vector();
					Vector clerkCharas = new Vector();
					for (int k = 0; k < this.udat_.clerkList_.Size(); k++)
					{
						Human human = (Human)this.udat_.clerkList_.ElementAt(k);
						clerkCharas.AddElement(human.GetCharaData());
					}
					for (int l = 0; l < clerkCharas.Size(); l++)
					{
						GuestData tmp = (GuestData)clerkCharas.ElementAt(l);
						int swapIndex = GameUtil.Random(clerkCharas.Size());
						if (swapIndex == l)
						{
							continue;
						}
						clerkCharas.SetElementAt(clerkCharas.ElementAt(swapIndex), l);
						clerkCharas.SetElementAt(tmp, swapIndex);
					}
					int count = AppData.ClampMax(2, clerkCharas.Size());
					for (int i = 0; i < count; i++)
					{
						this.GuestList.AddElement((GuestData)clerkCharas.ElementAt(i));
					}
				}
				else if (this.type_ == TYPE_DEVEL_NV_NEWGAME || this.type_ == TYPE_DEVEL_NV_PARAMUP || this.type_ == TYPE_DEVEL_NV_PARAMUP2)
				{
					if (this.type_ == TYPE_DEVEL_NV_PARAMUP || this.type_ == TYPE_DEVEL_NV_PARAMUP2)
					{
						// The working development copy is taken from the user's current game
						// before its parameters are read below.
						GameData.Copy_develGameData(this.udat_.GetGameDevelGameData());
						GameData develGameData = GameData.Get_develGameData();
						BaseGameData develBaseData = develGameData.GetBaseGameData();
						GuestData develDeveloperData = this.udat_.GetGameDevelDeveloperData();
						// 13 rows by 6 columns. Rows 0–3 are game parameters, row 4 is the
						// developer's parameter 0, rows 5–10 are generation popularity 0–5, and
						// rows 11–12 are gender popularity 0–1.
						int[][] effValues = JTool.MakeArray<int[][]>(new int[]
						{
							13,
							6
						});
						for (int row = 0; row < effValues.Length; row++)
						{
							int paramIndex = 0;
							int slot = 0;
							if (row == 0)
							{
								paramIndex = 3;
								slot = 0;
							}
							else if (row == 1)
							{
								paramIndex = 0;
								slot = 1;
							}
							else if (row == 2)
							{
								paramIndex = 1;
								slot = 2;
							}
							else if (row == 3)
							{
								paramIndex = 2;
								slot = 3;
							}
							int baseValue = 0;
							int addValue = 0;
							int max = 0;
							if (row <= 3)
							{
								baseValue = develGameData.GetParam(paramIndex);
								addValue = this.udat_.ary_develAdd_[row];
								max = BaseGameData.PARAM_MAXVALUE[paramIndex];
							}
							else if (row == 4)
							{
								baseValue = develDeveloperData.GetParam(0);
								addValue = this.GetDevelParamUpValue();
								max = GuestData.PARAM_VALUE_MAX[0];
							}
							else if (row <= 10)
							{
								baseValue = develGameData.GetGenerationPopular(row - 5);
								addValue = this.udat_.ary_develAdd_[row - 1];
								max = int.MaxValue;
							}
							else if (row <= 12)
							{
								baseValue = develGameData.GetGenderPopular(row - 11);
								addValue = this.udat_.ary_develAdd_[row - 1];
								max = int.MaxValue;
							}
							effValues[row][0] = baseValue;
							effValues[row][1] = baseValue;
							// Columns 0, 1 and 4 keep the base value and column 3 keeps the
							// increase. Column 2 holds the result clamped to 0..max, e.g. base 90
							// plus 20 with max 100 gives 100. Popularity rows use int.MaxValue, so
							// only the lower bound applies there.
							effValues[row][2] = AppData.Clamp(baseValue + addValue, 0, max);
							effValues[row][4] = baseValue;
							effValues[row][3] = addValue;
						}
						this.Init_effValue(this.type_, effValues, null);
						this.workI_ = new int[SubForm.WORKI_DEVEL_PARAMUP_MAX];
						this.workI_[SubForm.WORKI_DEVEL_PARAMUP_FINISHANIME] = 0;
						// When entered with develParam_[3] 2 (the path pushed from the development
						// top), page and frame restart and the finish-animation flag is set.
						if (this.udat_.develParam_[3] == 2)
						{
							this.page_ = 0;
							this.frame_ = 0;
							this.workI_[SubForm.WORKI_DEVEL_PARAMUP_FINISHANIME] = 1;
						}
					}
					else if (this.type_ == TYPE_DEVEL_NV_NEWGAME)
					{
						// A new game needs no value table and starts with the finish-animation
						// flag set.
						this.workI_ = new int[SubForm.WORKI_DEVEL_PARAMUP_MAX];
						this.workI_[SubForm.WORKI_DEVEL_PARAMUP_FINISHANIME] = 1;
					}
				}
				else if (this.type_ == TYPE_DEVEL_NV_LOCATIONTEST)
				{
					this.Init_locationTest();
				}
				else if (this.type_ == TYPE_APLAN_TOP_NEWVER)
				{
					this.Init_activitySelectCommon(this.type_);
				}
				else if (this.type_ == TYPE_APLAN_TOP_NEWVER_P2)
				{
					this.Init_eventCommon(this.type_);
				}
				else if (this.type_ != TYPE_APLAN_TOP_FINISH)
				{
					if (this.type_ == TYPE_VACATION_TOP)
					{
						this.Init_vacationEventSelectCommon(this.type_);
					}
					else if (this.type_ == TYPE_ASSO_CHALLENGE_TOP)
					{
						this.Init_hscTopSelectCommon(this.type_);
					}
					else if (this.type_ == TYPE_ASSO_CHALLENGE)
					{
						this.Init_eventCommon(this.type_);
					}
					else if (this.type_ == TYPE_ASSO_CHALLENGE_P2)
					{
						Vector favorList = new Vector();
						this.SetHscGuestFavorList(favorList, this.hscData_);
						// Reads favorList by index up to hscGuestAry_'s length, so the favor list
						// must hold at least that many guests.
						for (int i = 0; i < this.udat_.hscGuestAry_.Length; i++)
						{
							GuestData guest = (GuestData)favorList.ElementAt(i);
							this.udat_.hscGuestAry_[i] = guest.id_;
						}
						this.Init_hscValue();
						this.value1_ = 1;
					}
					else if (this.type_ == TYPE_ASSO_CHALLENGE_SELE_G)
					{
						this.Init_guestSelectCommon(this.type_);
					}
					else if (this.type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER)
					{
						// Guest ids in slots 0 and 2 are swapped before the event setup reads
						// them.
						int tmp = this.udat_.hscGuestAry_[0];
						this.udat_.hscGuestAry_[0] = this.udat_.hscGuestAry_[2];
						this.udat_.hscGuestAry_[2] = tmp;
						this.Init_eventCommon(this.type_);
						this.apdat_.PlayBgm(4);
					}
					else if (this.type_ == TYPE_ASSO_CHALLENGE_BONUS)
					{
						this.Init_eventCommon(this.type_);
					}
					else if (this.type_ == TYPE_AS_RANKUP_TOWN || this.type_ == TYPE_AS_RANKUP_TOWN_AUTO)
					{
						// At rank 5 or above, event 54 runs and the form closes without checking
						// rank-up terms.
						if (this.udat_.nowRank_ >= 5)
						{
							this.apdat_.ExecEvent(54, null, null);
							return base.Pop();
						}
						RankUpTerm.ChRankUpTerm(this.udat_.nowRank_);
					}
					else if (this.type_ == TYPE_AS_RANKUP_TOWN_ANIME)
					{
						Vector activeGuests = new Vector();
						for (int i = 0; i < this.apdat_.guestData_.Length; i++)
						{
							GuestData guest = this.apdat_.guestData_[i];
							if (guest.state_ != 1)
							{
								continue;
							}
							activeGuests.AddElement(guest);
						}
						for (int i = 0; i < activeGuests.Size(); i++)
						{
							GuestData tmp = (GuestData)activeGuests.ElementAt(i);
							int swapIndex = GameUtil.Random(activeGuests.Size());
							if (swapIndex == i)
							{
								continue;
							}
							activeGuests.SetElementAt(activeGuests.ElementAt(swapIndex), i);
							activeGuests.SetElementAt(tmp, swapIndex);
						}
						this.GuestList = new Vector();
						for (int i = 0; i < activeGuests.Size(); i++)
						{
							GuestData guest = (GuestData)activeGuests.ElementAt(i);
							int[] pos = new int[5];
							// TROLDER2 maps the i-th shuffled guest to a position slot. Each entry
							// holds x and y in 0 and 1, the guest id in 2, 0 in 3 and the table's
							// element 4 in 4. Filling stops when every slot in TORUNRANKUP_POS2 is
							// used.
							int posIndex = SubForm.TROLDER2[i];
							pos[0] = SubForm.TORUNRANKUP_POS2[posIndex][0];
							pos[1] = SubForm.TORUNRANKUP_POS2[posIndex][1];
							pos[4] = SubForm.TORUNRANKUP_POS2[posIndex][4];
							pos[2] = guest.id_;
							pos[3] = 0;
							this.GuestList.AddElement(pos);
							if (this.GuestList.Size() >= SubForm.TORUNRANKUP_POS2.Length)
							{
								break;
							}
						}
						// Exchange sort on element 1: after pass i, entry i has the smallest
						// element 1 among entries i and later. For example, 40, 10, 25 become 10,
						// 25, 40.
						for (int i = 0; i < this.GuestList.Size() - 1; i++)
						{
							for (int j = this.GuestList.Size() - 1; j > i; j--)
							{
								int[] upper = (int[])this.GuestList.ElementAt(i);
								int[] lower = (int[])this.GuestList.ElementAt(j);
								if (lower[1] < upper[1])
								{
									this.GuestList.SetElementAt(lower, i);
									this.GuestList.SetElementAt(upper, j);
								}
							}
						}
						// Active guests are split by charaType_: 0 goes to GuestParamList and 1 to
						// ReserveList. Other types go to neither list. Both lists are then
						// shuffled with the same swap loop.
						this.GuestParamList = new Vector();
						this.ReserveList = new Vector();
						for (int i = 0; i < this.apdat_.guestData_.Length; i++)
						{
							GuestData guest = this.apdat_.guestData_[i];
							if (guest.state_ != 1)
							{
								continue;
							}
							if (guest.charaType_ == 0)
							{
								this.GuestParamList.AddElement(guest);
							}
							else if (guest.charaType_ == 1)
							{
								this.ReserveList.AddElement(guest);
							}
						}
						for (int i = 0; i < this.GuestParamList.Size(); i++)
						{
							GuestData tmp = (GuestData)this.GuestParamList.ElementAt(i);
							int swapIndex = GameUtil.Random(this.GuestParamList.Size());
							if (swapIndex == i)
							{
								continue;
							}
							this.GuestParamList.SetElementAt(this.GuestParamList.ElementAt(swapIndex), i);
							this.GuestParamList.SetElementAt(tmp, swapIndex);
						}
						for (int i = 0; i < this.ReserveList.Size(); i++)
						{
							GuestData tmp = (GuestData)this.ReserveList.ElementAt(i);
							int swapIndex = GameUtil.Random(this.ReserveList.Size());
							if (swapIndex == i)
							{
								continue;
							}
							this.ReserveList.SetElementAt(this.ReserveList.ElementAt(swapIndex), i);
							this.ReserveList.SetElementAt(tmp, swapIndex);
						}
					}
					else
					{
						// Types not handled here go to InitGameRoomToReport. Types 19, 35 and 64 match no branch
						// and return true with no extra setup.
						return this.InitGameRoomToReport();
					}
				}
			}
		}
		return true;
	}
}
}
