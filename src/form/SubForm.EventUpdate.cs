/*
 * Runs one frame of input and state changes for several event screens of SubForm, picked by type_:
 * the capture/game-room finish screen, a two-choice confirm screen for an activity plan or TM, the
 * association challenge menu, and the association challenge animation. Each screen is a small page
 * machine driven by page_ and frame_, and frame_ is reset to 0 on every page change. GuestList and
 * GuestParamList are read as parallel lists, one int[] of parameters per guest. Init_effValue
 * fills the effect values, Update_effValue animates them, and effValue_[row][3] is later read back
 * as the amount to commit.
 */
using data;
using game;
using java.util;
using kairo.common.cfg;
using kairo.unity.ui;
using main;

namespace form
{
	public partial class SubForm : MyFormBase
	{
		/// <summary>
		/// Branching uses the type_ field; the type argument is only passed on to Update_effValue
		/// and Init_effValue.
		/// </summary>
		public void Update_eventCommon(int type)
		{
			// Pages here are 0 for guest effects, 1 for an optional reserve bonus wait, 2 for the
			// value animation, 3 for the result text, after which rewards are committed and the
			// form pops.
			if (type_ == TYPE_VACATION_P2_CAP_FINISH || type_ == TYPE_GAMEROOM2_FINISH) {
				if (frame_ == 1 && page_ == 2) {
					apdat_.PlayJingle(14);
				}
				bool pass = false;
				bool effplus = false;
				if (page_ == 0) {
					// 人候補によって出るかエフェクトが違う
					// 盛上エフェクトと待機フレーム
					if (frame_ >= 100) {
						// pass only becomes true on page 0 at frame 100, so page 0 advances by
						// itself at that frame; pressing accept lets it advance from frame 80.
						pass = true;
					}
					// Both bounds equal frame_, so the window checks below hold on exactly one
					// frame per guest. For example, with cand[0] = 10 and a last CAP_JAMP_TIME
					// entry of 40, goFrame equals 20 only when frame_ is 30.
					int beginFrame = frame_;
					int endFrame = frame_;
					// とりあえず盛り上げ沸いたものとしてエフェクト
					const int AURA_MOUNT_FRAME = 140;
					const int DIV_NUM = 3;
					int IDX = GuestList.Size();
					int max_x_l = game.GameUtil.RateConvert(IDX, DIV_NUM, 10, YOKOLINE_POS_L2[0], YOKOLINE_POS_L2[1], true);
					int max_x_r = game.GameUtil.RateConvert(IDX, DIV_NUM, 10, YOKOLINE_POS_R2[0], YOKOLINE_POS_R2[1], true);
					int add_x = 0;
					for (int i = 0; i < GuestList.Size(); i++) {
						GuestData guestData = (GuestData)GuestList.ElementAt(i);
						int[] cand = (int[])GuestParamList.ElementAt(i);
						int goFrame = beginFrame - cand[0];
						int endFrame1 = endFrame - cand[0];
						// The first half of the guests is nudged 2 left and the rest 2 right. With
						// 5 guests, 5 / 2 = 2, so indices 0 and 1 get -2 and indices 2 to 4 get
						// +2.
						add_x = -2;
						if (i >= GuestList.Size() / 2) {
							add_x = 2;
						}
						if (goFrame <= CAP_JAMP_TIME[CAP_JAMP_TIME.Length - 1] / 2
							&& endFrame1 >= CAP_JAMP_TIME[CAP_JAMP_TIME.Length - 1] / 2
							) {
							int x = game.GameUtil.RateConvert(i, 0, IDX - 1, max_x_l, max_x_r, true);
							if (type_ == TYPE_VACATION_P2_CAP_FINISH) {
								int[] data = ActivityData.VAEFF_ICONDATA[cand[1]];
								// The last argument is 9 when cand[5] is 1 and 11 otherwise.
								int val = cand[5] != 1 ? 11 : 9;
								AddEffectVStop(23, x + add_x, AURA_MOUNT_FRAME - 30,
											0, data[0], data[1], cand[2], val);
								apdat_.PlaySe(24);
							} else if (type_ == TYPE_GAMEROOM2_FINISH) {
								int val = cand[5] != 1 ? 11 : 9;
								AddEffectVStop(23, x + add_x, AURA_MOUNT_FRAME - 30,
											0, 19, cand[1], cand[2], val);
								apdat_.PlaySe(24);
							}
						}
						// Aura guests get fire param 10 on the frame that matches the full last
						// jump time, later than the icon effect at half that time.
						if (goFrame <= CAP_JAMP_TIME[CAP_JAMP_TIME.Length - 1] && endFrame1 >= CAP_JAMP_TIME[CAP_JAMP_TIME.Length - 1]
							&& guestData.IsAura()) {
							guestData.SetFireParam(10);
						}
					}
				}
				else if (page_ == 1) {
					// 待機フレーム
				}
				else if (page_ == 2) {
					effplus = Update_effValue(type);
				}
				else if (page_ == 3) {
					textLay_.Frame();
				}
				if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT)
					|| (Config.DEBUG_CMD && canvas_.CheckKeyState(Canvas.KEY_DEBUG))
					|| pass) {
					if (page_ == 0) {
						if (frame_ >= 80) {
							// Page 1 is used only when ReserveList has entries; otherwise the
							// screen goes straight to the value animation.
							page_ = (ReserveList != null && ReserveList.Size() > 0) ? 1 : 2;
							frame_ = 0;
							// For the game room, param 2 is raised by cand[4] once per guest, at
							// the moment page 0 is left.
							if (type_ == TYPE_GAMEROOM2_FINISH) {
								for (int i = 0; i < GuestList.Size(); i++) {
									int[] cand = (int[])GuestParamList.ElementAt(i);
									GuestData guestData = (GuestData)GuestList.ElementAt(i);
									guestData.AddParam(2,
												cand[4]);
								}
							}
						}
					}
					else if (page_ == 1) {
						// pass is never set on this page, so it is left only by a key press made
						// after GetGameRoomSpBonusAllTime frames.
						if (frame_ >= GetGameRoomSpBonusAllTime()) {
							page_ = 2;
							frame_ = 0;
						}
					}
					else if (page_ == 2) {
						// Update_effValue must report completion first; a press during the
						// animation does nothing.
						if (effplus) {
							page_ = 3;
							frame_ = 0;
						}
					}
					else if (page_ == 3) {
						// The first press on unfinished text flushes it, and the next press
						// commits the results.
						if (textLay_.IsEnd()) {
							GameData gameData = null;
							if (type_ == TYPE_VACATION_P2_CAP_FINISH) {
								gameData = udat_.GetVacanceGameData();
							} else if (type_ == TYPE_GAMEROOM2_FINISH) {
								gameData = udat_.GetGameRoomGameData();
							}
							BaseGameData bgData = gameData.GetBaseGameData();
							// 活動ゲームINFO
							udat_.AddActivityMeter(0, effValue_[0][3]);
							bgData.AddDataParam(0, effValue_[1][3]);
							// 対象のお客さんに報酬
							for (int i = 0; i < GuestList.Size(); i++) {
								int[] cand = (int[])GuestParamList.ElementAt(i);
								GuestData guestData = (GuestData)GuestList.ElementAt(i);
								if (type_ == TYPE_VACATION_P2_CAP_FINISH) {
									// 活動なら変換処理を入れる
									ActivityData.AddBonusValue(cand[1], cand[2], guestData, gameData, GuestList);
								} else if (type_ == TYPE_GAMEROOM2_FINISH) {
									guestData.AddParam(cand[1], cand[2]);
								}
								// 影響は共通
								guestData.AddGameFavor(gameData.baseGameDataId_, 3);
								// Only guests with charaType_ 1 gain clerk popularity.
								if (guestData.charaType_ == 1) {
									guestData.AddClerkPopular(1);
								}
							}
							// 活動用社員の場合のみ↓
							if (type_ == TYPE_VACATION_P2_CAP_FINISH) {
								ActivityData actData = activityData_;
								// 交流の場合
								if (actData.vacationEffect_ == 7) {
									Update_friendData(3);
								}
								if (actData.discoverDevelItem_.Length > 0) {
									// 開発品の発掘
									int idx = game.GameUtil.Random(udat_.activityCapList_.Size());
									GuestData guestData = (GuestData)udat_.activityCapList_.ElementAt(idx);
									int di = game.GameUtil.Random(actData.discoverDevelItem_.Length);
									ItemData itemData = apdat_.itemData_[actData.discoverDevelItem_[di]];
									// 報告メッセージ
									SubForm sfrm = apdat_.ExecEvent(117, null, null);
									sfrm.humanCharaType_ = 1;
									sfrm.humanCharaIndex_ = guestData.id_;
									// 獲得表示
									SubForm frm2 = new SubForm(TYPE_GET_OBJ_FROM_CHARA);
									// ゲストIDで選択
									frm2.getObjFromDataId_ = guestData.id_;
									frm2.guestData_ = guestData;
									frm2.getObjType_ = 4;
									frm2.getObjValue_ = itemData.id_;
									apdat_.Push(frm2);
								}
							}
							// Friend data update 2 runs for both finish types, after the
							// type-specific rewards.
							Update_friendData(2);
							// TMの場合は、順位表示
							if (type_ == TYPE_GAMEROOM2_FINISH) {
								// The ranking form is given the same GuestParamList reference, not
								// a copy made here.
								SubForm formm = new SubForm(TYPE_GAMEROOM2_FINISH_BONUS);
								formm.GuestParamList = GuestParamList;
								Push(formm);
								for (int i = 0; i < GuestList.Size(); i++) {
									GuestData guestData = (GuestData)GuestList.ElementAt(i);
									// 参加済とする
									guestData.isJoinGameRoom_ = true;
									// ゲームルーム参戦後は新規ではない
									guestData.new_ = false;
								}
							}
							if (type_ == TYPE_VACATION_P2_CAP_FINISH) {
								apdat_.PlayBgmMain();
								// 結果ボーナス表示
								Push(new SubForm(TYPE_VACATION_P2_CAP_FINISH_BONUS));
								for (int i = 0; i < GuestList.Size(); i++) {
									GuestData guestData = (GuestData)GuestList.ElementAt(i);
									// 参加済とする
									guestData.isJoinGameRoom_ = true;
									// ゲームルーム参戦後は新規ではない
									guestData.new_ = false;
								}
							}
							// Pop comes after the bonus forms are pushed, and the return stops any
							// further handling on this frame.
							Pop();
							return;
						}
						else {
							textLay_.Flush();
						}
					}
				}
			}
			else if (type_ == TYPE_APLAN_TOP_NEWVER_P2 || type_ == TYPE_TM_P2) {
				// The two options wrap around with left and right; 0 confirms and 1 backs out.
				const int num = 2;
				if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT)) {
					select_ = (select_ - 1 + num) % num;
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT)) {
					select_ = (select_ + 1 + num) % num;
				}
				if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT)) {
					if (select_ == 0) {
						if (type_ == TYPE_APLAN_TOP_NEWVER_P2) {
							ActivityData actData = activityData_;
							// Confirming an activity changes its state to 2, fires event 66 and a
							// popup, subtracts its cost, and then falls through to the Pop below.
							actData.ChangeActState(2);
							apdat_.ExecEvent(66, actData.name_, null);
							apdat_.AddPopupMessage(14, actData.name_);
							apdat_.SubMoney(actData.GetCost(), 4);
						}
						else {
							TMData tmData = tmData_;
							int cost = tmData.joinCost_;
							// If the join cost cannot be paid, event 7 runs and the screen stays
							// open.
							if (!apdat_.ChPayMoney(cost)) {
								apdat_.ExecEvent(7, null, null);
								return;
							}
							// スタッフ選択画面
							SubForm frm = new SubForm(TYPE_TM_P3_CHARASELECT);
							// TMデータの参照先を渡す
							frm.tmData_ = tmData_;
							Push(frm);
							return;
						}
						Pop();
					}
					else {
						Pop();
						return;
					}
				}
				else {
					// Soft labels are checked only on frames where accept was not pressed.
					if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) { Pop(); return; }

					// The enemy info form is pushed without returning, so this screen stays
					// underneath it.
					if (apdat_.IsPushSoftLabel(AppData.SOFT_BATTLE)) {

						SubForm frm = new SubForm(TYPE_TM_P3ENEMYINFO);
						frm.tmData_ = tmData_;
						Push(frm);
					}
				}
			}
			else if (type_ == TYPE_ASSO_CHALLENGE) {
				// Left and right cycle only 0 and 1, and up goes to 2 (the members). From 2, down returns to 0.
				if (select_ == 2) {
					if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN)) {
						select_ = 0;
					}
				} else {
					const int num = 2;
					if (canvas_.CheckKeyRepeat(Canvas.KEY_UP)) {
						select_ = 2;
					}
					if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT)) {
						select_ = (select_ - 1 + num) % num;
					}
					if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT)) {
						select_ = (select_ + 1) % num;
					}
				}
				// Selection 2 opens the guideline view without popping this menu.
				if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT)) {
					if (select_ == 0) {
						int cost = hscData_.GetCost();
						// COSTMODE 1 charges money and 0 charges hearts; any other value charges
						// nothing before the presentation screen opens.
						if (HscData.COSTMODE == 1) {
							if (!apdat_.ChPayMoney(cost)) {
								apdat_.ExecEvent(7, null, null);
								return;
							}
						} else if (HscData.COSTMODE == 0) {
							if (!udat_.ChPayHeart(cost)) {
								apdat_.ExecEvent(8, null, null);
								return;
							}
						}
						// プレゼン選択画面
						SubForm frm = new SubForm(TYPE_ASSO_CHALLENGE_P2);
						// HSデータの参照先を渡す
						frm.hscData_ = hscData_;
						Push(frm);
						return;
					}
					else if (select_ == 1) {
						Pop();
						return;
					}
					else {
						// ガイドライン
						SubForm frm = new SubForm(TYPE_ASSO_CHALLENGE_SELE_G);
						frm.hscData_ = hscData_;
						Push(frm);
					}
				}
				else {
					if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {
						Pop();
						return;
					}

				}
			}
			else if (type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER) {
				// Holding accept on page 0 advances the animation three steps per frame instead of
				// one.
				int skip = (canvas_.CheckKeyState(Canvas.KEY_ACCEPT) && page_ == 0) ? 3 : 1;
				int skipi = 0;
				for (skipi = 0; skipi < skip; skipi++) {
					Update_anime(type_);
				}
				if (frame_ == 1 && page_ == 2) {
					apdat_.PlayJingle(14);
				}
				bool pass = false;
				bool effplus = false;
				if (page_ == 0) {
					// Sound 15 plays when animeData_[1] is 1 and animeData_[0] is 2, 5 or 8, every
					// third step starting at 2.
					if (animeData_[1] == 1) {
						if (animeData_[0] == 2 || animeData_[0] == 5 || animeData_[0] == 8) {
							apdat_.PlaySe(15);
						}
					}
				} else if (page_ == 2) {
					effplus = Update_effValue(type);
				}
				else if (page_ == 1) {
					textLay_.Frame();
				}
				if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT)
					|| (Config.DEBUG_CMD && canvas_.CheckKeyState(Canvas.KEY_DEBUG))
					|| pass) {
					if (page_ == 0) {
						// animeData_[0] of 999 marks the end of the animation; accept does nothing
						// before that.
						if (animeData_[0] == 999) {
							page_ = 1;
							frame_ = 0;
							// 成長メッセージ表示保存
							HscData hscData = hscData_;
							string message = "";
							if (IsAchieveHighScore(hscData)) {
								message = "成功了！刷新了记录！";
							} else {
								message = "没有刷新记录<br>下次接着努力吧。";
							}
							textLay_ = new TextLayout();
							textLay_.SetSize(173, 35);
							textLay_.SetLineSpace(6);
							textLay_.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
							textLay_.SetText(message);
							textLay_.SetAnchor(2);
							textLay_.SetSpeed(1500);
							// Slots holding -1 in hscGuestAry_ are empty and skipped.
							for (int i = 0; i < udat_.hscGuestAry_.Length; i++) {
								int idx = udat_.hscGuestAry_[i];
								if (idx != -1) {
									GuestData guestData = apdat_.guestData_[idx];
									if (guestData.IsAura()) {
										guestData.SetFireParam(10);
									}
								}
							}
						}
					}
					else if (page_ == 2) {
						// 読込完了後
						if (effplus) {
							BaseGameData bgData = apdat_.baseGameData_[hscData_.game_];
							// 活動ゲームINFO
							udat_.AddActivityMeter(0, effValue_[0][3]);
							bgData.AddDataParam(0, effValue_[1][3]);
							// The high-score check runs before LvUp, so it sees the record from
							// before the level change.
							bool rankover = IsAchieveHighScore(hscData_);
							if (rankover) {
								hscData_.LvUp();
							}
							apdat_.PlayBgmMain();
							// This path switches the current form to frmGame_ and returns without
							// calling Pop.
							formMan_.ChangeCurrentForm(apdat_.frmGame_);
							Update_friendData(1);
							if (!rankover) {
								// pri_score adds hscValue_[i][0] for each stage whose threshold 2
								// + 3i the animation reached. With animeData_[0] = 6, stages 0 and
								// 1 are added and the loop stops at stage 2, since 8 > 6.
								int pri_score = 0;
								for (int i = 0; i < hscValue_.Length; i++) {
									if (animeData_[0] < 2 + 3 * i) {
										break;
									}
									pri_score += hscValue_[i][0];
								}
								hscData_.priScore_ = pri_score;
							}
							for (int j = 0; j < udat_.hscGuestAry_.Length; j++) {
								if (udat_.hscGuestAry_[j] != -1) {
									apdat_.guestData_[udat_.hscGuestAry_[j]].AddGameFavor(bgData.id_, 1);
								}
							}

							// Event 219, and event 131 on a failed attempt, run only if they have
							// not run before.
							if (!apdat_.CheckAlreadyEvent(219)) {
								apdat_.ExecEvent(219, null, null);
							}
							if (!rankover && !apdat_.CheckAlreadyEvent(131)) {
								apdat_.ExecEvent(131, null, null);
							}
							return;
						}
					}
					else if (page_ == 1) {
						// Page 1 turns into page 2 here: it reads the current meters, computes the
						// gains, and sets up the value animation.
						if (textLay_.IsEnd()) {
							HscData hscData = hscData_;
							// 最高記録更新なら、記録画面表示
							bool rankover = IsAchieveHighScore(hscData);
							if (rankover) {
								// 昇格街の自動通過
								apdat_.ExecEvent(73, null, null);
								// 昇格演出
								apdat_.ExecEvent(74, null, null);
								// 昇格画面へ移動
								SubForm frm = new SubForm(TYPE_ASSO_CHALLENGE_BONUS);
								frm.hscData_ = hscData_;
								frm.baseGameData_ = apdat_.baseGameData_[hscData_.game_];
								frm.value1_ = hscData_.rank_; // 達した階級
								apdat_.Push(frm);
								// hscAchieveNum_ counts the record-breaking runs.
								udat_.hscAchieveNum_++;
							}
							BaseGameData bgData = apdat_.baseGameData_[hscData.game_];
							int actm1_ = 0;
							int actm2_ = 0;
							int actm3_ = 0;
							actm1_ = udat_.actMeter_[0];
							actm2_ = udat_.actMeter_[1];
							actm3_ = udat_.actMeter_[2];
							// 評判の計算
							int[][] effRes = JTool.MakeArray<int[][]>(new int[] { 2, 6 });
							int[] upValue = GetGameRoomUpValue(bgData);
							int baseVal1 = upValue[0];
							int baseVal2 = upValue[1];
							if (rankover) {
								// A new record replaces the first gain with rank * 2 + 5 +
								// Random(5) - 2, passed through ClampMax with 99, and triples the
								// second gain. For example, rank 3 with a random 0 gives 9.
								baseVal1 = (hscData_.rank_ * 2) + 5 + GameUtil.Random(5) - 2;
								baseVal1 = AppData.ClampMax(baseVal1, 99);
								baseVal2 *= 3;
							}
							// Row 0 animates activity meter 1 and row 1 animates game param 0.
							// Columns 0, 1 and 4 hold the starting value, column 2 the target, and
							// column 3 the delta.
							effRes[0][0] = actm2_;
							effRes[0][1] = actm2_;
							effRes[0][2] = actm2_ + (baseVal1);
							effRes[0][4] = actm2_;
							effRes[0][3] = baseVal1;
							effRes[1][0] = bgData.GetDataParam(0);
							effRes[1][1] = effRes[1][0];
							effRes[1][2] = bgData.GetVirtualAddData(0, baseVal2);
							effRes[1][4] = effRes[1][0];
							effRes[1][3] = baseVal2;
							int[][] effIdx = JTool.MakeArray<int[][]>(new int[] { 1, 3 });
							effIdx[0][0] = actm1_;
							effIdx[0][1] = actm2_;
							effIdx[0][2] = actm3_;
							Init_effValue(type, effRes, effIdx);
							// Page 2 then runs Update_effValue until it reports completion, and
							// the committed values come from effRes column 3.
							page_ = 2;
							frame_ = 0;
						}
						else {
							textLay_.Flush();
						}
					}
				}
			}
		}
	}
}
