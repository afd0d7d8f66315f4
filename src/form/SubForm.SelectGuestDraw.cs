/*
 * Renders a scrolling guest list window with several pages, shared by many SubForm screen types.
 * Draw_guestSelectCommon picks a title and a column header from its type argument and page_. It
 * then draws up to five rows of ary1, starting at scrollValue_, and registers a touch region per
 * row. It highlights the row at select_ and ends with a scrollbar and a footer line that depends
 * on the type. It reads form state held elsewhere (page_, scrollValue_, select_, ary1, ary2,
 * guestData_, hscData_, tmData_, udat_, apdat_), so that state must match the current type before
 * drawing; the method assigns none of those fields.
 */
using data;
using game;
using main;
using kairo.unity.surface;
using TouchOption = kairo.unity.surface.TouchOption;
using JInteger = java.lang.JInteger;

namespace form
{
	public partial class SubForm : MyFormBase
	{
		/// <summary>
		/// Draws one frame of the list for the given type: type picks the title, header, row
		/// content and footer, and page_ picks which set of columns is shown. A type with no
		/// matching branch keeps an empty title and header but still gets the shared row frame and
		/// touch regions.
		/// </summary>
		public void Draw_guestSelectCommon(kairo.unity.ui.Graphics g,int type)
		{
			// add_h is extra vertical padding per row, and h is the extra height for five rows,
			// 3*5-2 = 13. With integer division h/2 = 6, which shifts the content up so the taller
			// window stays centred.
			int add_h = 3;
			int h = add_h*5-2;
			
			string name = string.Empty;

			if(type == TYPE_VACATION_P2_CAP_SELE_G)
				name = "希望参加的人" + (page_+1) + "/4";
			else if(type == TYPE_VACATION_P2_CAP_SELE_GADD)
				name = "追加参赛者" + (page_+1) + "/4";
			else if(type == TYPE_GAMEROOM2_SELE_GUEST)
				name = "希望参加的人" + (page_+1) + "/4";
			else if(type == TYPE_GAMEROOM2_SELE_GUESTADD)
				name = "追加参赛者" + (page_+1) + "/4";
			else if(type == TYPE_VACATION_P2_CAP_FINISH_BONUS)
				name = "提供服务";
			else if(type == TYPE_CHARA_INFO_GOODFRIEND_LIST)
				name = "好朋友一览表";
			else if(type == TYPE_CLERK_MANAGE)
				name = "编组店员" + (page_+1) + "/2";
			else if(type == TYPE_TM_P3_CHARASELECT)
				name = "选择出场人员" + (page_+1) + "/3";
			else if(type == TYPE_ASSO_CHALLENGE_SELE_G)
				name = "店员信息";
			else if(type == TYPE_INFO_GUESTLIST)
				name = "客人一览" + (page_+1) + "/4";
			else if(type == TYPE_GAMEROOM2_FINISH_BONUS)
				name = "参加这一览" + (page_+1) + "/2";
			else if(type == TYPE_DEVEL_NV_SELE_DEVELOPER)
				name = "选择研发人员";
			
			// The window is 220 wide and grows by h over the base height DEF_WSIZE_H1.
			apdat_.DrawWindow(g,220,DEF_WSIZE_H1 + h,0,name);

			// With h = 13 the content box spans y 68 to 191: the top is 74-6 and the bottom is
			// 68+110+13.
			apdat_.DrawBox(g,17,74-h/2,219,74-h/2+110+h);
			// Only the paged types get title bar arrows; the single-page types (bonus, good friend
			// list, challenge, developer) have none.
			if(type == TYPE_CLERK_MANAGE || type == TYPE_VACATION_P2_CAP_SELE_G || type == TYPE_VACATION_P2_CAP_SELE_GADD || type == TYPE_GAMEROOM2_SELE_GUEST
			 || type == TYPE_GAMEROOM2_SELE_GUESTADD  || type == TYPE_TM_P3_CHARASELECT  || type == TYPE_INFO_GUESTLIST || type == TYPE_GAMEROOM2_FINISH_BONUS)
				Draw_titleBarArrow(g,220,DEF_WSIZE_H1+h);
			
			
			int wx = 0;
			int wy = 0;
			int wposx = 0;
			int wposy = 0;
			kairo.unity.ui.Font fn = g.GetFont();
			
			// The header row baseline, 70-6 = 64, sits just above the first list row at 91.
			wy = 70-h/2;
			g.SetColor(SC_WINDOW_BLACK);
			if(type == TYPE_ASSO_CHALLENGE_SELE_G)
			{
				g.DrawString("名字",30,wy);
				g.DrawString("喜好",137,wy);
				HscData hd = hscData_;
				// The challenge header shows the parameter that the hscData_ game needs, found
				// through GetHscNeedParamId; each row reads the same id again below.
				BaseGameData bgd = apdat_.baseGameData_[hd.game_];
				int generID = bgd.GetHscNeedParamId();
					
				wposx = 174;
				Draw_icon(g,wposx,wy-2,19,generID);
				g.DrawString(GuestData.PARAM_NAME[generID],wposx+18,wy);
			}
			else if(type == TYPE_VACATION_P2_CAP_FINISH_BONUS)
			{
				// This header line is centred on x 120 (alignment 2) and takes its text from the
				// first entry of activityCapData_.
				g.DrawString(UserData.ACTCAPCONTENT_TALKMSG[udat_.activityCapData_[0]] + "辛苦了！",120,wy,2);
			}
			else if(type == TYPE_CLERK_MANAGE)
			{
				if(page_ == 0)
				{
					g.DrawString("名字",30,wy);
					wposx = 135;
					wposy = wy;
					Draw_icon(g,wposx-18,wposy,28,1);
					g.DrawString("好朋友",wposx,wy);
					g.DrawString("人气",184,wy);
				}
				else if(page_ == 1)
				{
					g.DrawString("接客",65,wy);
					g.DrawString("打扫",120,wy);
					g.DrawString("工资",185,wy);
				}
			}
			else if(type == TYPE_TM_P3_CHARASELECT)
			{
				g.SetColor(SC_WINDOW_BLACK);
				if(page_ == 0)
				{
					g.DrawString("名字",30,wy);
					g.DrawString("对战角色",117,wy);
					g.DrawString("强度",182,wy);
				}
				else if(page_ == 1)
				{
					wposx = 67;
					g.DrawImage(apdat_.resCom_.img[38],wposx,wy+2);
					wposx = 106;
					Draw_icon(g,wposx,wy-2,19,0);
					g.DrawString(GuestData.PARAM_NAME[0],wposx+18,wy);
					wposx = 171;
					g.DrawString("出场数",wposx,wy);
				}
				else if(page_ == 2)
				{
					wposx = 62;
					g.DrawString("胜利数",wposx,wy);
					wposx = 117;
					g.DrawString("失败数",wposx,wy);
		
					wposx = 183;
					g.DrawString("胜率",wposx,wy);				
				}
			}
			else if(type == TYPE_GAMEROOM2_SELE_GUEST || type == TYPE_GAMEROOM2_SELE_GUESTADD)
			{
				GameData gd = udat_.GetGameRoomGameData();	
				// The page 0 icon comes from the game room's game, the same game whose
				// baseGameDataId_ indexes gd.gameFavor_ in the rows.
				BaseGameData bgd = gd.GetBaseGameData();
				if(page_ == 0)
				{
					g.DrawString("名字",30,wy);
					wposx = 125;
					Draw_icon(g,wposx,wy-2,6,bgd.icon_);
					g.DrawString("喜好",wposx+18,wy);
					wposx = 175;
					Draw_icon(g,wposx,wy-2,18,0);
					g.DrawString("消耗",wposx+18,wy);
				}
				else if(page_ == 1)
				{
					g.DrawString("名字",30,wy);
					g.DrawString("对战角色",117,wy);
					g.DrawString("强度",182,wy);
				}
				else if(page_ == 2)
				{
					g.DrawString("名字",30,wy);
					wposx = 123;
					Draw_icon(g,wposx-18,wy,28,1);
					g.DrawString("好朋友",wposx,wy);
		
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString("玩1次的费用",169,wy);
				}
				else if(page_ == 3)
				{
					wx = 71;
					// Four parameter names centred at x 71, 111, 151 and 191. Row values are drawn
					// at wposx+53+40*j, which for wposx 30 gives 83, 123, 163 and 203.
					for(int i = 0;i < 4;i++)
					{
						wposx = wx + 40*i;
						wposy = wy;
						g.DrawString(GuestData.PARAM_NAME[i],wposx,wposy,2);
					}
				}
			}
			else if(type == TYPE_VACATION_P2_CAP_SELE_G || type == TYPE_VACATION_P2_CAP_SELE_GADD)
			{
				// Same layout as the game room branch but reading the vacation game; page 0 has no
				// cost icon and puts the cost label at 182.
				GameData gd = udat_.GetVacanceGameData();	
				BaseGameData bgd = gd.GetBaseGameData();
				if(page_ == 0)
				{
					g.DrawString("名字",30,wy);
					wposx = 125;
					Draw_icon(g,wposx,wy-2,6,bgd.icon_);
					g.DrawString("喜好",wposx+18,wy);
					wposx = 164;
					g.DrawString("消耗",wposx+18,wy);
				}
				else if(page_ == 1)
				{
					g.DrawString("名字",30,wy);
					g.DrawString("对战角色",117,wy);
					g.DrawString("强度",182,wy);
				}
				else if(page_ == 2)
				{
					g.DrawString("名字",30,wy);
					wposx = 123;
					Draw_icon(g,wposx-18,wy,28,1);
					g.DrawString("好朋友",wposx,wy);
		
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString("玩1次的费用",169,wy);
				}
				else if(page_ == 3)
				{
					wx = 71;
					for(int i = 0;i < 4;i++)
					{
						wposx = wx + 40*i;
						wposy = wy;
						g.DrawString(GuestData.PARAM_NAME[i],wposx,wposy,2);
					}
				}
			}
			else if(type == TYPE_GAMEROOM2_FINISH_BONUS)
			{
				// Headers exist for pages 0 and 1 only; the rows below also have a page 2 layout.
				if(page_ == 0)
				{
					g.DrawString("名字",30,wy);
					GameData gd = udat_.GetGameRoomGameData();
					BaseGameData bgd = gd.GetBaseGameData();
					// Only the first entry of gameRoomUpValue_ is shown, and the page 0 rows read
					// that same parameter id.
					int id = bgd.gameRoomUpValue_[0];
					wposx = 129;
					Draw_icon(g,wposx,wy-2,19,id);
					g.DrawString(GuestData.PARAM_NAME[id],wposx+18,wy);
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString("上昇",188,wy);
				}
				else if(page_ == 1)
				{
					g.DrawString("名字",30,wy);
					wposx = 123;
					Draw_icon(g,wposx-18,wy,28,1);
					g.DrawString("好朋友",wposx,wy);
					wposx = 169;
					g.DrawString("玩的费用",wposx,wy);
				}
			}
			else if(type == TYPE_CHARA_INFO_GOODFRIEND_LIST)
			{
				GuestData gd = guestData_;
						g.SetColor(SC_WINDOW_BLACK);	
						string title = gd.name_ + "关系很好的朋友们";
						// titlew is the width of the icon plus the text, so the pair is centred on
						// x 120. For example, a text width of 100 gives titlew 118, the icon at 61
						// and the text at 79.
						int titlew = 18 + fn.StringWidth( title );
						Draw_icon(g,120 - titlew/2 ,wy-2,24,gd.id_);
						g.SetColor(SC_WINDOW_BLACK);	
						g.DrawString(title,120 - titlew/2 + 18,wy);
			}
			else if(type == TYPE_DEVEL_NV_SELE_DEVELOPER)
			{
				wx = 30;
				// Three columns at x 30, 124 and 174: a name label, then the icons and names of
				// parameters 0 and 1 (i-1).
				for (int i = 0;i < 3; i++)
				{
					wposx = wx;
					if (i == 1)
					{
						wposx = wx + 94;
					} 
					else if (i == 2)
					{
						wposx = wx + 144;
					}
					wposy = wy;
					
					if (i == 0)
					{
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString("名字", wposx, wposy);
					}
					else
					{
						Draw_icon(g, wposx, wposy-2, 19, i-1);
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString(GuestData.PARAM_NAME[i-1], wposx+18, wposy);
					}
				}
			}
			else if(type == TYPE_INFO_GUESTLIST)
			{
				if(page_ == 0)
				{
					g.DrawString("名字",30,wy);
					g.DrawString("对战角色",117,wy);
					g.DrawString("强度",182,wy);
				}
				else if(page_ == 1)
				{
					g.DrawString("名字",30,wy);
					wposx = 123;
					wposy = wy;
					Draw_icon(g,wposx-18,wposy,28,1);
					g.DrawString("好朋友",wposx,wy);
					wposx = 169;
					g.DrawString("玩的费用",wposx,wy);
				}
				else if(page_ == 2)
				{
					wx = 71;
					for(int i = 0;i < 4;i++)
					{
						wposx = wx + 40*i;
						wposy = wy;
						g.DrawString(GuestData.PARAM_NAME[i],wposx,wposy,2);
					}
				}
				else if(page_ == 3)
				{
					g.SetColor(SC_WINDOW_BLACK);
					wposx = 65;
					wposy = wy;
					g.DrawImage(apdat_.resCom_.img[38],wposx,wposy+3);
					wposx = 89;
					g.DrawString("游戏币数",wposx+10+3,wposy);
					wposx = 165;
					g.DrawString("获得赠品",wposx,wposy);
				}
				
			}


			// Rows start at y 91 (97-6). Slot k is drawn at 91 + 22*k + 1, so slot 2 is at y 136.
			wx = 30;
			wy = 97-h/2;
			
			// At most five rows are drawn: the loop starts at scrollValue_ and breaks at slot 5.
			// index is the visible slot 0..4, while i stays the absolute position in ary1, used
			// for select_, touch ids and ary2.
			for(int i = scrollValue_;i < ary1.Size();i++)
			{
				int index = i - scrollValue_;
				if(index >= 5)
					break;
				GuestData gd = null;
				// For these two types ary1 holds boxed JInteger guest ids, where -1 and -2 are
				// rows with no guest; every other type casts its elements to GuestData. Sentinel
				// rows leave gd null and are drawn by the gd == null branch further down.
				if(type == TYPE_VACATION_P2_CAP_SELE_G || type == TYPE_GAMEROOM2_SELE_GUEST)
				{
					int idx = ((JInteger)ary1.ElementAt(i)).IntValue();
					if(idx == -1)
					{
						
				
					}
					else if(idx == -2)
					{

					}
					else
					{
						int gid = ((JInteger)ary1.ElementAt(i)).IntValue();
						gd = apdat_.guestData_[gid];
					}
					
				}
				else
				{
					gd = (GuestData)ary1.ElementAt(i);
				}
				wposx = wx;
				wposy = wy+index*(19+add_h)+add_h/2;
				// Good friend rows are indented 8 pixels; the row highlight box and touch box move
				// with them.
				if(type == TYPE_CHARA_INFO_GOODFRIEND_LIST)
				{
					wposx += 8;
				}
				
				
				// Bonus and good friend rows are touch-only here, with no highlight; the good
				// friend branch draws its own cursor later. Area 10 is used when the whole list
				// fits in five rows and 11 when it scrolls.
				if(type == TYPE_VACATION_P2_CAP_FINISH_BONUS || type == TYPE_CHARA_INFO_GOODFRIEND_LIST)
				{
					TouchOption op = TouchOption.Create().Margin(20,20,10,10);
					int area = (ary1.Size() <= 5) ? 10 : 11;
					// The touch id is 131072 OR-ed with the absolute index i, so the handler gets
					// the list position, not the visible slot. The box is 191 by 19 (16+add_h) and
					// starts 7 pixels left of and 3 pixels above the row.
					GameView.AddTouch(g,area,wposx-7,wposy-2-add_h/2,191,16+add_h,131072 | i,op);
				}
				else
				{
					// Finish bonus rows for the game room get neither a highlight nor touch
					// regions, only content.
					if(type != TYPE_GAMEROOM2_FINISH_BONUS)
					{
						if(i == select_)
						{
							g.SetColor(SC_WINDOW_SELECT);
							g.FillRect(wposx-7,wposy-2-add_h/2,191,16+add_h);
						}
						
						// flag adds option 16 to the row's touch. It is on by default, on only for
						// sentinel rows (gd null) in game room guest selection, and never on for
						// the challenge list.
						bool flag = true;
						if(type == TYPE_GAMEROOM2_SELE_GUEST)
						{
							flag = false;
							if(gd == null)
								flag = true;
						}
						else if(type == TYPE_ASSO_CHALLENGE_SELE_G)
						{
							flag = false;
						}
						
						TouchOption op = TouchOption.Create().Margin(20,20,10,10);
						if(flag)
							op.Flag(16);
						int area = (ary1.Size() <= 5) ? 10 : 11;
						GameView.AddTouch(g,area,wposx-7,wposy-2-add_h/2,191,16+add_h,131072 | i,op);
					}
				
					if(gd != null)
					{
						// The new_ mark and the not-joined mark are both image 147 at the same
						// spot, so a row with both conditions shows a single mark.
						if(gd.new_)
						{
							g.DrawImage(apdat_.resCom_.img[147],wposx-20,wposy+2);	
						}
					}
					
					if(gd != null)
					{
						if(type_ == TYPE_GAMEROOM2_SELE_GUEST || type_ == TYPE_GAMEROOM2_SELE_GUESTADD || type_ == TYPE_VACATION_P2_CAP_SELE_G || type_ == TYPE_VACATION_P2_CAP_SELE_GADD)
						{
							if(!gd.isJoinGameRoom_)
							{
								g.DrawImage(apdat_.resCom_.img[147],wposx-20,wposy+2);	
							}
						}
					}
					
					// The cursor sprite is drawn after the highlight so it sits on top of it.
					if(i == select_)
					{
						apdat_.resCom_.seb[21].Draw(g,wposx-9,wposy+8,apdat_.resCom_.img);
					}
				}
				// gd is null for the sentinel rows, so the element is read again as an id: -1
				// draws the first label with sprite frame 0, and any other value draws the second
				// label with frame 1.
				if(gd == null)
				{
					int n = ((JInteger)ary1.ElementAt(i)).IntValue();
					if(n == -1)
					{
						string uf = "邀请参赛者";
						g.SetColor(SC_WINDOW_BLACK);
						apdat_.DrawSeb(g,wposx-1+8,wposy+6,apdat_.resCom_.seb[53],apdat_.resCom_.img[217],0);
						g.DrawString(uf,wposx-1+16 + 2,wposy);
					}
					else
					{
						string dt = "麻烦你了";
						g.SetColor(SC_WINDOW_BLACK);
						apdat_.DrawSeb(g,wposx-1+8,wposy+6,apdat_.resCom_.seb[53],apdat_.resCom_.img[217],1);
						g.DrawString(dt,wposx-1+16 + 2,wposy);
					}
				}
				else
				{
					if(type == TYPE_CHARA_INFO_GOODFRIEND_LIST)
					{
						// charaType_ 0 draws a clipped face and body over a back rectangle, 1
						// draws the icon, and any other value draws no picture.
						if(gd.charaType_ == 0)
						{
							Draw_charaBackRect(g,wposx-1,wposy-2,16,16);
							Draw_charaClip(g,wposx-1,wposy-1,gd.faceImg_,gd.bodyImg_,1,15,14);
						}
						else if(gd.charaType_ == 1)
						{
							Draw_icon(g,wposx-1,wposy-2,24,gd.id_);
						}
					}
					else
					{	
						Draw_icon(g,wposx-1,wposy-2,24,gd.id_);
					}
					if(type == TYPE_ASSO_CHALLENGE_SELE_G)
					{
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString(gd.name_,wposx + 18,wposy);
						
						HscData hd = hscData_;
						BaseGameData bgd = apdat_.baseGameData_[hd.game_];
						int generID = bgd.GetHscNeedParamId();
						int param = gd.GetParam(generID);
						// For wposx 30 the game favor is drawn at x 158 and the needed parameter
						// at x 207.
						apdat_.DrawNumImage(g,11,gd.gameFavor_[bgd.id_],wposx+104+24,wposy+1,0,4);
						apdat_.DrawNumImage(g,11,param,wposx+177,wposy+1,0,4);
						
					}
					else if(type == TYPE_VACATION_P2_CAP_FINISH_BONUS)
					{
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString(UserData.ACTCAPCOMMENT[gd.activityBonusCommentData_][gd.activityBonusCommentIndex_],wposx + 18,wposy);
						
						// Bonus values are anchored at x 210, and the leading sprite is moved left
						// by GetFig(even)*8 to stay ahead of the number. If GetFig returns 2,
						// content 0's sprite lands at 210-46 = 164 and content 1's at 210-45+6 =
						// 171.
						int xd = 210;
						int even = gd.activityBonusValue_;
						if(gd.activityBonusContent_ == 0)
						{
							int ax = 30 + main.AppData.GetFig(even) * 8;
							apdat_.DrawSeb(g,xd - ax,wposy+1+2,apdat_.resCom_.seb[46],apdat_.resCom_.img[50],0);
							apdat_.Draw_plusValue(g,xd,wposy+1,even,11,4);
						}
						else if(gd.activityBonusContent_ == 1)
						{
							int ax = 29 + main.AppData.GetFig(even) * 8;
							apdat_.DrawSeb(g,xd-ax+6,wposy+6,apdat_.resCom_.seb[53],apdat_.resCom_.img[217],0);
							apdat_.Draw_plusValue(g,xd,wposy+1,even,11,4);
						}
						else if(gd.activityBonusContent_ == 2)
						{
							GameData gameD = udat_.GetVacanceGameData();
							BaseGameData bgd = gameD.GetBaseGameData();
							
							int ax = 29 + main.AppData.GetFig(even) * 8;
							Draw_icon(g,xd-ax,wposy-2,6,bgd.icon_);
							
							apdat_.Draw_plusValue(g,xd,wposy+1,even,11,4);
						}
					}
					else if(type == TYPE_CLERK_MANAGE)
					{
						if(page_ == 0)
						{
							g.SetColor(SC_WINDOW_BLACK);
							g.DrawString(gd.name_,wposx + 18,wposy);
							gd.Draw_goodFriendNum(g,164,wposy+1);
							wposx = 210;
							apdat_.DrawNumImage(g,11,gd.GetClerkPopular(),wposx,wposy+1,0,4);
						}
						else if(page_ == 1)
						{
							wposx = 87;
							apdat_.DrawNumImage(g,11,gd.GetClerkData(1),wposx,wposy+1,0,4);
							wposx = 141;
							apdat_.DrawNumImage(g,11,gd.GetClerkData(2),wposx,wposy+1,0,4);
							wposx = 210;
							apdat_.Draw_money(g,wposx,wposy,gd.GetClerkData(0),11);
						}
					}
					if(type == TYPE_TM_P3_CHARASELECT)
					{
						if(page_ == 0)
						{
							// Guests that fail IsEntryAble or are on holiday are drawn grey but
							// still listed and touchable.
							int colo = (tmData_.IsEntryAble(gd)) ? SC_WINDOW_BLACK : SC_WINDOW_GRAY;
							if(gd.IsTmHoliday())
								colo = SC_WINDOW_GRAY;
							
							g.SetColor(colo);	
							g.DrawString(gd.name_,wposx + 18,wposy);
							Draw_icon(g,wposx + 150 - 49,wposy-2+16-1,13,gd.tmUseChara_);
							int eva = gd.GetTmCharaEva();
							int inde = GuestData.GetTmCharaRankIndex(eva);
							Draw_icon(g, wposx + 126+7, wposy-1+1, 23, inde);
							Draw_tmParamMeter(g,wposx + 145,wposy+1,eva);  

						}
						else if(page_ == 1)
						{
							wposx = 78;
							apdat_.DrawNumImage(g,17,gd.gameLv_,wposx,wposy+1,0,4);
							wposx = 141;
							apdat_.DrawNumImage(g,11,gd.GetParam(0),wposx,wposy+1,0,4);
							
							// Page 1 shows tmResult_[0] plus tmResult_[1] as a single count.
							int win = gd.tmResult_[0];
							int lose = gd.tmResult_[1];
							
							wposx = 158+45;
							apdat_.Draw_count(g,wposx,wposy+1,win+lose,9);
						}
						else if(page_ == 2)
						{
							int win = gd.tmResult_[0];
							int lose = gd.tmResult_[1];
							
							// The win rate is an integer percentage that truncates: 3 and 1 give
							// 75, and 2 and 1 give 66. With no matches the division is skipped and
							// 0 is shown.
							int parsent = 0;
							if(win+lose > 0)
							{
								parsent = win * 100 / (win+lose);
							}
							
							wposx = 89;
							apdat_.DrawNumImage(g,9,win,wposx,wposy+1,0,4);
							wposx = 144;
							apdat_.DrawNumImage(g,9,lose,wposx,wposy+1,0,4);							
							wposx = 205;
							apdat_.Draw_percent(g,wposx,wposy+1,parsent,9,4);
						}
					}
					else if(type == TYPE_GAMEROOM2_SELE_GUEST || type == TYPE_GAMEROOM2_SELE_GUESTADD)
					{
						GameData gameD = udat_.GetGameRoomGameData();
						
						int posi = 0;
						if(page_ == 0)
						{
							g.SetColor(SC_WINDOW_BLACK);	
							g.DrawString(gd.name_,wposx + 18,wposy);
							posi = 159;
							// gameFavor_ is indexed by the room game's baseGameDataId_, the game
							// whose icon heads this column.
							apdat_.DrawNumImage(g,11,gd.gameFavor_[gameD.baseGameDataId_],posi,wposy+1,0,4);
							posi = 209;
							apdat_.DrawNumImage(g,18,gd.GetGRCost(),posi,wposy,0,4);
						}
						else if(page_ == 1)
						{
							g.SetColor(SC_WINDOW_BLACK);	
							g.DrawString(gd.name_,wposx + 18,wposy);
							
							Draw_icon(g,wposx + 150 - 49,wposy-2+16,13,gd.tmUseChara_);
							int eva = gd.GetTmCharaEva();
							int inde = GuestData.GetTmCharaRankIndex(eva);
							Draw_icon(g, wposx + 126+7, wposy-1+1, 23, inde);
							Draw_tmParamMeter(g,wposx + 145,wposy+1,eva);  
						}
						else if(page_ == 2)
						{
							g.SetColor(SC_WINDOW_BLACK);	
							g.DrawString(gd.name_,wposx + 18,wposy);
							gd.Draw_goodFriendNum(g,152,wposy+1);
							wposx = 210;
							int value = gd.playMoneyAdd_goodFriend_;
							apdat_.Draw_plusMoney(g, wposx, wposy, value, 9,4);
							
						}
						else if(page_ == 3)
						{
							for(int j = 0;j < 4;j++)
							{
								posi = wposx + 53 + 40*j;
								apdat_.DrawNumImage(g,11,gd.GetParam(j),posi,wposy+1,0,4);
							}
						}
						
					}
					else if(type == TYPE_VACATION_P2_CAP_SELE_G || type == TYPE_VACATION_P2_CAP_SELE_GADD)
					{
						GameData gameD = udat_.GetVacanceGameData();
						
						int posi = 0;
						if(page_ == 0)
						{
							g.SetColor(SC_WINDOW_BLACK);	
							g.DrawString(gd.name_,wposx + 18,wposy);
							posi = 159;
							apdat_.DrawNumImage(g,11,gd.gameFavor_[gameD.baseGameDataId_],posi,wposy+1,0,4);
							// Vacation page 0 shows the join cost as money, whereas the game room
							// shows GetGRCost as a plain number.
							apdat_.Draw_money(g,210,wposy+1,gd.GetActivityJoinCost(),11);
						}
						else if(page_ == 1)
						{
							g.SetColor(SC_WINDOW_BLACK);	
							g.DrawString(gd.name_,wposx + 18,wposy);
							
							Draw_icon(g,wposx + 150 - 49,wposy-2+16,13,gd.tmUseChara_);
							int eva = gd.GetTmCharaEva();
							int inde = GuestData.GetTmCharaRankIndex(eva);
							Draw_icon(g, wposx + 126+7, wposy-1+1, 23, inde);
							Draw_tmParamMeter(g,wposx + 145,wposy+1,eva);  
						}
						else if(page_ == 2)
						{
							g.SetColor(SC_WINDOW_BLACK);	
							g.DrawString(gd.name_,wposx + 18,wposy);
							gd.Draw_goodFriendNum(g,152,wposy+1);
							wposx = 210;
							int value = gd.playMoneyAdd_goodFriend_;
							apdat_.Draw_plusMoney(g, wposx, wposy, value, 9,4);							
						}
						else if(page_ == 3)
						{
							for(int j = 0;j < 4;j++)
							{
								posi = wposx + 53 + 40*j;
								apdat_.DrawNumImage(g,11,gd.GetParam(j),posi,wposy+1,0,4);
							}
						}
					}
					else if(type == TYPE_INFO_GUESTLIST)
					{
						// The name is drawn only on pages 0 and 1; pages 2 and 3 use the row for
						// numbers only.
						if(page_ == 0 || page_ == 1)
						{
							g.SetColor(SC_WINDOW_BLACK);	
							g.DrawString(gd.name_,wposx + 18,wposy);
						}
						int posi = 0;
						if(page_ == 0)
						{
							Draw_icon(g,wposx + 150 - 49,wposy-2+16,13,gd.tmUseChara_);
							int eva = gd.GetTmCharaEva();
							int inde = GuestData.GetTmCharaRankIndex(eva);
							Draw_icon(g, wposx + 126+7, wposy-1+1, 23, inde);
							Draw_tmParamMeter(g,wposx + 145,wposy+1,eva);  
						}
						else if(page_ == 1)
						{
							gd.Draw_goodFriendNum(g,152,wposy+1);
							apdat_.Draw_plusMoney(g, 210, wposy+1, gd.Get1PlayMoney(true), 9,4);
						}
						else if(page_ == 2)
						{
							for(int j = 0;j < 4;j++)
							{
								posi = wposx + 53 + 40*j;
								apdat_.DrawNumImage(g,11,gd.GetParam(j),posi,wposy+1,0,4);
							}
						}
						else if(page_ == 3)
						{
							// Page 3 shows gameLv_, medal_[0] and the first entry of
							// GetUfoGetParam, under the level image and the two header labels.
							int work = 0;
							work = gd.gameLv_;
							apdat_.DrawNumImage(g,17,work,78,wposy+1,0,4);
							work = gd.medal_[0];
							apdat_.Draw_medalValue(g,139,wposy+1,work,9,4);
							int[] setv = gd.GetUfoGetParam();
							work = setv[0];
							apdat_.DrawNumImage(g,11,work,201-5,wposy+1,0,4);
							
							g.SetColor(SC_WINDOW_BLACK);
							g.DrawString("种" , 210,wposy,4);
						}
					}
					else if(type == TYPE_GAMEROOM2_FINISH_BONUS)
					{
						int posi = 0;
						if(page_ == 0 || page_ == 1)
						{
							g.SetColor(SC_WINDOW_BLACK);	
							g.DrawString(gd.name_,wposx + 18,wposy);
						}
						if(page_ == 0)
						{
							GameData gameD = udat_.GetGameRoomGameData();
							BaseGameData bgd = gameD.GetBaseGameData();
							int upv = bgd.gameRoomUpValue_[0];
							wposx = 165;
							apdat_.DrawNumImage(g,11,gd.GetParam(upv),wposx,wposy+1,0,4);
							// For this type ary2 runs parallel to ary1: element i is an int array,
							// and its entry 2 is the increase drawn after the current value.
							int[] up = (int[])ary2.ElementAt(i);
							
							int value = up[2];
							
							
							apdat_.Draw_plusValue(g,210,wposy+1,value,9,4);
							
						}
						else if(page_ == 1)
						{
							gd.Draw_goodFriendNum(g,152,wposy+1);
							apdat_.Draw_plusMoney(g, 210, wposy+1, gd.Get1PlayMoney(true), 9,4);
						}
						else if(page_ == 2)
						{
							
							for(int j = 0;j < 4;j++)
							{
								posi = wposx + 53 + 40*j;
								apdat_.DrawNumImage(g,11,gd.GetParam(j),posi,wposy+1,0,4);
							}
						}
					}
					else if(type == TYPE_CHARA_INFO_GOODFRIEND_LIST)
					{
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString(gd.name_, wposx + 20, wposy);
						GuestData thisd = guestData_;
						
						// The mark appears only when goodFriend_appearWin_ is set for gd.id_; icon
						// frame 0 is used when the two genders differ and 1 when they match.
						if(thisd.goodFriend_appearWin_[gd.id_])
						{
							int renri_color = 1;
							if(thisd.gender_ != gd.gender_)
							{
								renri_color = 0;												
							}
							Draw_icon(g,wposx-18,wposy,28,renri_color);
						}
						
						// Zero friendship values use number sprite 11 instead of 18.
						int tmpspr = 18;
						if(thisd.goodFriend_[gd.id_] == 0)
						{
							tmpspr = 11;
						}
						apdat_.DrawNumImage(g,tmpspr,thisd.goodFriend_[gd.id_],210,wposy+1,0,4);
						
						if(i == select_)
						{
							// The cursor is shifted 10 pixels further left than in other types to
							// match the 8-pixel row indent.
							apdat_.resCom_.seb[21].Draw(g,wposx-9-10,wposy+8,apdat_.resCom_.img);
						}
					}
					else if(type == TYPE_DEVEL_NV_SELE_DEVELOPER)
					{
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString(gd.name_, wposx + 18, wposy);

						// For wposx 30, parameters 0 and 1 land at x 161 and 211, to the right of
						// the header icons at 124 and 174.
						for(int j = 0; j < 2; j++)
						{
							int value = wposx + 131 + 50*j;
							int para = gd.GetParam(j);
							apdat_.DrawNumImage(g,11, para, value, wposy+1,0,4);
						}
					}
				}
			}
				   
			// The scrollbar covers the content height with a maximum of ary1.Size()-1 and 5
			// visible rows, and it is drawn even when the list is short.
			apdat_.DrawVerticalScroll(g,221,85 - h/2,4,110+h,scrollValue_,ary1.Size()-1,5); 
			// The footer baseline is 201+6 = 207, below the content box.
			wposy = 201 + h/2;
			if(type == TYPE_VACATION_P2_CAP_FINISH_BONUS)
			{
				Draw_btmMsg_touch(g,"确认",120,wposy-2);
			}
			else if(type == TYPE_GAMEROOM2_FINISH_BONUS)
			{
				int tmpw = 152;
				Draw_twoFaceCharaIcon_president(g,120-tmpw/2,120+tmpw/2,wposy-1-1);
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString("辛苦了！",120,wposy,2);
			}
			else if(type == TYPE_GAMEROOM2_SELE_GUEST || type == TYPE_VACATION_P2_CAP_SELE_G)
			{
				string fw = "参加";
				// titlew covers the count plus the label so the pair is centred on 120; the count
				// comes from activityCapList_.Size(), not from ary1.
				int titlew = 14+20 + fn.StringWidth( fw );
				apdat_.Draw_divValue(g,120-titlew/2,wposy+1,udat_.activityCapList_.Size(),7,11,1);
									
				g.SetColor(SC_WINDOW_BLACK);	
				g.DrawString(fw,120+titlew/2,wposy,4);
			}
			else if(type == TYPE_CHARA_INFO_GOODFRIEND_LIST)
			{
				string conti = "好朋友";
				int com = 0;
				GuestData gd = guestData_;
				// The count runs over all of ary1, not just the five visible rows, and counts
				// friends whose appearWin_ flag is set for the viewed guest.
				for(int j = 0; j < ary1.Size();j++)
				{
					GuestData tmpgd = (GuestData)ary1.ElementAt(j);
					if(gd.goodFriend_appearWin_[tmpgd.id_])
					{
						com++;
					}
				}
				wposx = 27;
				g.SetColor(SC_WINDOW_BLACK);	
				g.DrawString(conti,wposx,wposy);
				// DrawString2 reads inline markup, which colours only the count.
				g.DrawString2("<co=0065FF>"+com+"</co>人",wposx+54+11,wposy+1,4);
				
				string conti2 = "玩1次的费用";
				int value = guestData_.playMoneyAdd_goodFriend_;
				wposx = 105;
				g.SetColor(SC_WINDOW_BLACK);	
				g.DrawString(conti2, wposx, wposy);
				apdat_.Draw_plusMoney(g, wposx + 106 , wposy+1, value, 9,4);
				
			}
			else
			{
				
				// The remaining types get a centred hint; a type missing from this chain draws an
				// empty string.
				g.SetColor(SC_WINDOW_BLACK);
				string name2 = string.Empty;
				if(type == TYPE_VACATION_P2_CAP_SELE_GAME)
					name2 = "请选择游戏";
				else if(type == TYPE_TM_P3_CHARASELECT)
					name2 = "请选择出场选手";
				else if(type == TYPE_ASSO_CHALLENGE_SELE_G)
					name2 = "热情度很高的客人参加了";
				else if(type == TYPE_INFO_GUESTLIST)
					name2 = "点击查看详情";
				else if(type == TYPE_CLERK_MANAGE)
					name2 = "点击查看详情";
				else if(type == TYPE_GAMEROOM2_SELE_GUESTADD || type == TYPE_VACATION_P2_CAP_SELE_GADD)
					name2 = "请选择参赛者";
				else if(type == TYPE_DEVEL_NV_SELE_DEVELOPER)
					name2 = "请选择研发人员";
				
				g.DrawString(name2,120,wposy,2);

			}
			 
			// One more touch is registered with option 2 after all row regions, separate from the
			// per-row ids.
			GameView.AddTouch(2,TouchOption.Create(2));   
		}
	}
}
