/*
 * Draws one of many sub-windows of this form, picking the layout from the shared type_ field, and
 * registers touch areas for what it draws in the same pass, so taps always match what is on screen
 * in that frame. One long if/else chain decides the layout. Many types are handed to shared
 * helpers such as Draw_eventCommon or Draw_guestSelectCommon, and the rest are drawn inline. The
 * inline layouts read state shared across the form: select_ for the highlighted row or button,
 * scrollValue_ for the first visible row, page_, the frame_ and frame2_ animation counters, the
 * lists ary1, ary2, ary3 and arys, and workI_. Any type not matched falls through to
 * DrawTenantToReport.
 */
using System;
using java.lang;
using java.util;
using kairo;
using kairo.unity;
using kairo.unity.surface;
using surface = kairo.unity.surface;
using kairo.unity.ui;
using kairo.unity.util;
using main;
using data;
using game;


namespace form
{
	public partial class SubForm:MyFormBase
	{
		/// <summary>
		/// Draws the sub-window for the current type_ in this range. The first matching branch
		/// wins, so the order of the checks matters. Any type not matched here is passed on to
		/// DrawTenantToReport.
		/// </summary>
		private void DrawChallengeToClerk( kairo.unity.ui.Graphics g_arg )
		{
			// Scratch coordinates shared by every branch. a and b usually hold the origin of a
			// block and c and d the position of the current item. Each block assigns them again
			// before it uses them, so a value left over from an earlier block has no meaning in a
			// later one.
			int a = 0,b = 0,c = 0,d = 0;
			kairo.unity.ui.Font f;
			// One TouchOption variable is reused for every touch area. Each AddTouch call is given
			// a fresh TouchOption.Create() result, so margins or flags set for one area never leak
			// into the next.
			TouchOption touch_op;
			//-------------------------------------------
			//---- 店長、イベント共通
			//-------------------------------------------
			f = g_arg.GetFont();
			if( type_ == TYPE_ASSO_CHALLENGE_TOP ) { Draw_hscTopSelectCommon( g_arg,type_ ); }
			//---- イベントウィンドウ（下にボタン有り、メッセージ）
			else if( type_ == TYPE_ASSO_CHALLENGE ) { Draw_eventCommon( g_arg,type_ ); }
			//---- 対戦相手選び
			else if( type_ == TYPE_ASSO_CHALLENGE_P2 ) { Draw_3GuestSelectCommon( g_arg,type_ ); }
			//---- コーチ対戦相手選び２
			else if( type_ == TYPE_ASSO_CHALLENGE_SELE_G ){ Draw_guestSelectCommon( g_arg,type_ ); }
			//---- イベント
			else if( type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER ){ Draw_eventCommon( g_arg,type_ ); }
			//---- イベント
			else if( type_ == TYPE_ASSO_CHALLENGE_BONUS ){ Draw_eventCommon( g_arg,type_ ); }
			//========================================
			//---- 店舗のランキングランクアップタイトル
			//========================================
			else if( type_ == TYPE_AS_RANKUP_TOWN || type_ == TYPE_AS_RANKUP_TOWN_AUTO )
			{
				// Rank-up window, shared by the manual and the automatic variant. The two differ
				// only in the label of the bottom button.
				apdat_.DrawWindow( g_arg,228,DEF_WSIZE_H1,0,"店铺的排名" );
				apdat_.DrawBox( g_arg,13,74,223,184 );
				//
				b = 70;
				g_arg.SetColor( SC_WINDOW_BLACK );
				// The first entry of apdat_.save_.strs is drawn as the header line, and the stars
				// for udat_.nowRank_ are drawn at its right.
				g_arg.DrawString( apdat_.save_.strs[0],26,b );
				//
				Draw_star( g_arg,211,b,udat_.nowRank_,5,4 );
				//
				b = 97;
				string str;
				str = "排名上升的条件";
				// str_w is the text width plus 27 pixels for the number image placed in front of
				// it. The seb background starts at 120-str_w/2, the number (nowRank_+1, the next
				// rank) sits 13 pixels further right, and the text is placed at 120+str_w/2 with
				// flag 4. The whole block is therefore centred on x=120 for any text. Example: a
				// 60 pixel text gives str_w 87, so the block runs from 77 to 163.
				int str_w = 27+f.StringWidth( str );
				apdat_.DrawSeb( g_arg,120-str_w/2,b,apdat_.resCom_.seb[40],apdat_.resCom_.img[13],0 );
				//
				apdat_.DrawNumImage( g_arg,8,(long)(udat_.nowRank_+1),120-str_w/2+13,b,0,1 );
				//
				g_arg.SetColor( SC_WINDOW_BLACK );
				g_arg.DrawString( str,120+str_w/2,b,4 );
				//
				a = 22;
				b = 116;
				// The conditions come from rankUpTerm_ indexed by the current rank. The table
				// therefore needs one entry for every rank value that nowRank_ can take.
				data.RankUpTerm term = apdat_.rankUpTerm_[udat_.nowRank_];
				// One row per condition, 19 pixels apart from y=116. A row counts as selected when
				// select_ equals i+1, because select_ 0 is kept for the button drawn below the
				// rows.
				for( int i = 0;i<term.terms_.Length;i++ )
				{
					//---- カーソル
					c = a;
					d = b+i*19;
					if( ( i+1 ) == select_ )
					{
						g_arg.SetColor( SC_WINDOW_SELECT );
						// The highlight starts 4 pixels left of the row text (c-7+3). The touch
						// area registered further down has the same rectangle, 200 by 16.
						g_arg.FillRect( c-7+3,d-2,200,16 );
					}
					//---- 現在値
					int name_num = data.RankUpTerm.rankUpTerm_value[i];
					//---- ランクの条件
					int rankup_term = term.terms_[i];
					//---- ランクの条件値
					int term_value = term.termValues_[i];
					//---- 店名称
					string termname = string.Empty;
					//---- ベースゲームデータ
					data.BaseGameData base_gd;
					// Condition type 3 stores a base game id in term_value, not a count. The game
					// name becomes termname, and no numeric pair or slash is drawn for that row.
					if( rankup_term == 3 )
					{
						base_gd = apdat_.baseGameData_[term_value];
						termname += base_gd.name_;
					}
					//---- 名前差込
					string s1 = kairo.unity.util.StringUtil.Replace( data.RankUpTerm.TERM_NAME[rankup_term][0],termname );
					string s2 = main.AppData.CommaSeparate( term_value )+data.RankUpTerm.TERM_NAME[rankup_term][1];
					if( rankup_term == 3 ) { s2 = string.Empty; }
					//---- 文字列
					g_arg.SetColor( SC_WINDOW_BLUE );
					g_arg.DrawString( s1,c,d,1 );
					// The row number i+1 is ORed into the touch value. This uses the same
					// numbering as select_, and every row registers a different value.
					touch_op = TouchOption.Create().Margin( 20,20,10,10 );
					surface.GameView.AddTouch( g_arg,10,c-7+3,d-2,200,16,131072 | (i+1),touch_op );
					//----
					if( ( i+1 ) == select_ )
					{
						apdat_.resCom_.seb[21].Draw( g_arg,c-4-5+3,d+7+1,apdat_.resCom_.img,-1 );
					}
					//---- ゲーム数
					int disp_x1 = c+106+8;
					int disp_x2 = c+166+4+8;
					if( rankup_term == 3 )
					{
						g_arg.SetColor( SC_WINDOW_BLACK );
						g_arg.DrawString( s2,disp_x2,d,4 );
					}
					else if( rankup_term == 0 )
					{
						apdat_.Draw_money( g_arg,disp_x1+1,d+1,name_num,!data.RankUpTerm.rankUpTerm_ch[i] ? 14 : 11 );
						apdat_.Draw_money( g_arg,disp_x2+1,d+1,(long)term_value,11 );
					}
					else if( rankup_term == 4 )
					{
						apdat_.DrawNumImage( g_arg,!data.RankUpTerm.rankUpTerm_ch[i] ? 14 : 11,(long)name_num,disp_x1,d+1,0,4 );
						apdat_.DrawNumImage( g_arg,11,(long)term_value,disp_x2,d+1,0,4 );
					}
					else
					{
						apdat_.DrawNumImageComma( g_arg,!data.RankUpTerm.rankUpTerm_ch[i] ? 14 : 11,name_num,disp_x1,d+1,0,0,4 );
						apdat_.DrawNumImageComma( g_arg,11,term_value,disp_x2,d+1,0,0,4 );
					}
					//---- スラッシュ
					if( rankup_term != 3 )
					{
						g_arg.SetColor( SC_WINDOW_BLACK );
						g_arg.DrawString( "/",disp_x1+4,d );
					}
					//---- チェック
					Draw_icon( g_arg,c+182+7-7,d,41,data.RankUpTerm.rankUpTerm_ch[i] ? 0 : 1 );
				}
				// Fixed y of the bottom button. It lies below the area taken by the condition
				// rows.
				b = 199;
				//---- 全てOKかどうか
				bool all_ok = true;
				// all_ok starts true and is only checked against the flags when UserData.rankup_ok
				// is 0. A non-zero rankup_ok, or an empty flag array, leaves it true, so the ready
				// label is shown.
				if( game.UserData.rankup_ok == 0 )
				{
					for( int i = 0; i<data.RankUpTerm.rankUpTerm_ch.Length; i++ )
					{
						if( !data.RankUpTerm.rankUpTerm_ch[i] )
						{
							all_ok = false;
							break;
						}
					}
				}
				//---- ボタン
				string buttonLabel = string.Empty;
				// For the manual type the label depends on all_ok. When any condition is unmet it
				// shows "申请", and when all are met it shows "排名上升！". The automatic type always
				// shows "明白".
				if( type_ == TYPE_AS_RANKUP_TOWN )
				{
					buttonLabel = !all_ok ? "申请" : "排名上升！";
				}
				else
				{
					buttonLabel = "明白";
				}
				// The button box is the label width plus 16 pixels, centred on x=120. Example: a
				// 40 pixel label gives a 56 pixel box from x=92 to 148. The same box is used for
				// the highlight, the touch area and the cursor position.
				int str_w2 = g_arg.GetFont().StringWidth( buttonLabel );
				c = 120;
				d = b;
				//---- カーソル
				if( select_ == 0)
				{
					g_arg.SetColor( SC_WINDOW_SELECT );
					g_arg.FillRect( c-(str_w2+16)/2,d,str_w2+16,16 );
				}
				g_arg.SetColor( SC_WINDOW_BLUE );
				g_arg.DrawString( buttonLabel,c,d+2,2 );
				touch_op = TouchOption.Create().Margin( 20,20,10,10 );
				// The button registers the bare value 131072, which is index 0 and matches the
				// select_ == 0 check used for its highlight.
				surface.GameView.AddTouch( g_arg,10,c-(str_w2+16)/2,d,str_w2+16,16,131072,touch_op );
				if( select_ == 0 )
				{
					apdat_.resCom_.seb[21].Draw( g_arg,c-(str_w2+16)/2-4,d+9,apdat_.resCom_.img,-1 );
				}
			}
			else if( type_ == TYPE_AS_RANKUP_TOWN_ANIME )
			{
				// The rank-up animation is drawn by Draw_townRankUp from the frame counters, page_
				// and ary1. This branch draws nothing itself.
				Draw_townRankUp( g_arg,frame_,frame2_,page_,ary1 );
			}
			else if( type_ == TYPE_GAMEROOM2_TOP )
			{
				// sizeh and dist make the window 28 pixels taller than DEF_WSIZE_H1. posiy moves
				// the bottom button row by one pixel.
				int dist = 3;
				int posiy = 1;
				int sizeh = 25;
				//----
				apdat_.DrawWindow( g_arg,220,DEF_WSIZE_H1+sizeh+dist,0,"游戏交流会" );
				apdat_.DrawBox( g_arg,17,47,223,47+143 );
				//--------------------------------------
				//---- ゲーム
				//--------------------------------------
				data.GameData gd = udat_.GetGameRoomGameData();
				data.BaseGameData base_data = null;
				if( gd != null )
				{
					base_data = gd.GetBaseGameData();
				}
				//---- ゲストの表示
				Vector v = udat_.activityCapList_;
				//---- アイコン、ゲーム名前
				a = 24;
				b = 64;
				// Two panels, 40 pixels apart: panel 0 shows the chosen game and panel 1 the
				// guests. select_ 0 and 1 select these panels, and 2 and 3 select the two buttons
				// at the bottom.
				for( int i = 0; i<2; i++ )
				{
					c = a;
					d = b+40*i;
					//---
					bool b_select = i == select_;
					// The panel background is img[348], or img[349] when the panel is selected.
					// Each panel registers touch value 131072 | i, and img[346+i] is its label.
					g_arg.DrawImage( apdat_.resCom_.img[348+(!b_select ? 0 : 1)],c,d );
					//---
					touch_op = TouchOption.Create().Margin( 20,20,10,10 );
					surface.GameView.AddTouch( g_arg,27,c,d,191,38,131072 | i,touch_op );
					g_arg.DrawImage( apdat_.resCom_.img[346+i],c+15-3,d+15-2 );
					//---
					if( i == 0 )
					{
						int x_ = c+62-4;
						int y_ = d+12;
						//---- アイコン
						if( base_data != null )
						{
							Draw_icon( g_arg,x_,y_,6,base_data.icon_ );
						}
						//---- 名前
						g_arg.SetColor( SC_WINDOW_NEW_BLACK );
						if( gd != null )
						{
							g_arg.DrawString( gd.name_,x_+22,y_+2,1 );
						}
						//---- ゲーム
						if( base_data != null )
						{
							int[] display = null;
							if( b_select )
							{
								// The animated display data is only fetched while the game panel
								// is selected. Otherwise display stays null when the mapchip is
								// drawn.
								display = game.GameMachine.GetGameDisplayModeUpdate( base_data,frame_ );
							}
							// mapchipData_ is indexed by the base game's mapchipDataId_, so that
							// id must be a valid index into the table.
							data.MapchipData mapchip_data = apdat_.mapchipData_[base_data.mapchipDataId_];
							data.MapchipData.Draw_mapchip( g_arg,x_+96-14,y_-1+1,0,mapchip_data,1,display,0 );
						}
					}
					else
					{
						//---- 数
						int vx = c+12+30;
						int vy = d+11;
						// The guest count is drawn first. The following image is shifted right by
						// GetFig(guestCount)*8 pixels, so it moves with the length of the number.
						int guestCount = v.Size();
						apdat_.DrawNumImage( g_arg,16,(long)guestCount,vx,vy,0,1 );
						//---- 数
						int w = main.AppData.GetFig( guestCount )*8;
						g_arg.DrawImage( apdat_.resCom_.img[265],vx+w+3,vy+3+1 );
						//---- ゲストアイコン
						int x2 = c+40+36;
						int y2 = d+14+18;
						//---- ゲストアイコン
						for( int ii = 0;ii<v.Size();ii++ )
						{
							data.GuestData gd2 = (data.GuestData)v.ElementAt( ii );
							// Guests stand 16 pixels apart. Characters with charaType_ 1 are
							// nudged 2 pixels left.
							int x3 = x2+16*ii;
							int y3 = y2;
							if( gd2.charaType_ == 1 ) { x3 += -2; }
							//---- キャラ種類計算
							int 	char_type = gd2.charaType_ != 0 ? 12 : 0;
							int		animeIndex;
							animeIndex = 0;
							if( select_ == 1 )
							{
								char_type = gd2.charaType_ != 0 ? 14 : 8;
								//---- アニメNo
								animeIndex = game.Human.GetAnimeIndex( char_type,frame_ );
							}
							//---- オーラ
							if( gd2.IsAura() )
							{
								// The aura is drawn before the character, so the character appears
								// on top of it. Its frame comes from frame2_ through GetAuraFrame.
								int aura_frame = udat_.GetAuraFrame( frame2_ );
								apdat_.DrawSeb( g_arg,x3,y3+2,apdat_.resEffect_.seb[5],apdat_.resEffect_.img[10],aura_frame );
							}
							//---- クラーク
							if( char_type == 14 )
							{
								// The clerk base sprite comes from resClerk_ and must be drawn
								// before DrawDispPlayer, because the character is layered over it.
								// SetDispPlayerData then fills the shared display buffer that
								// DrawDispPlayer reads, so those two calls must stay in that
								// order.
								apdat_.resClerk_.seb[0].Draw( g_arg,x3,y3,apdat_.resClerk_.img,0 );
							}
							//---------------------------
							//グラフィックキャラ用バッファにフレームをセット
							//---------------------------
							game.UserData.SetDispPlayerData( char_type,gd2,animeIndex,2,frame2_ );
							//---------------------------
							//グラフィックキャラ描画
							//---------------------------
							game.UserData.DrawDispPlayer( g_arg,x3,y3,0,animeIndex );
							//
							if( !gd2.isJoinGameRoom_ )
							{
								// Guests whose isJoinGameRoom_ is false get the img[147] marker
								// above their heads.
								g_arg.DrawImage( apdat_.resCom_.img[147],x3-10,y3-35 );
							}
						}
					}
					// The cursor sprite is drawn last in each panel, so it stays above the panel
					// content.
					if( i == select_ )
					{
						apdat_.resCom_.seb[21].Draw( g_arg,c,d+18,apdat_.resCom_.img,-1 );
					}
				}
				//----------------------------------
				//---- 上昇クレジット
				//----------------------------------
				a = 27;
				b = 149+4;
				// Raised-parameter row. gameRoomUpValue_[0] selects both the icon frame and the
				// PARAM_NAME entry, so it must be a valid index into PARAM_NAME.
				g_arg.DrawImage( apdat_.resCom_.img[350],a,b );
				int x4 = a+17+2;
				int y4 = b+5-1;
				if( base_data != null )
				{
					Draw_icon( g_arg,x4,y4,19,base_data.gameRoomUpValue_[0] );
				}
				//
				apdat_.DrawSeb( g_arg,x4+19,y4+1,apdat_.resCom_.seb[63],apdat_.resCom_.img[263],0 );
				//
				g_arg.SetColor( SC_WINDOW_BLACK );
				if( base_data != null )
				{
					g_arg.DrawString( data.GuestData.PARAM_NAME[base_data.gameRoomUpValue_[0]]+"参数提升",x4+38,y4+1 );
				}
				//---------------
				//---- ヒート
				//---------------
				a = 19;
				b = 177;
				//---------------------------
				//背景ウィンドウ
				//---------------------------
				int x5 = a+13;
				int y5 = b+4;
				g_arg.DrawImage( apdat_.resCom_.img[208],x5+1,y5+1 );
				//---------------------------
				//アイコン
				//---------------------------
				g_arg.DrawImage( apdat_.resCom_.img[38],x5+27,y5+3 );
				//------レベル値表示-----------
				if( udat_.actMeter_[2] == 99 )
				{
					// actMeter_[2] is the level shown next to the icon. At 99 a fixed image
					// replaces the digits.
					g_arg.DrawImage( apdat_.resCom_.img[129],x5+27+24-9,y5+2+2 );
				}
				else
				{
					apdat_.DrawNumImage( g_arg,17,(long)udat_.actMeter_[2],x5+27+24-1,y5+2,0,2 );
				}
				//---------------------------
				//ハートメーター
				//---------------------------
				int main_value = udat_.actMeter_[0];
				int sub_value = 0;
				int now_actMeter2 = udat_.actMeter_[2];
				int nextlv_value = data.ActivityData.GetNextLvUpValue( now_actMeter2 );
				udat_.Draw_activityBar( g_arg,x5+62-4,y5+2,main_value,sub_value,nextlv_value );
				//---------------------------
				//消費コイン表示
				//---------------------------
				x5 = a+125+4-1;
				y5 = b+5;
				//---- ハート表示
				g_arg.SetColor( SC_WINDOW_BLACK );
				Draw_icon( g_arg,x5+24+3,y5-2,18,0 );
				g_arg.DrawString( "消费",x5,y5 );
				//---- ゲスト一覧から合計計算
				int sum_heart = 0;
				data.GuestData sum_g_data;
				for( int i = 0;i<v.Size();i++ )
				{
					sum_g_data = (data.GuestData)v.ElementAt( i );
					sum_heart += sum_g_data.GetGRCost();
				}
				//---
				int num_ch = 18;
				if( !udat_.ChPayHeart( sum_heart ) )
				{
					num_ch = 14;
				}
				apdat_.DrawNumImage( g_arg,num_ch,(long)sum_heart,x5+24+3+16+2,y5+1,0,1 );
				//--------------------------------------
				//---- ボタン
				//--------------------------------------
				d = 209+posiy-3;
				int dist2 = 50;
				for( int i = 0; i<2; i++ )
				{
					//
					c = i != 0 ? 120+dist2 : 120-dist2;
					bool b_select = select_ == 2+i;
					string buttonLabel;
					buttonLabel = i != 0 ? "重新思考" : "召开";
					touch_op = TouchOption.Create();
					touch_op.Margin( 30,30,30,30 );
					touch_op.Flag( 256 );
					Draw_btmMsg_touch( g_arg,buttonLabel,c,d,b_select,b_select,SC_WINDOW_BLACK,2+i,touch_op );
				}
			}
			//---- ベースゲームを選択（ガシャ券使用）
			else if( type_ == TYPE_GAMEROOM2_SELE_GAME )
			{
				Draw_gameSelectCommon( g_arg,type_ );
			}
			//---- ゲスト参加を選択
			else if( type_ == TYPE_GAMEROOM2_SELE_GUEST || type_ == TYPE_GAMEROOM2_SELE_GUESTADD )
			{
				Draw_guestSelectCommon( g_arg,type_ );
			}
			//---- 対戦
			else if( type_ == TYPE_GAMEROOM2_FINISH ){ Draw_eventCommon( g_arg,type_ ); }
			//---- メニュー
			else if( type_ == TYPE_GAMEROOM2_FINISH_BONUS )
			{
				Draw_guestSelectCommon( g_arg,type_ );
			}
			//========================================
			//---- ゲームメニュー
			//========================================
			else if( type_ == TYPE_INFO_GAMELIST )
			{
				// The title shows page_+1 over ary2.Size(). ary2 holds one BaseGameData per page,
				// and ary1 holds the guests listed on that page.
				apdat_.DrawWindow( g_arg,220,DEF_WSIZE_H1,0,"游戏菜单"+(page_+1)+"/"+ary2.Size() );
				apdat_.DrawBox( g_arg,17,74,219,184 );
				Draw_titleBarArrow( g_arg,220,DEF_WSIZE_H1 );
				//
				data.BaseGameData bd = (data.BaseGameData)ary2.ElementAt( page_ );
				//
				b = 70;
				g_arg.SetColor( SC_WINDOW_BLACK );
				g_arg.DrawString( bd.name_,30,b );
				//
				g_arg.DrawString( "攻略%",120,b );
				g_arg.DrawString( "能力",150,b );
				//
				a = 30;
				b = 97;
				// Only a window of five rows is drawn. It starts at scrollValue_, and ci is the
				// row inside the window. Example: scrollValue_ 3 with 10 guests draws i=3 to 7 at
				// y=97, 116, 135, 154 and 173.
				for( int i = scrollValue_;i<ary1.Size();i++ )
				{
					int ci = i-scrollValue_;
					if( ci >= 5 ) { break; }
					data.GuestData gd2 = (data.GuestData)ary1.ElementAt( i );
					c = a;
					d = b+ci*19;
					//---- カーソル
					if( i == select_ )
					{
						g_arg.SetColor( SC_WINDOW_SELECT );
						g_arg.FillRect( c-7,d-3,191,18 );
					}
					//---- 背景
					g_arg.SetColor( kairo.unity.ui.Graphics.GetColorOfRGB( 196,236,169 ) );
					g_arg.FillRect( c-1,d-2,16,16 );
					g_arg.SetColor( kairo.unity.ui.Graphics.GetColorOfRGB( 204,204,204 ) );
					g_arg.DrawRect( c-1,d-2,15,15 );
					g_arg.ClipRect( c-1,d-2,15,15,true );
					//
					game.UserData.SetDispPlayerData( 0,gd2,0,1,0 );
					game.UserData.DrawDispPlayer( g_arg,c+7,d+20+1 );
					g_arg.PopClip();
					if( gd2.new_ )
					{
						g_arg.DrawImage( apdat_.resCom_.img[147],c-20,d+2 );
					}
					//---- カーソル
					if( i == select_ )
					{
						apdat_.resCom_.seb[21].Draw( g_arg,c-4-5,d+8,apdat_.resCom_.img,-1 );
					}
					//---- 名前
					g_arg.SetColor( SC_WINDOW_BLACK );
					g_arg.DrawString( gd2.name_,c+18,d );
				}
				// The scroll bar gets scrollValue_, the last index ary1.Size()-1, and 5, the row
				// count used by the loop above.
				apdat_.DrawVerticalScroll( g_arg,221,85,4,111,scrollValue_,ary1.Size()-1,5 );
			}
			else if( type_ == TYPE_INFO_INCOME )
			{
			}
			//========================================
			//---- アイテム
			//========================================
			else if( type_ == TYPE_INFO_ITEM )
			{
				apdat_.DrawWindow( g_arg,220,DEF_WSIZE_H1,0,"道具列表" );
				apdat_.DrawBox( g_arg,17,74,219,184 );
				//
				b = 70;
				g_arg.SetColor( SC_WINDOW_BLACK );
				g_arg.DrawString( "名称",30,b );
				g_arg.DrawString( "拥有",185,b );
				//
				a = 30;
				b = 97;
				for( int i = scrollValue_;i<ary1.Size();i++ )
				{
					int ci = i-scrollValue_;
					if( ci >= 5 ) { break; }
					data.ItemData id = (data.ItemData)ary1.ElementAt( i );
					c = a;
					d = b+ci*19;
					touch_op = TouchOption.Create().Margin( 20,20,10,10 );
					// Touch type 10 is used when all items fit in five rows and 11 when the list
					// scrolls. The same choice is made in the other scrolling lists below.
					int alltouchtype = ary1.Size() <= 5 ? 10 : 11;
					surface.GameView.AddTouch( g_arg,alltouchtype,c-7,d-2,191,16,131072 | i,touch_op );
					//---- 新規
					if( id.new_ )
					{
						g_arg.DrawImage( apdat_.resCom_.img[147],c-20,d+2 );
					}
					//---- カーソル
					if( i == select_ )
					{
						apdat_.resCom_.seb[21].Draw( g_arg,c-4-5,d+8,apdat_.resCom_.img,-1 );
					}
					//---- アイコン
					id.Draw_icon( g_arg,c,d-2,0 );
					//---- オートストック
					if( id.IsAutoStockChangeAble() )
					{
						// The auto-stock badge is only drawn for items that allow the setting to
						// change. Frame 0 means auto-stock is on and frame 1 means it is off.
						apdat_.DrawSeb( g_arg,c-1,d-2-4,apdat_.resCom_.seb[97],apdat_.resCom_.img[381],id.isAutoStock_ ? 0 : 1 );
					}
					//---- 名前
					g_arg.SetColor( SC_WINDOW_BLACK );
					g_arg.DrawString( id.name_,c+20,d );
					//---- 個数
					int haveNum = id.haveNum_;
					apdat_.Draw_count_objNum( g_arg,210,d+1,haveNum,9,4 );
				}
				apdat_.DrawVerticalScroll( g_arg,221,85,4,110,scrollValue_,ary1.Size()-1,5 );
				//---
				b = 200;
				// The explanation at the bottom comes from ary1[select_], so this branch assumes a
				// non-empty list and a select_ inside it.
				data.ItemData base_id = (data.ItemData)ary1.ElementAt( select_ );
				base_id.Draw_winBtmExplain2( g_arg,120,b );
				//---- 画面全体タッチ
				surface.GameView.AddTouch( 2,TouchOption.Create( 2 ) );
			}
			//========================================
			//---- ゲーム一覧
			//========================================
			else if( type_ == TYPE_INFO_GAMEMACHINE_NEW )
			{
				string ws = string.Empty;
				// Five pages with fixed titles, one per machine category. arys[page_] holds the
				// machines for the current page. A page_ outside 0 to 4 leaves the title empty.
				if( page_ == 0 || page_ == 1 )
				{
					ws = "游戏机列表"+(page_+1)+"/"+(5);
				}
				else if( page_ == 2 )
				{
					ws = "视屏游戏机列表"+(page_+1)+"/"+(5);
				}
				else if( page_ == 3 )
				{
					ws = "勋章游戏机列表"+(page_+1)+"/"+(5);
				}
				else if( page_ == 4 )
				{
					ws = "抓娃娃游戏机列表"+(page_+1)+"/"+(5);
				}
				apdat_.DrawWindow( g_arg,220,DEF_WSIZE_H1,0,ws );
				apdat_.DrawBox( g_arg,17,74,219,184 );
				Draw_titleBarArrow( g_arg,220,DEF_WSIZE_H1 );
				//
				b = 70;
				g_arg.SetColor( SC_WINDOW_BLACK );
				g_arg.DrawString( "名称",26,b );
				g_arg.SetColor( SC_WINDOW_BLACK );
				if( page_ == 0 )
				{
					g_arg.DrawString( "年利润",161,b );
				}
				else if( page_ == 1 )
				{
					// find_w is an 18 pixel icon plus the text width. The icon starts at
					// 211-find_w and the text is drawn at 211 with flag 4, so the header lines up
					// on x=211.
					int find_w = 18+f.StringWidth( "开发分数" );
					c = 211-find_w;
					Draw_icon( g_arg,c,b-2,40,0 );
					g_arg.SetColor( SC_WINDOW_BLACK );
					g_arg.DrawString( "开发分数",c+find_w,b,4 );
				}
				else if( page_ == 2 )
				{
					g_arg.DrawImage( apdat_.resCom_.img[385],130,b+1 );
					g_arg.DrawString( "利润",185,b );
				}
				else if( page_ == 3 )
				{
					g_arg.DrawImage( apdat_.resCom_.img[385],130,b+1 );
					g_arg.DrawString( "支出",172,b );
				}
				else if( page_ == 4 )
				{
					g_arg.DrawImage( apdat_.resCom_.img[385],130,b+1 );
					g_arg.DrawString( "年收入",171,b );
				}
				//
				a = 30;
				b = 97;
				for( int i = scrollValue_;i<arys[page_].Size();i++ )
				{
					int ci = i-scrollValue_;
					if( ci >= 5 ) { break; }
					game.GameMachine gm = (game.GameMachine)arys[page_].ElementAt( i );
					data.GameData gd = gm.GetGameData();
					data.BaseGameData bd = gm.GetBaseGameData();
					c = a;
					d = b+ci*19;
					//---- カーソル
					if( i == select_ )
					{
						g_arg.SetColor( SC_WINDOW_SELECT );
						g_arg.FillRect( c-7,d-2,191,16 );
					}
					touch_op = TouchOption.Create().Margin( 20,20,10,10 );
					int alltouchtype = arys[page_].Size() <= 5 ? 10 : 11;
					surface.GameView.AddTouch( g_arg,alltouchtype,c-7,d-2,191,16,131072 | i,touch_op );
					//---- アイコン
					Draw_icon( g_arg,c-4,d-2,6,bd.icon_ );
					//---- 名前
					g_arg.SetColor( SC_WINDOW_BLACK );
					g_arg.DrawString( gd.name_,c+14,d );
					//---- カーソル
					if( i == select_)
					{
						apdat_.resCom_.seb[21].Draw( g_arg,c-4-5,d+8,apdat_.resCom_.img,-1 );
					}
					//----
					if( page_ == 0 )
					{
						//---- 年利益
						c = 210;
						// The recorded income can be negative. In that case its absolute value is
						// drawn with style 14 in place of 9. Example: -500 is shown as 500 in
						// style 14.
						int income = gm.GetRecordIncome( true );
						if( income >= 0 )
						{
							apdat_.Draw_money( g_arg,c,d+1,(long)income,9 );
						}
						else
						{
							apdat_.Draw_money( g_arg,c,d+1,(long)(-income),14 );
						}
					}
					else if( page_ == 1 )
					{
						// The development score on page 1 is parameter 0 of the machine's base
						// game data.
						apdat_.DrawNumImage( g_arg,11,(long)gd.GetBaseGameData().GetDataParam( 0 ),208,d+1,0,4 );
					}
					else if( page_ == 2 )
					{
						g_arg.DrawImage( apdat_.resCom_.img[38],130,d+2 );
						// gameDifficult_ is stored from 0, so 1 is added for display.
						apdat_.DrawNumImage( g_arg,17,(long)(gm.gameDifficult_+1),151,d+1,0,4 );
						c = 210;
						int income = gm.GetRecordIncome( true );
						if( income >= 0 )
						{
							apdat_.Draw_money( g_arg,c,d+1,(long)income,9 );
						}
						else
						{
							apdat_.Draw_money( g_arg,c,d+1,(long)(-income),14 );
						}
					}
					else if( page_ == 3 )
					{
						g_arg.DrawImage( apdat_.resCom_.img[38],130,d+2 );
						apdat_.DrawNumImage( g_arg,17,(long)(gm.gameDifficult_+1),151,d+1,0,4 );
						apdat_.Draw_medalValue( g_arg,210,d+1,gm.yearMedalTotal_,9,4 );
					}
					else if( page_ == 4 )
					{
						// On the claw page, the selected row gets a bubble above it when its base
						// game has playHow_ 4. The bubble shows the item that feeds the machine
						// and its stock. The bubble width is 18 + GetFig(haveNum)*8 + 8, and the
						// count uses style 14 when the stock is 0 or below.
						if( bd.playHow_ == 4 && i == select_ )
						{
							data.ItemData itemData = apdat_.itemData_[gm.GetUfoItem()];
							int haveNum = itemData.haveNum_;
							int beamColorNo = haveNum <= 0 ? 14 : 9;
							int dispx = c-2-15;
							int dispy = d-13-12+2;
							int vv_size = 18+main.AppData.GetFig( haveNum )*8+8;
							//
							apdat_.Draw_fukidashiBack( g_arg,dispx+vv_size/2,dispy-3,vv_size,true );
							itemData.Draw_icon( g_arg,dispx,dispy,0 );
							apdat_.DrawSeb( g_arg,dispx-1,dispy-4,apdat_.resCom_.seb[97],apdat_.resCom_.img[381],itemData.isAutoStock_ ? 0 : 1 );
							apdat_.Draw_count_objNum( g_arg,dispx+18,dispy+3,haveNum,beamColorNo,1 );
						}
						g_arg.DrawImage( apdat_.resCom_.img[38],130,d+2 );
						apdat_.DrawNumImage( g_arg,17,(long)(gm.gameDifficult_+1),151,d+1,0,4 );
						apdat_.Draw_count_objNum( g_arg,210,d+1,gm.yearPrize_,9,4 );
					}
				}
				// Empty-list text. Only pages 2 to 4 have a message, so pages 0 and 1 draw an
				// empty string.
				if( arys[page_].Size() == 0 )
				{
					string s = string.Empty;
					if( page_ == 2 )
					{
						s = "店内没有视屏游戏";
					}
					else if( page_ == 3 )
					{
						s = "店内没有勋章游戏";
					}
					else if( page_ == 4 )
					{
						s = "店内没有抓娃娃游戏";
					}
					g_arg.SetColor( SC_WINDOW_BLACK );
					g_arg.DrawString( s,120,97,2 );
				}
				// For an empty page the last index passed is -1.
				apdat_.DrawVerticalScroll( g_arg,221,85,4,110,scrollValue_,arys[page_].Size()-1,5 );
				//--
				b = 201;
				g_arg.SetColor( SC_WINDOW_BLACK );
				g_arg.DrawString( "点击改变设置",120,b,2 );
			}
			//========================================
			//---- ゲーム難易度設定1
			//========================================
			else if( type_ == TYPE_INFO_GAMEMACHINE_SETUP )
			{
				// offset_y makes the window 21 pixels taller. The box, header and rows move up by
				// offset_y/2, which is 10 with integer division.
				int offset_y = 21;
				//----
				apdat_.DrawWindow( g_arg,220,DEF_WSIZE_H1+offset_y,0,"改变设置" );
				apdat_.DrawBox( g_arg,17,74-offset_y/2,219,74-offset_y/2+110+offset_y );
				//
				b = 70-offset_y/2;
				g_arg.SetColor( SC_WINDOW_BLACK );
				g_arg.DrawString( "名称",30,b );
				g_arg.DrawImage( apdat_.resCom_.img[385],161,b+1 );
				//
				a = 30;
				b = 97-offset_y/2;
				for( int i = scrollValue_;i<ary1.Size();i++ )
				{
					int ci = i-scrollValue_;
					if( ci >= 5 ) { break; }
					game.GameMachine gm = (game.GameMachine)ary1.ElementAt( i );
					data.GameData gd = gm.GetGameData();
					data.BaseGameData bd = gm.GetBaseGameData();
					c = a;
					d = b+ci*19;
					//---- カーソル
					if( i == select_ )
					{
						g_arg.SetColor( SC_WINDOW_SELECT );
						g_arg.FillRect( c-7,d-2,191,16 );
					}
					touch_op = TouchOption.Create().Margin( 20,20,10,10 );
					int alltouchtype = ary1.Size() <= 5 ? 10 : 11;
					surface.GameView.AddTouch( g_arg,alltouchtype,c-7,d-2,191,16,131072 | i,touch_op );

					//---- アイコン
					Draw_icon( g_arg,c-4,d-2,6,bd.icon_ );
					//---- 名前
					g_arg.SetColor( SC_WINDOW_BLACK );
					g_arg.DrawString( gd.name_,c+14,d );
					//---- ゲーム機のアイテムを補充
					if( bd.playHow_ == 4 && i == select_ )
					{
						data.ItemData itemData = apdat_.itemData_[gm.GetUfoItem()];
						int haveNum = itemData.haveNum_;
						int beamColorNo = haveNum <= 0 ? 14 : 9;
						int dispx = c-2-15;
						int dispy = d-13-12+2;
						int vv_size = 18+main.AppData.GetFig( haveNum )*8+8;
						//
						apdat_.Draw_fukidashiBack( g_arg,dispx+vv_size/2,dispy-3,vv_size,true );
						itemData.Draw_icon( g_arg,dispx,dispy,0 );
						apdat_.DrawSeb( g_arg,dispx-1,dispy-4,apdat_.resCom_.seb[97],apdat_.resCom_.img[381],itemData.isAutoStock_ ? 0 : 1 );
						apdat_.Draw_count_objNum( g_arg,dispx+18,dispy+3,haveNum,beamColorNo,1 );
					}
					//---- 数値表示
					int bcx = 161;
					g_arg.DrawImage( apdat_.resCom_.img[38],bcx,d+3 );
					apdat_.DrawNumImage( g_arg,17,(long)(gm.gameDifficult_+1),bcx+21,d+2,0,2 );
					//
					if( select_ == i )
					{
						// Only the selected row gets a pair of arrow touch areas, at x=138 on the
						// left and x=203 on the right. Both carry 131072 | i, and the right one
						// also sets collision 0x1000. frame_%16/8*3 is 0 for frames 0 to 7 and 3
						// for frames 8 to 15, so both arrows move 3 pixels outward every 8 frames.
						TouchOption touch_op2 = TouchOption.Create().Margin( -18,-5,3,3 );
						TouchOption touch_op3 = TouchOption.Create().Margin( -5,-18,3,3 );
						touch_op2.ExtendValues( 131072 | i );
						touch_op3.ExtendValues( 131072 | i );
						touch_op3.Collision( 0x1000 );
						surface.GameView.AddTouch( g_arg,18,138-frame_%16/8*3,d+6,apdat_.resCom_.seb[1],0,16,touch_op2 );
						surface.GameView.AddTouch( g_arg,18,203+frame_%16/8*3,d+6,apdat_.resCom_.seb[1],1,18,touch_op3 );
					}
				}
				// The bottom line describes the difficulty of the machine at select_, so select_
				// must be a valid index into ary1.
				a = 28;
				b = 187;
				c = a;
				d = b;
				g_arg.SetColor( kairo.unity.ui.Graphics.GetColorOfRGB( 245,244,186 ) );
				g_arg.DrawLine( 20,67+115,215,67+115,1 );
				//
				game.GameMachine gm2 = (game.GameMachine)ary1.ElementAt( select_ );
				data.GameData gd2 = gm2.GetGameData();
				// Info type 0, 1 or 2 chooses the caption row and the icon frame (1, 4 or 0). Any
				// other value leaves v1 and v2 at 0, and index1 keeps that other value as the
				// caption index. v2 is the current difficulty.
				int index1 = gd2.GetBaseGameData().GetInfoTypeIndex();
				int v1 = 0;
				int v2 = 0;
				int v3 = gm2.gameDifficult_;
				if( index1 == 0 )
				{
					index1 = 0;
					v1 = 1;
					v2 = v3;
				}
				else if( index1 == 1 )
				{
					index1 = 1;
					v1 = 4;
					v2 = v3;
				}
				else if( index1 == 2 )
				{
					index1 = 2;
					v1 = 0;
					v2 = v3;
				}
				Draw_icon( g_arg,c,d-2,7,v1 );
				g_arg.SetColor( SC_WINDOW_NEW_BLACK );
				g_arg.DrawString( data.BaseGameData.INFO_DIFFICULT_CAPTION[index1],c+16+2,d,1 );
				g_arg.SetColor( SC_WINDOW_NEW_BLUE );
				g_arg.DrawString( data.BaseGameData.INFO_DIFFICULT_LEVEL[index1][v2],c+114-11+12,d,2 );
				int seb_dist = 6;
				int seb_dist2 = 2;
				// Five pips, 8 pixels apart, from c+141. Pips up to v2 use frame 0 and later ones
				// frame 1. Example: difficulty 2 draws pips 0 to 2 with frame 0 and pips 3 and 4
				// with frame 1.
				for( int i = 0;i<5;i++ )
				{
					int x2 = c+141+(seb_dist+seb_dist2)*i;
					int y2 = d+1;
					int seb_frm = i > v2 ? 1 : 0;
					apdat_.DrawSeb( g_arg,x2,y2,apdat_.resCom_.seb[80],apdat_.resCom_.img[202],seb_frm );
				}
				apdat_.DrawVerticalScroll( g_arg,221,85-offset_y/2,4,110+offset_y,scrollValue_,ary1.Size()-1,5 );
				//---- 画面情報表示
				a = 26;
				b = 201+offset_y/2;
				game.GameMachine gm3 = (game.GameMachine)ary1.ElementAt( select_ );
				//---- 名称表示
				for( int i = 0;i<2;i++ )
				{
					c = a+104*i;
					d = b;
					if( i == 0 )
					{
						g_arg.SetColor( SC_WINDOW_BLACK );
						// The placement shows baseAddress_[0] and baseAddress_[1] of the selected
						// machine.
						g_arg.DrawString( "设置场所("+gm3.baseAddress_[0]+","+gm3.baseAddress_[1]+")",c,d );
					}
					else
					{
						//---- 年間収益表示
						Draw_yearIncome( g_arg,c,c+92,d+1,gm3 );
					}
				}
			}
			//========================================
			//---- ゲーム難易度設定2
			//========================================
			else if( type_ == TYPE_INFO_GAMEMACHINE_SETUP_BUNCH )
			{
				// The level chosen for all machines is kept in workI_, not in select_. v1, v2 and
				// v3 are all 0, so the size and position expressions below reduce to their base
				// values.
				int select_x = workI_[WORKI_SETTING_VALUE];
				int v1 = 0;
				int v2 = 0;
				int v3 = 0;
				//----
				apdat_.DrawWindow( g_arg,220+v1,DEF_WSIZE_H1+v3+v2,0,"改变全部设置" );
				apdat_.DrawBox( g_arg,17-v1/2,57-v2/2+v3/2,17-v1/2+202+v1,57-v2/2+v3/2+110+v2+17 );
				//
				a = 49;
				b = 84;
				c = a;
				d = b;
				int m1 = c+2;
				int m2 = d;
				g_arg.DrawImage( apdat_.resCom_.img[359],c+2,d );
				// The centre of each arrow is stored in workI_ with GetOriginY added, so the y
				// value is in screen space and not relative to the window.
				workI_[WORKI_SETTING_ARROW1_X] = m1+11;
				workI_[WORKI_SETTING_ARROW1_Y] = m2+11+g_arg.GetOriginY();
				touch_op = TouchOption.Create();
				touch_op.Margin( 20,20,20,20 );
				touch_op.ExtendValues( 65552 );
				surface.GameView.AddTouch( g_arg,28,m1,m2,23,23,131072,touch_op );
				g_arg.DrawImage( apdat_.resCom_.img[362],c+27,d );
				//
				int in1 = select_x;
				{
					// The level label is taken from row 0 of INFO_DIFFICULT_LEVEL. Level 4 is
					// drawn in red, level 0 in blue, and the others in black.
					string str = data.BaseGameData.INFO_DIFFICULT_LEVEL[0][in1];
					//
					int str_w = 18+f.StringWidth( str );
					Draw_icon( g_arg,120-str_w/2-3,d-2+5,18,5 );
					//
					g_arg.SetColor( SC_WINDOW_BLACK );
					if( in1 == 4 )
					{
						g_arg.SetColor( kairo.unity.ui.Graphics.GetColorOfRGB( 255,99,71 ) );
					}
					else if( in1 == 0 )
					{
						g_arg.SetColor( kairo.unity.ui.Graphics.GetColorOfRGB( 0,191,255 ) );
					}
					g_arg.DrawString( str,120+str_w/2-3,d+5,4 );
				}
				int w2_x = c+115;
				int w2_y = d;
				g_arg.DrawImage( apdat_.resCom_.img[360],c+115,d );
				workI_[WORKI_SETTING_ARROW2_X] = w2_x+11;
				workI_[WORKI_SETTING_ARROW2_Y] = w2_y+11+g_arg.GetOriginY();
				touch_op = TouchOption.Create();
				touch_op.Margin( 20,20,20,20 );
				touch_op.ExtendValues( 65554 );
				surface.GameView.AddTouch( g_arg,28,w2_x,w2_y,23,23,131072,touch_op );
				//
				a = 28;
				b = 123;
				// Three rows follow from the single setting. Row 0 uses level in1, while rows 1
				// and 2 use the inverse 4-in1. Example: in1=1 gives row 0 two lit pips and rows 1
				// and 2 four lit pips each.
				for( int i = 0; i<3;i++ )
				{
					c = a;
					d = b+23*i;
					//
					int index1 = 0;
					int v11 = 0;
					int in2 = 0;
					if( i == 0 )
					{
						index1 = 0;
						v11 = 1;
						in2 = in1;
					}
					else if( i == 1 )
					{
						index1 = 1;
						v11 = 4;
						in2 = 4-in1;
					}
					else if( i == 2 )
					{
						index1 = 2;
						v11 = 0;
						in2 = 4-in1;
					}
					Draw_icon( g_arg,c,d-2,7,v11 );
					g_arg.SetColor( SC_WINDOW_NEW_BLACK );
					g_arg.DrawString( data.BaseGameData.INFO_DIFFICULT_CAPTION[index1],c+16+2,d,1 );
					g_arg.SetColor( SC_WINDOW_NEW_BLUE );
					g_arg.DrawString( data.BaseGameData.INFO_DIFFICULT_LEVEL[index1][in2],c+114-11+12,d,2 );
					int seb_dist = 6;
					int seb_dist2 = 2;
					for( int j = 0; j<5;j++ )
					{
						int x2 = c+141+(seb_dist+seb_dist2)*j;
						int y2 = d+1;
						int seb_frm = j > in2 ? 1 : 0;
						apdat_.DrawSeb( g_arg,x2,y2,apdat_.resCom_.seb[80],apdat_.resCom_.img[202],seb_frm );
					}
				}
				//
				b = 199+v3/2;
				touch_op = TouchOption.Create();
				touch_op.Flag( 272 );
				touch_op.Margin( 30,30,30,30 );
				// The decide button is highlighted when select_ is 1. It passes id 1 and flag 272.
				Draw_btmMsg_touch( g_arg,"决定",120,b,select_ == 1,select_ == 1,SC_WINDOW_BLACK,1,touch_op );
			}
			//========================================
			//---- 専用コーナー一覧
			//========================================
			else if( type_ == TYPE_INFO_SPCORNER_TOP )
			{
				// row_add adds 3 pixels to each row. offset_y is 3*5-2 = 13, so the window grows
				// by 13 and the header moves up by 6.
				int row_add = 3;
				int offset_y = row_add*5-2;
				apdat_.DrawWindow( g_arg,220,DEF_WSIZE_H1+offset_y,0,"专属专区图鉴" );
				apdat_.DrawBox( g_arg,17,74-offset_y/2,219,74-offset_y/2+110+offset_y );
				int shop_dx = 14;
				int game_dx = 5;
				//
				b = 70-offset_y/2;
				g_arg.SetColor( SC_WINDOW_BLACK );
				g_arg.DrawString( "名称",30,b );
				g_arg.DrawString( "店内",147+shop_dx-37,b );
				g_arg.DrawString( "游戏机",196+game_dx-12,b,2 );
				//
				a = 30;
				b = 97-offset_y/2;
				for( int i = scrollValue_;i<ary1.Size();i++ )
				{
					int ci = i-scrollValue_;
					if( ci >= 5 ) { break; }
					data.SpCornerData sp = (data.SpCornerData)ary1.ElementAt( i );
					c = a;
					// Rows are 22 pixels apart and moved down by 1 (row_add/2). The highlight and
					// touch rectangle start 1 pixel higher and are 19 pixels tall, so they still
					// frame the text.
					d = b+ci*(19+row_add)+row_add/2;
					//---- カーソル
					if( i == select_ )
					{
						g_arg.SetColor( SC_WINDOW_SELECT );
						g_arg.FillRect( c-7,d-2-row_add/2,191,16+row_add );
					}
					touch_op = TouchOption.Create().Margin( 20,20,10,10 );
					int alltouchtype = ary1.Size() <= 5 ? 10 : 11;
					surface.GameView.AddTouch( g_arg,alltouchtype,c-7,d-2-row_add/2,191,16+row_add,131072 | i,touch_op );
					//---- 名前
					g_arg.SetColor( SC_WINDOW_BLACK );
					// Names of corners that cannot be built are grey.
					if( !sp.isBuildable_ )
					{
						g_arg.SetColor( SC_WINDOW_GRAY );
					}
					g_arg.DrawString( sp.name_,c,d );
					if( sp.new_ )
					{
						g_arg.DrawImage( apdat_.resCom_.img[147],c-20,d+2 );
					}
					//---- 店内にあるか
					Draw_icon( g_arg,c+100,d,41,sp.isExist_ ? 0 : 1 );
					//---- ゲーム機アイコン
					for( int j = 0;j<sp.tenantList_.Length;j++ )
					{
						// -1 marks an empty slot and is skipped. Later slots keep their column at
						// 162+16*j, so a gap stays visible.
						if( sp.tenantList_[j] == -1 ) { continue; }
						int x2 = 162+16*j;
						int y2 = d-2;
						data.BaseGameData bd = apdat_.baseGameData_[sp.tenantList_[j]];
						Draw_icon( g_arg,x2,y2,6,bd.icon_ );
					}
					//---- カーソル
					if( i == select_ )
					{
						apdat_.resCom_.seb[21].Draw( g_arg,c-4-5,d+8,apdat_.resCom_.img,-1 );
					}
				}
				apdat_.DrawVerticalScroll( g_arg,221,85-offset_y/2,4,110+offset_y,scrollValue_,ary1.Size()-1,5 );
				//---- 店内の数
				int exist_num = 0;
				for( int i = 0;i<ary1.Size();i++ )
				{
					data.SpCornerData sp = (data.SpCornerData)ary1.ElementAt( i );
					if( sp.isExist_ )
					{
						exist_num++;
					}
				}
				b = 201+offset_y/2;
				g_arg.SetColor( SC_WINDOW_BLACK );
				// The count is wrapped in a <co=...> tag so that it shows in its own colour inside
				// the sentence.
				g_arg.DrawString2( "店内专属专区 <co=0064FF>"+exist_num+"</co>种",120,b,2 );
			}
			//========================================
			//---- 専用コーナー詳細
			//========================================
			else if( type_ == TYPE_INFO_SPCORNER_DICTIONARY || type_ == TYPE_INFO_SPCORNER_CONFIRM || type_ == TYPE_INFO_SPCORNER_DISCOVER )
			{
				// The window is 10 pixels wider than usual, and the box widens to match.
				int add_w = 10;
				string title = string.Empty;
				if( type_ == TYPE_INFO_SPCORNER_DICTIONARY )
				{
					title = "专属专区图鉴"+(page_+1)+"/"+ary1.Size();
				}
				else if( type_ == TYPE_INFO_SPCORNER_CONFIRM || type_ == TYPE_INFO_SPCORNER_DISCOVER )
				{
					title = "专属专区图鉴";
				}
				apdat_.DrawWindow( g_arg,220+add_w,DEF_WSIZE_H1,0,title );
				apdat_.DrawBox( g_arg,15-add_w/2,74,15-add_w/2+202+add_w+8,184 );
				// page_ indexes ary1 directly. The page arrows only appear when there is more than
				// one corner.
				data.SpCornerData sp = (data.SpCornerData)ary1.ElementAt( page_ );
				if( ary1.Size() > 1 )
				{
					Draw_titleBarArrow( g_arg,220,DEF_WSIZE_H1 );
				}
				//---- 名前
				b = 70;
				a = 120;
				g_arg.SetColor( SC_WINDOW_BLACK );
				g_arg.DrawString( sp.name_,a,b,2 );
				if( type_ == TYPE_INFO_SPCORNER_DISCOVER )
				{
					// In the discovery view the marker is placed left of the centred name, at 120
					// minus half the name width minus 25.
					g_arg.DrawImage( apdat_.resCom_.img[147],120-f.StringWidth( sp.name_ )/2-25,b+2 );
				}
				else if( sp.new_ )
				{
					g_arg.DrawImage( apdat_.resCom_.img[147],23,b+2 );
				}
				//---- 発見演出
				if( type_ == TYPE_INFO_SPCORNER_DISCOVER )
				{
					b = 96;
					// A 20 pixel strip from y=66 to 86 is clipped, and two frames are drawn at
					// x=31 and 209 (120∓89). frame_%12/6 switches between 0 and 1 every 6 frames.
					g_arg.ClipRect( 0,b-30,240,20,true );
					int frame_w = 178;
					for( int i = 0;i<2;i++ )
					{
						c = 120-frame_w/2+frame_w*i;
						d = b;
						Draw_eventCharaFrame( g_arg,c,d,i == 0 ? 0 : 1,3,i != 0 ? 2 : 1,frame_%12/6 );
					}
					g_arg.PopClip();
				}
				//---- ゲーム機一覧
				int[][] layout = new int[][] { new int[] { 120,0 },new int[] { 120,0 },new int[] { 97,2 },new int[] { 64,2 },new int[] { 47,2 } };
				// The count decides the layout row. The drawing loop then reads the first
				// tenant_num slots, so it relies on the used slots coming before any -1 slots.
				// layout has 5 entries, so the count can be at most 4.
				int tenant_num = 0;
				for( int i = 0;i<sp.tenantList_.Length;i++ )
				{
					if( sp.tenantList_[i] != -1 )
					{
						tenant_num++;
					}
				}
				// layout is indexed by the tenant count (0 to 4) and gives the cell width and the
				// gap. Two tenants use width 97 with a gap of 2.
				int cell_w = layout[tenant_num][0];
				a = 22;
				b = 108;
				for( int i = 0;i<tenant_num;i++ )
				{
					data.BaseGameData bd = apdat_.baseGameData_[sp.tenantList_[i]];
					// Games whose state_ is not 1 have grey names.
					bool is_open = bd.state_ == 1;
					// Column x is 22 plus (cell width + gap) times i. Example: three tenants use
					// width 64 and gap 2, giving x=22, 88 and 154 with centres at 54, 120 and 186.
					c = a+(cell_w+layout[tenant_num][1])*i;
					d = b;
					data.MapchipData.Draw_mapchip( g_arg,c+cell_w/2-30,d+10,0,bd.GetMapchipData(),1,null,0 );
					Draw_icon( g_arg,c+cell_w/2-30,d+24,6,bd.icon_ );
					g_arg.SetColor( !is_open ? SC_WINDOW_GRAY : SC_WINDOW_BLUE );
					// The name is drawn at font size 10, and the size is restored right away.
					// PushFontSize and BackFontSize must stay paired.
					MyFormBase.PushFontSize( g_arg,10 );
					g_arg.DrawString( bd.name_,c+cell_w/2,d+49+1,2 );
					MyFormBase.BackFontSize( g_arg );
				}
				//---- 配置可能か
				a = 120;
				b = 178;
				if( sp.isBuildable_ )
				{
					g_arg.SetColor( SC_WINDOW_BLUE );
					g_arg.DrawString( "可以配置",a,b,2 );
				}
				else
				{
					g_arg.SetColor( SC_WINDOW_RED );
					g_arg.DrawString( "无法配置",a,b,2 );
				}
				b = 200;
				if( type_ == TYPE_INFO_SPCORNER_DISCOVER )
				{
					g_arg.SetColor( SC_WINDOW_BLACK );
					g_arg.DrawString( "发现新专属专区！！",120,b,2 );
				}
				else if( sp.isExist_ )
				{
					g_arg.SetColor( SC_WINDOW_BLUE );
					g_arg.DrawString( "在你的店内",120,b,2 );
				}
				else
				{
					g_arg.SetColor( SC_WINDOW_RED );
					g_arg.DrawString( "不在你的店内",120,b,2 );
				}
				surface.GameView.AddTouch( 2,TouchOption.Create( 2 ) );
			}
			//========================================
			//---- 大勢の来店イベント
			//========================================
			else if( type_ == TYPE_MANYAPPEAHUMAN )
			{
				// Arrival of a group of guests, driven only by frame_. ary1 must hold at least one
				// guest, because the bubble and the message read element 0.
				apdat_.DrawWindow( g_arg,222,170,0,"事件" );
				apdat_.DrawBox( g_arg,15,139,224,202 );
				b = 66;
				g_arg.DrawImage( apdat_.resEvent_.img[9],30,b );
				//---- 歩いてくるゲスト
				int x = 0;
				int y = 144;
				int start_x = 220;
				int end_x = 120;
				int dist = 16;
				g_arg.ClipRect( 30,67,180,80,true );
				for( int i = 0;i<ary1.Size();i++ )
				{
					// frame_ with the range 0 to MANYHUMAN_ANIME[0] is passed to RateConvert
					// together with x=220 and x=120 as start and end. Each guest then follows 16
					// pixels behind the one before it.
					x = game.GameUtil.RateConvert( frame_,0,MANYHUMAN_ANIME[0],start_x,end_x,true );
					x += i*dist;
					data.GuestData gd = (data.GuestData)ary1.ElementAt( i );
					// frame_%16/4 goes through walk frames 0 to 3, changing every 4 frames.
					int animeIndex = frame_%16/4;
					game.UserData.SetDispPlayerData( 0,gd,animeIndex,2,frame_ );
					game.UserData.DrawDispPlayer( g_arg,x,y,0,animeIndex );
				}
				g_arg.PopClip();
				//---- 吹き出し
				if( frame_ >= MANYHUMAN_ANIME[0] )
				{
					// The bubble appears once frame_ reaches the end of the walk. The first
					// guest's id_ modulo the table length picks the comment. Example: id 7 with 3
					// comments picks index 1.
					data.GuestData gd = (data.GuestData)ary1.ElementAt( 0 );
					apdat_.Draw_fukidashi( g_arg,APPEARGUEST_COMMENT[gd.id_%APPEARGUEST_COMMENT.Length],end_x,y-54 );
				}
				//---- メッセージ
				b = 176;
				data.GuestData first_gd = (data.GuestData)ary1.ElementAt( 0 );
				// The clip height for frame_ between 5 and 40 is converted to 0 to 48 pixels, so
				// the two message lines are uncovered gradually.
				int clip_h = game.GameUtil.RateConvert( frame_,5,40,0,48,true );
				g_arg.ClipRect( 0,b-18,240,clip_h,true );
				g_arg.SetColor( SC_WINDOW_BLACK );
				g_arg.DrawString2( "<co=0065FF>"+first_gd.name_+"</co>山河",120,b-12+1,2 );
				g_arg.DrawString( "有人进店了！",120,b+12,2 );
				g_arg.PopClip();
				// The cursor appears once frame_ reaches the last value in MANYHUMAN_ANIME.
				if( frame_ >= MANYHUMAN_ANIME[MANYHUMAN_ANIME.Length-1] )
				{
					Draw_btmCursor( g_arg );
				}
				surface.GameView.AddTouch( 2,TouchOption.Create( 2 ) );
			}
			//========================================
			//---- 新しいゲストの来店イベント
			//========================================
			else if( type_ == TYPE_GETGUEST_CAP_FINISH || type_ == TYPE_GETGUEST_POPULAR_BUILD )
			{
				apdat_.DrawWindow( g_arg,222,170,0,"事件" );
				apdat_.DrawBox( g_arg,15,139,224,202 );
				b = 66;
				g_arg.DrawImage( apdat_.resEvent_.img[9],30,b );
				//---- 歩いてくるゲスト
				int x = 0;
				int y = 144;
				int start_x = 220;
				int end_x = 120;
				int dist = 16;
				g_arg.ClipRect( 33,69,174,76,true );
				for( int i = 0;i<ary1.Size();i++ )
				{
					x = start_x;
					// animeData_[0] is the phase. At 0 the guests wait at x=220. At 1 they walk,
					// with animeData_[1] converted over ANIME_ACTLVUP_GETGUEST[1]. Above 1 they
					// stand at x=120 and the bubble shows. At 999 the cursor is drawn.
					if( animeData_[0] == 1 )
					{
						x = game.GameUtil.RateConvert( animeData_[1],0,ANIME_ACTLVUP_GETGUEST[1],start_x,end_x,true );
					}
					else if( animeData_[0] > 1 )
					{
						x = end_x;
					}
					x += i*dist;
					data.GuestData gd = (data.GuestData)ary1.ElementAt( i );
					int animeIndex = frame_%16/4;
					game.UserData.SetDispPlayerData( 0,gd,animeIndex,2,frame_ );
					game.UserData.DrawDispPlayer( g_arg,x,y,0,animeIndex );
				}
				g_arg.PopClip();
				//---- 吹き出し
				if( animeData_[0] > 1 )
				{
					data.GuestData gd = (data.GuestData)ary1.ElementAt( 0 );
					apdat_.Draw_fukidashi( g_arg,APPEARGUEST_COMMENT[gd.id_%APPEARGUEST_COMMENT.Length],end_x,y-54 );
				}
				//---- メッセージ
				b = 176;
				int clip_h = game.GameUtil.RateConvert( frame_,5,40,0,48,true );
				g_arg.ClipRect( 0,b-18,240,clip_h,true );
				// One guest gets the name message. Several guests get a three-line message whose
				// first line depends on which of the two event types is shown.
				if( ary1.Size() == 1 )
				{
					data.GuestData gd = (data.GuestData)ary1.ElementAt( 0 );
					g_arg.SetColor( SC_WINDOW_BLACK );
					g_arg.DrawString2( "<co=0065FF>"+gd.name_+"</co>山河",120,b-12+1,2 );
					g_arg.DrawString( "有人进店了！",120,b+12,2 );
				}
				else
				{
					g_arg.SetColor( SC_WINDOW_BLACK );
					string msg = type_ != TYPE_GETGUEST_CAP_FINISH ? "变成人气游戏机" : "店铺的活动Lv提高了";
					g_arg.DrawString( msg,120,b-18,2 );
					g_arg.DrawString( "新客人",120,b,2 );
					g_arg.DrawString( "终于来了！！",120,b+18,2 );
				}
				g_arg.PopClip();
				if( animeData_[0] == 999 )
				{
					Draw_btmCursor( g_arg );
				}
				// This branch registers one screen-wide touch with the value 65556, unlike the
				// plain id 2 used by the arrival event above.
				surface.GameView.AddTouch( 5,65556 );
			}
			//========================================
			//---- キャラの情報
			//========================================
			else if( type_ == TYPE_CHARA_INFO )
			{
				// guestData_ must be set before this type is drawn, because the title reads its
				// name straight away.
				data.GuestData guestData = guestData_;
				apdat_.DrawWindow( g_arg,220,DEF_WSIZE_H1,0,guestData.name_+"的信息" );
				apdat_.DrawBox( g_arg,17,74,219,184 );
				//
				b = 70;
				// Pages -1, 0 and 1 share the name and generation header. Page -1 then shows only
				// that header and the button, because the status blocks below are drawn for 0 and
				// 1 only.
				if( page_ == -1 || page_ == 0 || page_ == 1 )
				{
					a = 30;
					g_arg.SetColor( SC_WINDOW_BLACK );
					g_arg.DrawString( guestData.name_,a,b,1 );
					a = 160;
					Draw_icon( g_arg,a,b-2,8,guestData.generation_ );
					g_arg.SetColor( SC_WINDOW_BLACK );
					g_arg.DrawString( apdat_.generationData_[guestData.generation_].name_,a+16+2,b );
				}
				else if( page_ == 2 )
				{
					a = 120;
					g_arg.SetColor( SC_WINDOW_BLACK );
					g_arg.DrawString( "是你喜欢的类型 TOP5",a,b,2 );
				}
				else if( page_ == 3 )
				{
					string str = "好朋友";
					// st is a 20 pixel icon, the text width, 4 pixels of spacing and a 16 pixel
					// icon. The two icons sit at 120-st/2 and 120+st/2-16, on either side of the
					// centred text.
					int st = 20+f.StringWidth( str )+4+16;
					c = 120-st/2;
					Draw_icon( g_arg,c,b,28,1 );
					Draw_icon( g_arg,c+st-16,b,28,0 );
					g_arg.SetColor( SC_WINDOW_BLACK );
					g_arg.DrawString( str,120,b,2 );
				}
				//-------------------------------------------
				//---- 状態
				//-------------------------------------------
				if( page_ == -1 || page_ == 0 || page_ == 1 )
				{
					if( page_ == 0 )
					{
						//---- 背景
						a = 25;
						b = 91;
						g_arg.DrawImage( apdat_.resEvent_.img[9],a,b,89,18,90,57 );
						g_arg.SetColor( kairo.unity.ui.Graphics.GetColorOfRGB( 148,148,148 ) );
						g_arg.DrawRect( a,b,89,56 );
						//---- ゲストキャラ
						a = 68;
						b = 144;
						int animeIndex = frame2_%16/4;
						game.UserData.SetDispPlayerData( 0,guestData,animeIndex,1,0 );
						game.UserData.DrawDispPlayer( g_arg,a,b,0,animeIndex );
						//---- ゲームLV
						c = 131;
						d = 94;
						g_arg.DrawImage( apdat_.resCom_.img[38],c,d+3 );
						apdat_.DrawNumImage( g_arg,17,(long)guestData.gameLv_,c+21,d+2,0,2 );
						//---- 経験値バー
						int bar_w = 0;
						int bar_max = 27;
						int bar_x = c+30+15;
						int bar_y = d-4+1;
						g_arg.DrawImage( apdat_.resCom_.img[50],bar_x,bar_y,0,0,31,15 );
						// exp_[2] is converted over 0 to next_exp into a bar width of 0 to 25
						// pixels (bar_max-2). At level 99 or above the bar is always full.
						int next_exp = data.GuestData.GetNextLvUpExp( guestData.gameLv_ );
						bar_w = game.GameUtil.RateConvert( guestData.exp_[2],0,next_exp,0,bar_max-2,true );
						if( guestData.gameLv_ >= 99 )
						{
							bar_w = bar_max-2;
						}
						g_arg.DrawImage( apdat_.resCom_.img[50],bar_x+3,bar_y+9,0,15,bar_w,3 );
					}
					if( page_ == 0 )
					{
						//---- 対戦キャラ
						c = -60;
						d = 174;
						g_arg.SetColor( SC_WINDOW_BLACK );
						g_arg.DrawString( "对战角色",c+14+78-2,d-20 );
						Draw_icon( g_arg,c+74+78,d+14-20,13,guestData.tmUseChara_ );
						//
						g_arg.SetColor( SC_WINDOW_BLACK );
						g_arg.DrawString( "能力",c+92-2,d );
						int eva = guestData.GetTmCharaEva();
						int rank_index = data.GuestData.GetTmCharaRankIndex( eva );
						Draw_icon( g_arg,c+133-8,d,23,rank_index );
						Draw_tmParamMeter( g_arg,c+TRCX,d+1,eva );
						//---- パラメータ
						a = 127;
						b = 111;
						for( int i = 0;i<data.GuestData.PARAM_NAME.Length;i++ )
						{
							c = a;
							d = b+i*20;
							Draw_icon( g_arg,c,d,19,i );
							g_arg.SetColor( SC_WINDOW_BLACK );
							g_arg.DrawString( data.GuestData.PARAM_NAME[i],c+18,d+2 );
							int param = guestData.GetParam( i );
							// Parameter 2 is taken from chara_ when one is set. The other
							// parameters always come from the guest data.
							if( i == 2 && chara_ != null )
							{
								param = chara_.GetParam( i );
							}
							apdat_.DrawNumImage( g_arg,11,(long)param,c+69+10,d+3,0,4 );
						}
					}
					if( page_ == 1 )
					{
						a = 32;
						b = 99;
						for( int i = 0;i<4;i++ )
						{
							c = a;
							d = b+19*i;
							string label = string.Empty;
							if( i == 0 )
							{
								label = "勋章";
							}
							else if( i == 1 )
							{
								label = "游戏1";
							}
							else if( i == 2 )
							{
								label = "抓娃娃机奖品GET";
							}
							else if( i == 3 )
							{
								label = "好朋友";
							}
							g_arg.SetColor( SC_WINDOW_BLACK );
							g_arg.DrawString( label,c,d );
							if( i == 0 )
							{
								g_arg.DrawImage( apdat_.resCom_.img[213],c+f.StringWidth( label )+3,d+1 );
							}
							else if( i == 3 )
							{
								// The friend icon frame is 1-gender_, so gender 0 shows frame 1
								// and gender 1 shows frame 0.
								Draw_icon( g_arg,c+f.StringWidth( label ),d,28,1-guestData.gender_ );
							}
							int vx = c+146+29;
							if( i == 0 )
							{
								g_arg.DrawImage( apdat_.resCom_.img[214],vx-10,d+1 );
								int medal = guestData.medal_[0];
								// As with parameter 2, the medal count comes from chara_ when it
								// is present.
								if( chara_ != null )
								{
									medal = chara_.medal_[0];
								}
								apdat_.DrawNumImage( g_arg,9,(long)medal,vx-10,d+1,0,4 );
							}
							else if( i == 1 )
							{
								apdat_.Draw_plusMoney( g_arg,vx,d+1,guestData.Get1PlayMoney( true ),9,4 );
							}
							else if( i == 2 )
							{
								int[] ufo_param = guestData_.GetUfoGetParam();
								g_arg.SetColor( SC_WINDOW_BLACK );
								g_arg.DrawString2( "<co=0065FF>"+ufo_param[0]+"</co>种",vx,d,4 );
							}
							else if( i == 3 )
							{
								guestData.Draw_goodFriendNum( g_arg,vx,d+1,false );
							}
						}
					}
				}
				//-------------------------------------------
				//---- 好きなゲーム
				//-------------------------------------------
				else if( page_ == 2 )
				{
					// At most five favourites are drawn. Each element is an int[] holding the base
					// game id at [0] and the value shown at [1].
					int disp_num = main.AppData.ClampMax( ary1.Size(),5 );
					a = 30;
					b = 97;
					if( ary1.Size() == 0 )
					{
						g_arg.DrawString( "还没有",120,b,2 );
					}
					for( int i = 0;i<disp_num;i++ )
					{
						int[] favor = (int[])ary1.ElementAt( i );
						data.BaseGameData bd = apdat_.baseGameData_[favor[0]];
						c = a;
						d = b+i*19;
						Draw_icon( g_arg,c,d-2,6,bd.icon_ );
						g_arg.SetColor( SC_WINDOW_BLACK );
						g_arg.DrawString( bd.name_,c+20,d );
						apdat_.DrawNumImage( g_arg,11,(long)favor[1],210,d+1,0,4 );
					}
				}
				//-------------------------------------------
				//---- 好朋友
				//-------------------------------------------
				else if( page_ == 3 )
				{
					d = 98;
					string str = "好朋友";
					int goodFriendNum = ary3.Size();
					c = 27;
					g_arg.SetColor( SC_WINDOW_BLACK );
					g_arg.DrawString( str,c,d );
					g_arg.DrawString2( "<co=0065FF>"+goodFriendNum+"</co>人",c+54+11,d+1,4 );
					//
					str = "玩1次的费用";
					int price1 = guestData_.playMoneyAdd_goodFriend_;
					c = 105;
					g_arg.SetColor( SC_WINDOW_BLACK );
					g_arg.DrawString( str,c,d );
					apdat_.Draw_plusMoney( g_arg,c+106,d+1,price1,9,4 );
					//
					int seb_w = 14;
					int seb_w2 = seb_w/2;
					int seb_h = 14;
					int icon_w = 27;
					// Friends are placed up to 11 per row, 14 pixels apart, with each row 14
					// pixels higher and odd rows moved 7 pixels right. The group is centred on
					// 120, with the guest at a2 and the friends starting 27 pixels to its right.
					// Example: 3 friends give allwidth 55, a2=93 and a=120.
					int sx = main.AppData.ClampMax( ary3.Size(),11 );
					int allwidth = icon_w+(sx-1)*seb_w;
					int a2 = 120-allwidth/2;
					a = a2+icon_w;
					b = 190;
					// The loop runs from the last friend to the first, so lower indices are drawn
					// later and appear on top. From index 21 on, each friend moves one slot along.
					// Index 20 sits at column 9 of row 1, index 21 at column 0 of row 2, and
					// column 10 of row 1 stays empty.
					for( int i = ary3.Size()-1;i >= 0;i-- )
					{
						int x2 = 0;
						int y2 = 0;
						if( i < 21 )
						{
							x2 = i%11;
							y2 = i/11;
						}
						else
						{
							x2 = (i+1)%11;
							y2 = (i+1)/11;
						}
						c = a+seb_w*x2+y2%2*seb_w2;
						d = b-y2*seb_h;
						data.GuestData gd2 = (data.GuestData)ary3.ElementAt( i );
						int char_type = gd2.charaType_ != 0 ? 14 : 8;
						int animeIndex = game.Human.GetAnimeIndex( char_type,frame_ );
						if( gd2.charaType_ == 1 ) { c += -2; }
						//---- クラーク
						if( char_type == 14 )
						{
							apdat_.resClerk_.seb[0].Draw( g_arg,c,d,apdat_.resClerk_.img,0 );
						}
						game.UserData.SetDispPlayerData( char_type,gd2,animeIndex,2,frame2_ );
						game.UserData.DrawDispPlayer( g_arg,c,d,0,animeIndex );
					}
					//
					int msg_index = 0;
					string bubbleText = string.Empty;
					// Thresholds for the bubble: 0 friends, 1 to 4, 5 to 9, and 10 or more. The
					// middle two use the same text. With 0 friends the guest uses type 6 and anime
					// 0 in place of the animated type 8.
					if( ary3.Size() == 0 )
					{
						msg_index = 0;
						bubbleText = "・・・";
					}
					else if( ary3.Size() < 5 )
					{
						msg_index = 1;
						bubbleText = "开心";
					}
					else if( ary3.Size() < 10 )
					{
						msg_index = 2;
						bubbleText = "开心";
					}
					else
					{
						msg_index = 3;
						bubbleText = "非常喜欢！！";
					}
					c = a2;
					d = b;
					int char_type2 = 8;
					int animeIndex2 = game.Human.GetAnimeIndex( char_type2,frame_ );
					if( msg_index == 0 )
					{
						char_type2 = 6;
						animeIndex2 = 0;
					}
					game.UserData.SetDispPlayerData( char_type2,guestData,animeIndex2,1,frame2_ );
					game.UserData.DrawDispPlayer( g_arg,c,d,0,animeIndex2 );
					//---- 吹き出し
					apdat_.Draw_fukidashi( g_arg,bubbleText,c,d-52 );
				}
				//---- ボタン
				if( page_ == -1 || page_ == 0 || page_ == 1 || page_ == 2 || page_ == 3 )
				{
					// Button per page. Pages -1 and 0 show "明白" while isConfirm_ is set and "定位"
					// otherwise. Pages 1 to 3 each show their own label.
					b = 199;
					if( page_ == -1 || page_ == 0 )
					{
						if( isConfirm_ )
						{
							b = 199;
							Draw_btmMsg_touch( g_arg,"明白",120,b,0 );
						}
						else
						{
							Draw_btmMsg_touch( g_arg,"定位",120,b,0 );
						}
					}
					else if( page_ == 1 )
					{
						Draw_btmMsg_touch( g_arg,"抓娃娃机奖品获取详情",120,b,0 );
					}
					else if( page_ == 2 )
					{
						Draw_btmMsg_touch( g_arg,"喜欢的列表",120,199,0 );
					}
					else if( page_ == 3 )
					{
						Draw_btmMsg_touch( g_arg,"好朋友名单",120,199,0 );
					}
				}
				// page_ is passed as the scroll position over four pages, with last index 3,
				// together with the extra value 917504.
				apdat_.DrawVerticalScroll( g_arg,221,85,4,110,page_,3,1,917504 );
			}
			else if( type_ == TYPE_CHARA_INFO_ITEMSELECT || type_ == TYPE_CHARA_INFO_ITEMSELECT_UFO )
			{
				Draw_itemSelectCommon( g_arg,type_ );
			}
			else if( type_ == TYPE_CHARA_INFO_FAVORGAME_LIST )
			{
				Draw_baseGameSelectCommon( g_arg,type_ );
			}
			else if( type_ == TYPE_CHARA_INFO_GOODFRIEND_LIST )
			{
				Draw_guestSelectCommon( g_arg,type_ );
			}
			else if( type_ == TYPE_CLERK_MANAGE )
			{
				Draw_guestSelectCommon( g_arg,type_ );
			}
			//========================================
			//---- 店員情報（制服）
			//========================================
			else if( type_ == TYPE_CLERK_INFO )
			{
				data.GuestData guestData = null;
				string windowTitle = string.Empty;
				if( type_ == TYPE_CLERK_INFO )
				{
					// In this branch guestData always comes from guestData_, which must be
					// non-null.
					guestData = guestData_;
					windowTitle = guestData.name_+"的信息";
				}
				else if( type_ == TYPE_CLERK_INFO_RECRUIT )
				{
					guestData = (data.GuestData)ary1.ElementAt( page_ );
					windowTitle = "招募店员"+(page_+1)+"/"+(ary1.Size());
				}
				//----
				apdat_.DrawWindow( g_arg,220,DEF_WSIZE_H1,0,windowTitle );
				apdat_.DrawBox( g_arg,17,74,219,184 );
				if( type_ == TYPE_CLERK_INFO_RECRUIT )
				{
					Draw_titleBarArrow( g_arg,220,DEF_WSIZE_H1 );
				}
				// The scroll bar is drawn with position 0 and last index 0, which is a single
				// position.
				apdat_.DrawVerticalScroll( g_arg,221,85,4,110,0,0,1 );
				//
				b = 70;
				if( type_ == TYPE_CLERK_INFO )
				{
					a = 30;
					g_arg.SetColor( SC_WINDOW_BLACK );
					g_arg.DrawString( guestData.name_,a,b,1 );
					a = 136;
					g_arg.SetColor( SC_WINDOW_BLACK );
					g_arg.DrawString( data.GuestData.CLERKDATA_NAME[0],a,b,1 );
					//
					a = 214;
					apdat_.Draw_money( g_arg,a,b+1,(long)guestData.GetClerkData( 0 ),11 );
				}
				else if( type_ == TYPE_CLERK_INFO_RECRUIT )
				{
					g_arg.SetColor( SC_WINDOW_BLACK );
					g_arg.DrawString( guestData.name_,120,b,2 );
				}
				//
				a = 75;
				b = 91;
				g_arg.DrawImage( apdat_.resEvent_.img[9],a,b,89,18,90,57 );
				g_arg.SetColor( kairo.unity.ui.Graphics.GetColorOfRGB( 148,148,148 ) );
				g_arg.DrawRect( a,b,89,56 );
				a = 120;
				b = 144;
				int animeIndex = frame2_%16/4;
				game.UserData.SetDispPlayerData( 0,guestData,animeIndex,1,0 );
				game.UserData.DrawDispPlayer( g_arg,a,b,0,animeIndex );
				//-------------
				//---- 制服変更ボタン
				//-------------
				if( type_ == TYPE_CLERK_INFO )
				{
					a = 38;
					b = 155;
					g_arg.SetColor( SC_WINDOW_BLACK );
					g_arg.DrawString( "制服",a,b );
					//
					c = 124;
					d = 153;
					touch_op = TouchOption.Create().Margin( 20,20,10,10 );
					// The uniform box and both arrows carry the same value 131073, so touching any
					// of them yields one value. The arrows differ only in their direction argument
					// (16 or 18).
					surface.GameView.AddTouch( g_arg,27,c,d,76,16,131073,touch_op );
					//
					c = 166;
					d = 155;
					int arrow_w = 80;
					touch_op = TouchOption.Create().Margin( 30,5,20,20 );
					TouchOption touch_op2 = TouchOption.Create().Margin( 5,20,20,20 );
					touch_op.ExtendValues( 131073 );
					touch_op2.ExtendValues( 131073 );
					surface.GameView.AddTouch( g_arg,18,c-arrow_w/2-8-2,d+6,apdat_.resCom_.seb[1],0,16,touch_op );
					surface.GameView.AddTouch( g_arg,18,c+arrow_w/2-2,d+6,apdat_.resCom_.seb[1],1,18,touch_op2 );
					//
					if( select_ == 1 )
					{
						c = 124;
						d = 153;
						g_arg.SetColor( SC_WINDOW_SELECT );
						g_arg.FillRect( c,d,76,16 );
						apdat_.resCom_.seb[21].Draw( g_arg,c-4,d+8,apdat_.resCom_.img,-1 );
					}
					//
					int art_index = ((JInteger)ary2.ElementAt( value1_ )).IntValue();
					a = 160;
					b = 155;
					int wwp = 18+f.StringWidth( game.UserData.UNIFORM_NAME[art_index] );
					apdat_.DrawSeb( g_arg,a-wwp/2,b-2,apdat_.resCom_.seb[73],apdat_.resCom_.img[329],game.UserData.UNIFORM_FRAME[art_index][guestData.gender_] );
					g_arg.SetColor( SC_WINDOW_BLACK );
					g_arg.DrawString( game.UserData.UNIFORM_NAME[art_index],a+wwp/2,b,4 );
				}
				else if( type_ == TYPE_CLERK_INFO_RECRUIT )
				{
					b = 155;
					a = 72;
					g_arg.SetColor( SC_WINDOW_BLACK );
					g_arg.DrawString( data.GuestData.CLERKDATA_NAME[0],a,b,1 );
					apdat_.Draw_money( g_arg,a+96,b+1,(long)guestData.GetClerkData( 0 ),9 );
				}
				//---- 
				a = 14;
				b = 174;
				for( int i = 0; i<3;i++ )
				{
					// Three stats, 62 pixels apart, at x=14, 76 and 138. i%3 equals i here because
					// i stays below 3.
					c = a+i%3*62;
					d = b;
					g_arg.SetColor( SC_WINDOW_BLACK );
					//
					string pStr = string.Empty;
					int pInt = 0;
					if( i == 0 )
					{
						pStr = data.GuestData.CLERKDATA_NAME[1];
						pInt = guestData.GetClerkData( 1 );
					}
					else if( i == 1 )
					{
						pStr = data.GuestData.CLERKDATA_NAME[2];
						pInt = guestData.GetClerkData( 2 );
					}
					else if( i == 2 )
					{
						pStr = "人气";
						pInt = guestData.GetClerkPopular();
					}
					g_arg.DrawString( pStr,c+18,d+2 );
					//
					apdat_.DrawNumImage( g_arg,11,(long)pInt,c+67,d+3,0,4 );
				}
				//---
				if( isConfirm_ )
				{
					b = 199;
					Draw_btmMsg_touch( g_arg,"明白",120,b,0 );
				}
				else
				{
					b = 199;
					// The dismiss button is highlighted whenever the uniform row (select_ 1) is
					// not.
					bool b_select = !( select_ == 1 );
					if( type_ == TYPE_CLERK_INFO )
					{
						Draw_btmMsg_touch( g_arg,"解雇",120,b,b_select,b_select,0 );
					}
					else if( type_ == TYPE_CLERK_INFO_RECRUIT )
					{
						Draw_btmMsg_touch( g_arg,"雇佣",120,b,b_select,b_select,0 );
					}
				}
			}
			//========================================
			//---- キャラクタの情報 店員情報
			//========================================
			else if( type_ == TYPE_CLERK_INFO2 || type_ == TYPE_CLERK_INFO_RECRUIT )
			{
				// The info view takes guestData_. The recruit view takes ary1[page_] and shows
				// page_+1 over the list size in the title.
				data.GuestData guestData = null;
				//----
				string windowTitle = string.Empty;
				if( type_ == TYPE_CLERK_INFO2 )
				{
					guestData = guestData_;
					windowTitle = guestData.name_+"的信息";
				}
				else if( type_ == TYPE_CLERK_INFO_RECRUIT )
				{
					guestData = (data.GuestData)ary1.ElementAt( page_ );
					windowTitle = "招募店员"+(page_+1)+"/"+(ary1.Size());
				}
				//----
				apdat_.DrawWindow( g_arg,220,DEF_WSIZE_H1,0,windowTitle );
				apdat_.DrawBox( g_arg,17,74,219,184 );
				if( type_ == TYPE_CLERK_INFO_RECRUIT && ary1.Size() > 1 )
				{
					Draw_titleBarArrow( g_arg,220,DEF_WSIZE_H1 );
				}
				//
				b = 70;
				// scrollValue_ is used as a page index here, not as a row offset. 0 is the status
				// page and 1 the friends page.
				if( scrollValue_ == 0 )
				{
					//
					a = 30;
					g_arg.SetColor( SC_WINDOW_BLACK );
					g_arg.DrawString( guestData.name_,a,b,1 );
					a = 160;
					Draw_icon( g_arg,a,b-2,8,guestData.generation_ );
					g_arg.SetColor( SC_WINDOW_BLACK );
					g_arg.DrawString( apdat_.generationData_[guestData.generation_].name_,a+16+2,b );
				}
				else if( scrollValue_ == 1 )
				{
					string str = "好朋友";
					int st = 20+f.StringWidth( str )+4+16;
					c = 120-st/2;
					Draw_icon( g_arg,c,b,28,1 );
					Draw_icon( g_arg,c+st-16,b,28,0 );
					g_arg.SetColor( SC_WINDOW_BLACK );
					g_arg.DrawString( str,120,b,2 );
				}
				//-------------------------------------------
				//---- 状態1
				//-------------------------------------------
				if( scrollValue_ == 0 )
				{
					// 外枠
					a = 25;
					b = 91;
					g_arg.DrawImage( apdat_.resEvent_.img[9],a,b,89,18,90,57 );
					g_arg.SetColor( kairo.unity.ui.Graphics.GetColorOfRGB( 148,148,148 ) );
					g_arg.DrawRect( a,b,89,56 );
					//---- ゲストキャラ
					a = 68;
					b = 144;
					int animeIndex = frame2_%16/4;
					game.UserData.SetDispPlayerData( 0,guestData,animeIndex,1,0 );
					game.UserData.DrawDispPlayer( g_arg,a,b,0,animeIndex );
					//---- 
					c = -60;
					d = 174;
					g_arg.SetColor( SC_WINDOW_BLACK );
					g_arg.DrawString( "对战角色",c+14+78-2,d-20 );
					Draw_icon( g_arg,c+74+78,d+14-20,13,guestData.tmUseChara_ );
					//
					g_arg.SetColor( SC_WINDOW_BLACK );
					g_arg.DrawString( "能力",c+92-2,d );
					int bbb0 = guestData.GetTmCharaEva();
					int bbb1 = data.GuestData.GetTmCharaRankIndex( bbb0 );
					Draw_icon( g_arg,c+133-8,d,23,bbb1 );
					Draw_tmParamMeter( g_arg,c+TRCX,d+1,bbb0 );
					//----
					a = 124;
					b = 94;
					// Five rows, 20 pixels apart. Row 0 shows the friend count. Rows 1 to 4 show
					// clerk data 1 and 2, popularity and salary, and salary alone is drawn as
					// money.
					for( int i = 0; i<5;i++ )
					{
						c = a;
						d = b+20*i;
						if( i == 0 )
						{
							g_arg.SetColor( SC_WINDOW_BLACK );
							g_arg.DrawString( "好朋友",c,d );
							Draw_icon( g_arg,c+36,d,28,1 );
							guestData.Draw_goodFriendNum( g_arg,c+86,d+1,false );
						}
						else
						{
							int ii = i-1;
							g_arg.SetColor( SC_WINDOW_BLACK );
							//
							string str = string.Empty;
							int vv = 0;
							if( ii == 0 )
							{
								str = data.GuestData.CLERKDATA_NAME[1];
								vv = guestData.GetClerkData( 1 );
							}
							else if( ii == 1 )
							{
								str = data.GuestData.CLERKDATA_NAME[2];
								vv = guestData.GetClerkData( 2 );
							}
							else if( ii == 2 )
							{
								str = "人气";
								vv = guestData.GetClerkPopular();
							}
							else if( ii == 3 )
							{
								str = "工资";
								vv = guestData.GetSalary();
							}
							g_arg.DrawString( str,c,d+2 );
							int kk = 85;
							if( ii == 3 )
							{
								apdat_.Draw_money( g_arg,c+kk,d+3,(long)vv,11,4 );
							}
							else
							{
								apdat_.DrawNumImage( g_arg,11,(long)vv,c+kk,d+3,0,4 );
							}
						}
					}
				}
				//-------------------------------------------
				//---- 状態2
				//-------------------------------------------
				else if( scrollValue_ == 1 )
				{
					//---- 上の文字
					d = 98;
					string str = "好朋友";
					int goodFriendNum = ary3.Size();
					c = 27;
					g_arg.SetColor( SC_WINDOW_BLACK );
					g_arg.DrawString( str,c,d );
					g_arg.DrawString2( "<co=0065FF>"+goodFriendNum+"</co>人",c+54+11,d+1,4 );
					//
					str = "游戏1费用";
					int price1 = guestData_.playMoneyAdd_goodFriend_;
					c = 105;
					g_arg.SetColor( SC_WINDOW_BLACK );
					g_arg.DrawString( str,c,d );
					apdat_.Draw_plusMoney( g_arg,c+106,d+1,price1,9,4 );
					//
					int seb_w = 14;
					int seb_w2 = seb_w/2;
					int seb_h = 14;
					int icon_w = 27;
					int sx = main.AppData.ClampMax( ary3.Size(),11 );
					int allwidth = icon_w+((sx-1))*seb_w;
					int a2 = 120-allwidth/2;
					a = a2+icon_w;
					b = 190;
					for( int i = ary3.Size()-1;i >= 0;i-- )
					{
						int x2 = 0;
						int y2 = 0;
						if( i < 21 )
						{
							x2 = i%11;
							y2 = i/11;
						}
						else
						{
							x2 = (i+1)%11;
							y2 = (i+1)/11;
						}
						c = a+seb_w*x2+y2%2*seb_w2;
						d = b-y2*seb_h;
						data.GuestData gd2 = (data.GuestData)ary3.ElementAt( i );
						int char_type = gd2.charaType_ != 0 ? 14 : 8;
						int animeIndex;
						animeIndex = game.Human.GetAnimeIndex( char_type,frame_ );
						if( gd2.charaType_ == 1 ) { c += -2; }
						//---- クラーク
						if( char_type == 14 )
						{
							apdat_.resClerk_.seb[0].Draw( g_arg,c,d,apdat_.resClerk_.img,0 );
						}
						//---------------------------
						//グラフィックキャラ用バッファにフレームをセット
						//---------------------------
						game.UserData.SetDispPlayerData( char_type,gd2,animeIndex,2,frame2_ );
						//---------------------------
						//グラフィックキャラ描画
						//---------------------------
						game.UserData.DrawDispPlayer( g_arg,c,d,0,animeIndex );
					}
					//
					int msg_index = 0;
					string bubbleText = string.Empty;
					if( ary3.Size() == 0 )
					{
						msg_index = 0;
						bubbleText = "・・・";
					}
					else if( ary3.Size() < 5 )
					{
						msg_index = 1;
						bubbleText = "请多关照！";
					}
					else if( ary3.Size() < 10 )
					{
						msg_index = 2;
						bubbleText = "非常感谢！";
					}
					else
					{
						msg_index = 3;
						bubbleText = "真厉害！";
					}
					c = a2;
					d = b;
					int char_type2 = 8;
					int animeIndex2 = game.Human.GetAnimeIndex( char_type2,frame_ );
					if( msg_index == 0 )
					{
						char_type2 = 6;
						animeIndex2 = 0;
					}
					// A clerk (charaType_ 1) maps type 8 to 14 and type 6 to 12, so the speaker
					// uses the clerk variant of the same pose.
					if( guestData.charaType_ == 1 )
					{
						char_type2 = char_type2 == 8 ? 14 : char_type2 == 6 ? 12 : char_type2;
					}
					//---------------------------
					//グラフィックキャラ用バッファにフレームをセット
					//---------------------------
					game.UserData.SetDispPlayerData( char_type2,guestData,animeIndex2,1,frame2_ );
					//---------------------------
					//グラフィックキャラ描画
					//---------------------------
					game.UserData.DrawDispPlayer( g_arg,c,d,0,animeIndex2 );
					//---- 吹き出し
					apdat_.Draw_fukidashi( g_arg,bubbleText,c,d-52 );
				}
				//
				b = 199;
				if( type_ == TYPE_CLERK_INFO2 )
				{
					if( scrollValue_ == 0 )
					{
						if( isConfirm_ )
						{
							Draw_btmMsg_touch( g_arg,"明白",120,b,0 );
						}
						else if( charaInfoChase_ == 1 )
						{
							a = 48;
							g_arg.SetColor( SC_WINDOW_BLACK );
							g_arg.DrawString( "制服",a,b );
							//
							c = a+86-20;
							d = b-2;
							touch_op = TouchOption.Create().Margin( 20,20,10,10 );
							surface.GameView.AddTouch( g_arg,27,c,d,76,16,131073,touch_op );
							//
							c = a+128-20;
							d = b+1;
							int arrow_w = 80;
							touch_op = TouchOption.Create().Margin( 30,5,20,20 );
							TouchOption touch_op2 = TouchOption.Create().Margin( 5,20,20,20 );
							touch_op.ExtendValues( 131073 );
							touch_op2.ExtendValues( 131073 );
							surface.GameView.AddTouch( g_arg,18,c-arrow_w/2-8-2,d+6,apdat_.resCom_.seb[1],0,16,touch_op );
							surface.GameView.AddTouch( g_arg,18,c+arrow_w/2-2+3,d+6,apdat_.resCom_.seb[1],1,18,touch_op2 );
							//
							c = a+86-20;
							d = b-2+1;
							g_arg.SetColor( SC_WINDOW_SELECT );
							g_arg.FillRect( c,d,76,16 );
							// Here the uniform index is read from ary1 at value1_ and cast
							// directly to int.
							int art_index = (int)ary1.ElementAt( value1_ );
							c = a+122-20;
							d = b+1;
							int wp = 18+f.StringWidth( game.UserData.UNIFORM_NAME[art_index] );
							apdat_.DrawSeb( g_arg,c-wp/2,d-2,apdat_.resCom_.seb[73],apdat_.resCom_.img[329],game.UserData.UNIFORM_FRAME[art_index][guestData.gender_] );
							g_arg.SetColor( SC_WINDOW_BLACK );
							g_arg.DrawString( game.UserData.UNIFORM_NAME[art_index],c+wp/2,d,4 );
						}
					}
					else if( scrollValue_ == 1 )
					{
						Draw_btmMsg_touch( g_arg,"好朋友名单",120,b,0 );
					}
				}
				else if( type_ == TYPE_CLERK_INFO_RECRUIT )
				{
					Draw_btmMsg_touch( g_arg,"雇佣",120,b,true,true,0 );
				}
				// The info view has two pages and the recruit view one. The scroll bar gets
				// scrollValue_ and a last index of vs-1.
				int vs = type_ != TYPE_CLERK_INFO2 ? 1 : 2;
				apdat_.DrawVerticalScroll( g_arg,221,85,4,110,scrollValue_,vs-1,1 );
			}
			else
			{
				// Any type not handled above is passed on here.
				DrawTenantToReport( g_arg );
			}
		}
	}
}
