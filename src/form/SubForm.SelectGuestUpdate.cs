/*
 * Runs one frame of input for a family of guest-list screens that share this form, with the type
 * argument choosing the behaviour. It first reads back the outcome of a child form or confirmation
 * dialog pushed on an earlier call, then moves the cursor (select_) and either the scroll window
 * (scrollValue_) or the page (page_) from the arrow keys, and finally acts on accept or on
 * soft-key labels. Because accept usually pushes a form and returns, subForm_ and dialog_ carry
 * state from one call to the next. GuestList, select_ and scrollValue_ are shared with
 * Init_guestSelectCommon, which rebuilds the list.
 */
using java.lang;
using java.util;
using kairo.common;
using kairo.common.cfg;
using kairo.unity.ui;
using kairo.unity.util;

namespace form{
public partial class SubForm : MyFormBase
{
    public void Update_guestSelectCommon(int type)
	{
		if (type == TYPE_VACATION_P2_CAP_SELE_G || type == TYPE_GAMEROOM2_SELE_GUEST)
		{
			// A non-null subForm_ means the add form pushed on accept has returned. The list is
			// rebuilt, and on result_ 0 (set by the add branch below) the cursor steps down and
			// the 5-row window follows it: select_ 5 with scrollValue_ 0 gives scrollValue_ 1.
			// Clearing subForm_ makes this run once.
			if (subForm_ != null)
			{
				Init_guestSelectCommon(type);
				if (subForm_.result_ == 0)
				{
					select_++;
					int visibleRows = 5;
					if (scrollValue_ > select_)
					{
						scrollValue_ = select_;
					}
					if (scrollValue_ + visibleRows <= select_)
					{
						scrollValue_ = select_ - visibleRows + 1;
					}
				}
				subForm_ = null;
			}
		}
		else if (type == TYPE_TM_P3_CHARASELECT && dialog_ != null)
		{
			// Result 0 is the dialog's first button, which confirms the entry built at the end of
			// the accept branch.
			if (dialog_.result_ == 0)
			{
				data.TMData tMData = tmData_;
				int joinCost_ = tMData.joinCost_;
				if (!apdat_.ChPayMoney(joinCost_))
				{
					apdat_.ExecEvent(7, null, null);
					return;
				}
				// The join cost is taken before any tournament state is written.
				apdat_.SubMoney(joinCost_, 4);
				if (tmData_ == null)
				{
					Log.Info("■SubForm.java update_guestSelect() ch1-1 TMData == null", null);
				}
				if (tMData.type_ == 1)
				{
					udat_.isTmJoin_exhibitionMatch_ = true;
				}
				udat_.tHold_[3] = tMData.id_;
				udat_.tHold_[4] = 0;
				udat_.tHold_[5] = tMData.GetTmMonth() - 1;
				udat_.tm_[2] = tMData.id_;
				udat_.tm_[3] = 0;
				if (tMData.tm_[5] == 0)
				{
					tMData.ChangeTrophy(1);
				}
				// Clearing first leaves the chosen guest as the only entry in tHoldList_.
				if (udat_.tHoldList_.Size() > 0)
				{
                    udat_.tHoldList_.RemoveAllElements();
				}
				data.GuestData guestData = (data.GuestData)GuestList.ElementAt(select_);
                udat_.tHoldList_.AddElement(guestData);
				// The event id is 76 plus the guest's tmJoinCommentId_, and the returned form
				// shows this guest via humanCharaType_ 1 and humanCharaIndex_.
				SubForm subForm = apdat_.ExecEvent(76 + guestData.tmJoinCommentId_, null, null);
				subForm.humanCharaType_ = 1;
				subForm.humanCharaIndex_ = guestData.id_;
				guestData.tmInfo_[0] = 1;
				guestData.tmInfo_[1] = 0;
				game.TournamentManager.GetInstance().fromStartForm_ = 1;
				udat_.Init_tm();
				// The tournament form is pushed before this form pops itself, so it takes this
				// screen's place.
				SubForm q = new SubForm(TYPE_TM);
				apdat_.Push(q);
				Pop();
				return;
			}
			else
			{
				// Any other button drops the dialog so the list takes input again.
				dialog_ = null;
			}
		}
		if (type == TYPE_VACATION_P2_CAP_FINISH_BONUS)
		{
			// Type 48 scrolls the window directly instead of moving select_. With 8 guests scrollRange is
			// 3, so scrollValue_ wraps within 0..2. With 5 guests or fewer there is no scrolling,
			// which also avoids % 0.
			int scrollRange = main.AppData.ClampMin(GuestList.Size() - 5, 0);
			if (scrollRange > 0)
			{
				if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
				{
					// Adding scrollRange before the % keeps the result non-negative, because C# % takes
					// the sign of the dividend.
					scrollValue_ = (scrollValue_ - 1 + scrollRange) % scrollRange;
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
				{
					scrollValue_ = (scrollValue_ + 1) % scrollRange;
				}
			}
			if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
			{
				// In this type select_ only toggles between 0 and 1.
				select_ = (select_ - 1 + 2) % 2;
			}
			if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
			{
				select_ = (select_ + 1) % 2;
			}
		}
		else
		{
			// GuestList must be non-empty here; with size 0 the % throws DivideByZeroException.
			int size = GuestList.Size();
			if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
			{
				// Moving up wraps, e.g. select_ 0 with 6 guests becomes 5.
				select_ = (select_ - 1 + size) % size;
			}
			if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
			{
				select_ = (select_ + 1) % size;
			}
			// Keeps select_ inside the 5 visible rows: select_ 7 with scrollValue_ 2 gives 3, and
			// wrapping to 0 pulls scrollValue_ back to 0.
			int visibleRows = 5;
			if (scrollValue_ > select_)
			{
				scrollValue_ = select_;
			}
			if (scrollValue_ + visibleRows <= select_)
			{
				scrollValue_ = select_ - visibleRows + 1;
			}
			// page_ cycles through 0 to pageCount - 1; types with a count of 1 keep it at 0.
			int pageCount = 2;
			if (type == TYPE_TM_P3_CHARASELECT)
			{
				pageCount = 3;
			}
			else if (type == TYPE_GAMEROOM2_FINISH_BONUS)
			{
				pageCount = 2;
			}
			else if (type == TYPE_VACATION_P2_CAP_SELE_G || type == TYPE_VACATION_P2_CAP_SELE_GADD || type == TYPE_INFO_GUESTLIST)
			{
				pageCount = 4;
			}
			else if (type == TYPE_GAMEROOM2_SELE_GUEST || type == TYPE_GAMEROOM2_SELE_GUESTADD)
			{
				pageCount = 4;
			}
			else if (type == TYPE_CHARA_INFO_GOODFRIEND_LIST)
			{
				pageCount = 1;
			}
			else if (type == TYPE_DEVEL_NV_SELE_DEVELOPER)
			{
				pageCount = 1;
			}
			if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT))
			{
				page_ = (page_ - 1 + pageCount) % pageCount;
			}
			if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT))
			{
				page_ = (page_ + 1) % pageCount;
			}
		}
		// Accept fires on a key pulse; with DEBUG_CMD a held debug key triggers it on every frame.
		if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT) || (Config.DEBUG_CMD && canvas_.CheckKeyState(Canvas.KEY_DEBUG)))
		{
			if (type == TYPE_VACATION_P2_CAP_SELE_G || type == TYPE_GAMEROOM2_SELE_GUEST)
			{
                // In these two types GuestList holds JInteger values: -1 and -2 are the add and
                // shuffle rows, and other values index apdat_.guestData_, as the remove branch
                // shows.
                int guestIndex = ((java.lang.JInteger)GuestList.ElementAt(select_)).IntValue();
				if (guestIndex == -1)
				{
					// At 7 or more captured guests event 92 runs instead of opening the add form.
					if (udat_.activityCapList_.Size() >= 7)
					{
						apdat_.ExecEvent(92, null, null);
						return;
					}
					if (type == TYPE_VACATION_P2_CAP_SELE_G)
					{
						subForm_ = new SubForm(TYPE_VACATION_P2_CAP_SELE_GADD);
					}
					else if (type == TYPE_GAMEROOM2_SELE_GUEST)
					{
						subForm_ = new SubForm(TYPE_GAMEROOM2_SELE_GUESTADD);
					}
					// Keeping the pushed form in subForm_ lets the branch at the top read its
					// result later.
					Push(subForm_);
					return;
				}
				if (guestIndex == -2)
				{
					// After the shuffle the list is rebuilt and the cursor and window go back to
					// the top.
					Proc_activityCapListSuffle();
					Init_guestSelectCommon(type);
					select_ = 0;
					scrollValue_ = 0;
				}
			}
			else
			{
				if (type == TYPE_VACATION_P2_CAP_SELE_GADD || type == TYPE_GAMEROOM2_SELE_GUESTADD)
				{
					data.GuestData guestData2 = (data.GuestData)GuestList.ElementAt(select_);
                    udat_.activityCapList_.AddElement(guestData2);
					// Roll 0 picks event 111; otherwise gender_ 0 picks 112 and any other gender
					// 113.
					int roll = game.GameUtil.Random(2);
					int eventOffset = 0;
					if (roll == 0)
					{
						eventOffset = 0;
					}
					else if (guestData2.gender_ == 0)
					{
						eventOffset = 1;
					}
					else
					{
						eventOffset = 2;
					}
					SubForm subForm2 = apdat_.ExecEvent(111 + eventOffset, null, null);
					subForm2.humanCharaType_ = 1;
					subForm2.humanCharaIndex_ = guestData2.id_;
					// result_ 0 tells the parent select form that a guest was added.
					result_ = 0;
					Pop();
					return;
				}
				if (type == TYPE_VACATION_P2_CAP_FINISH_BONUS)
				{
					Proc_activityCapBonus();
					Pop();
					return;
				}
				if (type == TYPE_TM_P3_CHARASELECT)
				{
					data.GuestData guestData3 = (data.GuestData)GuestList.ElementAt(select_);
					// A guest on tournament holiday gets one of events 149 to 153 at random, then
					// event 154 with their name.
					if (guestData3.IsTmHoliday())
					{
						SubForm subForm3 = apdat_.ExecEvent(149 + game.GameUtil.Random(5), null, null);
						subForm3.humanCharaType_ = 1;
						subForm3.humanCharaIndex_ = guestData3.id_;
						apdat_.ExecEvent(154, guestData3.name_, null);
						return;
					}
					if (!tmData_.IsEntryAble(guestData3))
					{
						string text = string.Empty;
						// One entry value gives a generation name or a gender string by
						// entry_type_; several values with entry_type_ 0 join generation names
						// with "、", e.g. values {1, 2} give name1、name2; otherwise only the first
						// value's gender string is used.
						if (tmData_.entry_value_.Length == 1)
						{
							text = ((tmData_.entry_type_ != 0) ? data.GuestData.GENDER_STR2[tmData_.entry_value_[0]] : apdat_.generationData_[tmData_.entry_value_[0]].name_);
						}
						else if (tmData_.entry_type_ == 0)
						{
							text = string.Empty;
							for (int i = 0; i < tmData_.entry_value_.Length; i++)
							{
								text += apdat_.generationData_[tmData_.entry_value_[i]].name_;
								if (i != tmData_.entry_value_.Length - 1)
								{
									text += "、";
								}
							}
						}
						else
						{
							text = data.GuestData.GENDER_STR2[tmData_.entry_value_[0]];
						}
						// The tournament name and the condition text are passed tab-separated.
						apdat_.ExecEvent(129, tmData_.name_ + "\t" + text, null);
						return;
					}
					// The dialog's answer is handled at the top of a later call.
					dialog_ = MakeDialog(guestData3.name_ + "选手<br>出场!", "出场\t重新考虑");
					Push(dialog_);
				}
				else
				{
					if (type == TYPE_ASSO_CHALLENGE_SELE_G)
					{
						Pop();
						return;
					}
					if (type == TYPE_CHARA_INFO_GOODFRIEND_LIST)
					{
						Pop();
						return;
					}
					if (type == TYPE_CLERK_MANAGE)
					{
						data.GuestData guestData4 = (data.GuestData)GuestList.ElementAt(select_);
						SubForm subForm4 = new SubForm(TYPE_CLERK_INFO2);
						subForm4.guestData_ = guestData4;
						subForm4.charaInfoChase_ = CHARAINFO_CHASE_OK;
						Push(subForm4);
						return;
					}
					if (type == TYPE_GAMEROOM2_FINISH_BONUS)
					{
						apdat_.PlayBgmMain();
						if (!apdat_.CheckAlreadyEvent(217))
						{
							apdat_.ExecEvent(217, null, null);
						}
						Pop();
						return;
					}
					if (type == TYPE_INFO_GUESTLIST)
					{
						data.GuestData guestData5 = (data.GuestData)GuestList.ElementAt(select_);
						SubForm subForm5 = new SubForm(TYPE_CHARA_INFO);
						subForm5.guestData_ = guestData5;
						Push(subForm5);
						return;
					}
					if (type == TYPE_DEVEL_NV_SELE_DEVELOPER)
					{
						data.GuestData guestData6 = (data.GuestData)GuestList.ElementAt(select_);
						udat_.develParam_[0] = guestData6.id_;
						Pop();
						return;
					}
				}
			}
		}
		else
		{
			// Back refreshes new guests, runs the same finishing steps as accept for the two bonus
			// types, then pops.
			if (apdat_.IsPushSoftLabel(main.AppData.SOFT_MODORU))
			{
				udat_.RefreshNewGuest();
				if (type == TYPE_VACATION_P2_CAP_FINISH_BONUS)
				{
					Proc_activityCapBonus();
				}
				if (type == TYPE_GAMEROOM2_FINISH_BONUS)
				{
					apdat_.PlayBgmMain();
					if (!apdat_.CheckAlreadyEvent(217))
					{
						apdat_.ExecEvent(217, null, null);
					}
				}
				Pop();
				return;
			}
			if (apdat_.IsPushSoftLabel(main.AppData.SOFT_REMOVE))
			{
				if (type == TYPE_VACATION_P2_CAP_SELE_G || type == TYPE_GAMEROOM2_SELE_GUEST)
				{
                    int guestIndex = ((java.lang.JInteger)GuestList.ElementAt(select_)).IntValue();
					// The add and shuffle rows can't be removed; any other guest leaves
					// activityCapList_ and the list is rebuilt.
					if (guestIndex != -1 && guestIndex != -2)
					{
						data.GuestData guestData7 = apdat_.guestData_[guestIndex];
                        udat_.activityCapList_.RemoveElement(guestData7);
						Init_guestSelectCommon(type);
					}
				}
			}
			else if (apdat_.IsPushSoftLabel(main.AppData.SOFT_INFO))
			{
				if (type == TYPE_VACATION_P2_CAP_SELE_GADD || type == TYPE_GAMEROOM2_SELE_GUESTADD)
				{
					data.GuestData guestData8 = (data.GuestData)GuestList.ElementAt(select_);
					SubForm subForm6 = new SubForm(TYPE_CHARA_INFO);
					subForm6.guestData_ = guestData8;
					// isConfirm_ marks info opened from an add list.
					subForm6.isConfirm_ = true;
					Push(subForm6);
				}
			}
			else if (apdat_.IsPushSoftLabel(main.AppData.SOFT_BATTLE))
			{
				// The battle label opens enemy info for the current tmData_, whatever the type.
				SubForm subForm7 = new SubForm(TYPE_TM_P3ENEMYINFO);
				subForm7.tmData_ = tmData_;
				Push(subForm7);
			}
		}
    }
}
}
