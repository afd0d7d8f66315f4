/*
 * Runs one frame of a two-page debug menu. It rebuilds the row labels in TEXT_P0 from the current
 * save, user and app data, then reads the keypad to move the cursor and act on the selected row.
 * Page 0 (state_ 0) edits calendar, money, rank and points directly, sets cheat flags that raise
 * levels, popularity or friendship, and pushes many SubForm screens. Page 1 prepares and launches
 * a tournament with debug character, key and mode settings. Both pages share select_ as the cursor
 * and switch pages from row 0, and the back soft label pops the form.
 */
using System;

using java.util;
using kairo.unity.ui;
using kairo.unity.util;
using main;
using data;
using game;

namespace form{
	public partial class DebugForm : MyFormBase {
		/// <summary>
		/// On page 0 each row handler is matched by counting ite up from 0, in the same order as
		/// the entries of TEXT_P0. A row added to the label table must be added at the same
		/// position among the handlers, or every later row acts under the wrong label. The method
		/// returns the result of a Push or Pop on some paths, false on two early exits, and true
		/// otherwise.
		/// </summary>
		public bool Update_other() {
					// Only the first tab-separated field of the selected talk is shown in its row.
					// ch_talks is used here as an index before any key handling, so it must
					// already be valid for AppData.talks_.
					string str = AppData.talks_[ch_talks];
					string[] ary = StringUtil.Split(str, "\t");
					string disp = ary[0];
					// Both pages use this count to wrap state_ on their row 0, so state_ only
					// takes the values 0 and 1.
					int STATE_MAX=2;
					// The table is rebuilt on every call, so the labels show values changed in the
					// previous frame. Each entry pairs a label with a value text. Year, month,
					// week, news and talk indices are shown plus 1 so they count from 1. On page 0
					// the table's Length is also the row count for cursor wrap.
					TEXT_P0 = new string[][]{ 
						new string[]{ "<< 下一页"+state_+" >> ", "　　　　"},
						new string[]{ "年", "　　"+(apdat_.save_.ints[AppData.SAVEI_YEAR]+1)},
						new string[]{ "月", "　　"+(apdat_.save_.ints[AppData.SAVEI_MONTH]+1)},
						new string[]{ "周", "　　"+(apdat_.save_.ints[AppData.SAVEI_WEEK]+1)},
						new string[]{ "金钱(决定+)", "　　"+AppData.CommaSeparate(apdat_.save_.lngs[AppData.SAVEL_MONEY])+"万"},
						new string[]{ "大会排名", "　　"+rankStr[udat_.tmTotalData_[UserData.TTD_DATA_RANK]]},
						new string[]{ "大会point", "　　"+udat_.tmTotalData_[UserData.TTD_DATA_POINT]},
						new string[]{ "活動LvMax", "　　"+on_off[ch_maxLv_activity]},
						new string[]{ "客人LvMax", "　　"+on_off[ch_maxLv_guest]},
						new string[]{ "菜单全部open", "　　"+on_off[menu_open]},
						new string[]{ "检查报纸", "　　"+(ch_news+1)+":"+apdat_.newsTitles_[ch_news] },
						new string[]{ "检查会话", "　　"+(ch_talks+1)+":"+disp },
						new string[]{ "游戏的技术MAX", "　　"+on_off[ch_gameLvMax] },
						new string[]{ "店铺人气MAX", "　　"+on_off[ch_storePopularMax] },
						new string[]{ "eventFlg_open", "　　"+on_off[ch_eventFlg] },
						new string[]{ "ｹﾞｰﾑ要素open", "　　"+on_off[ch_gameElement] },
						new string[]{ "ｹﾞｰﾑ要素open2", "　　"+on_off[ch_gameElement2] } ,
						new string[]{ "ch_MAX(決定)", "" } ,
						new string[]{ "BGM_テスト", ""+AppData.SOUND_FILENAME[0][ch_bgmIndex] } ,
						new string[]{ "SE_テスト", ""+AppData.SOUND_FILENAME[1][ch_seIndex] } ,
						new string[]{ "获得活动P"+ch_activityPoint+" (v,s,lv)=("+udat_.actMeter_[0]+","+udat_.actMeter_[1]+","+udat_.actMeter_[2]+")", "" } ,
						new string[]{ "点数ＭＡＸ", ""+on_off[ch_openPointMax] } ,
						new string[]{ "最高排名OK", ""+on_off[game.UserData.rankup_ok] } ,
						new string[]{ "ch_仲良しALL", ""+on_off[ch_goodFriend] } ,
						new string[]{ "ch_ランク達成(決定)", "" } ,
						new string[]{ "ch_全員ｵｰﾗ(決定)", "" } ,
						new string[]{ "ch_全ｹﾞｰﾑ機世代人気MAX(決定)", "" } ,
						new string[]{ "ch_拡張(決定)", "★"+(ch_extend+1)+" : "+game.UserData.EXTENSIONMODE_NAME[game.UserData.EXTEND_DATA[ch_extend][0]]+""+game.UserData.EXTEND_DATA[ch_extend][1] } ,
						new string[]{ "ch_季節ｲﾍﾞﾝﾄ(決定)", "" } ,
						new string[]{ "ch_専門ｺｰﾅｰ発見(決定)", "　　"+apdat_.spCornerData_[ch_spconner_discover].name_ } ,
						new string[]{ "ch_ｽｺｱﾎﾞｰﾅｽ(決定)", "" } ,
						new string[]{ "ch_ﾊｲｽｺｱﾁｬﾚﾝｼﾞｸﾘｱ(決定)", "　　　　　"+on_off[data.HscData.CH_HSC_OK] } ,
						new string[]{ "ch_お客来場(決定)", "　　　" } ,
						new string[]{ "ch_NEWGAME(決定)", "　　　" } ,
						new string[]{ "ch_獲得obj(決定)", "　 "+SubForm.CH_TYPE_GET_NAME[chW_itemGet_type] } ,
						new string[]{ "ch_獲得obj_item", "　 "+SubForm.ITEMGETTYPE_NAME[chW_itemGet] } ,
						new string[]{ "ch_大会ﾎﾞｰﾅｽ(決定)", "　　　" } ,
						new string[]{ "ch_大会ﾎﾞｰﾅｽ達成(決定)", "　　　" } ,
						new string[]{ "ch_ｸﾘｱﾎﾟｲﾝﾄ(決定)", "　　　" } ,
						new string[]{ "ch_ﾚﾎﾟｰﾄ(決定)", "　　　" } ,
						new string[]{ "ch_活動Lv(決定)", "　　　" } ,
						new string[]{ "ch_開発_item(決定)", "　　　" } ,
						new string[]{ "ch_開発_study(決定)", "　　　" } ,
						new string[]{ "ch_開発_結果(決定)", "　　　" } ,
						new string[]{ "ch_開発_ﾛｹﾃ結果(決定)", "　　　" } ,
						new string[]{ "ch_5人仲良し(決定)", "　　　" } ,
						new string[]{ "ch_10人仲良し(決定)", "　　　" } ,
						new string[]{ "ch_仲良し(決定)", "　　　"+BE_FRIEND_STR[ch_beFriend] } ,
						new string[]{ "ch_世代_ﾎﾞｰﾅｽUP(決定)", "　　　" } ,
						new string[]{ "ch_世代_情報ALL(決定)", "　　　" } ,
						new string[]{ "ch_専門ｺｰﾅｰTOP(決定)", "　　　" } ,
					};
					if( state_==0 ){
						if (TEXT_P0 == null)
							return false;

						// Up and down wrap across all rows. From row 0, up goes to the last
						// row.
						int MAX = TEXT_P0.Length;
						if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
							select_ = (select_ - 1 + MAX) % MAX;

						if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
							select_ = (select_ + 1) % MAX;

						// These two lines keep a window of DISP_ROW rows around the cursor. For
						// example, with DISP_ROW 10, moving select_ to 12 from scrollValue_ 0 sets
						// scrollValue_ to 12-10+1 = 3, so rows 3 to 12 are visible.
						if(scrollValue_>select_)  scrollValue_ = select_;
						if(scrollValue_+DISP_ROW<=select_)  scrollValue_ =select_-DISP_ROW+1;

						// Each test `select_ == ite++` compares first and then advances, so the
						// block that matches has the same index as its row in TEXT_P0.
						int ite=0;
						// Row 0 flips between the two pages. Left, right and select all toggle,
						// because STATE_MAX is 2. The flip only happens with select_ at 0, so the
						// other page also starts at row 0.
						if (select_ == ite++) {
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
								state_ = (state_ - 1 + STATE_MAX) % STATE_MAX;

							if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
								state_ = (state_ + 1) % STATE_MAX;

							if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT))
								state_ = (state_ + 1) % STATE_MAX;

						}
						// The stored year is clamped to 0..100 and shown plus 1, so the row reads
						// 1 to 101.
						if (select_ == ite++) {
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
								apdat_.save_.ints[AppData.SAVEI_YEAR] = AppData.ClampMin(apdat_.save_.ints[AppData.SAVEI_YEAR] - 1, 0);

							if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
								apdat_.save_.ints[AppData.SAVEI_YEAR] = AppData.ClampMax(apdat_.save_.ints[AppData.SAVEI_YEAR] + 1, 100);

						}
						if (select_ == ite++) {
							// Adding 12 before the % keeps the left side non-negative, since C# %
							// keeps the dividend's sign. From 0, left gives (0-1+12)%12 = 11. The
							// row shows the value plus 1, so months read 1 to 12.
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
								apdat_.save_.ints[AppData.SAVEI_MONTH] = (apdat_.save_.ints[AppData.SAVEI_MONTH] - 1 + GameForm.YEAR_MONTH) % GameForm.YEAR_MONTH;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
								apdat_.save_.ints[AppData.SAVEI_MONTH] = (apdat_.save_.ints[AppData.SAVEI_MONTH] + 1 + GameForm.YEAR_MONTH) % GameForm.YEAR_MONTH;
						}
						// The week wraps within GameForm.MONTH_WEEK in the same way as the month
						// above.
						if (select_ == ite++) {
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
								apdat_.save_.ints[AppData.SAVEI_WEEK] = (apdat_.save_.ints[AppData.SAVEI_WEEK] - 1 + GameForm.MONTH_WEEK) % GameForm.MONTH_WEEK;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
								apdat_.save_.ints[AppData.SAVEI_WEEK] = (apdat_.save_.ints[AppData.SAVEI_WEEK] + 1 + GameForm.MONTH_WEEK) % GameForm.MONTH_WEEK;
						}
						if (select_ == ite++) {
							// Left and right step by 10000 within -10000000..1000000000. Select adds
							// 1000000 under the same cap. The row prints the value with a 万
							// suffix.
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
								apdat_.save_.lngs[AppData.SAVEL_MONEY] = AppData.ClampMin(apdat_.save_.lngs[AppData.SAVEL_MONEY] - 10000, -10000000);

							if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
								apdat_.save_.lngs[AppData.SAVEL_MONEY] = AppData.ClampMax(apdat_.save_.lngs[AppData.SAVEL_MONEY] + 10000, 1000000000);
							if (canvas_.CheckKeyRepeat(Canvas.KEY_ACCEPT))
								apdat_.save_.lngs[AppData.SAVEL_MONEY] = AppData.ClampMax(apdat_.save_.lngs[AppData.SAVEL_MONEY] + 1000000, 1000000000);
						}
						// The rank wraps over six values, 0 to 5, and the stored value indexes
						// rankStr in the label. Right from 5 gives (5+1+6)%6 = 0.
						if (select_ == ite++) {
							int RANK_MAX = 6;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
								udat_.tmTotalData_[UserData.TTD_DATA_RANK] = (udat_.tmTotalData_[UserData.TTD_DATA_RANK] - 1 + RANK_MAX) % RANK_MAX;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
								udat_.tmTotalData_[UserData.TTD_DATA_RANK] = (udat_.tmTotalData_[UserData.TTD_DATA_RANK] + 1 + RANK_MAX) % RANK_MAX;
						}
						// Points move in steps of 50 with no clamp, so they can go below zero.
						if (select_ == ite++) {
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
								udat_.tmTotalData_[UserData.TTD_DATA_POINT] -= 50;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
								udat_.tmTotalData_[UserData.TTD_DATA_POINT] += 50;
						}
						// Any of the three keys sets the display flag to 1 and adds 100000000 to
						// activity meter 0. Every further press adds the same amount again.
						if (select_ == ite++) {
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT) || canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT) || canvas_.CheckKeyRepeat(Canvas.KEY_ACCEPT)) {
								ch_maxLv_activity = 1;
								udat_.AddActivityMeter(0, 100000000);
							}
						}
						if (select_ == ite++) {
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT) || canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT) || canvas_.CheckKeyRepeat(Canvas.KEY_ACCEPT)) {
								ch_maxLv_guest = 1;
								// Only guests with charaType_ 0 are raised. Each of them gets 100
								// LvUp calls per press.
								for (int i = 0; i < apdat_.guestData_.Length; i++) {
									GuestData gd = apdat_.guestData_[i];
									if (gd.charaType_ != 0) continue;
									for (int j = 0; j < 100; j++)
										gd.LvUp();
								}
							}
						}
						// menu_open toggles between 0 and 1. The side effects run only when the
						// value differs from base_, which is saved before the keys are read. Two
						// of these keys firing in one frame flip the value twice, so nothing runs.
						if (select_ == ite++) {
							int base_ = menu_open;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
								menu_open = (menu_open - 1 + 2) % 2;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
								menu_open = (menu_open + 1 + 2) % 2;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_ACCEPT))
								menu_open = (menu_open + 1 + 2) % 2;
							if (base_ != menu_open) {
								// All 32 event flag bits are set one at a time, the join count is
								// set to 1 and the first tournament entry goes to state 1. This
								// runs whether the toggle turned on or off.
								for (int i = 0; i < 32; i++)
									udat_.OnEventFlg(1 << i);
								udat_.tmTotalData_[UserData.TTD_NUM_JOIN] = 1;
								apdat_.tmData_[0].ChangeState(1);
							}
						}
						// The news index wraps over newsTitles_. Accept pushes the form built for
						// the selected news, with null as the second argument. An empty title
						// array would make the modulo divide by zero.
						if (select_ == ite++) {
							int MAX_news = apdat_.newsTitles_.Length;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
								ch_news = (ch_news - 1 + MAX_news) % MAX_news;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
								ch_news = (ch_news + 1 + MAX_news) % MAX_news;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_ACCEPT)) {
								apdat_.Push(SubForm.MakeNews(ch_news, null));
							}
						}
						// The talk index wraps over AppData.talks_. Accept pushes a talk form for
						// it, with the literal "<x>" as the second argument.
						if (select_ == ite++) {
							int MAX_talks = AppData.talks_.Length;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
								ch_talks = (ch_talks - 1 + MAX_talks) % MAX_talks;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
								ch_talks = (ch_talks + 1 + MAX_talks) % MAX_talks;
							if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT)) {
								SubForm form = SubForm.MakeTalkForm(ch_talks, "<x>");
								apdat_.Push(form);
							}
						}
						// Unlike the level row, this row sets gameLv_ to 99 for every guest of any
						// type. It also sets the static debug_playerAbilityEva to 1000.
						if (select_ == ite++) {
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT) || canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT) || canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT)) {
								ch_gameLvMax = 1;
								game.GameMachine.debug_playerAbilityEva = 1000;
								for (int i = 0; i < apdat_.guestData_.Length; i++) {
									GuestData gd = apdat_.guestData_[i];
									gd.gameLv_ = 99;
								}
							}
						}
						// Each press adds another 10000 to popularActBonus_, so the bonus keeps
						// growing.
						if (select_ == ite++) {
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT) || canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT) || canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT)) {
								ch_storePopularMax = 1;
								udat_.popularActBonus_ += 10000;
							}
						}
						// Sets the same 32 flag bits as the menu row but leaves the tournament
						// data untouched.
						if (select_ == ite++) {
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT) || canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT) || canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT)) {
								ch_eventFlg = 1;
								for (int i = 0; i < 32; i++)
									udat_.OnEventFlg(1 << i);
							}
						}
						if (select_ == ite++) {
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT) || canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT) || canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT)) {
								ch_gameElement = 1;
								OpenGameElement(false);
							}
						}
						// This row differs from the one above only in passing true to
						// OpenGameElement.
						if (select_ == ite++) {
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT) || canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT) || canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT)) {
								ch_gameElement2 = 1;
								OpenGameElement(true);
							}
						}
						// This row has no braces, so the `if` on the next line is its whole body.
						// Accept opens game elements with true and applies every extension. It
						// then fills free map tiles with random games and closes this form.
						if (select_ == ite++)
							if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT)) {
								ch_gameElement2 = 1;
								OpenGameElement(true);
								// Each entry writes its two values into extension slots 2 and 3,
								// then calls SetExtensionAddress and ExtendStore. The store is
								// extended once per entry, in table order, reusing the same two
								// slots.
								for (int i = 0; i < game.UserData.EXTEND_DATA.Length; i++) {
									int[] ary_ = game.UserData.EXTEND_DATA[i];
									apdat_.frmGame_.extension_[2] = ary_[0];
									apdat_.frmGame_.extension_[3] = ary_[1];
									apdat_.frmGame_.SetExtensionAddress();
									apdat_.frmGame_.ExtendStore();
								}
								// mapchip_ is indexed [y][x], and each row has its own length.
								// Tiles that already hold a machine, or whose buildAreaInfo_ is
								// nonzero, are skipped.
								for (int y = 0; y < apdat_.mapchip_.Length; y++) {
									for (int x = 0; x < apdat_.mapchip_[y].Length; x++) {
										game.Mapchip map = apdat_.mapchip_[y][x];
										if (map.GetGameMachine() != null) continue;
										MapchipData md = map.GetMapchipData();
										if (md.buildAreaInfo_ != 0) continue;
										GameData gd = null;
										int ii = -1;
										// Up to 10 random picks look for a game whose base mapchip
										// has game data. If all 10 fail, gd is null and nothing is
										// built on the tile.
										for (int n = 0; n < 10; n++)	//  １０回試行
										{
											// The value from Random is used directly as an index
											// into gameDataList_.
											ii = game.GameUtil.Random(udat_.gameDataList_.Size());		//  ゲームデータ１～ＭＡＸのランダムな番号
											gd = (GameData)udat_.gameDataList_.ElementAt(ii);		//  ゲームデータ１つを引き上げる
											MapchipData result_mapChip = gd.GetBaseGameData().GetMapchipData();
											if (result_mapChip.GetGameData() == null) { gd = null; continue; }
											break;
										}
										// When all ten picks fail, gd is null and this tile is
										// left unbuilt.
										if (gd == null) continue;
										// The chosen index, game and tile frame go into static
										// fields of BaseGameData before Build is called. Build
										// also receives the game and frame as arguments, and the
										// tile position as {x, y}.
										data.BaseGameData.buildGameDataIndex = ii;
										data.BaseGameData.buildGameData = gd;
										data.BaseGameData.buildMapchipFrame = data.SpCornerData.GetSetTileDirectInfo(map);
										data.BaseGameData.Build(new int[] { x, y }, gd, data.BaseGameData.buildMapchipFrame, false, false);
									}
								}

								// The form closes only after every tile has been processed.
								base.Pop();
							}
						// The BGM index wraps over SOUND_FILENAME[0], and accept plays the
						// selected track.
						if (select_ == ite++) {
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
								ch_bgmIndex = (ch_bgmIndex - 1 + AppData.SOUND_FILENAME[0].Length) % AppData.SOUND_FILENAME[0].Length;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
								ch_bgmIndex = (ch_bgmIndex + 1 + AppData.SOUND_FILENAME[0].Length) % AppData.SOUND_FILENAME[0].Length;
							if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT))
								apdat_.PlayBgm(ch_bgmIndex);
						}
						if (select_ == ite++) {
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
								ch_seIndex = (ch_seIndex - 1 + AppData.SOUND_FILENAME[1].Length) % AppData.SOUND_FILENAME[1].Length;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
								ch_seIndex = (ch_seIndex + 1 + AppData.SOUND_FILENAME[1].Length) % AppData.SOUND_FILENAME[1].Length;
							// The sound-effect number is offset by AppData.BGM.Length, so sound
							// effects follow the BGM entries in one numbering. For example, with 5
							// BGM entries, SE index 2 plays sound 7.
							if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT))
								apdat_.PlaySe(ch_seIndex + AppData.BGM.Length);
						}
						// The amount moves in steps of 10 within 0..10000. Accept adds it to meter
						// 0, and the label shows meters 0 to 2.
						if (select_ == ite++) {
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
								ch_activityPoint = AppData.ClampMin(ch_activityPoint - 10, 0);
							if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
								ch_activityPoint = AppData.ClampMax(ch_activityPoint + 10, 10000);
							if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT))
								udat_.AddActivityMeter(0, ch_activityPoint);
						}
						// OpenGamePoint runs whenever the two-state toggle actually changes, in
						// either direction.
						if (select_ == ite++) {
							int ch_MAX = 2;
							int base_ = ch_openPointMax;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
								ch_openPointMax = (ch_openPointMax - 1 + ch_MAX) % ch_MAX;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
								ch_openPointMax = (ch_openPointMax + 1 + ch_MAX) % ch_MAX;
							if (base_ != ch_openPointMax)
								OpenGamePoint();
						}
						// The flag is flipped as 1 minus its value. It stays within 0 and 1 only
						// if it starts there, and it indexes on_off in the label.
						if (select_ == ite++) {
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT) || canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
								game.UserData.rankup_ok = 1 - game.UserData.rankup_ok;
						}
						if (select_ == ite++) {
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT) || canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT) || canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT)) {
								ch_goodFriend = 1;
								for (int i = 0; i < apdat_.guestData_.Length; i++) {
									GuestData gd = apdat_.guestData_[i];
									if (gd.charaType_ != 0) continue;
									// goodFriend_appearWin_ is indexed with the same j, which is
									// bounded by goodFriend_.Length, so it must be at least as
									// long.
									for (int j = 0; j < gd.goodFriend_.Length; j++) {
										gd.goodFriend_[j] = 1000;
										gd.goodFriend_appearWin_[j] = true;
									}
								}
							}
						}
						// The rank goes up only while nowRank_ is below 5. The animation form is
						// then pushed, and this form is popped in the same frame.
						if (select_ == ite++)
							if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT)) {
								if (udat_.nowRank_ < 5)
									data.RankUpTerm.UpRank();
								SubForm form = new SubForm(SubForm.TYPE_AS_RANKUP_TOWN_ANIME);
								base.Push(form);
								base.Pop();
							}
						if (select_ == ite++)
							if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT)) {
								// Every guest of any type gets SetFireParam with
								// PARAM_VALUE_MAX[2]. The form then pops and the method returns
								// false.
								for (int i = 0; i < apdat_.guestData_.Length; i++) {
									GuestData gd = apdat_.guestData_[i];
									gd.SetFireParam(GuestData.PARAM_VALUE_MAX[2]);
								}
								base.Pop();
								return false;
							}
						if (select_ == ite++)
							if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT)) {
								// For each machine, every generation index up to
								// generationData_.Length gets 999 added. GetStorePopular is called
								// once, after all machines are raised.
								for (int i = 0; i < udat_.gameMachineList_.Size(); i++) {
									game.GameMachine machine = (game.GameMachine)udat_.gameMachineList_.ElementAt(i);
									GameData gdt = machine.GetGameData();
									for (int j = 0; j < apdat_.generationData_.Length; j++)
										gdt.AddGenderPopular(j, 999);
								}
								udat_.GetStorePopular();
								base.Pop();
								return false;
							}
						// Accept applies only the selected extension, using the same slot pattern
						// as the row above, then closes the form.
						if (select_ == ite++) {
							int MAX_extend = game.UserData.EXTEND_DATA.Length;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
								ch_extend = (ch_extend - 1 + MAX_extend) % MAX_extend;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
								ch_extend = (ch_extend + 1 + MAX_extend) % MAX_extend;
							if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT)) {
								int[] ary_ = game.UserData.EXTEND_DATA[ch_extend];
								apdat_.frmGame_.extension_[2] = ary_[0];
								apdat_.frmGame_.extension_[3] = ary_[1];
								apdat_.frmGame_.SetExtensionAddress();
								apdat_.frmGame_.ExtendStore();
								base.Pop();
							}
						}
						if (select_ == ite++)
							if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT)) {
								SubForm form = new SubForm(SubForm.TYPE_VACATION_TOP);
								base.Push(form);
								base.Pop();
							}
						// Accept attaches the selected spCornerData_ entry to the discovery form
						// and pushes it. It then returns base.Pop's result, which ends this
						// frame's handling.
						if (select_ == ite++) {
							int MAX_sp = apdat_.spCornerData_.Length;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
								ch_spconner_discover = (ch_spconner_discover - 1 + MAX_sp) % MAX_sp;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
								ch_spconner_discover = (ch_spconner_discover + 1 + 0) % MAX_sp;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_ACCEPT)) {
								SubForm form = new SubForm(SubForm.TYPE_INFO_SPCORNER_DISCOVER);
								form.spCornerData_ = apdat_.spCornerData_[ch_spconner_discover];
								apdat_.Push(form);
								return base.Pop();
							}
						}
						// Pushes the battle score form with value1_ set to 0.
						if (select_ == ite++)
							if (canvas_.CheckKeyRepeat(Canvas.KEY_ACCEPT)) {
								SubForm form = new SubForm(SubForm.TYPE_TM_BATTLESCORE);
								form.value1_ = 0;
								apdat_.Push(form);
							}
						// Flips the static CH_HSC_OK flag, which the label reads through on_off.
						if (select_ == ite++) {
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT) || canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT) || canvas_.CheckKeyRepeat(Canvas.KEY_ACCEPT))
								data.HscData.CH_HSC_OK = 1 - data.HscData.CH_HSC_OK;
						}
						// Pushes the guest-cap finish form with value1_ set to 3.
						if (select_ == ite++)
							if (canvas_.CheckKeyRepeat(Canvas.KEY_ACCEPT)) {
								SubForm form = new SubForm(SubForm.TYPE_GETGUEST_CAP_FINISH);
								form.value1_ = 3;
								apdat_.Push(form);
							}
						if (select_ == ite++)
							if (canvas_.CheckKeyRepeat(Canvas.KEY_ACCEPT)) {
								SubForm form = new SubForm(SubForm.TYPE_NEWGAME);
								apdat_.Push(form);
							}
						// Picks which SubForm type from CH_TYPE_GET to show. Accept fills the form
						// with the current item index and its value pair, taken from
						// ITEMGETTYPE_VALUE and ITEMGETTYPE_VALUE2 at the same index.
						if (select_ == ite++) {
							int max_ = SubForm.CH_TYPE_GET.Length;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
								chW_itemGet_type = (chW_itemGet_type - 1 + max_) % max_;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
								chW_itemGet_type = (chW_itemGet_type + 1 + 0) % max_;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_ACCEPT)) {
								SubForm form = new SubForm(SubForm.CH_TYPE_GET[chW_itemGet_type]);
								form.getObjType_ = chW_itemGet;
								form.getObjValue_ = SubForm.ITEMGETTYPE_VALUE[chW_itemGet];
								form.getObjValue2_ = SubForm.ITEMGETTYPE_VALUE2[chW_itemGet];
								apdat_.Push(form);
							}
						}
						// The item index wraps over a fixed 13 values, so ITEMGETTYPE_NAME,
						// ITEMGETTYPE_VALUE and ITEMGETTYPE_VALUE2 need at least 13 entries. Left
						// from 0 gives 12.
						if (select_ == ite++) {
							int max_ = 13;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
								chW_itemGet = (chW_itemGet - 1 + max_) % max_;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
								chW_itemGet = (chW_itemGet + 1 + max_) % max_;
							if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT)) {
								SubForm form = new SubForm(SubForm.CH_TYPE_GET[chW_itemGet_type]);
								form.getObjType_ = chW_itemGet;
								form.getObjValue_ = SubForm.ITEMGETTYPE_VALUE[chW_itemGet];
								form.getObjValue2_ = SubForm.ITEMGETTYPE_VALUE2[chW_itemGet];
								apdat_.Push(form);
							}
						}
						if (select_ == ite++)
							if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT)) {
								SubForm form = new SubForm(SubForm.TYPE_TM_BONUS_LIST);
								apdat_.Push(form);
							}
						// Uses the first bonus whose state_ is not 2. If every bonus has state 2,
						// index 0 is used instead, which would throw on an empty array.
						if (select_ == ite++)
							if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT)) {
								SubForm form = new SubForm(SubForm.TYPE_TM_BONUS_ACHIVE);
								TMBonusData tmBonusData_ = null;
								foreach (TMBonusData bonus in apdat_.tmBonusData_)
									if (bonus.state_ != 2) {
										tmBonusData_ = bonus;
										break;
									}
								if (tmBonusData_ == null) tmBonusData_ = apdat_.tmBonusData_[0];
								form.tmBonusData_ = tmBonusData_;
								apdat_.Push(form);
							}
						if (select_ == ite++)
							if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT)) {
								SubForm form = new SubForm(SubForm.TYPE_CLEARPOINT);
								apdat_.Push(form);
							}
						// The report form gets the first tournament entry.
						if (select_ == ite++)
							if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT)) {
								SubForm form = new SubForm(SubForm.TYPE_REPORT);
								form.tmData_ = apdat_.tmData_[0];
								apdat_.Push(form);
							}
						// Each accept adds 100 to meter 0.
						if (select_ == ite++)
							if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT))
								udat_.AddActivityMeter(0, 100);
						if (select_ == ite++)
							if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT)) {
								SubForm form = new SubForm(SubForm.TYPE_DEVEL_NV_ANIME_ITEM);
								apdat_.Push(form);
							}
						if (select_ == ite++)
							if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT)) {
								SubForm form = new SubForm(SubForm.TYPE_DEVEL_NV_ANIME_STUDY);
								apdat_.Push(form);
							}
						if (select_ == ite++)
							if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT)) {
								// ary_develAdd_ is filled with 330 at index 0 and 33 elsewhere
								// before the result form is pushed, so that form sees these
								// values.
								for (int i = 0; i < udat_.ary_develAdd_.Length; i++)
									udat_.ary_develAdd_[i] = (i == 0) ? 330 : 33;
								SubForm form = new SubForm(SubForm.TYPE_DEVEL_NV_PARAMUP2);
								base.Push(form);
							}
						if (select_ == ite++)
							if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT)) {
								SubForm form = new SubForm(SubForm.TYPE_DEVEL_NV_LOCATIONTEST);
								base.Push(form);
							}
						// Only the first guest is used. All its appear flags are set before it is
						// attached to the five-friend form. The next row does the same for ten
						// friends.
						if (select_ == ite++)
							if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT)) {
								GuestData guest = apdat_.guestData_[0];
								for (int i = 0; i < guest.goodFriend_appearWin_.Length; i++)
									guest.goodFriend_appearWin_[i] = true;
								SubForm form = new SubForm(SubForm.TYPE_BEFRIEND5);
								form.guestData_ = guest;
								apdat_.Push(form);
							}
						if (select_ == ite++)
							if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT)) {
								GuestData guest = apdat_.guestData_[0];
								for (int i = 0; i < guest.goodFriend_appearWin_.Length; i++)
									guest.goodFriend_appearWin_[i] = true;
								SubForm form = new SubForm(SubForm.TYPE_BEFRIEND10);
								form.guestData_ = guest;
								apdat_.Push(form);
							}
						// BONUSID is indexed by the same ch_beFriend as BE_FRIEND_STR. It needs a
						// row for each label, and each row holds the value1_ and value2_ pair.
						if (select_ == ite++) {
							int max_ = BE_FRIEND_STR.Length;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
								ch_beFriend = (ch_beFriend - 1 + max_) % max_;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
								ch_beFriend = (ch_beFriend + 1 + 0) % max_;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_ACCEPT)) {
								SubForm form = new SubForm(SubForm.TYPE_BEFRIEND_ACTIVITY);
								form.value1_ = BONUSID[ch_beFriend][0];
								form.value2_ = BONUSID[ch_beFriend][1];
								apdat_.Push(form);
							}
						}
						// Pushes the generation bonus form with value1_ and value2_ both set to 0.
						if (select_ == ite++)
							if (canvas_.CheckKeyRepeat(Canvas.KEY_ACCEPT)) {
								SubForm form = new SubForm(SubForm.TYPE_GENERATION_BONUSUP);
								form.value1_ = 0;
								form.value2_ = 0;
								apdat_.Push(form);
							}
						if (select_ == ite++)
							if (canvas_.CheckKeyRepeat(Canvas.KEY_ACCEPT)) {
								SubForm form = new SubForm(SubForm.TYPE_GENERATION_ALLINFO);
								apdat_.Push(form);
							}
						if (select_ == ite++)
							if (canvas_.CheckKeyRepeat(Canvas.KEY_ACCEPT)) {
								SubForm form = new SubForm(SubForm.TYPE_INFO_SPCORNER_TOP);
								apdat_.Push(form);
							}
						// Checked after all rows, so any row action in this frame has already run
						// before the form pops.
						if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU))
							return formMan_.Pop();
					} else if (state_ == 1) {
						// Page 1 has a fixed ten rows and does not update scrollValue_. Switching
						// pages from row 0 leaves select_ at 0, so the other page also starts on
						// its first row.
						int MAX = 10;
						if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
							select_ = (select_ - 1 + MAX) % MAX;
						if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
							select_ = (select_ + 1 + MAX) % MAX;
						if (select_ == 0) {
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
								state_ = (state_ - 1 + STATE_MAX) % STATE_MAX;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
								state_ = (state_ + 1) % STATE_MAX;
							if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT))
								state_ = (state_ + 1) % STATE_MAX;
						}
						// Picks the tournament mode. Accept sets up a tournament from tmData_[2]
						// and pushes the tournament form.
						if (select_ == 1) {
							int max_ = TMMODE_STR.Length;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
								ch_tmMode = (ch_tmMode - 1 + max_) % max_;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
								ch_tmMode = (ch_tmMode + 1) % max_;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_ACCEPT)) {
								game.TournamentManager.DEBUG_FLG_CHANGECHARA = true;
								TMData tmData_ = apdat_.tmData_[2];
								// The held and current tournament both take tmData_[2]'s id with
								// index 0. The held month comes from GetTmMonth.
								udat_.tHold_[UserData.THOLD_TM_MAKER] = tmData_.id_;
								udat_.tHold_[UserData.THOLD_TM_TMINDEX] = 0;
								udat_.tHold_[UserData.THOLD_TM_MONTH] = tmData_.GetTmMonth();
								udat_.tm_[UserData.TM_MAKER] = tmData_.id_;
								udat_.tm_[UserData.TM_TMINDEX] = 0;
								// The held list is emptied, then refilled with one tenant guest
								// chosen at random. The pick is removed from vec_, so a larger
								// loop count would not repeat a guest.
								if (udat_.tHoldList_.Size() > 0) udat_.tHoldList_.RemoveAllElements();
								Vector vec_ = new Vector();
								for (int i = 0; i < apdat_.guestData_.Length; i++) {
									GuestData gd = apdat_.guestData_[i];
									if (gd.charaType_ != GuestData.CHARATYPE_TENANT) continue;
									vec_.AddElement(gd);
								}
								for (int i = 0; i < 1; i++) {
									int ii = game.GameUtil.Random(vec_.Size());
									GuestData gd = (GuestData)vec_.ElementAt(ii);
									udat_.tHoldList_.AddElement(gd);
									vec_.RemoveElementAt(ii);
								}
								// fromStartForm_ is set before Init_tm. Mode 0 then switches to
								// the main game state. Mode 2 goes through TM_START and then
								// CURTAIN_OPEN3, in that order. Other modes keep the state set by
								// Init_tm.
								game.TournamentManager.GetInstance().fromStartForm_ = 1;
								udat_.Init_tm();
								SubForm form = new SubForm(SubForm.TYPE_TM);
								if (ch_tmMode == 0)  //通常ゲーム
									udat_.ChangeTmState(UserData.TMSTATE_GAME_MAIN);
								else if (ch_tmMode == 2)  //技試合
								{
									udat_.ChangeTmState(UserData.TMSTATE_TM_START);
									udat_.ChangeTmState(UserData.TMSTATE_CURTAIN_OPEN3);
								}
								return apdat_.Push(form);
							}
						}
						// The two character slots in DEBUG_CHARACHANGE_DATA, this row and the
						// next, wrap over actChara_.Length.
						if (select_ == 2) {
							int max_ = apdat_.actChara_.Length;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
								game.TournamentManager.DEBUG_CHARACHANGE_DATA[0] = (game.TournamentManager.DEBUG_CHARACHANGE_DATA[0] - 1 + max_) % max_;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
								game.TournamentManager.DEBUG_CHARACHANGE_DATA[0] = (game.TournamentManager.DEBUG_CHARACHANGE_DATA[0] + 1 + 0) % max_;
						}
						if (select_ == 3) {
							int max_ = apdat_.actChara_.Length;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
								game.TournamentManager.DEBUG_CHARACHANGE_DATA[1] = (game.TournamentManager.DEBUG_CHARACHANGE_DATA[1] - 1 + max_) % max_;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
								game.TournamentManager.DEBUG_CHARACHANGE_DATA[1] = (game.TournamentManager.DEBUG_CHARACHANGE_DATA[1] + 1 + 0) % max_;
						}
						// The three ACTKEY entries, this row and the next two, each wrap over 17
						// values. Left from 0 gives 16.
						if (select_ == 4) {
							int max_ = 17;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
								game.TournamentPlayer.ACTKEY[0] = (game.TournamentPlayer.ACTKEY[0] - 1 + max_) % max_;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
								game.TournamentPlayer.ACTKEY[0] = (game.TournamentPlayer.ACTKEY[0] + 1 + 0) % max_;
						}
						if (select_ == 5) {
							int max_ = 17;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
								game.TournamentPlayer.ACTKEY[1] = (game.TournamentPlayer.ACTKEY[1] - 1 + max_) % max_;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
								game.TournamentPlayer.ACTKEY[1] = (game.TournamentPlayer.ACTKEY[1] + 1 + 0) % max_;
						}
						if (select_ == 6) {
							int max_ = 17;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
								game.TournamentPlayer.ACTKEY[2] = (game.TournamentPlayer.ACTKEY[2] - 1 + max_) % max_;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
								game.TournamentPlayer.ACTKEY[2] = (game.TournamentPlayer.ACTKEY[2] + 1 + 0) % max_;
						}
						// A two-value display mode toggled between 0 and 1.
						if (select_ == 7) {
							int max_ = 2;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
								ch_posEva_dispMode = (ch_posEva_dispMode - 1 + max_) % max_;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
								ch_posEva_dispMode = (ch_posEva_dispMode + 1 + 0) % max_;
						}
						// The operation mode wraps over OPERATIONMODE_NAME, so each value has a
						// name.
						if (select_ == 8) {
							int max_ = game.TournamentManager.OPERATIONMODE_NAME.Length;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
								game.TournamentManager.operationMode = (game.TournamentManager.operationMode - 1 + max_) % max_;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
								game.TournamentManager.operationMode = (game.TournamentManager.operationMode + 1 + 0) % max_;
						}
						// The static auto-guard mode toggles between 0 and 1.
						if (select_ == 9) {
							int max_ = 2;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
								game.TournamentManager.autoGuardMode = (game.TournamentManager.autoGuardMode - 1 + max_) % max_;
							if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
								game.TournamentManager.autoGuardMode = (game.TournamentManager.autoGuardMode + 1 + 0) % max_;
						}
						if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU))
							return formMan_.Pop();
					}
			// Reached when no branch returned earlier, so the form stays open.
			return true;
		}
	}
}
