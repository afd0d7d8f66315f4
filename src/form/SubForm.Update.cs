/*
 * Runs one frame of input and state logic for a multi-purpose form whose behaviour is chosen by
 * its type_ value. Update first advances effects and then calls _update. That call ticks the frame
 * counters, honours a pending wait that only redraws, plays a queued jingle and steps three
 * command sprites. It then dispatches on type_ to a branch that reads keys, soft labels or
 * FrameMenu results, changes select_, page_, frame_, result_ or dialog_, and pushes or pops forms.
 * A dialog opened by a menu is read back through the stored dialog_ on a later call, and types
 * with no branch here are handed to UpdateTournamentToRankUp.
 */
using System;

using kairo.unity.ui;
using kairo.unity.util;
using kairo.unity.form;
using kairo.common.cfg;

using data;
using form;
using game;
using main;

namespace form
{
	//----------------------------------------------------------------
	//------------------------------------------------タイトル・チュートリアル
	public partial class SubForm
		: MyFormBase
	{
		/// <summary>
		/// Removes this form's effects when it finishes, then returns true.
		/// </summary>
		public override bool Finish()
		{
			RemoveEffect ();
			return true;
		}
		public override bool Resume()
		{
			return true;
		}
		
		//----------------------------------------------------------------
		//------------------------------------------------更新
		public override bool Update()
		{
			// Effects advance on every call, including the frames that _update spends only waiting
			// and redrawing.
			UpdateEffect ();
			return _update();
		}
		
		/// <summary>
		/// Returns true for most frames; some branches instead return false or whatever the pop,
		/// push or form removal they perform returns.
		/// </summary>
		public bool _update()
		{
			err_method = "_update()_start";
			// Both counters wrap to 0 rather than overflowing. Several branches below also reset
			// or rewrap frame_, while frame2_ is only ever advanced here.
			frame_ = (frame_ + 1) % int.MaxValue;
			frame2_ = (frame2_ + 1) % int.MaxValue;
			// Branches use both this local manager instance and the formMan_ field.
			FormManager formMan = FormManager.GetInstance();
			untilActiveHide_ = false;
			
			// While wait_ is positive the form only redraws and counts down. The call that takes
			// wait_ from 1 to 0 falls through to normal logic, so wait_ = 3 gives two redraw-only
			// frames before input is handled on the third.
			if(wait_ > 0)
			{
				formMan_.DrawAllForms();
				wait_--;
				if(wait_ > 0)
				{
					return true;
				}
			}
			
			loopCounter_ = (loopCounter_ + 1) % int.MaxValue;

			// -1 means no jingle is pending; resetting the field afterwards makes a queued jingle
			// play exactly once.
			if(jingle_ != -1)
			{
				apdat_.PlayJingle(jingle_);
			}
			jingle_ = -1;
			
			//コマンド
			apdat_.resCom_.seb[22].Frame();
			apdat_.resCom_.seb[21].Frame();
			apdat_.resCom_.seb[23].Frame();
 
			// Dialog types cycle select_ across selectButtons_ with left and right, wrapping at
			// both ends; accept copies select_ into result_ for the opener and closes the dialog.
			if(type_ == TYPE_DIALOG || type_ == TYPE_NO_MYMENU)
			{
				//メニュー
				if(canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
				{
					select_ = (select_ + 1) % selectButtons_.Length;
				}
				else if(canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
				{
					// Adding Length before the modulo keeps the index non-negative: with 2 buttons
					// and select_ 0, (0 - 1 + 2) % 2 = 1.
					select_ = (select_ - 1 + selectButtons_.Length) % selectButtons_.Length;
				}
				else if(canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT) || Config.DEBUG_CMD && canvas_.CheckKeyState(Canvas.KEY_DEBUG))
				{
					result_ = select_;
					formMan.Pop();
					// For the no-menu type, choosing the first button also opens the site in a
					// browser after the dialog closes.
					if(type_ == TYPE_NO_MYMENU && result_ == 0)
					{
						Canvas.OpenBrowser(AppData.SITE_URL);
					}
				}
				else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {
					// Back closes the dialog without touching result_, so result_ keeps whatever
					// value it already held.
					formMan.Pop();
				}
			} else if (type_ == TYPE_MAIN_MENU) {
				int dlgResult;
				// A dialog opened earlier by this menu is read once and then cleared; a result of
				// -1 closes every menu form.
				if (dialog_ != null) {
					dlgResult = dialog_.result_;
					dialog_ = null;
					if (dlgResult == -1) {
						return apdat_.RemoveAllMenuForms ();
					}
				}
				// Submenus open 68 units right of the menu and 23 units lower per selected row, so
				// with select_ 2 a submenu opens at menuX + 68, menuY + 46.
				int augValue = 68;
				// FrameMenu returns null until an item is chosen; element 0 of the result is the
				// chosen item's index.
				int[] choice = FrameMenu();
				if (choice != null) {
					int acshins_uiIndex = choice [0];
					int itemHeight = 23;
					if (acshins_uiIndex == 0) {//救済措置
						apdat_.RemoveAllMenuForms ();
						// This choice closes all menus first and then returns after pushing the
						// build form, skipping the shared close at the end.
						return Push (new SubForm (TYPE_BUILD));				
					} else if (acshins_uiIndex == 3) {//宝箱ガチャ
						// Submenu choices return right after the push, so the current menu forms
						// stay open beneath the new one.
						return Push (new SubForm (TYPE_ACT_MENU, menuX + augValue, menuY + itemHeight * select_));
					} else if (acshins_uiIndex == 2) {//商店街
						return Push (new SubForm (TYPE_GAME_MENU, menuX + augValue, menuY + itemHeight * select_));
					} else if (acshins_uiIndex == 5) {//競技場
					} else if (acshins_uiIndex == 9) {//B1F
						return Push (new SubForm (TYPE_INFO_MENU, menuX + augValue, menuY + itemHeight * select_));
					} else if (acshins_uiIndex == 10) {//B2F
						return Push (new SubForm (TYPE_SYSTEM_MENU, menuX + augValue, menuY + itemHeight * select_));
					} else if (acshins_uiIndex == 14) {//B5F
						// The event flag is cleared, event 116 runs only if it has not run before,
						// and the floor's top form is pushed; the shared call below then closes
						// the menus.
						udat_.OffEventFlg (2048);
						if (!apdat_.CheckAlreadyEvent(116)) {
							apdat_.ExecEvent (116, null, null);
						}
						Push (new SubForm (TYPE_DEVEL_NV_TOP));
					} else if (acshins_uiIndex == 17) {//B8F
						udat_.OffEventFlg (512);
						if (!apdat_.CheckAlreadyEvent(28)) {
							apdat_.ExecEvent (28, null, null);
						}
						Push (new SubForm (TYPE_GAMEROOM2_TOP));
					} else if (acshins_uiIndex == 21) {//BOSSの巣窟
						udat_.OffEventFlg (32);
						SubForm f = new SubForm (TYPE_TM_TOP);
						Push (f);
					} else if (acshins_uiIndex == 23) {//ペットショップ
						udat_.OffEventFlg (8192);
						Push (new SubForm (TYPE_SHOPPING_TOP));
						
					}
					// Every choice that did not return earlier ends here, so it closes all menu
					// forms after any form it pushed.
					return apdat_.RemoveAllMenuForms ();
					
				} else {
					// With no choice made this frame, soft label 7 closes this menu and opens the
					// save form.
					if (apdat_.IsPushSoftLabel (7)) {
						formMan.Pop ();
						return Push (new SubForm (TYPE_SAVE));
					}
				}		
			} else if (type_ == TYPE_GAME_MENU) {
				// Same pattern as the main menu: a choice may clear an event flag, run a one-time
				// event and push a form, and every choice then closes all menus.
				int[] itemsValue = FrameMenu();
				if (itemsValue != null) {
					int shopping_uiIndex = itemsValue [0];
					if (shopping_uiIndex == 5) {//競技場へ
					} else if (shopping_uiIndex == 17) {//カジノステージへ
						udat_.OffEventFlg (512);
						if (!apdat_.CheckAlreadyEvent(28)) {
							apdat_.ExecEvent (28, null, null);
						}
						Push (new SubForm (TYPE_GAMEROOM2_TOP));
					} else if (shopping_uiIndex == 16) {//制作ショップ
						Push (new SubForm (TYPE_VACATION_P2_CAP));
					} else if (shopping_uiIndex == 20) {//連勝BONUSチャレンジへ
						udat_.OffEventFlg (8);
						if (!apdat_.CheckAlreadyEvent(31)) {
							//一番初めチャレンジを押した。以降出現しない。
							apdat_.ExecEvent (31, null, null);
						}
						Push (new SubForm (TYPE_ASSO_CHALLENGE_TOP));
					}
					return apdat_.RemoveAllMenuForms ();
					
				}
			} else if (type_ == TYPE_ACT_MENU) {
				int[] itemsValue = FrameMenu();
				if (itemsValue != null) {
					// Each item index maps to the form it opens; after any choice all menu forms
					// are closed below.
					int town_uiIndex = itemsValue [0];
					if (town_uiIndex == 22) {//競技場へ
					} else if (town_uiIndex == 20) {//連勝BONUSチャレンジへ
						udat_.OffEventFlg (8);
						if (!apdat_.CheckAlreadyEvent(31)) {
							//一番初めチャレンジを押した。以降出現しない。
							apdat_.ExecEvent (31, null, null);
						}
						Push (new SubForm (TYPE_ASSO_CHALLENGE_TOP));
					} else if (town_uiIndex == 23) {//ペットショップ
						udat_.OffEventFlg (8192);
						Push (new SubForm (TYPE_SHOPPING_TOP));
					} else if (town_uiIndex == 24) {//救済措置
						udat_.OffEventFlg (2);
						Push (new SubForm (TYPE_AS_RANKUP_TOWN));
					} else if (town_uiIndex == 25) {//マネージャー交代バー
						Push (new SubForm (TYPE_CLERK_MANAGE));
					} else if (town_uiIndex == 7) {//レベルポイント
						Push (new SubForm (TYPE_APLAN_TOP_NEWVER));				
					} else if (town_uiIndex == 29) {//B0Fへ
						Push (new SubForm (TYPE_INFO_GAMEMACHINE_SETUP));
					} else if (
						town_uiIndex == 18 || town_uiIndex == 19
					) {//空きフロア
					} else if (town_uiIndex == 14) {//B5Fへ
						udat_.OffEventFlg (2048);
						if (!apdat_.CheckAlreadyEvent(116)) {
							apdat_.ExecEvent (116, null, null);
						}
						Push (new SubForm (TYPE_DEVEL_NV_TOP));
					}
					return apdat_.RemoveAllMenuForms ();
					
				}
			} else if (type_ == TYPE_SETTING_MENU) {
				// Confirming the settings dialog with result 0 also pops this menu. In every case
				// the dialog is forgotten and the frame returns false without reading the menu.
				if (dialog_ != null) {
					if (dialog_.result_ == 0) {
						formMan.Pop ();
					}
					dialog_ = null;
					return false;
				}
				
				int[] itemsValue = FrameMenu();
				
				// Any choice here simply closes all menu forms.
				if (itemsValue != null) {
					return apdat_.RemoveAllMenuForms ();
					
				}
			} else if (type_ == TYPE_INFO_MENU) {
				int[] itemsValue = FrameMenu(); 
				if (itemsValue != null) {
					// Each index pushes its own info form; all menus are then closed below.
					int ASParade_uiIndex = itemsValue [0];
					if (ASParade_uiIndex == 32) {//B1F遊び知識ランキング
						Push (new SubForm (TYPE_INFO_TOWN));
					} else if (ASParade_uiIndex == 33) {//B1F攻撃夫ランキング
						Push (new SubForm (TYPE_INFO_GAMELIST));
					} else if (ASParade_uiIndex == 34) {//B1F撤去王ランキング
						Push (new SubForm (TYPE_INFO_INCOME));
					} else if (ASParade_uiIndex == 35) {//B1F先輩推薦夫シェア
						Push (new SubForm (TYPE_INFO_ITEM));
					} else if (ASParade_uiIndex == 12) {//B1F名誉勲章授与
						Push (new SubForm (TYPE_INFO_GAMEMACHINE_NEW));
					} else if (ASParade_uiIndex == 36) {//B2Fクラーク交代バー
						Push (new SubForm (TYPE_CLERK_MANAGE));
					} else if (ASParade_uiIndex == 37) {//B1F勝率ランキング
						Push (new SubForm (TYPE_INFO_GUESTLIST));
					} else if (ASParade_uiIndex == 38) {//B1F最優秀アルバイター賞受賞
						Push (new SubForm (TYPE_INFO_SPCORNER_TOP));
					}
					return apdat_.RemoveAllMenuForms ();
					
				}
			} else if (type_ == TYPE_SYSTEM_MENU) {
				// Dialog 99 is the site prompt created further down. Confirming it opens the
				// browser and keeps the menu, while confirming any other dialog removes every
				// form.
				if (dialog_ != null) {
					if (dialog_.result_ == 0) {
						if (dialog_.dialogId_ == 99) {
							dialog_ = null;
							Canvas.OpenBrowser (AppData.SITE_URL);
						} else {
							return formMan_.RemoveAllForms ();
						}
					}
					dialog_ = null;
				}
				int[] itemsValue = FrameMenu();
				if (itemsValue != null) {
					int QProcessSub1_uiIndex = itemsValue [0];
					
					if (QProcessSub1_uiIndex == 39) {//カード帳
						Push (new SubForm (TYPE_SAVE));
					} else if (QProcessSub1_uiIndex == 40) {//トライアルの部屋
						Push (new SubForm (TYPE_CONFIG));
					} else if (QProcessSub1_uiIndex == 41) {//攻略BOOK
						Push (new SubForm (TYPE_MANUAL));
					} else if (QProcessSub1_uiIndex == 42) {//殿堂入りランキング
						Push (new RankForm ());
					} else if (QProcessSub1_uiIndex == 43) {//しばらく休む選択肢
						// The exit prompt is pushed and returned from without closing the menus,
						// so its result can be read at the top of this branch later.
						dialog_ = MakeDialog ("退出游戏", BUTTONSTR_HAI_IIE, 1);
						return Push (dialog_);
					}
					return apdat_.RemoveAllMenuForms ();
					
				} else if (apdat_.IsPushSoftLabel(AppData.SOFT_SITE)) {//その他のメニュー、アプランTOPに戻る。
					
					// The prompt gains an extra first line when APPLI_TYPE is 0; dialogId_ 99
					// tells it apart from the exit prompt when its result is read.
					dialog_ = MakeDialog ((Config.APPLI_TYPE == 0 ? "结束游戏<br>" : "") 
					                      + "连接星光乐园", BUTTONSTR_HAI_IIE);
					dialog_.dialogId_ = 99;
					return Push (dialog_);
				}
			} else if (type_ == TYPE_SAVE_MENU) {
				// Confirming the overwrite or delete dialog pops this menu with result_ still 1 or
				// 2, as set when the dialog opened; declining resets result_ to -1.
				if (dialog_ != null) {
					if (dialog_.result_ == 0) {
						return Pop ();
					}
					dialog_ = null;
					result_ = -1;
				}
				int[] itemsValue = FrameMenu();
				if (itemsValue != null) {
					int manager_uiIndex = itemsValue [0];
					int managerselect = itemsValue [1];
					
					// result_ 0, 1 and 2 tell the opener whether cancel, overwrite or delete was
					// chosen.
					if (manager_uiIndex == 44) {//キャンセル
						
						result_ = 0;
						return Pop ();
					} else if (manager_uiIndex == 45) {//OK
						result_ = 1;
						dialog_ = MakeDialog ("覆盖<br>这次保存的数据", BUTTONSTR_HAI_IIE, 1);
						return Push (dialog_);
					} else if (manager_uiIndex == 46) {//NO
						result_ = 2;
						dialog_ = MakeDialog ("删除掉<br>这次保存的数据", BUTTONSTR_HAI_IIE, 1);
						return Push (dialog_);
					}
					
				}
			} else if (type_ == TYPE_MATCH_MENU) {
				// Confirming the dialog pops this menu; otherwise the dialog is forgotten and the
				// menu keeps running.
				if (dialog_ != null) {
					if (dialog_.result_ == 0) {
						return Pop ();
					}
					dialog_ = null;
				}
				int[] itemsValue = FrameMenu();
				if (itemsValue != null) {
					int Baggage_uiIndex = itemsValue [0];
					int managerselect = itemsValue [1];
					// Each choice zeroes the first power value of one side before closing: index 1
					// for item 47, index 0 for item 48.
					if (Baggage_uiIndex == 47) {//OK
						//パワーなしﾌﾗｸﾞ
						TournamentManager.GetInstance ().bp_ [1].powerP_ [0] = 0;
						return Pop ();
					} else if (Baggage_uiIndex == 48) {//キャンセル
						TournamentManager.GetInstance ().bp_ [0].powerP_ [0] = 0;
						return Pop ();
					}
					
				}
			} else if (type_ == TYPE_TALK) {
				// The text layer animates every frame. Accept either completes the current line at
				// once or, when the line is already complete, moves on to the next one.
				textLay_.Frame();
				if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT) || Config.DEBUG_CMD && canvas_.CheckKeyState(Canvas.KEY_DEBUG))
				{//セリフ送り
					if(textLay_.IsEnd())
					{
						textIdx_++;
						if(textIdx_ < textAry_.Length)
						{
							textLay_.SetText(textAry_[textIdx_]);
						}
						else
						{
							// After the last line, a nextIndex_ of -1 closes the talk; any other
							// value loads that talk entry.
							if(nextIndex_ == -1)
							{
								return formMan.Pop();
							}
							else
							{
								// A talk entry is tab-separated: field 1 is the following entry's
								// index and fields 2 onward are its lines, so an entry that splits
								// into 5 fields yields 3 lines. talkArg_ substitutions are applied
								// before splitting.
								string str = AppData.talks_[nextIndex_];
								if(talkArg_ != null)
								{
									str = StringUtil.Replace(str, talkArg_);
								}
								string[] strs = StringUtil.Split(str, "\t");
								nextIndex_ = java.lang.JInteger.ParseInt(strs[1]);

								textAry_ = new string[strs.Length - 2];
								java.lang.JSystem.Arraycopy(strs, 2, textAry_, 0, strs.Length - 2);

								textIdx_ = 0;
								textLay_.SetText(textAry_[textIdx_]);
							}
						}
					}
					else
					{
						textLay_.Flush();
					}
				}
			}
			else if(type_ == TYPE_EVENT)
			{//エンディング
				// eventIds_ holds one id per page; on frame 1 of a page, id 0 plays jingle 7 and
				// id 1 plays jingle 9.
				int eventId = eventIds_[page_];
				if(frame_ == 1)
				{
					if(eventId == 0)
					{
						apdat_.PlayJingle(7);
					}
					else if(eventId == 1)
					{
						apdat_.PlayJingle(9);
					}
				}

				if(
					canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT) || Config.DEBUG_CMD && canvas_.CheckKeyState(Canvas.KEY_DEBUG)
				)
				{
					// The first accept before frame 40 skips ahead to 40. A later accept turns
					// the page (its text shows again; the jingle plays where the mood changes),
					// and on the last page closes the ending.
					if(frame_ < 40)
					{
						frame_ = 40;
					}
					else if(++page_ < eventIds_.Length)
					{
						// frame_ is incremented at the top of the next call, so 1 becomes 2 and
						// misses the jingle test, while 0 becomes 1 and passes it.
						frame_ = eventIds_[page_] == eventId ? 1 : 0;
					}
					else
					{
						formMan.Pop();
					}
				}
                else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU))
                {
                    formMan.Pop();
                }
			} else if (type_ == TYPE_CONFIG) {
				// This second increment, wrapped at 20, makes frame_ step by two: 18 goes to 19 at
				// the top and then wraps to 0 here.
				frame_ = (frame_ + 1) % 20;
				
				if (canvas_.CheckKeyRepeat(Canvas.KEY_UP)) {
					select_ = (select_ - 1 + CONFIG_NAMES.Length) % CONFIG_NAMES.Length;
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN)) {
					select_ = (select_ + 1) % CONFIG_NAMES.Length;
				}
				// Reversed rows store the inverse of a two-state value. It is flipped into display
				// order before editing and flipped back before being written.
				int value = GetTouchValue(CONFIG_VALUES [select_], 0);
				if (CONFIG_VALUE_REVERSE [select_]) {
					value = (value + 1) % 2;
				}
				int oldValue = value;
				// The speed row can be changed only while system save int 9 is non-zero.
				if (select_ != CONFIG_SPEED || apdat_.sysSave_.ints [9] != 0) {
					if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT)) {
						// With a maximum of 3, pressing left at 0 gives (0 - 1 + 3) % 3 = 2.
						value = (value - 1 + CONFIG_VALUE_MAX [select_]) % CONFIG_VALUE_MAX [select_];
					}
					if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT)) {
						value = (value + 1) % CONFIG_VALUE_MAX [select_];
					}
				}
				// The value is written back only when left or right actually changed it.
				if (oldValue != value) {
					if (CONFIG_VALUE_REVERSE [select_]) {
						value = (value + 1) % 2;
					}
					SetTouchValue (CONFIG_VALUES [select_], value);
				}
				// Soft label 3 saves the system settings and closes the form; a failed save is
				// only logged when printing is enabled, and the form closes anyway.
				if (apdat_.IsPushSoftLabel (3)) {
					try {
						apdat_.SaveSystem ();
					} catch (Exception ex) {
						if (Config.PRINT) {
							Log.Info (ex);
						}
					}
					return Pop ();
				}
			} else if (type_ == TYPE_MANUAL) {//説明書き
				
				int oldPage = page_;
				// One page past the manual texts serves as the contents page, so with 4 texts
				// pages run from 0 to 4 and page 4 sets no text.
				int pagesLen = apdat_.manualTexts_.Length + 1;
				// Accept also turns the page forward, wrapping from the contents page back to page
				// 0.
				if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT) || canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT)) {
					page_ = (page_ + 1) % pagesLen;
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT)) {
					page_ = (page_ - 1 + pagesLen) % pagesLen;
				}
				if (oldPage != page_) {
					if (page_ != pagesLen - 1) {
						//目次以外
						textLay_.SetText(apdat_.manualTexts_[page_]);
						textLay_.Flush();
					}
				}				
				if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU, Canvas.KEY_ACCEPT)) {
					return formMan.Pop ();
				}
				
				
			} else if (type_ == TYPE_SAVE) {//ゲームのset
				// Saving spans several frames. State 0 only advances to 1, state 1 performs the
				// save and sets the result text, and state 2 waits for back or accept.
				if (saveState_ == 0) {
					saveState_ = 1;
				} else if (saveState_ == 1) {
					try {
						apdat_.SaveGame(false);
						text_ = "游戏保存完毕";
					} catch (Exception exc) {
						if (Config.PRINT) {
							Log.Info (exc);
						}
						text_ = "保存失败【" + apdat_.saveLine_ + "】" + exc;
						// Each failure is appended to system string 10, which is then cut to its
						// last 1024 characters. The system save is attempted, and any error from
						// it is ignored.
						apdat_.sysSave_.strs [10] += exc.ToString () + ":" + text_;
						if (java.lang.StringEx.Length (apdat_.sysSave_.strs [10]) > 
						    1024) {
							apdat_.sysSave_.strs [10] = java.lang.StringEx.SubstringJ (apdat_.sysSave_.strs [10],
								java.lang.StringEx.Length (apdat_.sysSave_.strs [10]) - 1024); 
						}
						try {
							apdat_.SaveSystem ();
						} catch (Exception ignore) {
						}
					}
					saveState_ = 2;
				} else if (saveState_ == 2) {
					if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU, Canvas.KEY_ACCEPT)) {
						return formMan.Pop ();
					}
				}
			} else if (type_ == TYPE_NEWS) {//一般フォーム　遊び方ページ説明　/ ブラックジャック説明ページ
				
				// As in the config form, frame_ steps by two and wraps at 20.
				frame_ = (frame_ + 1) % 20;
				
				if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT)) {
					page_ = (page_ - 1 + pagesNum_) % pagesNum_;
				}						
				if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT)) {
					page_ = (page_ + 1 + pagesNum_) % pagesNum_;
				}
				// Accept also advances the page, but past the last page it closes the form instead
				// of wrapping.
				if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT) || Config.DEBUG_CMD && canvas_.CheckKeyState(Canvas.KEY_DEBUG)) {
					
					page_++;
					if (page_ >= pagesNum_) {
						return formMan.Pop ();
					}
				}
				if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {
					return formMan.Pop();
				}
				
			} else if (type_ == TYPE_WAIT) {//クリア後のギャクレ
				
				// value1_ counts down in frames; the form closes on the frame it reaches zero or
				// below.
				value1_--;
				if (value1_ <= 0) {
					return formMan.Pop();
				}
			} else if (type_ == TYPE_CLEARPOINT) {
				Update_clearPoint();
			} else if (type_ == TYPE_DIALOG_SYSTEM) {
				//レアリティモニタを獲得　アイテムをちょっとズームする演出画面
				formMan_.DrawAllForms();
				if(frame_ > 3)
				{
					if(canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT) || Config.DEBUG_CMD && canvas_.CheckKeyState(Canvas.KEY_DEBUG))
					{
						return Pop();
					}
					else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {
						return Pop ();
					}
				}
			} else if (type_ == TYPE_BUILD) {

				formMan_.DrawAllForms ();
				// -99 marks a selection past the end of the current page's list. The entries -1
				// and -2 are special choices, and non-negative values index udat_.gameDataList_.
				int buildIdx = -99;
				if (select_ < buildList_ [page_].Size ()) {//レベルポイントにNullは入っていない。
					buildIdx = ((java.lang.JInteger)buildList_ [page_].ElementAt (select_)).IntValue ();
				}
				int softNum = 0;
				GameData gd_;
				BaseGameData ad;
				if (buildIdx >= 0) {
					gd_ = (GameData)udat_.gameDataList_.ElementAt (buildIdx);
					ad = gd_.GetBaseGameData ();
					softNum = 1;
				}
				// The first soft label depends on whether the selection is an actual game data
				// entry.
				if (softNum == 0) {
					SetSoftLabel (AppData.softLabels_ [0], AppData.softLabels_ [3], null, null);
				} else if (softNum == 1) {
					SetSoftLabel (AppData.softLabels_ [21], AppData.softLabels_ [3], null, null);
				}
				int waitFrame = 3;

				if (frame_ >= waitFrame) {
					
					int oldPage = page_;
					
					// Entries form two columns. Up and down move one row, which is two entries,
					// within the page; for example, with 5 entries and select_ 4, down gives (4 +
					// 2) % 5 = 1. Left and right move within a row and switch among the 3 pages
					// from the outer column.
					int bLen = buildList_ [page_].Size ();
					if (canvas_.CheckKeyRepeat (Canvas.KEY_UP)) {
						select_ = (select_ - 2 + bLen) % bLen;
					}
					if (canvas_.CheckKeyRepeat (Canvas.KEY_DOWN)) {
						select_ = (select_ + 2) % bLen;
					}

					if (canvas_.CheckKeyRepeat (Canvas.KEY_LEFT)) {
						if (select_ % 2 == 1) {
							select_--;
						} else {
							page_ = (page_ + (-1) + 3) % 3;
						}
					}
					if (canvas_.CheckKeyRepeat (Canvas.KEY_RIGHT)) {
						if (select_ % 2 == 0) {
							select_++;
						} else {
							page_ = (page_ + (1) + 3) % 3;
						}
					}
					// A page change resets the scroll and selection; when it came from left, the
					// selection starts at 1, the right column of the new page's first row.
					if (oldPage != page_) {
						scrollValue_ = 0;
						select_ = 0;
						if (canvas_.CheckKeyRepeat (Canvas.KEY_LEFT)) {
							select_ = 1;
						}
					}
					// scrollValue_ keeps the selected row inside a 3-row window: with select_ 7
					// (row 3) and scrollValue_ 0, 0 + 3 <= 3, so the scroll becomes 3 - 3 + 1 = 1.
					int getRange = 3;
					if (scrollValue_ > select_ / 2) {
						scrollValue_ = select_ / 2;
					}
					if (scrollValue_ + getRange <= select_ / 2) {
						scrollValue_ = select_ / 2 - getRange + 1;
					}

					if (canvas_.CheckKeyPulse (Canvas.KEY_ACCEPT) && buildIdx != -99) {
						if (select_ < buildList_ [page_].Size ()) {
							
							// Entry -2 needs 300 from save long 0; if less is available, event 7
							// runs and the frame returns false.
							int needNumber = 0;
							if (buildIdx == -1) {
								needNumber = 0;
							} else if (buildIdx == -2) {
								needNumber = 300;
							}
							if (needNumber > 0 && needNumber > apdat_.save_.lngs [0]) {
								apdat_.ExecEvent (7, null, null); 
								return false;
							}
							// New game data is refreshed before switching into build mode from any
							// entry.
							udat_.RefreshNewGameData ();
							// The special entries put the game form into build state with a fixed
							// mode, 3 or 6, and make it the current form; other entries go through
							// Proc_changeBuildState.
							if (buildIdx == -1) { //マッチングプラン勝利条件からの課題遂行 
								BaseGameData.ChangeTBMode (3);
								apdat_.frmGame_.ChangeState (1);
								formMan_.ChangeCurrentForm (apdat_.frmGame_); 
								apdat_.frmGame_.SetSoftLabel (AppData.softLabels_ [0], AppData.softLabels_ [GameForm.softLabels_ [1] [1]], null, null); 
							} else if (buildIdx == -2) {//おすすめプラン勝利条件からの課題遂行 
								BaseGameData.ChangeTBMode (6);
								apdat_.frmGame_.Update_buildable (); 
								apdat_.frmGame_.ChangeState (1); 
								formMan_.ChangeCurrentForm (apdat_.frmGame_); 
							} else {//敷物から。
								GameData gd = (GameData)udat_.gameDataList_.ElementAt (buildIdx);
								Proc_changeBuildState (gd, buildIdx);
							}
						}
					} else if (apdat_.IsPushSoftLabel (3)) {
						// Soft label 3 leaves the list, refreshing new game data just as building
						// does.
						udat_.RefreshNewGameData ();
						Pop ();

					} else if (apdat_.IsPushSoftLabel(AppData.SOFT_INFO) && buildIdx >= 0) {//建造物情報フォームから　機種・距離・広告効果　詳細へ　
						//----------------------------------------------- 建造物インフォメーション強化ポイント
						GameData gd_Select = (GameData)udat_.gameDataList_.ElementAt (buildIdx);
						BaseGameData ad_Select = gd_Select.GetBaseGameData ();
						// The info form receives the selected data directly with isConfirm_ set,
						// and is pushed over this list, which stays open.
						SubForm frm2 = new SubForm (TYPE_TENANT_INFO_NEWVER);
						frm2.gameData_ = gd_Select;
						frm2.baseGameData_ = ad_Select;
						frm2.isConfirm_ = true;
						Push (frm2);
					}
				}
			} else if (type_ == TYPE_DESTRUCT_DEVELGAME) {
				// Page 0 is a two-way choice with select_ 0 or 1; page 1 plays the recycle
				// animation, paced by the frame thresholds in ANIME_RECYCLE.
				if (page_ == 0) {
					if (canvas_.CheckKeyRepeat (Canvas.KEY_LEFT)) {
						select_ = (select_ - 1 + 2) % 2;
					}
					if (canvas_.CheckKeyRepeat (Canvas.KEY_RIGHT)) {
						select_ = (select_ + 1) % 2;
					}
				} else if (page_ == 1) {
					// Sound 23 plays one frame after the first threshold, and the point effect and
					// sound 24 one frame after the second.
					if (frame_ == ANIME_RECYCLE[0] + 1) {
						apdat_.PlaySe(23);
					} else if (frame_ == ANIME_RECYCLE[1] + 1) {
						GameData gd = gameData_;
						BaseGameData ad = gd.GetBaseGameData ();
						int deletePnt = gd.GetGameRecycleGenrePoint (false);
						AddEffectVStop(23, 72, 109, 0, 6, ad.icon_, deletePnt, 9);
						apdat_.PlaySe(24);
					}
				}

				if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT) || Config.DEBUG_CMD && canvas_.CheckKeyState(Canvas.KEY_DEBUG)) {
					if (page_ == 0) {
						if (select_ == 0) {
							//recoveringRecycle
							page_ = 1;
							frame_ = 0;
						} else {
							result_ = 1;
							return Pop ();
						}
					} else {
						// Each accept jumps frame_ to the next threshold not yet reached; only an
						// accept made after the last threshold applies the result.
						if (frame_ < ANIME_RECYCLE[0]) {
							frame_ = ANIME_RECYCLE[0];
						} else if (frame_ < ANIME_RECYCLE[1]) {
							frame_ = ANIME_RECYCLE[1];
						} else if (frame_ < ANIME_RECYCLE[2]) {
							frame_ = ANIME_RECYCLE[2];
						} else if (frame_ < ANIME_RECYCLE[ANIME_RECYCLE.Length - 1]) {
							frame_ = ANIME_RECYCLE[ANIME_RECYCLE.Length - 1];
						} else {//おじゃま物
							GameData gd = gameData_;
							BaseGameData ad = gd.GetBaseGameData ();
							int deletePnt = gd.GetGameRecycleGenrePoint (false);
							//強化値追加
							ad.AddDataParam (0, deletePnt);
							// Walking backward keeps the remaining indices valid if a destruct
							// removes a machine from the list. Every machine built from this game
							// data is destroyed, with mapchip_ indexed by element 1 and then
							// element 0 of baseAddress_.
							for (int j = udat_.gameMachineList_.Size() - 1; j >= 0; j--) {
								GameMachine gm = (GameMachine)udat_.gameMachineList_.ElementAt (j);
								GameData gd_ = gm.GetGameData ();
								if (gd_.uid_ == gd.uid_) {
									int[] gmAdd = gm.baseAddress_;
									Mapchip mcp = apdat_.mapchip_ [gmAdd [1]] [gmAdd [0]];
									apdat_.frmGame_.DestructGameMachine (gmAdd, gd_, mcp, true);
								}
							}
							udat_.RemoveGameData (gd);
							udat_.develParam_ [UserData.DEVELPARAM_GAME] = UserData.DATA_NONE;
							// result_ 0 tells the opener the data was recycled; result_ 1, set by
							// the second choice or by back, means nothing changed.
							result_ = 0;
							return Pop ();
						}
					}
				} else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {
					result_ = 1;
					return Pop ();
				}
			} else if (type_ == TYPE_INFO_TOWN) {
				// The records view has 4 pages cycled with left and right; accept or back closes
				// it.
				int RECORD_PAGES = 4;
				if (canvas_.CheckKeyRepeat (Canvas.KEY_LEFT)) {
					page_ = (page_ - 1 + RECORD_PAGES) % RECORD_PAGES;
				}
				if (canvas_.CheckKeyRepeat (Canvas.KEY_RIGHT)) {
					page_ = (page_ + 1) % RECORD_PAGES;
				}
				if (canvas_.CheckKeyPulse (Canvas.KEY_ACCEPT) || Config.DEBUG_CMD && canvas_.CheckKeyState (Canvas.KEY_DEBUG)) {
					if (page_ == 0) {
						Pop ();
					} else {
						Pop ();
					}
				} else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {
					return Pop ();
				}
			} else if (type_ == TYPE_INFO_GUESTLIST) {//社長室
				// Guest selection for this type is handled by the shared routine.
				Update_guestSelectCommon (type_);
			}
			else if (type_ == TYPE_TM_P3_CHARASELECT) {//名誉勲章授与
				Update_guestSelectCommon (TYPE_TM_P3_CHARASELECT);
				
			} else if (type_ == TYPE_TM_P3ENEMYINFO) {//委員会
				if (canvas_.CheckKeyPulse (Canvas.KEY_ACCEPT) || Config.DEBUG_CMD && canvas_.CheckKeyState (Canvas.KEY_DEBUG)) {
					Pop ();
					
				} else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {
					Pop ();
				}	
			} else if (type_ == TYPE_TM_TOP) {//クブラク室
				Update_tmSelectCommon (TYPE_TM_TOP);
				
			} else if (type_ == TYPE_TM_P2) {//BOSSの到達テストクールタイム
				Update_eventCommon (TYPE_TM_P2);
			} else {
				// Types not handled here are passed to UpdateTournamentToRankUp.
				return UpdateTournamentToRankUp ();
               
			}

			// Every branch that did not return earlier reports true.
			return true;
		}
	}
}
