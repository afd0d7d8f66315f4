/*
 * Runs one update of a SubForm's input handling and picks the branch for the screen given by
 * type_. The screens cover the game-room menu, machine lists and difficulty settings, character
 * and clerk info, the item shop and quantity entry, new-game setup, reward and friendship
 * animations, and reports. Each branch reads key repeats and pulses from canvas_ and soft-label
 * presses from apdat_, then moves select_, page_, scrollValue_ or value1_ with wrap-around. On
 * confirm it pushes a child SubForm, pops itself, or changes game state through udat_ and apdat_.
 * A child is set up by assigning fields such as guestData_ or gameMachine_ before Push, and
 * dialog_ and subForm_ hold a pushed child so a later update can read its result.
 */
using kairo.common;
using kairo.unity;
using kairo.unity.form;
using kairo.unity.util;
using main;
using game;
using data;
using kairo.unity.surface;
using form;

using kfw.panel;

using kairo.common.cfg;
using kfw;
using IKeyState = kairo.unity.ui.Canvas;



namespace form
{
    public partial class SubForm : MyFormBase
    {

        /// <summary>
        /// Runs this update for the screen selected by type_. It returns false on the early exits
        /// below, returns whatever Push or Pop gives back where a branch returns that call, and
        /// otherwise returns true after the dispatch ends.
        /// </summary>
        public bool UpdateGameRoomToReport()
        {			
            // Game-room top menu. Rows 0 to 3 move vertically. Rows 2 and 3 also toggle into each
            // other horizontally, and the confirm action depends on the row.
            if (type_ == TYPE_GAMEROOM2_TOP) {

				// value1_ and value2_ are set to 3 when the tab value changes to the left or
				// right. Counting them down here keeps each one nonzero for the next three
				// updates, and they stop at 0.
				if (value1_ > 0) {
					value1_--;
				}
				if (value2_ > 0) {
					value2_--;
				}

				// Wraps the four rows: from row 0, UP gives (0 - 1 + 4) % 4 = 3, and from row 3,
				// DOWN gives (3 + 1 + 4) % 4 = 0.
				int menuMax = 4;
				if (canvas_.CheckKeyRepeat(IKeyState.STATE_UP))
				{
					select_ = (select_ -1 + menuMax) % menuMax;
				}
				if (canvas_.CheckKeyRepeat(IKeyState.STATE_DOWN))
				{
					select_ = (select_ +1 + menuMax) % menuMax;
				}

				// oldSelect_ still holds the previous update's row at this point, so a vertical
				// move restarts frame_ at the first frame of the human wait animation.
				if (oldSelect_ != select_) {
					frame_ = game.Human.HUMAN_ANIME[Human.STATE_WAIT][0];
				}

				// When select_ is -1, left and right cycle activityCapData_[0] through 0..2, and
				// PAUSE also counts as right. Example: 0 with LEFT gives (0 - 1 + 3) % 3 = 2. Each
				// change primes the matching countdown above to 3.
				if (select_ == -1) {	// 種目タブカーソル
					int menuMax2 = 3;
					if (canvas_.CheckKeyRepeat(IKeyState.STATE_LEFT))
					{
						udat_.activityCapData_[0] = (udat_.activityCapData_[0] -1 + menuMax2) % menuMax2;
						value1_ = 3;
					}
					if (canvas_.CheckKeyRepeat(IKeyState.STATE_RIGHT) || canvas_.CheckKeyRepeat(IKeyState.STATE_PAUSE))
					{
						udat_.activityCapData_[0] = (udat_.activityCapData_[0] +1 + menuMax2) % menuMax2;
						value2_ = 3;
					}
				}
				else if (select_ == 2) {
					// Rows 2 and 3 form a horizontal pair, so LEFT or RIGHT on either one switches
					// to the other. The else-if chain stops the switch from flipping straight back
					// in the same update.
					if (canvas_.CheckKeyRepeat(IKeyState.STATE_LEFT) || canvas_.CheckKeyRepeat(IKeyState.STATE_RIGHT)) {
						select_ = 3;
					}
				}
				else if (select_ == 3) {
					if (canvas_.CheckKeyRepeat(IKeyState.STATE_LEFT) || canvas_.CheckKeyRepeat(IKeyState.STATE_RIGHT)) {
						select_ = 2;
					}
				}
				// oldSelect_ is stored after the horizontal toggle. A switch between rows 2 and 3
				// therefore does not count as a move next update, and does not restart frame_.
				oldSelect_ = select_;


				// Since && binds tighter than ||, this means PAUSE pulsed, or the debug key held
				// while Config.DEBUG_CMD is set. The same confirm test appears in most branches
				// below.
				if (canvas_.CheckKeyPulse(IKeyState.STATE_PAUSE) || Config.DEBUG_CMD && canvas_.CheckKeyState(IKeyState.KEY_DEBUG))
				{
					SubForm subForm = null;
					if (select_ == 0) {
						// The not-found event runs only the first time. After that, row 0 goes
						// straight to the game selection form.
						if (!apdat_.CheckAlreadyEvent(EVENTID_GAMEROOM2_NOTFOUND)) {
							apdat_.ExecEvent(EVENTID_GAMEROOM2_NOTFOUND);
						}
						subForm = new SubForm(TYPE_GAMEROOM2_SELE_GAME);
					}
					// 種目変更
					else if (select_ == 1) {
						// While grData_[0] is -1, event 122 runs and the update ends with false
						// before any child form is created.
						if (udat_.grData_[0] == -1) {
							apdat_.ExecEvent(122);
							return false;
						}
						subForm = new SubForm(TYPE_GAMEROOM2_SELE_CAPTAIN);
					}
					else if (select_ == 2 || select_ == 3) {
						if (select_ == 2) {
							// Row 2 is guarded three times, in order: an empty captain list (event
							// 93), a list with only one entry (event 120), and grData_[0] still -1
							// (event 122). Each guard returns false before any heart is spent.
							if (udat_.activityCapList_.Size() == 0) {
								apdat_.ExecEvent(93);
								return false;
							}
							if (udat_.activityCapList_.Size() == 1) {
								apdat_.ExecEvent(120);
								return false;
							}
							if (udat_.grData_[0] == -1) {
								apdat_.ExecEvent(122);
								return false;
							}
							GameData gameData = udat_.GetGameRoomGameData();
							BaseGameData baseGameData = gameData.GetBaseGameData();

							java.util.Vector capList = udat_.activityCapList_;
							// The cost is the sum of GetGRCost over every entry in
							// activityCapList_. For example, two guests costing 3 and 5 give 8.
							int cost = 0;
							for (int k = 0; k < capList.Size(); k ++) {
								GuestData gd = (GuestData)capList.ElementAt(k);
								cost += gd.GetGRCost();
							}
							// ChPayHeart only checks whether the cost can be paid. SubHeart then
							// deducts it, and runs only after that check passes. When the check
							// fails, event 8 runs instead.
							if (!udat_.ChPayHeart(cost)) {
								apdat_.ExecEvent(8);
								return false;
							}

							// 開催する!!
							udat_.SubHeart(cost);
							// The finish form is pushed on top of this menu, grNum_ goes up by
							// one, and result_ is set to RESULT_OK. The menu form itself stays on
							// the stack.
							SubForm finishForm = new SubForm(TYPE_GAMEROOM2_FINISH);
							Push(finishForm);

							udat_.grNum_ ++;
							result_ = RESULT_OK;
						}
						else {
							// Row 3 leaves with result_ 1 instead of RESULT_OK.
							result_ = 1;
							Pop();
						}
					}
					// Only rows 0 and 1 assign subForm, so rows 2 and 3 never reach this Push.
					if (subForm != null) {
						Push(subForm);
					}
				}
				else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU))
				{
					// Back pops the menu. The shuffle soft label reorders the captain list through
					// Proc_activityCapListSuffle.
					Pop();
				}
				else if (apdat_.IsPushSoftLabel(AppData.SOFT_SHUFFLE)) {
					Proc_activityCapListSuffle();
				}
            }
			else if (type_ == TYPE_GAMEROOM2_SELE_GAME) {
				// Game selection is handled by the shared routine, which receives type_ so it can
				// tell the screens apart.
				Update_gameSelectCommon(type_);
			}
			else if (type_ == TYPE_GAMEROOM2_SELE_CAPTAIN || type_ == TYPE_GAMEROOM2_SELE_GUESTADD) {
				// Captain and guest-add selection use the same guest-selection routine.
				Update_guestSelectCommon(type_);
			}
			else if (type_ == TYPE_GAMEROOM2_FINISH) {
				// The finish screen uses the shared event routine.
				Update_eventCommon(type_);
            }
			else if (type_ == TYPE_GAMEROOM2_SELE_MEMBER) {
				// Member selection also uses the guest-selection routine.
				Update_guestSelectCommon(type_);
			}
			else if (type_ == TYPE_GAMEROOM2_SELE_CENTERICON) {
				// The cursor wraps over GuestList, and the list size is used as a divisor, so the
				// list must not be empty.
				int num = GuestList.Size();
				if (canvas_.CheckKeyRepeat(IKeyState.STATE_UP))
				{
					select_ = (select_ -1 + num) % num;
				}
				if (canvas_.CheckKeyRepeat(IKeyState.STATE_DOWN))
				{
					select_ = (select_ +1) % num;
				}

				// Keeps select_ inside a five-row window that starts at scrollValue_. Example:
				// with select_ 7 and scrollValue_ 0, 0 + 5 <= 7 holds, so scrollValue_ becomes 3
				// and rows 3 to 7 show. Moving back to row 2 sets scrollValue_ to 2.
				const int MAX = 5;
				if (scrollValue_ > select_) {
					scrollValue_ = select_;
				}
				if (scrollValue_ + MAX <= select_) {
					scrollValue_ = select_ -MAX+1;
				}
				// Left and right cycle page_ over the GuestParamList entries, with the same
				// wrap-around as the cursor.
				int num2 = GuestParamList.Size();
				if (canvas_.CheckKeyRepeat(IKeyState.STATE_LEFT))
				{
					page_ = (page_ -1 + num2) % num2;
				}
				if (canvas_.CheckKeyRepeat(IKeyState.STATE_RIGHT))
				{
					page_ = (page_ +1) % num2;
				}
				if (canvas_.CheckKeyPulse(IKeyState.STATE_PAUSE) || Config.DEBUG_CMD && canvas_.CheckKeyState(IKeyState.KEY_DEBUG))
				{
					// Confirm clears the new_ flag on every guest in the list. It does not close
					// the form.
					GuestData t = (GuestData)GuestList.ElementAt(select_);
					for (int i = 0; i < GuestList.Size(); i ++) {
						GuestData staff = (GuestData)GuestList.ElementAt(i);
						staff.new_ = false;
					}
				}
				else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {
					Pop();
				}
			}
			else if (type_ == TYPE_GAMEROOM2_SELE_SPEAKER) {
				// page_ alternates between 0 and 1. Confirm and back both pop and return Pop's
				// result.
				if (canvas_.CheckKeyRepeat(IKeyState.STATE_LEFT))
				{
					page_ = (page_ -1 + 2) % 2;
				}
				if (canvas_.CheckKeyRepeat(IKeyState.STATE_RIGHT))
				{
					page_ = (page_ +1) % 2;
				}
				if (canvas_.CheckKeyPulse(IKeyState.STATE_PAUSE))
				{
					return Pop();
				}				
				if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {
					return Pop();
				}
			}
			else if (type_ == TYPE_INFO_ITEM) {
				// The item under select_ is read before the cursor moves this update, so the label
				// follows the previous update's selection. The left label is AUTOSTOCK for items
				// whose auto-stock can change and NONE for the rest, and it is rewritten only when
				// it differs.
				ItemData itemData	= (ItemData)GuestList.ElementAt(select_);
				string leftLabel = (!itemData.IsAutoStockChangeAble()) ? AppData.softLabels_[AppData.SOFT_NONE]: AppData.softLabels_[AppData.SOFT_AUTOSTOCK];
				if (!GetLeftSoftLabel().Equals(leftLabel)) {
					SetSoftLabel(leftLabel, GetRightSoftLabel(), null, null);
				}
				// UP and DOWN wrap select_ over GuestList, which must be non-empty here.
				int num = GuestList.Size();
				if (canvas_.CheckKeyRepeat(IKeyState.STATE_UP))
				{
					select_ = (select_ -1 + num) % num;
				}
				if (canvas_.CheckKeyRepeat(IKeyState.STATE_DOWN))
				{
					select_ = (select_ +1) % num;
				}

				const int MAX = 5;
				if (scrollValue_ > select_) {
					scrollValue_ = select_;
				}
				if (scrollValue_ + MAX <= select_) {
					scrollValue_ = select_ -MAX+1;
				}
				if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU))
				{
					// RefreshNewItem runs before Pop so the new-item state is refreshed as the
					// list closes.
					udat_.RefreshNewItem();
					Pop();
				}
				else if (apdat_.IsPushSoftLabel(AppData.SOFT_AUTOSTOCK)) {
					// The auto-stock flag flips only for items that allow it. The soft label shown
					// above is what lets this press arrive.
					ItemData _itemData = (ItemData)GuestList.ElementAt(select_);
					if (_itemData.IsAutoStockChangeAble()) {
						_itemData.isAutoStock_ = !_itemData.isAutoStock_;
					}
				}
			}
			else if (type_ == TYPE_ITEM_DETAIL) {
				// arys holds one list per page, and page_ indexes it. The cursor moves only when
				// the current page has entries, which keeps the modulo from dividing by zero.
				int num2 = arys[page_].Size();
				if (num2 > 0) {
					if (canvas_.CheckKeyRepeat(IKeyState.STATE_UP))
					{
						select_ = (select_ -1 + num2) % num2;
					}
					if (canvas_.CheckKeyRepeat(IKeyState.STATE_DOWN))
					{
						select_ = (select_ +1 + num2) % num2;
					}
				}
				int num = arys.Length;
				// After a page change, select_ and scrollValue_ go back to 0 so the cursor cannot
				// point past the end of a shorter page.
				int lastpage = page_;
				if (canvas_.CheckKeyRepeat(IKeyState.STATE_LEFT))
				{
					page_ = (page_ -1 + num) % num;
				}
				if (canvas_.CheckKeyRepeat(IKeyState.STATE_RIGHT))
				{
					page_ = (page_ +1 + num) % num;
				}
				if (lastpage != page_) {
					select_ = 0;
					scrollValue_ = 0;
				}

				// Applies the same five-row window rule as the other lists.
				const int MAX = 5;
				if (scrollValue_ > select_) {
					scrollValue_ = select_;
				}
				if (scrollValue_ + MAX <= select_) {
					scrollValue_ = select_ -MAX+1;
				}
				if (canvas_.CheckKeyPulse(IKeyState.STATE_PAUSE) || Config.DEBUG_CMD && canvas_.CheckKeyState(IKeyState.KEY_DEBUG))
				{
					// The check select_ < Size() skips an empty page, where select_ is 0 and the
					// size is 0.
					if (select_ < arys[page_].Size()) {
						SubForm subForm = new SubForm(TYPE_GAMEMACHINE_SSTATUS);
						// The chosen machine is handed to the status form before the push.
						subForm.gameMachine_ = (GameMachine)arys[page_].ElementAt(select_);
						Push(subForm);
					}
				}
				else {
					if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU))
					{
						return Pop();
					}
					if (apdat_.IsPushSoftLabel(AppData.SOFT_MOVE)) {
						// The move soft label switches the current form to the game form and
						// points the camera at the selected machine. It needs a non-empty page.
						if (arys[page_].Size() > 0) {
							formMan_.ChangeCurrentForm(apdat_.frmGame_);
							GameMachine gm = (GameMachine)arys[page_].ElementAt(select_);
							apdat_.frmGame_.ChangeState(Game.VIEW_GAMEMACHINE);
							apdat_.camera.subGameMachine_ = gm;
							apdat_.camera.ChangeState(Camera.STATE_GAMEMACHINE);
						}
					}
					else if (apdat_.IsPushSoftLabel(AppData.SOFT_SETUP)) {	// ルール
						// The setup soft label opens the status form without assigning
						// gameMachine_.
						SubForm subForm = new SubForm(TYPE_GAMEMACHINE_SSTATUS);
						Push(subForm);
					}
				}
			}
			else if (type_ == TYPE_GAMEMACHINE_SSTATUS) {
				// Lists GameMachine entries. value1_ holds the difficulty of the selected machine,
				// in the range 0..4.
				int num = GuestList.Size();
				if (num > 0) {
					if (canvas_.CheckKeyRepeat(IKeyState.STATE_UP))
					{
						select_ = (select_ -1 + num) % num;
					}
					if (canvas_.CheckKeyRepeat(IKeyState.STATE_DOWN))
					{
						select_ = (select_ +1 + num) % num;
					}
					// When the cursor lands on another machine, or 28 shows again after 29, its difficulty
					// is loaded into value1_. Left and right then edit it starting from the stored value.
					if (oldSelect_ != select_) {
						GameMachine gm = (GameMachine)GuestList.ElementAt(select_);
						value1_ = gm.gameDifficult_;
					}
				}

				const int MENUMAX = 5;
				// Only a real change in value1_ is written back to the machine, followed by
				// UpdateParam. Example: 0 with LEFT gives (0 - 1 + 5) % 5 = 4.
				int last = value1_;
				if (canvas_.CheckKeyRepeat(IKeyState.STATE_LEFT))
				{
					value1_ = (value1_ -1 + MENUMAX) % MENUMAX;
				}
				if (canvas_.CheckKeyRepeat(IKeyState.STATE_RIGHT))
				{
					value1_ = (value1_ +1) % MENUMAX;
				}
				if (last != value1_) {
					GameMachine gm = (GameMachine)GuestList.ElementAt(select_);
					gm.gameDifficult_ = value1_;
					gm.UpdateParam();
				}

				// 表示を調整
				const int MAX = 5;
				if (scrollValue_ > select_) {
					scrollValue_ = select_;
				}
				if (scrollValue_ + MAX <= select_) {
					scrollValue_ = select_ -MAX+1;
				}
				// oldSelect_ is stored after the difficulty edit, so the reload at the top runs
				// only on the update after the cursor moves.
				oldSelect_ = select_;

				// Confirm has no action on this screen. Soft labels are read only in the else
				// branch.
				if (canvas_.CheckKeyPulse(IKeyState.STATE_PAUSE) || Config.DEBUG_CMD && canvas_.CheckKeyState(IKeyState.KEY_DEBUG))
				{
				}
				else {
					if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU))
					{
						return Pop();
					}
					if (apdat_.IsPushSoftLabel(AppData.SOFT_KETTEI)) {
						SubForm subForm = new SubForm(TYPE_GAMEMACHINE_PINSTANCE_PLAY);
						// -1 never equals a valid row index. Setting it before the push makes the
						// next update of this form reload value1_ from the selected machine.
						oldSelect_ = -1;
						Push(subForm);
					}
				}
			}
			else if (type_ == TYPE_GAMEMACHINE_PINSTANCE_PLAY) {
				// Two rows. Row 0 edits WORKI_SETTING_VALUE in the range 0..4, and row 1 applies
				// it.
				const int MENUMAX = 2;
				if (canvas_.CheckKeyRepeat(IKeyState.STATE_UP))
				{
					select_ = (select_ -1 + MENUMAX) % MENUMAX;
				}
				if (canvas_.CheckKeyRepeat(IKeyState.STATE_DOWN))
				{
					select_ = (select_ +1 + MENUMAX) % MENUMAX;
				}
				if (select_ == 0) {
					const int MENUMAX3 = 5;
					// The previous value is kept so the arrow effect is added only when LEFT or
					// RIGHT actually changed the setting.
					int last = workI_[WORKI_SETTING_VALUE];
					if (canvas_.CheckKeyRepeat(IKeyState.STATE_LEFT))
					{
						workI_[WORKI_SETTING_VALUE] = (workI_[WORKI_SETTING_VALUE] -1 + MENUMAX3) % MENUMAX3;
					}
					if (canvas_.CheckKeyRepeat(IKeyState.STATE_RIGHT))
					{
						workI_[WORKI_SETTING_VALUE] = (workI_[WORKI_SETTING_VALUE] +1) % MENUMAX3;
					}
					if (last != workI_[WORKI_SETTING_VALUE]) {
						// fromLeft is true when the change came from LEFT. It picks the ARROW1
						// coordinates and the left-side values; RIGHT uses ARROW2. Pressing both
						// in one frame changes nothing, so no effect is shown.
						bool fromLeft = canvas_.CheckKeyRepeat(IKeyState.STATE_LEFT);
						TouchEffect effect = GameView.GetInstance().AddEffect(7, 0, 0, -1, null);
						effect.arg_ = new int[]{		// 対象orエフェクト種類,xpos,ypos,layer,color
							workI_[((!fromLeft) ? WORKI_SETTING_ARROW2_X : WORKI_SETTING_ARROW1_X)],
							workI_[((!fromLeft) ? WORKI_SETTING_ARROW2_Y : WORKI_SETTING_ARROW1_Y)],
							(!fromLeft) ? 360 : 359,
							(!fromLeft) ? 89 : 88,
							0
						};
					}
				}
				// Besides the usual confirm, the KETTEI soft label also triggers here. On row 0
				// nothing happens. On row 1 the event runs and the setting goes to every machine
				// in gameMachineList_ before the form pops.
				if (canvas_.CheckKeyPulse(IKeyState.STATE_PAUSE) || (Config.DEBUG_CMD && canvas_.CheckKeyState(IKeyState.KEY_DEBUG) || apdat_.IsPushSoftLabel(AppData.SOFT_KETTEI)))
				{
					if (select_ == 0) {
					} else {
						// 変更決定
						apdat_.ExecEvent(EVENTID_TENANTINFO_CHANGESAVE, BaseGameData.INFO_DIFFICULT_LEVEL[0][workI_[WORKI_SETTING_VALUE]]);
						for (int i = 0; i < udat_.gameMachineList_.Size(); i ++) {
							GameMachine gameMachine = (GameMachine)udat_.gameMachineList_.ElementAt(i);
							GameData gameData2	= gameMachine.GetGameData();
							BaseGameData baseGameData2 = gameMachine.GetBaseGameData();

							// Machines whose playHow_ is not 0 get the mirrored value 4 - setting,
							// and the others get the setting as is. Example: setting 1 gives
							// difficulty 3 to the first kind and 1 to the second.
							gameMachine.gameDifficult_ = ((baseGameData2.playHow_ != 0) ? (4 - workI_[WORKI_SETTING_VALUE]): workI_[WORKI_SETTING_VALUE]);
							gameMachine.UpdateParam();
						}
						return Pop();
					}
				}
				else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {
					return Pop();
				}
			}
			else if (type_ == TYPE_GAMEMACHINE_SWITCH) {
				// List of SpCornerData. The cursor wraps over GuestList and stays in a five-row
				// window.
				int n2 = GuestList.Size();
				if (canvas_.CheckKeyRepeat(IKeyState.STATE_UP))
				{
					select_ = (select_ -1 + n2) % n2;
				}
				if (canvas_.CheckKeyRepeat(IKeyState.STATE_DOWN))
				{
					select_ = (select_ +1) % n2;
				}

				const int MAX = 5;
				if (scrollValue_ > select_) {
					scrollValue_ = select_;
				}
				if (scrollValue_ + MAX <= select_) {
					scrollValue_ = select_ -MAX+1;
				}
				if (canvas_.CheckKeyPulse(IKeyState.STATE_PAUSE) || Config.DEBUG_CMD && canvas_.CheckKeyState(IKeyState.KEY_DEBUG))
				{
					// Confirm opens the area info form for the chosen corner and keeps this list
					// underneath.
					SpCornerData spD2	= (SpCornerData)GuestList.ElementAt(select_);
					SubForm subForm = new SubForm(TYPE_AREAINFO);
					subForm.spCornerData_ = spD2;
					Push(subForm);
				}
				else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {
					// Back clears the new-corner flags through RefreshNew_spCornerData, pops, and
					// returns false.
					udat_.RefreshNew_spCornerData();
					Pop();
					return false;
				}
			}
			else if (type_ == TYPE_AREAINFO || type_ == TYPE_AREAINFO_2 || type_ == TYPE_AREAINFO_3) {
				// Only the third area-info variant plays a jingle, and only while frame_ is 1.
				if (type_ == TYPE_AREAINFO_3 && frame_ == 1) {
					apdat_.PlayJingle(14);
				}

				// Left and right page through GuestList, which must not be empty.
				int n2 = GuestList.Size();
				if (canvas_.CheckKeyRepeat(IKeyState.STATE_LEFT))
				{
					page_ = (page_ -1 + n2) % n2;
				}
				if (canvas_.CheckKeyRepeat(IKeyState.STATE_RIGHT))
				{
					page_ = (page_ +1) % n2;
				}
				if (canvas_.CheckKeyPulse(IKeyState.STATE_PAUSE) || Config.DEBUG_CMD && canvas_.CheckKeyState(IKeyState.KEY_DEBUG))
				{
					// Confirm and back both close the form. Only TYPE_AREAINFO clears the
					// new-corner flags on the way out.
					if (type_ == TYPE_AREAINFO) {
						// 新スポットのフラグOFF
						udat_.RefreshNew_spCornerData();
					}
					Pop();
				}
				else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {
					if (type_ == TYPE_AREAINFO) {
						// 新スポットのフラグOFF
						udat_.RefreshNew_spCornerData();
					}
					Pop();
				}
			}
			else if (type_ == TYPE_MANYAPPEAHUMAN) {
				// Plays the jingle only while frame_ is 1.
				if (frame_ == 1) {
					apdat_.PlayJingle(8);
				}

				// モーション完了待ち
				if (canvas_.CheckKeyPulse(IKeyState.STATE_PAUSE) || Config.DEBUG_CMD && canvas_.CheckKeyState(IKeyState.KEY_DEBUG))
				{
					// Confirm is ignored until frame_ reaches the last value in MANYHUMAN_ANIME.
					// After that, the first guest in the list is moved to STATE_ASSIGN and the
					// form pops.
					if (frame_ >= MANYHUMAN_ANIME[MANYHUMAN_ANIME.Length -1]) {
						GuestData staff = (GuestData)GuestList.ElementAt(0);
						staff.ChangeState(GuestData.STATE_ASSIGN);
						Pop();
					}
				}
			}
			else if (type_ == TYPE_GETGUEST_CAP_FINISH || type_ == TYPE_GETGUEST_POPULAR_BUILD) {
				// 【スキップ】ボタンを押したら、一気に進める。
				int timeSpeed	= 1;
				// Holding PAUSE is read with CheckKeyState rather than a pulse. While it is held,
				// the loop below runs twice, so the animation advances two steps per update.
				if (canvas_.CheckKeyState(IKeyState.STATE_PAUSE)) {
					timeSpeed = 2;
				}
				for (int k = 0; k < timeSpeed; k ++) {

					// The jingle fires on the step where animeData_[0] is 0 and animeData_[1] is
					// 1.
					if (animeData_[0] == 0 && animeData_[1] == 1) {
						apdat_.PlayJingle(8);
					}

					// Update_anime advances the animation and reports when the motion has
					// finished. Confirm is honoured only after that.
					bool motionFinish = Update_anime(type_);
					if (motionFinish) {
						// モーション完了待ち
						if (canvas_.CheckKeyPulse(IKeyState.STATE_PAUSE) || Config.DEBUG_CMD && canvas_.CheckKeyState(IKeyState.KEY_DEBUG))
						{
							// Every guest in the list is moved to STATE_ASSIGN before the form
							// pops.
							for (int j = 0; j < GuestList.Size(); j ++) {
								GuestData staff = (GuestData)GuestList.ElementAt(j);
								staff.ChangeState(GuestData.STATE_ASSIGN);
							}
							Pop();
						}
					}
				}
			}
            else if (type_ == TYPE_CHARA_INFO)
            {
                // UP and DOWN cycle page_ through four pages. Leaving page 3 redraws every form,
                // as the existing comment explains.
                int num = 4;
                if (canvas_.CheckKeyRepeat(IKeyState.STATE_UP))
                {
                    page_ = (page_ - 1 + num) % num;
                }
                if (canvas_.CheckKeyRepeat(IKeyState.STATE_DOWN))
                {
                    page_ = (page_ + 1 + num) % num;
                }
                if (old_page_ != page_)
                {
                    if (old_page_ == 3)
                    {
                        // 景色が変わるので、背景描画
                        formMan_.DrawAllForms();
                    }
                }
                // old_page_ is stored after the comparison, so the redraw runs once per exit from
                // page 3.
                old_page_ = page_;

                if (canvas_.CheckKeyPulse(IKeyState.STATE_PAUSE) || Config.DEBUG_CMD && canvas_.CheckKeyState(IKeyState.KEY_DEBUG))
                {
                    // Confirm behaviour depends on the page. Pages -1 and 0 try to follow the
                    // character, and pages 1 to 3 each push a list form for guestData_.
                    if (page_ == -1 || page_ == 0 || page_ == 1 || page_ == 2 || page_ == 3)
                    {
                        if (page_ == -1 || page_ == 0) {
                            // In confirm mode the window just closes.
                            if (isConfirm_)
                            {
                                return Pop();
                            }
                            // チェイスの場合は、その場所へ飛んでいく
                            Human human_in_town = udat_.GetCharaInTownFromCharaInfoWindow(guestData_);
                            // Following is allowed only when the character is found in town and
                            // stands on a map chip whose flags include FLAG_THREESPOT. Otherwise
                            // event 20 shows the character's name and the update returns false.
                            bool isChaseCheck = false;
                            if (human_in_town != null) {
                                Mapchip mc = Map.GetMapchip(human_in_town.address_[Map.ADDRESS_MAPX], human_in_town.address_[Map.ADDRESS_MAPY]);
                                if (mc != null && BitUtil.Check(mc.GetMapchipData().flag_, MapchipData.FLAG_THREESPOT)) {
                                    isChaseCheck = true;
                                }
                            }
                            if (!isChaseCheck) {
                                apdat_.ExecEvent(20, guestData_.name_);
                                return false;
                            }

                            // The camera target is assigned first, then the game view and camera
                            // states change, and finally the game form becomes current.
                            apdat_.camera.subPlayer_ = human_in_town;
                            apdat_.frmGame_.ChangeState(Game.VIEW_HUMAN);
                            apdat_.camera.ChangeState(Camera.STATE_CHASE);
                            formMan_.ChangeCurrentForm(apdat_.frmGame_);
                            return false;
                        }
                        if (page_ == 1) {
                            // Each page from 1 to 3 passes the same guestData_ to its child form
                            // and returns the result of Push.
                            SubForm subForm = new SubForm(TYPE_CHARA_INFO_ITEMSELECT_UFO);
                            subForm.guestData_ = guestData_;
                            return Push(subForm);
						}
                        if (page_ == 2) {
                            SubForm subForm = new SubForm(TYPE_CHARA_INFO_FAVORGAME_LIST);
                            subForm.guestData_ = guestData_;
                            return Push(subForm);
						}
                        if (page_ == 3) {
                            SubForm subForm = new SubForm(TYPE_CHARA_INFO_GOODFRIEND_LIST);
                            subForm.guestData_ = guestData_;
                            return Push(subForm);
                        }
                    }
                    // Any other page falls through to closing the window.
                    return Pop();
                }
                if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU))
                {
                    return Pop();
                }
            }			
			else if (type_ == TYPE_CHARA_INFO_ITEMSELECT || type_ == TYPE_CHARA_INFO_ITEMSELECT_UFO) {
				// Item selection for a character uses the shared item-selection routine.
				Update_itemSelectCommon(type_);
			}
			else if (type_ == TYPE_CHARA_INFO_FAVORGAME_LIST) {
				// The favourite-game list uses the shared base-game selection routine.
				Update_baseGameSelectCommon(type_);
			}
			else if (type_ == TYPE_CHARA_INFO_GOODFRIEND_LIST) {
				// The good-friend list uses the guest-selection routine.
				Update_guestSelectCommon(type_);
			}
            else if (type_ == TYPE_CLERK_MANAGE)
            {
                // The clerk management list uses the guest-selection routine.
                Update_guestSelectCommon(type_);
            }			
			else if (type_ == TYPE_CLERK_INFO) {
				// dialog_ is a confirmation pushed on an earlier update. This update reads its
				// answer. A YES dismisses the clerk. Any other answer clears dialog_ and lets
				// input continue.
				if (dialog_ != null) {
					int dialogStrId	= dialog_.dialogId_;
					if (dialog_.result_ == PopupSelectDialog.RESULT_YES) {
						if (type_ == TYPE_CLERK_INFO) {
							GuestData _guestData = guestData_;

							// PRラインの発言イベント リストラ
							SubForm subForm	= apdat_.ExecEvent(84 + GameUtil.Random(Coutil.TRAND_LENGTH_CHARA));
							subForm.humanCharaIndex_ = _guestData.id_;
							subForm.humanCharaType_	= GuestData.CHARATYPE_TENANT;

							Human human = null;
							// Searches clerkList_ for the Human whose character id matches and
							// stops at the first match. When no match is found, nothing is
							// deleted.
							for (int k = 0; k < udat_.clerkList_.Size();k ++) {
								Human _human = (Human)(udat_.clerkList_.ElementAt(k));
								GuestData _gd	= _human.GetCharaData();
								
								if (_guestData.id_ == _gd.id_) {
									human = _human;
									break;
								}
							}
							if (human != null) {
								human.DeleteChara();
							}
							// CHANGE_MAINFORM is pushed through apdat_, and the update returns
							// false right away.
							apdat_.Push(new SubForm(TYPE_CHANGE_MAINFORM));
							return false;
						}
						else if (type_ == TYPE_CLERK_INFO_RECRUIT) {
							if (dialogStrId == 0) {
								GuestData _guestData	= (GuestData)GuestList.ElementAt(page_);
								_guestData.ChangeState(GuestData.STATE_ASSIGN);

								// お店にスタッフが登場
								udat_.AppearClerk(_guestData, false);

								// スタッフも取得
								SubForm subForm = new SubForm(TYPE_GET_OBJ);
								subForm.getObjType_	= 2;
								subForm.getObjValue_= _guestData.id_;
								Push(subForm);

								// PRラインの発言イベント スタッフ加入
								subForm = apdat_.ExecEvent(88 + GameUtil.Random(Coutil.TRAND_LENGTH_CHARA));
								subForm.humanCharaType_	= GuestData.CHARATYPE_TENANT;
								subForm.humanCharaIndex_= _guestData.id_;

								apdat_.AddPopupMessage(18, _guestData.name_);
							}
							else if (dialogStrId == 1) {
								// キャンセル処理
								return Pop();
							}
						}
						dialog_ = null;
						return Pop();
					}
					dialog_ = null;
				}

				// 変更が入ったら、CLERK_INFO2と合わせる
				if (type_ == TYPE_CLERK_INFO) {
					// Two rows. Row 1 uses left and right to cycle value1_ over the uniform ids in
					// GuestParamList.
					int num = 2;
					if (canvas_.CheckKeyRepeat(IKeyState.STATE_UP))
					{
						select_ = (select_ -1 + num) % num;
					}
					if (canvas_.CheckKeyRepeat(IKeyState.STATE_DOWN))
					{
						select_ = (select_ +1 + num) % num;
					}
					if (select_ == 1) {
						// 服装
						int num2	= GuestParamList.Size();
						int last = value1_;
						if (canvas_.CheckKeyRepeat(IKeyState.STATE_LEFT))
						{
							value1_ = (value1_ -1 + num2) % num2;
						}
						if (canvas_.CheckKeyRepeat(IKeyState.STATE_RIGHT))
						{
							value1_ = (value1_ +1 + num2) % num2;
						}
						if (last != value1_) {
							// Each GuestParamList entry is a JInteger. Its value becomes this
							// clerk's uniform_ as soon as the index changes.
							int uniform	= ((java.lang.JInteger)GuestParamList.ElementAt(value1_)).IntValue();
							guestData_.uniform_ = uniform;
						}
					}
				}
				else if (type_ == TYPE_CLERK_INFO_RECRUIT) {
					int num = GuestList.Size();
					if (canvas_.CheckKeyRepeat(IKeyState.STATE_LEFT))
					{
						page_ = (page_ -1 + num) % num;
					}
					if (canvas_.CheckKeyRepeat(IKeyState.STATE_RIGHT))
					{
						page_ = (page_ +1 + num) % num;
					}
				}

				if (canvas_.CheckKeyPulse(IKeyState.STATE_PAUSE) || Config.DEBUG_CMD && canvas_.CheckKeyState(IKeyState.KEY_DEBUG))
				{
					// In confirm mode, confirm just closes the window.
					if (isConfirm_)
					{
						return Pop();
					}
					if (type_ == TYPE_CLERK_INFO) {
						if (select_ == 0) {
							// 1人だけの時は解雇できない
							if (udat_.clerkList_.Size() == 1) {
								apdat_.ExecEvent(83);
							}
							else {
								GuestData _guestData = guestData_;
								// The dialog is kept in dialog_ and pushed. Its answer is handled
								// by the block at the top of this branch on a later update.
								dialog_ = MakeDialog(_guestData.name_ + "<br>确定解雇掉吗", BUTTONSTR_HAI_IIE);
								Push(dialog_);
							}
						}
						else if (select_ == 1) {
						}
					}
					else if (type_ == TYPE_CLERK_INFO_RECRUIT) {
						GuestData _guestData	= (GuestData)GuestList.ElementAt(page_);
						dialog_ = MakeDialog(_guestData.name_ + "<br>确定雇佣吗", BUTTONSTR_HAI_IIE);
						// dialogId_ tells the answer block which question was asked: 0 for hiring
						// and 1 for abandoning the recruitment.
						dialog_.dialogId_ = 0;
						Push(dialog_);
					}
				}
				else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {
					if (type_ == TYPE_CLERK_INFO) {
						return Pop();
					}
					else if (type_ == TYPE_CLERK_INFO_RECRUIT) {
						dialog_	= MakeDialog("不管这次的录用吗", BUTTONSTR_HAI_IIE);
						dialog_.dialogId_ = 1;
						Push(dialog_);
					}
				}
			}
			else if (type_ == TYPE_CLERK_INFO2 || type_ == TYPE_CLERK_INFO_RECRUIT) {
				// The second clerk-info layout and the recruitment screen share this branch. The
				// answer to a pending dialog is handled first, as in the branch above.
				if (dialog_ != null) {
					int dialogStrId	= dialog_.dialogId_;

					if (dialog_.result_ == PopupSelectDialog.RESULT_YES) {
						// 店員解雇
						if (type_ == TYPE_CLERK_INFO2) {
							// Dismissal works as in TYPE_CLERK_INFO: the event is shown with this
							// clerk, the matching Human is deleted from the clerk list search, and
							// the main form is restored.
							GuestData _guestData = guestData_;

							// PRラインの発言イベント リストラ
							SubForm subForm	= apdat_.ExecEvent(84 + GameUtil.Random(Coutil.TRAND_LENGTH_CHARA));
							subForm.humanCharaIndex_ = _guestData.id_;
							subForm.humanCharaType_	= GuestData.CHARATYPE_TENANT;

							Human human = null;
							for (int k = 0; k < udat_.clerkList_.Size();k ++) {
								Human _human = (Human)(udat_.clerkList_.ElementAt(k));
								GuestData _gd	= _human.GetCharaData();
								
								if (_guestData.id_ == _gd.id_) {
									human = _human;
									break;
								}
							}
							if (human != null) {
								human.DeleteChara();
							}
							apdat_.Push(new SubForm(TYPE_CHANGE_MAINFORM));
							return false;
						}
						else if (type_ == TYPE_CLERK_INFO_RECRUIT) {
							// Hiring the guest on page_: the guest is set to STATE_ASSIGN, appears
							// in the shop, a GET_OBJ form with getObjType_ 2 and the guest's id is
							// pushed, the join event 88 plus a random offset is tied to the guest,
							// and popup 18 names them.
							if (dialogStrId == 0) {
								GuestData _guestData	= (GuestData)GuestList.ElementAt(page_);
								_guestData.ChangeState(GuestData.STATE_ASSIGN);

								// お店にスタッフが登場
								udat_.AppearClerk(_guestData, false);

								// スタッフも取得
								SubForm subForm = new SubForm(TYPE_GET_OBJ);
								subForm.getObjType_	= 2;
								subForm.getObjValue_= _guestData.id_;
								Push(subForm);

								// PRラインの発言イベント スタッフ加入
								subForm = apdat_.ExecEvent(88 + GameUtil.Random(Coutil.TRAND_LENGTH_CHARA));
								subForm.humanCharaType_	= GuestData.CHARATYPE_TENANT;
								subForm.humanCharaIndex_= _guestData.id_;

								apdat_.AddPopupMessage(18, _guestData.name_);
							}
							else if (dialogStrId == 1) {
								// キャンセル処理
								return Pop();
							}
						}
						// After any YES that did not return early, dialog_ is cleared and the form
						// pops.
						dialog_ = null;
						return Pop();
					}
					// A NO answer only clears dialog_, so the next confirm can open a fresh
					// dialog.
					dialog_ = null;
				}

				// Here scrollValue_ acts as a two-row cursor, and old_page_ holds its previous
				// value. Leaving row 1 redraws every form.
				if (type_ == TYPE_CLERK_INFO2) {
					int num = 2;
					if (canvas_.CheckKeyRepeat(IKeyState.STATE_UP))
					{
						scrollValue_ = (scrollValue_ -1 + num) % num;
					}
					if (canvas_.CheckKeyRepeat(IKeyState.STATE_DOWN))
					{
						scrollValue_ = (scrollValue_ +1 + num) % num;
					}
					if (old_page_ != scrollValue_) {
						if (old_page_ == 1) {
							// 景色が変わるので、背景描画
							formMan_.DrawAllForms();
						}
					}
					if (scrollValue_ == 0) {
						// 服装
						int num2	= GuestList.Size();
						int last = value1_;
						if (canvas_.CheckKeyRepeat(IKeyState.STATE_LEFT))
						{
							value1_ = (value1_ -1 + num2) % num2;
						}
						if (canvas_.CheckKeyRepeat(IKeyState.STATE_RIGHT))
						{
							value1_ = (value1_ +1 + num2) % num2;
						}
						if (last != value1_) {
							int uniform	= (int)(GuestList.ElementAt(value1_));

							for (int i = 0; i < apdat_.guestData_.Length; i ++) {
								GuestData gd	= apdat_.guestData_[i];
								if (gd.charaType_ == GuestData.CHARATYPE_TENANT && gd.state_ == GuestData.STATE_ASSIGN) {
									gd.uniform_ = uniform;
								}
							}
						}
					}
				}
				else if (type_ == TYPE_CLERK_INFO_RECRUIT) {
					int num = GuestList.Size();
					if (canvas_.CheckKeyRepeat(IKeyState.STATE_LEFT))
					{
						page_ = (page_ -1 + num) % num;
					}
					if (canvas_.CheckKeyRepeat(IKeyState.STATE_RIGHT))
					{
						page_ = (page_ +1 + num) % num;
					}
				}
				// old_page_ is updated after both sub-branches, so the redraw test above always
				// compares against the previous update.
				old_page_ = scrollValue_;
				
				if (canvas_.CheckKeyPulse(IKeyState.STATE_PAUSE) || Config.DEBUG_CMD && canvas_.CheckKeyState(IKeyState.KEY_DEBUG))
				{
					if (type_ == TYPE_CLERK_INFO2) {
						if (scrollValue_ == 0) {
							if (isConfirm_)
							{
								return Pop();
							}
							// チェイスの場合は、その場所へ飛んでいく
							if (charaInfoChase_ == 1) {
								Human human_in_town = udat_.GetCharaInTownFromCharaInfoWindow(guestData_);
								bool isChaseCheck = false;
								if (human_in_town != null) {
									Mapchip mc = Map.GetMapchip(human_in_town.address_[Map.ADDRESS_MAPX], human_in_town.address_[Map.ADDRESS_MAPY]);
									if (mc != null && BitUtil.Check(mc.GetMapchipData().flag_, MapchipData.FLAG_THREESPOT)) {
										isChaseCheck = true;
									}
								}
								if (!isChaseCheck) {
									return false;
								}

								apdat_.camera.subPlayer_ = human_in_town;
								apdat_.frmGame_.ChangeState(Game.VIEW_HUMAN);
								apdat_.camera.ChangeState(Camera.STATE_CHASE);
								formMan_.ChangeCurrentForm(apdat_.frmGame_);
								return false;
							}
						}
						else if (scrollValue_ == 1) {
							// Row 1 opens the good-friend list for this clerk.
							SubForm subForm = new SubForm(TYPE_CHARA_INFO_GOODFRIEND_LIST);
							subForm.guestData_ = guestData_;
							return Push(subForm);
						}
					}
					else if (type_ == TYPE_CLERK_INFO_RECRUIT) {
						GuestData _guestData	= (GuestData)GuestList.ElementAt(page_);
						dialog_ = MakeDialog(_guestData.name_ + "<br>确定雇佣吗", BUTTONSTR_HAI_IIE);
						dialog_.dialogId_ = 0;
						Push(dialog_);
					}
				}
				else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {
					if (type_ == TYPE_CLERK_INFO2) {
						return Pop();
					}
					else if (type_ == TYPE_CLERK_INFO_RECRUIT) {
						dialog_	= MakeDialog("不管这次的录用吗", BUTTONSTR_HAI_IIE);
						dialog_.dialogId_ = 1;
						Push(dialog_);
					}
				}
				// 解雇
				else if (apdat_.IsPushSoftLabel(AppData.SOFT_DISMISSAL)) {
					// Dismissal through the soft label is refused with event 83 when only one
					// clerk is left, and with event 130 for the first hero. In any other case a
					// confirmation dialog is pushed and answered at the top of this branch.
					GuestData _guestData = guestData_;

					if (udat_.clerkList_.Size() == 1) {
						apdat_.ExecEvent(83);
					}
					else if (guestData_.id_ == GuestData.GetHeroData(0).id_) {
						apdat_.ExecEvent(130, guestData_.name_);
					}
					else {
						dialog_ = MakeDialog(_guestData.name_ + "<br>确定解雇掉吗", BUTTONSTR_HAI_IIE);
						Push(dialog_);
					}
				}
			}
			else if (type_ == TYPE_TENANT_INFO_NEWVER) {
				// The machine may be null. In that case the base and game data come from this
				// form's own baseGameData_ and gameData_ fields.
				GameMachine gm			= gameMachine_;

				BaseGameData baseGameData = null;
				GameData gameData2		= null;
				if (gm != null) {
					baseGameData= gm.GetBaseGameData();
				}
				else {
					baseGameData= baseGameData_;
				}
				if (gm != null) {
					gameData2	= gm.GetGameData();
				}
				else {
					gameData2			= gameData_;
				}
				// 開発作業中から、他ページに行った後、戻ってきた
				// 開発作業から帰ってきた場合は、値が入っている。
				if (subForm_ != null) {
					int result		= subForm_.result_;
					int formType	= subForm_.type_;
					subForm_		= null;

					// RESULT_OK from that child removes the game data from gameDataList_, shows
					// popup 20 with its name, and returns to the game form.
					if (formType == TYPE_GAMEADD && result == RESULT_OK) {
						// 開発キャンセル
						udat_.gameDataList_.RemoveElement(gameData2);
						apdat_.AddPopupMessage(20, gameData2.name_);
						formMan_.ChangeCurrentForm(apdat_.frmGame_);
						return false;
					}
				}
				// page_ wraps over ReserveList, which must not be empty.
				int pageMax = ReserveList.Size();
				if (canvas_.CheckKeyRepeat(IKeyState.STATE_UP))
				{
					page_ = (page_ -1 + pageMax) % pageMax;
				}
				if (canvas_.CheckKeyRepeat(IKeyState.STATE_DOWN))
				{
					page_ = (page_ +1 + pageMax) % pageMax;
				}
				// On page 0 with a machine, a switch-type game or a game still in development lets
				// left and right toggle select_ between 0 and 1.
				if (page_ == 0 && gm != null) {
					if (baseGameData.playHow_ == BaseGameData.PLAYHOW_SWITCH || gameData2.IsDevelopGameData()) {
						const int MENUMAX2 = 2;
						if (canvas_.CheckKeyRepeat(IKeyState.STATE_LEFT))
						{
							select_ = (select_ -1 + MENUMAX2) % MENUMAX2;
						}
						if (canvas_.CheckKeyRepeat(IKeyState.STATE_RIGHT))
						{
							select_ = (select_ +1 + MENUMAX2) % MENUMAX2;
						}
					}
				}

				if (canvas_.CheckKeyPulse(IKeyState.STATE_PAUSE) || Config.DEBUG_CMD && canvas_.CheckKeyState(IKeyState.KEY_DEBUG))
				{
					if (isConfirm_)
					{
						return Pop();
					}
					// Confirm is tried in order: the prize-game item form, renaming a game in
					// development, the settings-change form, and finally closing the window.
					int machineMode	= baseGameData.GetInfoType();

					// メダルゲーム
					if (machineMode == BaseGameData.INFOTYPE_PRIZEGAME && select_ == 0 && page_ == 0 && gm != null) {
						if (!apdat_.CheckAlreadyEvent(EVENTID_TENANTINFO_CHANGE)) {
							// The first-time event is given the name of the camera's current
							// machine, which is not necessarily gm.
							apdat_.ExecEvent(EVENTID_TENANTINFO_CHANGE, apdat_.camera.subGameMachine_.GetGameData().name_);
						}

						SubForm subForm = new SubForm(TYPE_TENANT_INFO_ITEMSELECT_UFO);
						subForm.gameMachine_ = gm;
						return Push(subForm);								
					}
					// 開発作業中の場合は、名前を変更する
					if (gameData2.IsDevelopGameData() && select_ == 0 && page_ == 0) {
						// Opens the text panel with the current name and the length limit
						// GAMENAME_LENGTH. The name is changed by the callback
						// SetGameDataName2_onFinishMethod, and this update goes on to return true.
						kfw.panel.MainPanel mpanel = new kfw.panel.MainPanel("游戏的名字(全角７个字)", gameData2.name_, GameData.GAMENAME_LENGTH);
						mpanel.Show(canvas_, SetGameDataName2_onFinishMethod);
					}
					// 開発作業中でない場合は、それ以外の処理
					else {
						// キャンジュール変更へ。
						if (machineMode != BaseGameData.INFOTYPE_FAIRYTALE && page_ == 0 && gm != null) {
							if (!apdat_.CheckAlreadyEvent(EVENTID_TENANT_SETTINGINFO)) {
								apdat_.ExecEvent(EVENTID_TENANT_SETTINGINFO);
							}
							// Setting changes are offered on page 0 for a machine, except for the
							// FAIRYTALE info type.
							SubForm subForm = new SubForm(TYPE_TENANT_SETUP_CHANGE);
							subForm.gameMachine_ = gm;
							return Push(subForm);
						}
						return Pop();
					}
				}
				else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU))
				{
					return Pop();
				}
				else if (apdat_.IsPushSoftLabel(AppData.SOFT_CHANGE)) {
				}
				else if (apdat_.IsPushSoftLabel(AppData.SOFT_KETTEI)) {
					// KETTEI closes the window only when value1_ is 1 or the form is in confirm
					// mode.
					if (value1_ == 1 || isConfirm_)
					{
						return Pop();
					}
				}
				else if (apdat_.IsPushSoftLabel(AppData.SOFT_RECYCLE)) {
					// 開発作業
					subForm_ = new SubForm(TYPE_GAMEADD);
					// subForm_ keeps a reference to the pushed form so the check at the top of
					// this branch can read its result on return.
					subForm_.gameData_ = gameData2;
					return Push(subForm_);
				}
				else if (apdat_.IsPushSoftLabel(AppData.SOFT_SPCORNER)) {	// 一覧
					// The list soft label pushes the corner list and keeps this form underneath.
					Push(new SubForm(TYPE_GAMEMACHINE_SWITCH));
				}
			}
			else if (type_ == TYPE_TENANT_INFO_ITEMSELECT || type_ == TYPE_TENANT_INFO_ITEMSELECT_UFO) {
				Update_itemSelectCommon(type_);
			}
			else if (type_ == TYPE_TENANT_ITEM_ANIME) {
				// Two phases. Page 0 runs the animation until animeData_[0] reaches 999. Page 1
				// counts the effect values up, and Update_effValue reports on this update whether
				// the count has finished.
				bool countFinished = false;
				if (page_ == 0) {
					Update_anime(type_);
					if (animeData_[0] >= 999) {
						frame_ = 0;
						page_ = 1;
					}
				}
				else if (page_ == 1) {
					countFinished = Update_effValue(type_);
				}


				if (canvas_.CheckKeyPulse(IKeyState.STATE_PAUSE) || Config.DEBUG_CMD && canvas_.CheckKeyState(IKeyState.KEY_DEBUG))
				{
					// Confirm on page 0 skips straight to the counting phase.
					if (page_ == 0) {
						frame_ = 0;
						page_ = 1;
					}
					else if (page_ == 1) {
						// On page 1, confirm works only on an update where counting has finished.
						// Then the third column of each of the three effValue_ rows is added to
						// machine parameters 0, 1 and 2.
						if (countFinished) {
							GameMachine gm2 = gameMachine_;
							int restFrame0		= effValue_[0][3];
							int restFrame2		= effValue_[1][3];
							int restFrame3		= effValue_[2][3];

							gm2.AddParam(0, restFrame0);
							gm2.AddParam(1, restFrame2);
							gm2.AddParam(2, restFrame3);

							return Pop();
						}
					}
				}
			}
			else if (type_ == TYPE_TENANT_SETUP_CHANGE) {
				// Two rows. Row 0 edits the difficulty in the range 0..4 and writes it to the
				// machine at once. Row 1 commits the change.
				int num = 2;
				if (canvas_.CheckKeyRepeat(IKeyState.STATE_UP))
				{
					select_ = (select_ -1 + num) % num;
				}
				if (canvas_.CheckKeyRepeat(IKeyState.STATE_DOWN))
				{
					select_ = (select_ +1 + num) % num;
				}
				if (select_ == 0) {
					const int MENUMAX = 5;
					int last = workI_[WORKI_SETTING_VALUE];
					if (canvas_.CheckKeyRepeat(IKeyState.STATE_LEFT))
					{
						workI_[WORKI_SETTING_VALUE] = (workI_[WORKI_SETTING_VALUE] -1 + MENUMAX) % MENUMAX;
					}
					if (canvas_.CheckKeyRepeat(IKeyState.STATE_RIGHT))
					{
						workI_[WORKI_SETTING_VALUE] = (workI_[WORKI_SETTING_VALUE] +1) % MENUMAX;
					}
					if (last != workI_[WORKI_SETTING_VALUE]) {
						// ここでアップデートしてしまう
						gameMachine_.gameDifficult_ = workI_[WORKI_SETTING_VALUE];
						gameMachine_.UpdateParam();
						// The change came from LEFT or RIGHT. The same arrow-effect rule applies
						// here as in TYPE_GAMEMACHINE_PINSTANCE_PLAY.
						bool fromLeft = canvas_.CheckKeyRepeat(IKeyState.STATE_LEFT);
						TouchEffect effect = GameView.GetInstance().AddEffect(7, 0, 0, -1, null);
						effect.arg_ = new int[]{		// 対象orエフェクト種類,xpos,ypos,layer,color
							workI_[((!fromLeft) ? WORKI_SETTING_ARROW2_X : WORKI_SETTING_ARROW1_X)],
							workI_[((!fromLeft) ? WORKI_SETTING_ARROW2_Y : WORKI_SETTING_ARROW1_Y)],
							(!fromLeft) ? 360 : 359,
							(!fromLeft) ? 89 : 88,
							0
						};
					}
				}

				if (canvas_.CheckKeyPulse(IKeyState.STATE_PAUSE) || (Config.DEBUG_CMD && canvas_.CheckKeyState(IKeyState.KEY_DEBUG) || apdat_.IsPushSoftLabel(AppData.SOFT_KETTEI)))
				{
					// Confirm on row 0 does nothing. On row 1 the machine already holds the new
					// difficulty, so only the message is built and the form pops.
					if (select_ == 0) {
					} else {
						GameMachine gm2 = gameMachine_;
						GameData gameData2	= gm2.GetGameData();
						int infotype = gameData2.GetBaseGameData().GetInfoTypeIndex();
						// 変更決定
						string _tmp				= gameMachine_.GetGameData().name_ + AppData.RN + BaseGameData.INFO_DIFFICULT_CAPTION[infotype] + AppData.RN + BaseGameData.INFO_DIFFICULT_LEVEL[infotype][workI_[WORKI_SETTING_VALUE]];
						apdat_.ExecEvent(EVENTID_TENANTINFO_CHANGE2, _tmp);
						Pop();
					}
				}
				else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {
					// Back restores the difficulty saved in WORKI_SETTING_VALUE_INIT, since
					// changes made on row 0 were applied immediately.
					gameMachine_.gameDifficult_ = workI_[WORKI_SETTING_VALUE_INIT];
					gameMachine_.UpdateParam();
					return Pop();
				}
			}
			else if (type_ == TYPE_SHOPPING_TOP) {
				// Two rows. Each pushes TYPE_ITEM_BUY and passes the row in value1_, which that
				// form compares with BUYTYPE_BUY.
				int num = 2;
				if (canvas_.CheckKeyRepeat(IKeyState.STATE_UP))
				{
					select_ = (select_ -1 + num) % num;
				}
				if (canvas_.CheckKeyRepeat(IKeyState.STATE_DOWN))
				{
					select_ = (select_ +1) % num;
				}
				if (canvas_.CheckKeyPulse(IKeyState.STATE_PAUSE) || Config.DEBUG_CMD && canvas_.CheckKeyState(IKeyState.KEY_DEBUG))
				{
					if (select_ == 0) {
						SubForm subForm = new SubForm(TYPE_ITEM_BUY);
						subForm.value1_ = 0;
						return Push(subForm);
					}
					else if (select_ == 1) {
						SubForm subForm = new SubForm(TYPE_ITEM_BUY);
						subForm.value1_ = 1;
						return Push(subForm);
					}
					else if (select_ == 2) {
					}
				}
				else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {
					return Pop();
				}
			}
			else if (type_ == TYPE_ITEM_BUY) {
				// As on the item info screen, the left label follows the item selected in the
				// previous update. UpdateHelpMsg then receives the buy mode.
				ItemData itemData	= (ItemData)GuestList.ElementAt(select_);
				string leftLabel = (!itemData.IsAutoStockChangeAble()) ? AppData.softLabels_[AppData.SOFT_NONE]: AppData.softLabels_[AppData.SOFT_AUTOSTOCK];
				if (!GetLeftSoftLabel().Equals(leftLabel)) {
					SetSoftLabel(leftLabel, GetRightSoftLabel(), null, null);
				}
				UpdateHelpMsg(value1_);

				int num = GuestList.Size();
				if (canvas_.CheckKeyRepeat(IKeyState.STATE_UP))
				{
					select_ = (select_ -1 + num) % num;
				}
				if (canvas_.CheckKeyRepeat(IKeyState.STATE_DOWN))
				{
					select_ = (select_ +1) % num;
				}
				// Left and right cycle page_ through four pages.
				int num2	= 4;
				if (canvas_.CheckKeyRepeat(IKeyState.STATE_LEFT))
				{
					page_ = (page_ -1 + num2) % num2;
				}
				if (canvas_.CheckKeyRepeat(IKeyState.STATE_RIGHT))
				{
					page_ = (page_ +1) % num2;
				}

				const int MAX = 5;
				if (scrollValue_ > select_) {
					scrollValue_ = select_;
				}
				if (scrollValue_ + MAX <= select_) {
					scrollValue_ = select_ -MAX+1;
				}
				if (canvas_.CheckKeyPulse(IKeyState.STATE_PAUSE) || Config.DEBUG_CMD && canvas_.CheckKeyState(IKeyState.KEY_DEBUG))
				{
					// ヘルプ画面表示中
					if (shopMode_helpMsgCnt > 0) {
						shopMode_helpMsgCnt	= 0;
						SetHelpMsgInit(value1_);
						return false;
					}
					ItemData itemData2		= (ItemData)GuestList.ElementAt(select_);
					// Buying checks that a single unit can be paid for, that a prize item is not
					// already held, and that the count has not reached ITEM_HAVENUM_MAX. Selling
					// checks that at least one is held. Each failure runs its event and returns
					// false.
					if (value1_ == BUYTYPE_BUY) {
						// 値段がおこづかいより高かったら瞬殺
						if (!apdat_.ChPayMoney(itemData2.GetPrice(0))) {
							apdat_.ExecEvent(EVENTID_ITEMANIME_NOMONEY);
							return false;
						}

						if (BitUtil.Check(itemData2.flag_, ItemData.FLAG_PRIZE) && itemData2.haveNum_ > 0) {
							apdat_.ExecEvent(EVENTID_ITEMANIME_GETMAX);
							return false;
						}
						else if (itemData2.haveNum_ >= ItemData.ITEM_HAVENUM_MAX) {	// 999個以上もってたら
							apdat_.ExecEvent(EVENTID_ITEMANIME_GETMAX);
							return false;
						}
					} else {
						if (itemData2.haveNum_ <= 0) {
							apdat_.ExecEvent(EVENTID_ITEMANIME_NOTSELLITEM);
							return false;
						}
					}
					// メダルタイプはアニメなく即日反映
					if (value1_ == BUYTYPE_BUY && BitUtil.Check(itemData2.flag_, ItemData.FLAG_PRIZE)) {
						udat_.BuyItem(itemData2, 1);
					}
					else {
						// 購入
						SubForm subForm = new SubForm(TYPE_ITEM_BUY_INPUT);
						subForm.itemData_ = itemData2;
						subForm.value1_ = value1_;
						Push(subForm);
					}
					return true;
				}
				else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {
					// Back marks every listed item as seen in the shop and no longer new, then
					// refreshes the new-item state before popping.
					int n2 = GuestList.Size();
					for (int k = 0; k < n2; k ++) {
						ItemData itemData2		= (ItemData)GuestList.ElementAt(k);
						itemData2.isShopSee_	= true;
						itemData2.new_			= false;
					}
					udat_.RefreshNewItem();
					Pop();
				}
				else if (apdat_.IsPushSoftLabel(AppData.SOFT_AUTOSTOCK)) {
					ItemData itemData2		= (ItemData)GuestList.ElementAt(select_);
					if (itemData2.IsAutoStockChangeAble()) {
						itemData2.isAutoStock_ = !itemData2.isAutoStock_;
					}				
				}
			}
			else if (type_ == TYPE_ITEM_BUY_INPUT) {
				int minCount = 0;
				// The range of value2_ is 0 to maxCount. When buying, that is the room left under
				// the cap, for example 999 - 990 = 9. When selling, it is the number held.
				int maxCount	= (value1_ == BUYTYPE_BUY)? (ItemData.ITEM_HAVENUM_MAX - itemData_.haveNum_): itemData_.haveNum_;
				if (canvas_.CheckKeyRepeat(IKeyState.STATE_LEFT))
				{
					// ClampMin and ClampMax keep each step of value2_ inside that range rather
					// than wrapping it.
					value2_ = main.AppData.ClampMin(value2_ -1, minCount);
				}
				if (canvas_.CheckKeyRepeat(IKeyState.STATE_RIGHT))
				{
					value2_ = main.AppData.ClampMax(value2_ +1, maxCount);
				}
				if (canvas_.CheckKeyPulse(IKeyState.STATE_PAUSE))
				{
					// モノを実際に買う
					if (value2_ > 0) {
						ItemData itmD	= itemData_;
						bool isBuy	= value1_ == BUYTYPE_BUY;
						int count	= value2_;
						// The total price is the unit price times the count: GetPrice(0) when
						// buying and GetPrice(1) when selling. Example: 3 units at 120 give 360.
						// Only a purchase is checked against money.
						int price = itmD.GetPrice((!isBuy) ? 1: 0) * count;

						if (isBuy) {
							if (!apdat_.ChPayMoney(price)) {
								apdat_.ExecEvent(EVENTID_ITEMANIME_NOMONEY);
								return false;
							}
							udat_.BuyItem(itmD, count);
						} else {
							udat_.SellItem(itmD, count);
						}
					}
					return Pop();
				}
				else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {
					return Pop();
				}
			}
			else if (type_ == TYPE_NEWGAME) {
				// Page 1 ignores input for the first 10 frames. After that it closes on PAUSE, or
				// on its own once frame_ passes 60. Returning true skips
				// the menu handling below.
				if (page_ == 1) {
					if (frame_ > 10) {
						if (frame_ > 60 || canvas_.CheckKeyPulse(IKeyState.STATE_PAUSE))
						{
							result_ = 1;
							return Pop();
						}
					}
					return true;
				}

				// Four menu rows. Any pulse of key codes 2, 8, 128 or 512 ends this update with
				// false before the cursor moves.
				const int MENUMAX = 4;
				if (canvas_.CheckKeyPulse(2)
					|| canvas_.CheckKeyPulse(8)
					|| canvas_.CheckKeyPulse(128)
					|| canvas_.CheckKeyPulse(512))
				{
					return false;
				}
				// UP and DOWN use pulses here instead of repeats, so holding a key moves the
				// cursor only once.
				if (canvas_.CheckKeyPulse(IKeyState.STATE_UP))
				{
					select_ = (select_ -1 + MENUMAX) % MENUMAX;
				}
				if (canvas_.CheckKeyPulse(IKeyState.STATE_DOWN))
				{
					select_ = (select_ +1) % MENUMAX;
				}
				
				// The hero's current data supplies the fields that an edit leaves unchanged.
				GuestData	heroGD	= GuestData.GetHeroData(0);

				// 顔
				if (select_ == 2) {
					// The face row cycles WORKI_NEWGAME_FACEINDEX over GuestList. Each entry is an
					// int array holding the image id, index and gender. A change passes those
					// values with a null name and keeps the current tmUseChara_.
					int num = GuestList.Size();
					int _last = workI_[WORKI_NEWGAME_FACEINDEX];
					if (canvas_.CheckKeyRepeat(IKeyState.STATE_LEFT))
					{
						workI_[WORKI_NEWGAME_FACEINDEX] = (workI_[WORKI_NEWGAME_FACEINDEX] -1 + num) % num;
					}
					if (canvas_.CheckKeyRepeat(IKeyState.STATE_RIGHT))
					{
						workI_[WORKI_NEWGAME_FACEINDEX] = (workI_[WORKI_NEWGAME_FACEINDEX] +1 + num) % num;
					}
					// 入力対象が変わったら、書き換えをおこなう
					if (_last != workI_[WORKI_NEWGAME_FACEINDEX]) {
						int[] faceArray	= (int[])GuestList.ElementAt(workI_[WORKI_NEWGAME_FACEINDEX]);
						SetNewGameCharaInfo(null, faceArray[GuestData.FACEDATAIDX_01_IMGID], faceArray[GuestData.FACEDATAIDX_02_INDEX], faceArray[GuestData.FACEDATAIDX_00_GENDER], heroGD.tmUseChara_);
					}
				}
				// 声優
				else if (select_ == 3) {
					// The voice row cycles WORKI_NEWGAME_BCHARAINDEX over the ActChara entries in
					// GuestParamList. A change keeps the hero's name and face and swaps in the new
					// chara id.
					int num = GuestParamList.Size();
					int _last = workI_[WORKI_NEWGAME_BCHARAINDEX];
					if (canvas_.CheckKeyRepeat(IKeyState.STATE_LEFT))
					{
						workI_[WORKI_NEWGAME_BCHARAINDEX] = (workI_[WORKI_NEWGAME_BCHARAINDEX] -1 + num) % num;
					}
					if (canvas_.CheckKeyRepeat(IKeyState.STATE_RIGHT))
					{
						workI_[WORKI_NEWGAME_BCHARAINDEX] = (workI_[WORKI_NEWGAME_BCHARAINDEX] +1 + num) % num;
					}
					// 入力対象が変わったら、書き換えをおこなう
					if (_last != workI_[WORKI_NEWGAME_BCHARAINDEX]) {
						ActChara ac = (ActChara)GuestParamList.ElementAt(workI_[WORKI_NEWGAME_BCHARAINDEX]);
						SetNewGameCharaInfo(heroGD.name_, heroGD.faceImg_, heroGD.faceIndex_, heroGD.gender_, ac.id_);
					}
				}
				// On rows 2 and 3 every LEFT or RIGHT repeat adds an effect, even when the index
				// did not change. Row 2 reads workI2_[0] and row 3 reads workI2_[1]. Columns 0 and
				// 1 are used for LEFT, columns 2 and 3 for RIGHT, and the first argument is 2 for
				// LEFT and 1 for RIGHT.
				if (select_ == 2 || select_ == 3) {
					int faceOS	= 0;
					int bCharaOS= 0;
					if (canvas_.CheckKeyRepeat(IKeyState.STATE_LEFT))
					{
						faceOS	= workI2_[select_ -2][0];
						bCharaOS= workI2_[select_ -2][1];

						TouchEffect effect = GameView.GetInstance().AddEffect(6, 0, 0, -1, null);
						effect.arg_ = new int[]{
							2,
							faceOS,
							bCharaOS,
						};
					}
					if (canvas_.CheckKeyRepeat(IKeyState.STATE_RIGHT))
					{
						faceOS	= workI2_[select_ -2][2];
						bCharaOS= workI2_[select_ -2][3];

						TouchEffect effect = GameView.GetInstance().AddEffect(6, 0, 0, -1, null);
						effect.arg_ = new int[]{
							1,
							faceOS,
							bCharaOS,
						};
					}
				}

				// Confirm opens the text panel for the store name or the player name. The face and
				// voice rows have no confirm action. The mail row switches to page 1 and resets
				// frame_, so the page-1 handling at the top takes over.
				if (canvas_.CheckKeyPulse(IKeyState.STATE_PAUSE))
				{
					string tmp	= null;
					//#CFM101.	新ゲーム名　（全角７文字まで）
					if (select_ == MENU_CFM101_STOREID) {
						kfw.panel.MainPanel main2	= new kfw.panel.MainPanel("店铺的名字(全角７个字)", apdat_.frmTitle_.newGameName_, PLAYERDEF_NAME_LEN);
						main2.Show(canvas_, OnFinishMethod_SetNewGameName);
					}
					//#CFM102.	あなたの名前　（全角６文字まで）
					else if (select_ == MENU_CFM102_NAME) {
						kfw.panel.MainPanel main2	= new kfw.panel.MainPanel("店长的名字(全角6个字)", heroGD.name_, PLAYERDEF_SHOPNAME_LEN);
						main2.Show(canvas_, OnFinishMethod_SetCharaName);
					}
					//#CFM103.	あなたの顔
					//#CFM104.	2P.C.の声
					else if (select_ == MENU_CFM103_FACE || select_ == MENU_CFM104_BCHARA) {
					}
					//#CFM105.	ゲームスタッフから
					else if (select_ == MENU_CFM105_MAIL) {
						page_	= 1;
						frame_	= 0;
					}
				}
				else if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {
					// Back pops with result_ 0. Closing through page 1 sets result_ to 1.
					result_ = 0;
					return Pop();
				}
			}
			else if (type_ == TYPE_GET_OBJ || type_ == TYPE_GET_OBJ_TOGATHER) {
				// The jingle plays while frame_ is 1. The first confirm before frame 40 jumps to
				// 40, and a confirm from 40 onward grants the reward chosen by getObjType_ and
				// then pops.
				if (frame_ == 1) {
					apdat_.PlayJingle(8);
				}
				if (canvas_.CheckKeyPulse(IKeyState.STATE_PAUSE) || Config.DEBUG_CMD && canvas_.CheckKeyState(IKeyState.KEY_DEBUG))
				{
					// モーションの後半に飛ばしまーす
					if (frame_ < 40) {
						frame_ = 40;

					}
					// モーション完了待ち
					else if (frame_ >= 40) {
						// お金をもらう
						if (getObjType_ == GETMONEY) {
							apdat_.AddMoney(getObjValue_, AppData.MVALUE_TYPE_SHOPPING);
						}
						// スタッフをもらう
						else if (getObjType_ == GETGUEST_CLERK) {
							apdat_.guestData_[getObjValue_].ChangeState(GuestData.STATE_ASSIGN);
						}
						// お客さんをもらう
						else if (getObjType_ == GETGUEST_VISIT) {
							apdat_.guestData_[getObjValue_].ChangeState(GuestData.STATE_ASSIGN);
						}
						// ゲームをもらう
						else if (getObjType_ == GETGAME) {
							BaseGameData.GetGame(getObjValue_);
						}
						// アイテムをもらう
						else if (getObjType_ == GETITEM) {
							apdat_.itemData_[getObjValue_].AddItem();
							apdat_.AddPopupMessage(0, "" + apdat_.itemData_[getObjValue_].name_);
						}
						// 【スポット表示】ゲット
						else if (getObjType_ == GETGUEST_GPL) {
					
							// A spot reward moves the corner to STATE_ASSIGN and pushes
							// TYPE_AREAINFO_2 through apdat_ with the spot id before this form
							// pops.
							SpCornerData spd	= apdat_.spCornerData_[getObjValue_];
							spd.ChangeState(SpCornerData.STATE_ASSIGN);

							// エリア情報へ（カテゴリーなし）
							SubForm subForm	= new SubForm(TYPE_AREAINFO_2);
							subForm.value1_	= spd.id_;
							apdat_.Push(subForm);
						}
						return Pop();
					}
				}
			}
			else if (type_ == TYPE_GET_OBJ_FROM_CHARA || type_ == TYPE_GET_OBJ_FROM_AWARD
				|| type_ == TYPE_GET_OBJ_FROM_AWARD_MANY || type_ == TYPE_GET_OBJ_FROM_TMAWARD || type_ == TYPE_GET_OBJ_FROM_HSC
				|| type_ == TYPE_GET_OBJ_KUMAX || type_ == TYPE_DEVEL_NV_COMPLETE) {
				if (frame_ == 1) {
					// TYPE_DEVEL_NV_COMPLETE plays jingle 7, and every other type in this branch
					// plays jingle 8.
					int jingleId	= 8;
					if (type_ == TYPE_DEVEL_NV_COMPLETE) {
						jingleId = 7;
					}
					apdat_.PlayJingle(jingleId);
				}
				if (canvas_.CheckKeyPulse(IKeyState.STATE_PAUSE) || Config.DEBUG_CMD && canvas_.CheckKeyState(IKeyState.KEY_DEBUG))
				{
					// モーションの後半に飛ばしまーす
					if (frame_ < 40) {
						frame_ = 40;
					}
					// モーション完了待ち
					else if (frame_ >= 40) {
						// TYPE_DEVEL_NV_COMPLETE grants nothing and just closes after the skip.
						if (type_ == TYPE_DEVEL_NV_COMPLETE) {
						}
						// お金をもらう
						else if (getObjType_ == GETMONEY) {
							apdat_.AddMoney(getObjValue_, AppData.MVALUE_TYPE_SHOPPING);
						}
						// スタッフをもらう
						else if (getObjType_ == GETGUEST_CLERK) {
							apdat_.guestData_[getObjValue_].ChangeState(GuestData.STATE_ASSIGN);
						}
						// ゲームをもらう
						else if (getObjType_ == GETGAME) {
							GameData base_GameData	= BaseGameData.GetGame(getObjValue_);
							// ゲームなら数を増やす。メダル類ではだめ。
							base_GameData.AddNum(1);
							apdat_.AddPopupMessage(13, base_GameData.name_);
						}
						// アイテムをもらう
						else if (getObjType_ == GETITEM) {
							// Only TYPE_GET_OBJ_FROM_AWARD_MANY adds getObjValue2_ items at once,
							// and its popup shows the name and the count. The other types add a
							// single item.
							if (type_ == TYPE_GET_OBJ_FROM_AWARD_MANY) {
								apdat_.itemData_[getObjValue_].AddItem(getObjValue2_);
								apdat_.AddPopupMessage(24, "" + apdat_.itemData_[getObjValue_].name_ + AppData.RN + getObjValue2_);
							}
							else {
								apdat_.itemData_[getObjValue_].AddItem();
								apdat_.AddPopupMessage(0, "" + apdat_.itemData_[getObjValue_].name_);
							}
						}
						else if (getObjType_ == GETGUEST_MECHI) {
							udat_.AddHeart(getObjValue_);
							apdat_.AddPopupMessage(11, ""+getObjValue_);
						}
						// 開発ポイントをもらう
						else if (getObjType_ == GETDEVELPOINT) {
							udat_.AddDevelPoint(getObjValue_);
							apdat_.AddPopupMessage(12, ""+getObjValue_);
						}
						else if (getObjType_ == GETNARIMONO) {
							apdat_.activityData_[getObjValue_].ChangeState(ActivityData.STATE_ASSIGN);
							apdat_.AddPopupMessage(6, apdat_.activityData_[getObjValue_].name_);
						}
						// おくりもの
						else if (getObjType_ == GETOKURIMONO) {
							udat_.OnEventFlg(UserData.SHOPFLG_EVENT_SPENDMONEY1);
							udat_.OnEventFlg(UserData.SHOPFLG_EVENT_SPENDMONEY2);							
							apdat_.AddPopupMessage(27);
						}
						return Pop();
					}
				}
			}
			else if (type_ == TYPE_GET_OBJ_FROM_COSTPERFORMANCE) {
				// This type grants its reward on its first update, with no animation and no
				// confirm, and then pops.
				if (getObjType_ == GETMONEY) {
					apdat_.AddMoney(getObjValue_, AppData.MVALUE_TYPE_SHOPPING);
				}
				else if (getObjType_ == GETGUEST_CLERK) {
					apdat_.guestData_[getObjValue_].ChangeState(GuestData.STATE_ASSIGN);
				}
				else if (getObjType_ == GETGAME) {
					BaseGameData.GetGame(getObjValue_);
				}
				else if (getObjType_ == GETITEM) {
					apdat_.itemData_[getObjValue_].AddItem();
				}
				else if (getObjType_ == GETGUEST_ACTBONUS) {
					udat_.AddPopularActBonus(getObjValue_);
				}
				return Pop();
			} else if (type_ == TYPE_BEFRIEND_ACTIVITY) {
				// page_ drives a sequence. Page 0 is the thinking animation, pages 1 and 2 are
				// motions, pages 3 to 5 are bonus screens, and page 6 finishes. Sounds play only
				// while frame_ is 1.
				if (frame_ == 1) {
					if (page_ == 1) {
						apdat_.PlayJingle(8);
					}
					else if (page_ == 3) {
						apdat_.PlaySe(SE_VALIDATED_ACTION);
					}
					else if (page_ == 4) {
						apdat_.PlaySe(SE_VALIDATED_ACTION);
					}
					else if (page_ == 5) {
						apdat_.PlaySe(SE_VALIDATED_ACTION);
					}
				}
				if (page_ == 0) {
					Update_anime(type_);
				}
				if (canvas_.CheckKeyPulse(IKeyState.STATE_PAUSE) || Config.DEBUG_CMD && canvas_.CheckKeyState(IKeyState.KEY_DEBUG))
				{
					// On page 0, the first confirm forces animation state 999, and the next
					// confirm moves to page 1 with both frame counters reset.
					if (page_ == 0) {	// 考え中
						if (animeData_[ANIMEDATA_00_TYPE] != 999) {
							ChangeAnimeState(999);
						}
						// モーション待ち
						else if (animeData_[ANIMEDATA_00_TYPE] == 999) {
							frame_	= 0;

							frame2_	= 0;
							page_ = 1;
						}
					} else if (page_ == 1) {
						// モーションの後半に飛ばしまーす
						if (frame_ < BEFRIEND_ANIME[page_]) {
							frame_ = BEFRIEND_ANIME[page_];
						} else {
							frame_	= 0;
							page_	= 2;
						}

					} else if (page_ == 2) {
						// モーションの後半に飛ばしまーす
						if (frame_ < BEFRIEND_ANIME[page_]) {
							frame_ = BEFRIEND_ANIME[page_];
						} else {

							// value1_ and value2_ index the two guests. The heart bonus from their
							// match is paid once, when page 2 ends.
							GuestData gd	= apdat_.guestData_[value1_];
							GuestData gd2	= apdat_.guestData_[value2_];
							// マッチ値にもとづいた支払いボーナス
							int bonus_pay	= GuestData.GetGoodFriendBonusHeart(gd, gd2);
							udat_.AddHeart(bonus_pay);

							// 残りのイベント
							if (GuestParamList.Size() > 0) {
								int[] bonus_array	= (int[])(GuestParamList.ElementAt(0));
								if (bonus_array[0] == 0) {
									frame_ = 0;
									page_ = 4;
								}
								else if (bonus_array[0] == 1) {
									frame_ = 0;
									page_ = 3;
								}
								else if (bonus_array[0] == 2) {
									frame_ = 0;
									page_ = 5;
								}
								value3_ ++;
							} else {
								frame_ = 0;
								page_ = 6;
							}
						}
					} 
					else if (page_ == 4) {
						// Pages 4 and 3 read the entry at value3_. Page 3 moves on only for kind
						// 2, so kind 1 keeps page 3 while value3_ advances. When the list runs
						// out, both go to page 6.
						frame_ = 0;
						if (GuestParamList.Size() > 0 && value3_ < GuestParamList.Size()) {
							int[] bonus_array2	= (int[])(GuestParamList.ElementAt(value3_));
							if (bonus_array2[0] == 1) {
								frame_ = 0;
								page_ = 3;
							}
							else if (bonus_array2[0] == 2) {
								frame_ = 0;
								page_ = 5;
							}
							value3_ ++;
						} else {
							frame_ = 0;
							page_ = 6;
						}
					} else if (page_ == 3) {
						if (GuestParamList.Size() > 0 && value3_ < GuestParamList.Size()) {
							int[] bonus_array3	= (int[])(GuestParamList.ElementAt(value3_));
							if (bonus_array3[0] == 2) {
								frame_ = 0;
								page_ = 5;
							}
							value3_ ++;
						} else {
							frame_ = 0;
							page_ = 6;
						}
					} else if (page_ == 5) {
						frame_ = 0;
						page_ = 6;
					}
					// page_ is tested again after the transitions above, so reaching page 6
					// finishes in the same update: the friend event runs once, the play-money
					// bonuses of all entries are summed and added to both guests, and the form
					// pops.
					if (page_ == 6) {
						GuestData gd	= apdat_.guestData_[value1_];
						GuestData gd2	= apdat_.guestData_[value2_];
						if (!apdat_.CheckAlreadyEvent(EVENTID_FRIEND)) {
							apdat_.ExecEvent(EVENTID_FRIEND, gd.name_ + AppData.RN + gd2.name_);
						}
						int upmoney		= 0;
						for (int k = 0; k < GuestParamList.Size(); k ++) {
							int[] _bonusArray	= (int[])(GuestParamList.ElementAt(k));
							int _upmoney	= GuestData.GetGoodFriendBonusUpMoney(_bonusArray[0], _bonusArray[1]);
							upmoney += _upmoney;
						}
						if (upmoney > 0) {
							gd.AddPlayMoney(upmoney, GuestData.PLAYMONEY_GOODFRIEND);
							gd2.AddPlayMoney(upmoney, GuestData.PLAYMONEY_GOODFRIEND);
						}

						return Pop();
					}
				}
			}
			else if (type_ == TYPE_BEFRIEND5 || type_ == TYPE_BEFRIEND10) {
				// The jingle plays while frame_ is 1. The first confirm before frame 40 jumps to
				// 40, and the next confirm closes the form.
				if (frame_ == 1) {
					apdat_.PlayJingle(8);
				}
				if (canvas_.CheckKeyPulse(IKeyState.STATE_PAUSE) || Config.DEBUG_CMD && canvas_.CheckKeyState(IKeyState.KEY_DEBUG))
				{
					// モーションの後半に飛ばしまーす
					if (frame_ < 40) {
						frame_ = 40;

					}
					// モーション完了待ち
					else if (frame_ >= 40) {
						return Pop();
					}
				}
			}
			else if (type_ == TYPE_GENERATION_BONUSUP) {
				// Two pages, each with a skip to frame 40. Page 1 plays its sound while frame_ is
				// 41.
				if (page_ == 1 && frame_ == 41) {
					apdat_.PlaySe(SE_VALIDATED_ACTION);
				}
				if (canvas_.CheckKeyPulse(IKeyState.STATE_PAUSE) || Config.DEBUG_CMD && canvas_.CheckKeyState(IKeyState.KEY_DEBUG))
				{
					if (page_ == 0) {
						// モーションの後半に飛ばしまーす
						if (frame_ < 40) {
							frame_ = 40;
						}
					else {
						frame_ = 0;
						page_ = 1;
					}
					} else {
					// モーションの後半に飛ばしまーす
					if (frame_ < 40) {
						frame_ = 40;
					}
					// モーション完了待ち
					else {
						// value1_ is the generation to reward and value2_ selects the
						// EVENTOCCUR_DATA row. The second column of that row is added as play
						// money to every guest whose generation_ matches.
						int generaType	= value1_;
						int generaBonusType	= value2_;
						int bonusUp		= GenerationData.EVENTOCCUR_DATA[generaBonusType][1];

						// キャラクターのおこづかい上昇
						for (int i = 0; i < apdat_.guestData_.Length; i ++) {
							GuestData _guestData	= apdat_.guestData_[i];
							if (_guestData.generation_ != generaType) {
								continue;
							}
							_guestData.AddPlayMoney(bonusUp, GuestData.PLAYMONEY_GENERATION);
						}
						return Pop();
					}
				}
				}
			}			
			else if (type_ == TYPE_GENERATION_ALLINFO) {
				// page_ alternates between two pages, and confirm pops.
				if (canvas_.CheckKeyRepeat(IKeyState.STATE_LEFT))
				{
					page_ = (page_ -1 + 2) % 2;
				}
				if (canvas_.CheckKeyRepeat(IKeyState.STATE_RIGHT))
				{
					page_ = (page_ +1) % 2;
				}
				if (canvas_.CheckKeyPulse(IKeyState.STATE_PAUSE) || Config.DEBUG_CMD && canvas_.CheckKeyState(IKeyState.KEY_DEBUG))
				{
					Pop();
				}
			}
			else if (type_ == TYPE_CHANGE_MAINFORM) {
				// While this form is being updated, each update makes the game form current.
				formMan_.ChangeCurrentForm(apdat_.frmGame_);
			}
			else if (type_ == TYPE_REPORT) {
				// 開始効果音
				if (frame_ == 1) {
					// The opening sound plays while frame_ is 1. Confirm and back are ignored
					// until frame_ passes 10, so an early press cannot close the report.
					apdat_.PlaySe(SE_STRAIGHT_HEAVY);
				}
				if (canvas_.CheckKeyPulse(IKeyState.STATE_PAUSE) || apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {
					if (frame_ > 10) {
						return Pop();
					}
				}
			}
			// err_method records that the update reached its end before the method returns true.
			err_method = "_update()_end";
			return true;
		}
	}
}
