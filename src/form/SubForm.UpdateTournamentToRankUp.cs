/*
 * Advances one frame of the sub-form for the tournament, tournament bonus, vacation capture,
 * development, activity plan, association challenge and town rank-up screens, choosing the branch
 * by type_ and handing every other type to UpdateGameRoomToReport. Each branch reads input from
 * canvas_, changes shared game state in udat_ and apdat_, and moves between screens by pushing new
 * SubForm instances and popping itself; where both happen, the push comes first. The counters
 * frame_, page_, select_, value1_, value2_ and workI_ persist across calls and drive the staged
 * animations. The return value is the result of Push or Pop when one of them ends the frame, false
 * when an event rejects an action, and true otherwise.
 */
using System;

using kairo.common;
using kairo.common.cfg;
using kairo.unity;
using kairo.unity.form;
using kairo.unity.util;
using kfw;
using kfw.panel;
using java.util;
using UiCanvas = kairo.unity.ui.Canvas;

using data;
using game;

namespace form {
	public partial class SubForm : MyFormBase {
		public bool UpdateTournamentToRankUp() {
			if( type_ == TYPE_TM ) {
				// In debug builds, a pulse of key 1 opens the debug form and ends the frame before
				// the match advances.
				if( Config.DEBUG_CMD ) {
					if( canvas_.CheckKeyPulse( 1 ) ) {
						return formMan_.Push( new DebugForm() );
					}
				}

				// When tm_[0] is 9 or 19, holding skip gives no speed-up, so the match advances
				// exactly one step this frame.
				bool finish = false;
				bool tmFlg = false;
				if( udat_.tm_[0] == 9 || udat_.tm_[0] == 19 ) {
					tmFlg = true;
				}
				// Holding skip, or the debug key in debug builds, runs Update_tm up to four times
				// in one frame. The loop stops as soon as Update_tm reports that the match is
				// finished, so no step runs past the end.
				int steps = 1;
				if( canvas_.CheckKeyState( UiCanvas.KEY_SKIP ) || 
					Config.DEBUG_CMD && canvas_.CheckKeyState( UiCanvas.KEY_DEBUG ) ) {
					if( !tmFlg ) {
						steps = 4;
					}
				}

				for( int n = 0; n < steps; n++ ) {
					finish = udat_.Update_tm();
					if( finish ) {
						break;
					}
				}

				if( finish ) {
					// Once the match is finished, results are settled. tm_[2] indexes the
					// tournament data being played. The first entry of playerList_[0] is an int
					// array whose element 2 indexes guestData_; the per-guest win and loss counts
					// below are credited to that guest.
					data.TMData tdat = apdat_.tmData_[udat_.tm_[2]];
					bool oneMatchFlg = tdat.IsOneMatch();
					int[] tdat1 = (int[])udat_.playerList_[0].ElementAt( 0 );
					data.GuestData tdat2 = apdat_.guestData_[tdat1[2]];
					game.TournamentManager tman = game.TournamentManager.GetInstance();
					// The tournament manager is forced back to state 0 before the main BGM
					// resumes.
					if( tman.state_ != 0 ) {
						tman.ChangeState( 0 );
					}
					apdat_.PlayBgmMain();

					game.TournamentManager tman2 = game.TournamentManager.GetInstance();
					bool pWin = tman2.IsWin1P();
					// aResult is passed to AddTmDataPoint and drives the counters below. It is 1
					// for a loss while tm_[0] is 22, and 2 when tm_[0] is 25 or the tournament is
					// a single match. Every other case leaves it at 0.
					int aResult = 0;
					if( udat_.tm_[0] == 12 && !pWin ) {
						aResult = 0;
					}else if( udat_.tm_[0] == 22 && !pWin ) {
						aResult = 1;
					}else if( udat_.tm_[0] == 25 || oneMatchFlg ) {
						aResult = 2;
					}

					// The same conditions choose the story event. A loss at 12 raises event 22 the
					// first time and 23 after that. A loss at 22 raises 24. The victory case sets
					// trophy 4 and adds the tournament's victory popularity.
					if( udat_.tm_[0] == 12 && !pWin ) {
						if( !apdat_.CheckAlreadyEvent( 22 ) ) {
							apdat_.ExecEvent( 22, null, null );
						}else {
							apdat_.ExecEvent( 23, null, null );
						}
					}else if( udat_.tm_[0] == 22 && !pWin ) {
						apdat_.ExecEvent( 24, null, null );
					}else if( udat_.tm_[0] == 25 || oneMatchFlg ) {
						tdat.ChangeTrophy( 4 );
						apdat_.ExecEvent( 25, string.Empty + tdat.GetTournamentVictoryAddPopular(), null );
						udat_.AddPopularActBonus( tdat.GetTournamentVictoryAddPopular() );
						// In this method, tm_[1] is incremented only after this block and only
						// when aResult is 2, so it is still 0 on the first victory. That victory
						// pays money and runs the prize-guest and prize scripts; later victories
						// award hearts instead.
						if( tdat.tm_[1] == 0 ) {
							SubForm subF = new SubForm( TYPE_GET_OBJ_FROM_TMAWARD );
							subF.getObjType_ = 0;
							subF.getObjValue_ = tdat.GetTournamentVictoryMoney();
							this.Push( subF );
							// A prizeGuest_ of -1 means no guest appearance script is run.
							if( tdat.prizeGuest_ != -1 ) {
								data.GuestData tdat2_2 = apdat_.guestData_[tdat.prizeGuest_];
								apdat_.ExecuteScript( tdat2_2.execsScript_appear, true, apdat_.save_.strs[0], null, 0, 0, -1 );
							}
							apdat_.ExecuteScript( tdat.execsScript_prize_, true, apdat_.save_.strs[0], null, 0, 0, -1 );
						}else {
							SubForm subF = new SubForm( TYPE_GET_OBJ_FROM_TMAWARD );
							subF.getObjType_ = 8;
							subF.getObjValue_ = tdat.GetTournamentVictoryHeart();
							this.Push( subF );
						}
						// Only guests with charaType_ 1 gain clerk popularity from the win.
						if( tdat2.charaType_ == 1 ) {
							tdat2.AddClerkPopular( 1 );
						}
					}
					udat_.AddTmDataPoint( aResult );

					// tm_[0] counts finished matches of this tournament, and tmTotalData_[0]
					// counts them across all tournaments. The very first one overall raises event
					// 201 when aResult is 2, or event 202 otherwise.
					tdat.tm_[0]++;
					udat_.tmTotalData_[0]++;
					if( udat_.tmTotalData_[0] == 1 ) {
						if( aResult == 2 ) {
							apdat_.ExecEvent( 201, null, null );
						}else {
							apdat_.ExecEvent( 202, null, null );
						}
					}
					// When aResult is 2, tm_[1] counts wins and tm_[2] counts a streak that is
					// cleared below whenever the player loses. tmTotalData_[1] holds total wins,
					// and slots 6 to 12 tally wins by display rank. For example, dispRank_ 2 lands
					// in slot 8; a dispRank_ outside 0 to 6 is dropped by the range check.
					if( aResult == 2 ) {
						tdat.tm_[1]++;
						tdat.tm_[2]++;
						udat_.tmTotalData_[1]++;
						tdat2.tmResult_[0]++;
						int aTmRank2 = 6 + tdat.dispRank_;
						if( aTmRank2 >= 6 && aTmRank2 <= 12 ) {
							udat_.tmTotalData_[aTmRank2]++;
						}
					}else {
						tdat2.tmResult_[1]++;
					}
					// tmTotalData_[2] counts consecutive losses across tournaments, and a win
					// clears it. A loss also clears this tournament's streak in tm_[2].
					if( pWin ) {
						udat_.tmTotalData_[2] = 0;
					}else {
						udat_.tmTotalData_[2]++;
						tdat.tm_[2] = 0;
					}
					// These two tournament fields are reset after every finished match, whatever
					// the outcome.
					tdat.tm_[3] = 1;
					tdat.tm_[4] = 0;
					// Tournament types 0, 2 and 3 move to state 2 after a result of 2. Type 1, and
					// any other type, keeps its state.
					if( tdat.type_ == 0 ) {
						if( aResult == 2 ) {
							tdat.ChangeState( 2 );
						}
					}else if( tdat.type_ == 1 ) {
					}else if( tdat.type_ == 2 || tdat.type_ == 3 ) {
						if( aResult == 2 ) {
							tdat.ChangeState( 2 );
						}
					}
					// aBefore is the gap between tmTotalData_[5] and the tournament level. With
					// aResult 2, a gap of -100 or less adds 25, a gap up to MAKERAREA_USER_AX adds
					// 15, and any other gap adds 5. Otherwise, a gap of 100 or more costs 15, a
					// gap from 30 costs 7, and anything less costs 3. Example: 180 against level
					// 300 gives -120, so a win adds 25.
					int aBefore = udat_.tmTotalData_[5] - tdat.GetTMLv( 0, false );
					int aPoint = 0;
					if( aResult == 2 ) {
						if( aBefore <= -100 ) {
							aPoint = 25;
						}else if( aBefore <= MAKERAREA_USER_AX ) {
							aPoint = 15;
						}else {
							aPoint = 5;
						}
					}else {
						if( aBefore >= 100 ) {
							aPoint = -15;
						}else if( aBefore >= 30 ) {
							aPoint = -7;
						}else {
							aPoint = -3;
						}
					}
					udat_.tmTotalData_[5] += aPoint;
					// tmTotalData_[4] keeps the highest rankUp_ among the tournaments won.
					if( aResult == 2 && tdat.rankUp_ > udat_.tmTotalData_[4] ) {
						udat_.tmTotalData_[4] = tdat.rankUp_;
					}

					// The switch to the main form is queued, then this form closes and the frame
					// ends.
					SubForm subF1 = new SubForm( TYPE_CHANGE_MAINFORM );
					this.Push( subF1 );

					return this.Pop();
				}

				// While the match is still running, the back soft key closes the form and the
				// debug soft key opens the match menu. The hint key is checked separately and
				// opens the manual with value1_ set to 1.
				if( apdat_.IsPushSoftLabel( main.AppData.SOFT_MODORU ) ) {
					return this.Pop();
				}else if( apdat_.IsPushSoftLabel( main.AppData.SOFT_DEBUG ) ) {
					SubForm subF = new SubForm( TYPE_MATCH_MENU );
					this.Push( subF );
				}
				if( apdat_.IsPushSoftLabel( main.AppData.SOFT_HINT ) ) {
					SubForm subF = new SubForm( TYPE_MANUAL );
					subF.value1_ = 1;
					this.Push( subF );
				}
			}else if( type_ == TYPE_TM_BATTLESCORE ) {
				// Battle score screen. Holding skip runs 3 steps per frame, and value2_ counts
				// consecutive held frames. On pages below 6, once skip has been held for 5 frames
				// or more, the step count equals value2_, so the tally speeds up the longer skip
				// is held. For example, 8 held frames give 8 steps. Releasing skip resets value2_
				// to 0.
				int steps = 1;
				if( canvas_.CheckKeyState( UiCanvas.KEY_SKIP ) ) {
					steps = 3;
					value2_++;
					if( page_ < 6 && value2_ >= 5 ) {
						steps = value2_;
					}
				}else {
					value2_ = 0;
				}

				for( int n = 0; n < steps; n++ ) {
					// Steps after the first advance frame_ themselves, so that frame-based
					// thresholds keep pace with the extra steps.
					if( n != 0 ) {
						frame_++;
					}
					// ANIME_TM_BATTLE_RESULT_DATA gives the frame at which each page ends. A value
					// of -1 means the page can end only through its own condition below.
					int aAnime = ANIME_TM_BATTLE_RESULT_DATA[page_];
					bool anime1Finish = false;
					if( aAnime == -1 ) {
					}else if( frame_ >= aAnime ) {
						anime1Finish = true;
					}

					// Pages 1 to 3 drain workI_[0], [1] and [2] into the running total workI_[7],
					// using the chunk returned by AppData.ClampMax with 20. Each page ends when
					// its source reaches zero or below.
					if( page_ == 1 ) {
						int aSub = main.AppData.ClampMax( 20, workI_[0] );
						workI_[0] -= aSub;
						workI_[7] += aSub;
						if( workI_[0] <= 0 ) {
							anime1Finish = true;
						}
					}else if( page_ == 2 ) {
						int aSub = main.AppData.ClampMax( 20, workI_[1] );
						workI_[1] -= aSub;
						workI_[7] += aSub;
						if( workI_[1] <= 0 ) {
							anime1Finish = true;
						}
					}else if( page_ == 3 ) {
						int aSub = main.AppData.ClampMax( 20, workI_[2] );
						workI_[2] -= aSub;
						workI_[7] += aSub;
						if( workI_[2] <= 0 ) {
							anime1Finish = true;
						}
					}else if( page_ == 5 ) {
						// Page 5 plays SE 24 once, on its first frame.
						if( frame_ == 1 ) {
							apdat_.PlaySe( 24 );
						}
					}else if( page_ == 7 ) {
						// Page 7 moves one unit from workI_[11] to workI_[10] every third frame,
						// and it ends when workI_[11] is empty.
						if( frame_ % 3 == 0 ) {
							int aSub = 1;
							workI_[11] -= aSub;
							workI_[10] += aSub;
							if( workI_[11] <= 0 ) {
								anime1Finish = true;
							}
						}
					}

					// When a page finishes, the next page starts at frame 0; page 9 opens with
					// effect 36 and SE 21. On the last page, only a fresh skip press closes the
					// screen. That press grants workI_[8] battle exp to the first player's guest,
					// adds either itemData_ or workI_[9] hearts, and re-checks the tournament
					// bonuses.
					if( anime1Finish ) {
						if( page_ < ANIME_TM_BATTLE_RESULT_DATA.Length - 1 ) {
							page_++;
							frame_ = 0;
							if( page_ == 9 ) {
								AddEffectAnime( 36, 150, 186, 0, 0 );
								apdat_.PlaySe( 21 );
							}
						}else {
							if( canvas_.CheckKeyPulse( UiCanvas.KEY_SKIP ) || 
								Config.DEBUG_CMD && canvas_.CheckKeyState( UiCanvas.KEY_DEBUG ) ) {
								// tm_[9] and the manager's maximum combo are cleared before the
								// rewards are applied.
								udat_.tm_[9] = 0;
								game.TournamentManager.GetInstance().comboNumMax_ = 0;
								data.GuestData challenger1 = null;
								if( udat_.playerList_ != null ) {
									int[] j = (int[])udat_.playerList_[0].ElementAt( 0 );
									challenger1 = apdat_.guestData_[j[2]];
								}
								if( challenger1 != null ) {
									challenger1.AddBattleExp( workI_[8] );
								}
								if( itemData_ != null ) {
									itemData_.AddItem();
									apdat_.AddPopupMessage( 1, itemData_.name_ );
								}else {
									udat_.AddHeart( workI_[9] );
								}
								data.TMBonusData.ChTMBonus();
								return this.Pop();
							}
						}
					}
				}
			}else if( type_ == TYPE_TM_RESULT ) {
				// Result screen. A skip press applies the stored rewards: value2_ as popularity,
				// value3_ to activity meter 0, and itemData_ when one is set. The form then
				// closes.
				if( canvas_.CheckKeyPulse( UiCanvas.KEY_SKIP ) || 
					Config.DEBUG_CMD && canvas_.CheckKeyState( UiCanvas.KEY_DEBUG ) ) {
					udat_.AddPopularActBonus( this.value2_ );
					udat_.AddActivityMeter( 0, this.value3_ );
					if( itemData_ != null ) {
						itemData_.AddItem();
						apdat_.AddPopupMessage( 1, itemData_.name_ );
					}
					this.Pop();
				}
			}else if( type_ == TYPE_TM_BONUS_LIST ) {
				// Bonus list. Five rows are visible, so scrollValue_ has Size minus 4 start
				// positions and wraps at both ends. For example, 8 guests give aMax 4, so pressing
				// up at 0 moves to 3. With five or fewer entries, aMax stays 0 and scrolling is
				// off, which also avoids a modulo by zero.
				int aNum = 5;
				int aMax = main.AppData.ClampMin( GuestList.Size() - aNum + 1, 0 );
				if( aMax > 0 ) {
					if( canvas_.CheckKeyRepeat( UiCanvas.KEY_UP ) ) {
						scrollValue_ = ( scrollValue_ - 1 + aMax ) % aMax;
					}
					if( canvas_.CheckKeyRepeat( UiCanvas.KEY_DOWN ) ) {
						scrollValue_ = ( scrollValue_ + 1 ) % aMax;
					}
				}
				if( canvas_.CheckKeyPulse( UiCanvas.KEY_SKIP ) ) {
					this.Pop();
				}else if( apdat_.IsPushSoftLabel( main.AppData.SOFT_MODORU ) ) {
					this.Pop();
				}
			}else if( type_ == TYPE_TM_BONUS_ACHIVE ) {
				// SE 21 plays when frame_ reaches the first ANIME_TMBONUS mark. Each skip repeat
				// first jumps to one frame before that mark, then to the last mark, and only after
				// that grants the prize. Prize type 0 adds hearts. Type 1 adds prize_num_ of the
				// item, with popup 23 for one item and 24 for more. The bonus then moves to state
				// 2 and the list is re-checked.
				if( frame_ == ANIME_TMBONUS[0] ) {
					apdat_.PlaySe( 21 );
				}
				if( canvas_.CheckKeyRepeat( UiCanvas.KEY_SKIP ) ) {
					if( frame_ < ANIME_TMBONUS[0] - 1 ) {
						frame_ = ANIME_TMBONUS[0] - 1;
					}else if( frame_ < ANIME_TMBONUS[ANIME_TMBONUS.Length - 1] ) {
						frame_ = ANIME_TMBONUS[ANIME_TMBONUS.Length - 1];
					}else {
						if( tmBonusData_.prize_type_ == 0 ) {
							udat_.AddHeart( tmBonusData_.prize_num_ );
							apdat_.AddPopupMessage( 11, tmBonusData_.prize_num_ + string.Empty );
						}else if( tmBonusData_.prize_type_ == 1 ) {
							data.ItemData tdat = apdat_.itemData_[tmBonusData_.prize_dataId_];
							tdat.AddItem( tmBonusData_.prize_num_ );
							int iType = tmBonusData_.prize_num_ <= 1 ? 23 : 24;
							apdat_.AddPopupMessage( iType, tdat.name_ + "\t" + tmBonusData_.prize_num_ );
						}
						tmBonusData_.ChangeState( 2 );
						data.TMBonusData.ChTMBonus();
						return this.Pop();
					}
				}
			}else if( type_ == TYPE_VACATION_P2_CAP ) {
				// value1_ and value2_ count down to 0; they are set to 3 when the capture choice
				// is cycled left or right.
				if( value1_ > 0 ) {
					value1_--;
				}
				if( value2_ > 0 ) {
					value2_--;
				}
				// Four rows wrap with up and down. Changing the row restarts frame_ at the first
				// frame of HUMAN_ANIME[3].
				int aNum = 4;
				if( canvas_.CheckKeyRepeat( UiCanvas.KEY_UP ) ) {
					select_ = ( select_ - 1 + aNum ) % aNum;
				}
				if( canvas_.CheckKeyRepeat( UiCanvas.KEY_DOWN ) ) {
					select_ = ( select_ + 1 ) % aNum;
				}
				if( oldSelect_ != select_ ) {
					frame_ = Human.HUMAN_ANIME[3][0];
				}

				// With select_ at -1, left and right cycle activityCapData_[0] through 0, 1 and 2,
				// wrapping at both ends.
				if( select_ == -1 ) {
					int subNum = 3;
					if( canvas_.CheckKeyRepeat( UiCanvas.KEY_LEFT ) ) {
						udat_.activityCapData_[0] = ( udat_.activityCapData_[0] - 1 + subNum ) % subNum;
						value1_ = 3;
					}
					if( canvas_.CheckKeyRepeat( UiCanvas.KEY_RIGHT ) ||
						canvas_.CheckKeyRepeat( UiCanvas.KEY_SKIP ) ) {
						udat_.activityCapData_[0] = ( udat_.activityCapData_[0] + 1 + subNum ) % subNum;
						value2_ = 3;
					}
				}
				int namesNum = 5;
				// These checks keep the selected row inside a five-row window that starts at
				// scrollValue_.
				if( scrollValue_ > select_ ) {
					scrollValue_ = select_;
				}
				if( scrollValue_ + namesNum <= select_ ) {
					scrollValue_ = select_ - namesNum + 1;
				}
				oldSelect_ = select_;
				if( canvas_.CheckKeyPulse( UiCanvas.KEY_SKIP ) ) {
					SubForm aSubF = null;
					// Row 0 opens game selection and row 1 opens guest selection. Row 2 needs at
					// least two guests in activityCapList_; otherwise event 93 or 120 fires and
					// nothing happens.
					if( select_ == 0 ) {
						aSubF = new SubForm( TYPE_VACATION_P2_CAP_SELE_GAME );
					}else if( select_ == 1 ) {
						aSubF = new SubForm( TYPE_VACATION_P2_CAP_SELE_G );
					}else if( select_ == 2 || select_ == 3 ) {
						if( select_ == 2 ) {
							if( udat_.activityCapList_.Size() == 0 ) {
								apdat_.ExecEvent( 93, null, null );
								return false;
							}else if( udat_.activityCapList_.Size() == 1 ) {
								apdat_.ExecEvent( 120, null, null );
								return false;
							}

							data.ActivityData tmpAssoData = this.activityData_;
							data.GameData aGame = udat_.GetVacanceGameData();
							Vector aVec = udat_.activityCapList_;

							// The cost is the activity cost, plus the game's join cost, plus each
							// guest's join cost. For example, 100, 30, 20 and 20 total 170. If
							// ChPayMoney refuses, event 7 fires and nothing is paid. After
							// payment, the form closes with result_ 0, while row 3 closes with
							// result_ 1.
							int cost = 0;
							cost += tmpAssoData.GetCost() + aGame.GetActivityJoinCost();
							for( int ind = 0; ind < aVec.Size(); ind++ ) {
								data.GuestData aGuest = (data.GuestData)aVec.ElementAt( ind );
								cost += aGuest.GetActivityJoinCost();
							}
							if( !apdat_.ChPayMoney( cost ) ) {
								apdat_.ExecEvent( 7, null, null );
								return false;
							}
							apdat_.SubMoney( cost, 4 );
							SubForm assoSubF = new SubForm( TYPE_VACATION_P2_CAP_FINISH );
							assoSubF.activityData_ = activityData_;
							this.Push( assoSubF );
							result_ = 0;
							this.Pop();
						}else {
							result_ = 1;
							this.Pop();
						}
					}
					if( aSubF != null ) {
						this.Push( aSubF );
					}
				}else if( apdat_.IsPushSoftLabel( main.AppData.SOFT_MODORU ) ) {
					this.Pop();
				}else if( apdat_.IsPushSoftLabel( main.AppData.SOFT_SHUFFLE ) ) {
					Proc_activityCapListSuffle();
				}
			}else if( type_ == TYPE_VACATION_P2_CAP_SELE_GAME ) {
				Update_gameSelectCommon( type_ );
			}else if( type_ == TYPE_VACATION_P2_CAP_SELE_G ||
					  type_ == TYPE_VACATION_P2_CAP_SELE_GADD ) {
				Update_guestSelectCommon( type_ );
			}else if( type_ == TYPE_VACATION_P2_CAP_FINISH ) {
				Update_eventCommon( type_ );
			}else if( type_ == TYPE_VACATION_P2_CAP_FINISH_BONUS ) {
				Update_guestSelectCommon( type_ );
			}else if( type_ == TYPE_DEVEL_NV_TOP ) {
				// Four rows and two pages wrap independently. Only page 0 acts on a confirm press.
				// Rows 0 and 1 open game and developer selection. Row 2 opens item selection
				// unless the item count has reached the game's capacity, in which case event 18
				// fires.
				int aNum = 4;
				if( canvas_.CheckKeyRepeat( UiCanvas.KEY_UP ) ) {
					select_ = ( select_ - 1 + aNum ) % aNum;
				}
				if( canvas_.CheckKeyRepeat( UiCanvas.KEY_DOWN ) ) {
					select_ = ( select_ + 1 ) % aNum;
				}

				int pageMax = 2;
				if( canvas_.CheckKeyRepeat( UiCanvas.KEY_LEFT ) ) {
					page_ = ( page_ - 1 + pageMax ) % pageMax;
				}
				if( canvas_.CheckKeyRepeat( UiCanvas.KEY_RIGHT ) ) {
					page_ = ( page_ + 1 ) % pageMax;
				}

				if( canvas_.CheckKeyPulse( UiCanvas.KEY_SKIP ) || 
					Config.DEBUG_CMD && canvas_.CheckKeyState( UiCanvas.KEY_DEBUG ) ) {
					if( page_ == 0 ) {
						if( select_ == 1 ) {
							SubForm aSubF = new SubForm( TYPE_DEVEL_NV_SELE_DEVELOPER );
							return this.Push( aSubF );
						}else if( select_ == 0 ) {
							SubForm aSubF = new SubForm( TYPE_DEVEL_NV_SELE_GAME );
							return this.Push( aSubF );
						}else if( select_ == 2 ) {
							data.GameData aGame = udat_.GetGameDevelGameData();
							int aItemNum = aGame.GetDevelItemNum();
							int aCapacity = aGame.GetDevelCapacity();
							if( aItemNum >= aCapacity ) {
								apdat_.ExecEvent( 18, null, null );
								return false;
							}
							SubForm aSubF = new SubForm( TYPE_DEVEL_NV_SELE_ITEM );
							aSubF.value1_ = select_;
							return this.Push( aSubF );
						}else {
							// Row 3 starts development. It needs the item cost to be no more than
							// base param 0 (event 100 otherwise) and more than one entry in
							// develBtmItemList_ (event 101 otherwise). It then counts one more
							// development and moves to the item animation.
							data.GameData aGame = udat_.GetGameDevelGameData();
							data.BaseGameData aBase = aGame.GetBaseGameData();
							int aCost = udat_.GetDevelItemCost();
							int aP = aBase.GetDataParam( 0 );
							if( aCost > aP ) {
								apdat_.ExecEvent( 100, null, null );
								return false;
							}
							if( udat_.develBtmItemList_.Size() <= 1 ) {
								apdat_.ExecEvent( 101, null, null );
								return false;
							}
							++aBase.develNum_;
							SubForm aSubF = new SubForm( TYPE_DEVEL_NV_ANIME_ITEM );
							aSubF.gameData_ = aGame;
							this.Push( aSubF );
							this.Pop();
						}
					}
				}else if( apdat_.IsPushSoftLabel( main.AppData.SOFT_MODORU ) ) {
					return this.Pop();
				}else if( apdat_.IsPushSoftLabel( main.AppData.SOFT_REMOVE ) ) {
				}
			}else if( type_ == TYPE_DEVEL_NV_SELE_DEVELOPER ) {
				Update_guestSelectCommon( type_ );
			}else if( type_ == TYPE_DEVEL_NV_SELE_GAME ) {
				Update_gameSelectCommon( type_ );
			}else if( type_ == TYPE_DEVEL_NV_SELE_ITEM ) {
				Update_itemSelectCommon( type_ );
			}else if( type_ == TYPE_DEVEL_NV_ANIME ) {
				// Page 0 runs the animation. Once animeData_[0] reaches 1, extra effects play on
				// top of it.
				if( page_ == 0 ) {
					Update_anime( type_ );
					bool timOk = false;
					if( animeData_[0] >= 1 ) {
						timOk = true;
					}
					if( timOk ) {
						if( frame_ % 4 == 1 ) {
							// Every fourth frame, effect 29 spawns at a random point in a 29 by 15
							// box whose left edge is 120 - 14 = 106.
							int aSizeX = 29;
							int aSizeY = 15;
							int aX = 120 - aSizeX / 2;
							int aY = 126;
							int aAX = aX + GameUtil.Random( aSizeX );
							int aAY = aY + GameUtil.Random( aSizeY );
							AddEffectAnime( 29, aAX, aAY, 0, 0 );
						}
						// Each GuestParamList entry is an int array holding frame, type, value and
						// item id, and it fires on the frame equal to its first element. Type 0
						// passes the value with style 8; any other type passes 1 - value with
						// style 28. Each entry also plays SE 24.
						for( int n = 0; n < GuestParamList.Size(); n++ ) {
							int[] j = (int[])GuestParamList.ElementAt( n );
							int k = frame_ - j[0];
							if( k == 0 ) {
								int aMX = 120;
								int aMY = 120;
								int type = j[1];
								int value = j[2];
								int itemId = j[3];
								if( type == 0 ) {
									AddEffectVStop( 25, aMX, aMY, 0, 8, value, itemId );
								}else {
									AddEffectVStop( 25, aMX, aMY, 0, 28, 1 - value, itemId );
								}
								apdat_.PlaySe( 24 );
							}
						}
					}
				}
				// Skip moves to page 1 only once animeData_[0] is 999. On page 1, the first press
				// jumps to frame 40, and the next press opens the parameter-up screen for the
				// development game.
				if( canvas_.CheckKeyPulse( UiCanvas.KEY_SKIP ) || 
					Config.DEBUG_CMD && canvas_.CheckKeyState( UiCanvas.KEY_DEBUG ) ) {
					if( page_ == 0 ) {
						if( animeData_[0] == 999 ) {
							frame_ = 0;
							page_ = 1;
						}
					}else if( page_ == 1 ) {
						if( frame_ < 40 ) {
							frame_ = 40;
						}else if( frame_ >= 40 ) {
							data.GameData aGame = udat_.GetGameDevelGameData();

							SubForm aSubF = new SubForm( TYPE_DEVEL_NV_PARAMUP );
							aSubF.gameData_ = aGame;
							this.Push( aSubF );

							return this.Pop();
						}
					}
				}
			}else if( type_ == TYPE_DEVEL_NV_ANIME_ITEM ) {
				// Holding skip runs Update_devel twice per frame. A press closes the screen only
				// once devel_[0] is 4 and devel_[1] has reached the last ANIME_DEVEL mark; it then
				// opens the second parameter-up screen and restores the main BGM.
				int loop = 1;
				if( canvas_.CheckKeyState( UiCanvas.KEY_SKIP ) ) {
					loop = 2;
				}
				for( int n = 0; n < loop; n++ ) {
					Update_devel();
				}

				if( canvas_.CheckKeyPulse( UiCanvas.KEY_SKIP ) || 
					Config.DEBUG_CMD && canvas_.CheckKeyState( UiCanvas.KEY_DEBUG ) ) {
					bool finish = devel_[0] == 4 && !( devel_[1] < ANIME_DEVEL[ANIME_DEVEL.Length - 1] );
					if( finish ) {
						SubForm aSubF = new SubForm( TYPE_DEVEL_NV_PARAMUP2 );
						this.Push( aSubF );
						apdat_.PlayBgmMain();
						return this.Pop();
					}
				}
			}else if( type_ == TYPE_DEVEL_NV_ANIME_STUDY ) {
				if( canvas_.CheckKeyPulse( UiCanvas.KEY_SKIP ) || 
					Config.DEBUG_CMD && canvas_.CheckKeyState( UiCanvas.KEY_DEBUG ) ) {
					return this.Pop();
				}
			}else if( type_ == TYPE_DEVEL_NV_DEVELSTART ) {
				// Every fourth frame, effect 29 spawns at a random point in the same 29 by 15 box
				// used by the development animation.
				if( frame_ % 4 == 1 ) {
					int aSizeX = 29;
					int aSizeY = 15;
					int aX = 120 - aSizeX / 2;
					int aY = 126;
					int aAX = aX + GameUtil.Random( aSizeX );
					int aAY = aY + GameUtil.Random( aSizeY );
					AddEffectAnime( 29, aAX, aAY, 0, 0 );
				}

				if( canvas_.CheckKeyPulse( UiCanvas.KEY_SKIP ) || 
					Config.DEBUG_CMD && canvas_.CheckKeyState( UiCanvas.KEY_DEBUG ) ) {
					// Skip shows popup 19 with no text and closes.
					apdat_.AddPopupMessage( 19, (string)null );
					this.Pop();
				}
			}else if( type_ == TYPE_DEVEL_NV_PARAMUP || 
					  type_ == TYPE_DEVEL_NV_PARAMUP2 || 
					  type_ == TYPE_DEVEL_NV_NEWGAME ) {
				// The WORKI_DEVEL_PARAMUP_FINISHANIME slot becomes 1 once the gains are applied;
				// the new-game type counts as finished from the start. Until then, SE 21 plays at
				// frame 1 of pages 0 and 1. After that, left and right switch between the two
				// pages, and the new-game type also toggles select_ between two rows.
				bool finishAnimeFlg = workI_[WORKI_DEVEL_PARAMUP_FINISHANIME] == 1;
				if( type_ == TYPE_DEVEL_NV_NEWGAME ) {
					finishAnimeFlg = true;
				}

				if( !finishAnimeFlg ) {
					if( page_ == 0 || page_ == 1 ) {
						if( frame_ == 1 ) {
							apdat_.PlaySe( 21 );
						}
					}
				}
				if( finishAnimeFlg ) {
					const int pageMax = 2;
					if( canvas_.CheckKeyRepeat( UiCanvas.KEY_LEFT ) ) {
						page_ = ( page_ - 1 + pageMax ) % pageMax;
					}
					if( canvas_.CheckKeyRepeat( UiCanvas.KEY_RIGHT ) ) {
						page_ = ( page_ + 1 ) % pageMax;
					}
				}
				if( type_ == TYPE_DEVEL_NV_NEWGAME ) {
					const int kindMax = 2;
					if( canvas_.CheckKeyRepeat( UiCanvas.KEY_UP ) ) {
						select_ = ( select_ - 1 + kindMax ) % kindMax;
					}
					if( canvas_.CheckKeyRepeat( UiCanvas.KEY_DOWN ) ) {
						select_ = ( select_ + 1 ) % kindMax;
					}
				}

				if( canvas_.CheckKeyPulse( UiCanvas.KEY_SKIP ) ) {
					// Before the gains are applied, each skip press jumps through the
					// ANIME_DEVEL_RESULT marks at indices 1 and 3 and the last mark, then moves to
					// the next page.
					if( !finishAnimeFlg ) {
						if( page_ == 0 ) {
							if( frame_ < ANIME_DEVEL_RESULT[1] ) {
								frame_ = ANIME_DEVEL_RESULT[1];
							}else if( frame_ < ANIME_DEVEL_RESULT[3] ) {
								frame_ = ANIME_DEVEL_RESULT[3];
							}else if( frame_ < ANIME_DEVEL_RESULT[ANIME_DEVEL_RESULT.Length - 1] ) {
								frame_ = ANIME_DEVEL_RESULT[ANIME_DEVEL_RESULT.Length - 1];
							}else {
								page_ = 1;
								frame_ = 0;
							}
						}else if( page_ == 1 ) {
							if( frame_ < ANIME_DEVEL_RESULT[1] ) {
								frame_ = ANIME_DEVEL_RESULT[1];
							}else if( frame_ < ANIME_DEVEL_RESULT[3] ) {
								frame_ = ANIME_DEVEL_RESULT[3];
							}else if( frame_ < ANIME_DEVEL_RESULT[ANIME_DEVEL_RESULT.Length - 1] ) {
								frame_ = ANIME_DEVEL_RESULT[ANIME_DEVEL_RESULT.Length - 1];
							}else {
								page_ = 2;
								frame_ = 0;

								// Leaving page 1 applies ary_develAdd_ to the development game.
								// Indices 0 to 3 go to params 3, 0, 1 and 2; indices 4 to 9 go to
								// generation popularity 0 to 5; index 10 onward goes to gender
								// popularity from 0. For example, index 7 adds to generation 3.
								// Setting the finish flag afterwards makes this run only once.
								data.GameData aGame = data.GameData.Get_develGameData();
								int[] aAry = udat_.ary_develAdd_;
								for( int n = 0; n < aAry.Length; n++ ) {
									int aVa = aAry[n];
									int aType = 0;
									if( n < 4 ) {
										if( n == 0 ) {
											aType = 3;
										}else if( n == 1 ) {
											aType = 0;
										}else if( n == 2 ) {
											aType = 1;
										}else if( n == 3 ) {
											aType = 2;
										}
										aGame.AddParam( aType, aVa );
									}else if( n < 10 ) {
										aType = n - 4;
										aGame.AddGenerationPopular( aType, aVa );
									}else {
										aType = n - 10;
										aGame.AddGenderPopular( aType, aVa );
									}
								}
								udat_.ChangeDevelParamState( 2 );
								page_ = 0;
								frame_ = 0;
								workI_[WORKI_DEVEL_PARAMUP_FINISHANIME] = 1;
							}
						}
					}else {
						// On the new-game screen, row 0 raises event 142 and closes. Row 1 opens a
						// name panel with the game's current name and argument 14, and
						// SetGameDataName1_onFinishMethod receives the result.
						if( type_ == TYPE_DEVEL_NV_NEWGAME ) {
							if( select_ == 0 ) {
								apdat_.ExecEvent( 142, null, null );
								return this.Pop();
							}else if( select_ == 1 ) {
								data.GameData aGame = this.gameData_;
								kfw.panel.MainPanel subP = new kfw.panel.MainPanel( "游戏的名字(全角７个字)", aGame.name_, 14 );
								subP.Show( canvas_, new kfw.panel.MainPanel.OnFinishMethod( this.SetGameDataName1_onFinishMethod ) );
							}
						}else {
							// For the other two types, when develParam_[3] is 2, the development
							// game's build state is updated by its uid_ before the form closes.
							if( udat_.develParam_[3] == 2 ) {
								data.GameData aGame = data.GameData.Get_develGameData();
								Proc_changeBuildState( aGame, aGame.uid_ );
							}
							return this.Pop();
						}
					}
				}else if( apdat_.IsPushSoftLabel( main.AppData.SOFT_MODORU ) ) {
					if( type_ == TYPE_DEVEL_NV_NEWGAME ) {
						apdat_.ExecEvent( 142, null, null );
						return this.Pop();
					}
				}
				return true;
			}else if( type_ == TYPE_DEVEL_NV_LOCATIONTEST ) {
				Update_locationTest();
			}else if( type_ == TYPE_APLAN_TOP_NEWVER ) {
				Update_activitySelectCommon( type_ );
			}else if( type_ == TYPE_APLAN_TOP_NEWVER_P2 ) {
				Update_eventCommon( type_ );
			}else if( type_ == TYPE_APLAN_TOP_FINISH ) {
				// Jingle 7 plays on frame 1. A skip press before frame 40 jumps to 40. The next
				// press applies effect_[1] according to effect_[0]: 1 adds popularity, 2 adds
				// hearts, and 9 adds to activity meter 0. Any other kind simply closes.
				if( frame_ == 1 ) {
					apdat_.PlayJingle( 7 );
				}
				if( canvas_.CheckKeyPulse( UiCanvas.KEY_SKIP ) || 
					Config.DEBUG_CMD && canvas_.CheckKeyState( UiCanvas.KEY_DEBUG ) ) {
					if( frame_ < 40 ) {
						frame_ = 40;
					}else if( frame_ >= 40 ) {
						data.ActivityData aData = this.activityData_;
						if( aData.effect_[0] == 1 ) {
							udat_.AddPopularActBonus( aData.effect_[1] );
							apdat_.AddPopupMessage( 21, "店人气\t" + aData.effect_[1] );
						}else if( aData.effect_[0] == 2 ) {
							udat_.AddHeart( aData.effect_[1] );
							apdat_.AddPopupMessage( 21, "满意点数\t" + aData.effect_[1] );
						}else if( aData.effect_[0] == 9 ) {
							udat_.AddActivityMeter( 0, aData.effect_[1] );
							apdat_.AddPopupMessage( 21, "活动点数\t" + aData.effect_[1] );
						}
						this.Pop();
					}
				}
			}else if( type_ == TYPE_VACATION_TOP ) {
				// A dialog with result_ 0 closes this screen. Any other result discards the
				// dialog, and selection continues this frame.
				if( dialog_ != null ) {
					if( dialog_.result_ == 0 ) {
						return this.Pop();
					}else {
						dialog_ = null;
					}
				}

				Update_vacationEventSelectCommon( type_ );
			}else if( type_ == TYPE_ASSO_CHALLENGE_TOP ) {
				Update_hscTopSelectCommon( type_ );
			}else if( type_ == TYPE_ASSO_CHALLENGE ) {
				Update_eventCommon( type_ );
			}else if( type_ == TYPE_ASSO_CHALLENGE_P2 ) {
				Update_3GuestSelectCommon( type_ );
			}else if( type_ == TYPE_ASSO_CHALLENGE_SELE_G ) {
				Update_guestSelectCommon( type_ );
			}else if( type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER ) {
				Update_eventCommon( type_ );
			}else if( type_ == TYPE_ASSO_CHALLENGE_BONUS ) {
				// SE 21 plays at frame 41. The first skip press before frame 40 jumps to 40, and
				// the next press adds the rank-up price.
				if( frame_ == 41 ) {
					apdat_.PlaySe( 21 );
				}
				if( canvas_.CheckKeyPulse( UiCanvas.KEY_SKIP ) || 
					Config.DEBUG_CMD && canvas_.CheckKeyState( UiCanvas.KEY_DEBUG ) ) {
					if( frame_ < 40 ) {
						frame_ = 40;
					}else {
						data.HscData aData = this.hscData_;
						data.BaseGameData aBaseData = apdat_.baseGameData_[aData.game_];
						// value1_ indexes RANKUP_ADDPRICE, and the amount is added to base param 3
						// of the challenged game and to param 3 of the owned titles of that game.
						int aPrice = data.HscData.RANKUP_ADDPRICE[value1_];
						aBaseData.AddParam( 3, aPrice );
						foreach( data.GameData aGame in udat_.gameDataList_ ) {
							if( aGame.baseGameDataId_ == aData.game_ ) aGame.AddParam( 3, aPrice );
						}
						this.Pop();
					}
				}
			}else if( type_ == TYPE_AS_RANKUP_TOWN ||
					  type_ == TYPE_AS_RANKUP_TOWN_AUTO ) {
				// Five rows wrap manually: up from 0 goes to 4, and down from 4 goes to 0. The
				// auto variant keeps select_ as it was given.
				if( type_ == TYPE_AS_RANKUP_TOWN ) {
					if( canvas_.CheckKeyRepeat( UiCanvas.KEY_UP ) ) {
						if( select_ == 0 ) {
							select_ = 4;
						}else {
							--select_;
						}
					}
					if( canvas_.CheckKeyRepeat( UiCanvas.KEY_DOWN ) ) {
						if( select_ == 4 ) {
							select_ = 0;
						}else {
							++select_;
						}
					}
				}

				if( canvas_.CheckKeyPulse( UiCanvas.KEY_SKIP ) || 
					Config.DEBUG_CMD && canvas_.CheckKeyState( UiCanvas.KEY_DEBUG ) ) {
					// Rows 1 to 4 show condition select_ - 1 from the terms of the current rank.
					if( select_ != 0 ) {
						data.RankUpTerm aTerm = this.apdat_.rankUpTerm_[udat_.nowRank_];
						int aTerm1 = aTerm.terms_[select_-1];
						// Condition ids below 9 map to events counted from
						// 55, and ids of 9 or more map to events from 157.
						// For example, id 10 gives event 158.
						int aEvent = aTerm1 < 9 ? 55 + aTerm1 : 157 + aTerm1-9;
						apdat_.ExecEvent( aEvent, null, null );
						return false;
					}else {
						// Row 0 attempts the rank-up. While UserData.rankup_ok is 0, every flag in
						// rankUpTerm_ch must be true, and upperNum counts the flags that are. A
						// nonzero rankup_ok skips the check.
						bool ok = true;
						int upperNum = 0;
						if( UserData.rankup_ok == 0 ) {
							for( int n = 0; n < RankUpTerm.rankUpTerm_ch.Length; n++ ) {
								if( RankUpTerm.rankUpTerm_ch[n] == false ) {
									ok = false;
								}else {
									++upperNum;
								}
							}
						}

						if( ok && type_ == TYPE_AS_RANKUP_TOWN ) {
							if( value1_ == 1 ) {
								apdat_.ExecEvent( 44, null, null );
							}
							// After UpRank, any activity still in state 0 with a non-negative
							// appearRank_ no higher than nowRank_ becomes state 1 and shows popup
							// 6.
							data.RankUpTerm.UpRank();
							const int _LEVEL_MAX = 5;
							for( int n = 0; n < apdat_.activityData_.Length; n++ ) {
								data.ActivityData aData = apdat_.activityData_[n];
								if( aData.state_ != 0 ) continue;
								if( aData.appearRank_ < 0 ) continue;
								if( aData.appearRank_ <= udat_.nowRank_ ) {
									aData.ChangeState( 1 );
									apdat_.AddPopupMessage( 6, aData.name_ );
								}
							}
							SubForm aSubF = new SubForm( TYPE_AS_RANKUP_TOWN_ANIME );
							this.Push( aSubF );
							apdat_.ExecEvent( 47, null, null );
							// Below rank 5 the event id is relative to the rank; rank 5 uses
							// event 53; above 5 no event is raised.
							if( udat_.nowRank_ < _LEVEL_MAX ) {
								// Example: nowRank_ 3 raises event 51, with strs[0] and the rank
								// joined by a tab.
								apdat_.ExecEvent( 49 + ( udat_.nowRank_ - 1 ), apdat_.save_.strs[0] + "\t" + udat_.nowRank_, null );
							}else if( udat_.nowRank_ == _LEVEL_MAX ) {
								apdat_.ExecEvent( 53, apdat_.save_.strs[0] + "\t" + udat_.nowRank_, null );
							}
							udat_.OffEventFlg( 131072 );
							this.Pop();
						}else if( type_ == TYPE_AS_RANKUP_TOWN ) {
							// When the conditions fail, event 46 fires if exactly three were met,
							// and event 45 otherwise. The auto variant just closes.
							if( upperNum == 3 ) {
								apdat_.ExecEvent( 46, null, null );
							}else {
								apdat_.ExecEvent( 45, null, null );
							}
						}else if( type_ == TYPE_AS_RANKUP_TOWN_AUTO ) {
							this.Pop();
						}
					}
				}else if( apdat_.IsPushSoftLabel( main.AppData.SOFT_MODORU ) ) {
					this.Pop();
				}
			}else if( type_ == TYPE_AS_RANKUP_TOWN_ANIME ) {
				// Jingle 7 plays at the first mark of page 1. value1_ counts frames from that mark
				// through page 2, and value2_ is cleared before the mark.
				if( page_ == 1 && 
					frame_ == TOWNRANKUP_ANIME_ALL[1][0] ) {
					apdat_.PlayJingle( 7 );
				}

				if( ( page_ == 1 && frame_ >= TOWNRANKUP_ANIME_ALL[1][0] ) ||
					page_ == 2 ) {
					value1_++;
				}else {
					value2_ = 0;
				}
				// Pages 0 and 1 advance on their own at their last mark. Skip closes the screen,
				// with the main BGM, only after page 2 has reached its last mark.
				if( page_ == 0 ) {
					if( frame_ >= TOWNRANKUP_ANIME_ALL[0][TOWNRANKUP_ANIME_ALL[0].Length-1] ) {
						page_ = 1;
						frame_ = 0;
					}
				}else if( page_ == 1 ) {
					if( frame_ >= TOWNRANKUP_ANIME_ALL[1][TOWNRANKUP_ANIME_ALL[1].Length-1] ) {
						page_ = 2;
						frame_ = 0;
					}
				}

				if( canvas_.CheckKeyPulse( UiCanvas.KEY_SKIP ) || 
					Config.DEBUG_CMD && canvas_.CheckKeyState( UiCanvas.KEY_DEBUG ) ) {
					if( page_ == 2 ) {
						if( frame_ >= TOWNRANKUP_ANIME_ALL[2][TOWNRANKUP_ANIME_ALL[2].Length-1] ) {
							apdat_.PlayBgmMain();
							return this.Pop();
						}
					}
				}
			}else {
				// Every type not handled above is delegated, and its result is returned.
				return UpdateGameRoomToReport();
			}
			return true;
		}
	}
}
