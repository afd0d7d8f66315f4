/*
 * Draws one page of a debug menu, picked by state_. Each page builds a jagged array of label/value
 * pairs from debug fields and static game tables. It draws the pairs as rows in white and puts a
 * marker beside the row whose index equals select_. Many pages then draw a preview scene: they
 * clear apdat_'s z-sort list, call a Draw_* helper between the clear and the draw, and then draw
 * the list. Row 0 of every page is a header that shows state_. A state_ outside 0–17 matches no
 * branch and draws nothing.
 */
using System;
namespace form
{
	using kairo.unity.m3d4.util3d;
	using kairo.unity.ui;


	public partial class DebugForm : MyFormBase
	{
		/// <summary>
		/// Every page uses the same row layout: the label at x=20, the value at x=120 and the "○"
		/// marker at x=5, with y = 10 + i*14. So row 0 sits at y=10 and row 3 at y=52. The marker
		/// appears only when select_ is between 0 and the page's row count minus one.
		/// </summary>
		public void Draw_param(Graphics g)
		{
			// Page 0 holds the sound tests, activity points, toggles and action rows. Each value
			// indexes a table with a ch_* field, so those fields must be valid indices into
			// SOUND_FILENAME, on_off and EXTEND_DATA.
			if (state_ == 0)
			{
				// Each inner array is {label, value}, and the value is built by string
				// concatenation. The extension row shows ch_extend plus one, so ch_extend 0
				// displays as ★1. EXTEND_DATA[ch_extend][0] selects the mode name, and [1] is
				// appended directly after it.
				string[][] strAry = new string[][] {
					new string[] { "<< 下一页" + state_ + " >> ", "   " },
					new string[] { "玩家操作模式", "　　" },
					new string[] { "BGM_テスト", "" + main.AppData.SOUND_FILENAME[0][ch_bgmIndex] },
					new string[] { "SE_テスト", "" + main.AppData.SOUND_FILENAME[1][ch_seIndex] },
					new string[] { "BGM音量", "" + ch_bgmVolumeIndex },
					new string[] { "音效", "" + ch_seVolumeIndex },
					new string[] { "获得活动P" + ch_activityPoint + " (v,s,lv)=(" + udat_.actMeter_[0] + "," + udat_.actMeter_[1] + "," + udat_.actMeter_[2] + ")", "" },
					new string[] { "ch_仲良しALL", "" + on_off[ch_goodFriend] },
					new string[] { "SHOP_SE", "" + apdat_.shopSeIndex },
					new string[] { "点数ＭＡＸ", "" + on_off[ch_openPointMax] },
					new string[] { "ch_ランク達成(決定)", "" },
					new string[] { "ch_全員ｵｰﾗ(決定)", "" },
					new string[] { "ch_全ｹﾞｰﾑ機世代人気MAX(決定)", "" },
					new string[] { "ch_拡張(決定)", "★" + (ch_extend + 1) + " : " + game.UserData.EXTENSIONMODE_NAME[game.UserData.EXTEND_DATA[ch_extend][0]] + "" + game.UserData.EXTEND_DATA[ch_extend][1] },
					new string[] { "ch_MAX(決定)", "" }
				};
				// The colour is set once before the loop, so every row on the page is drawn in
				// white.
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));

				// The loop draws each pair and checks the selection. It is repeated unchanged on
				// every page, so the row geometry stays identical across pages.
				for (int i = 0; i < strAry.Length; ++i)
				{
					g.DrawString(strAry[i][0], 20, 10 + (i * 14));
					g.DrawString(strAry[i][1], 120, 10 + (i * 14));
					if (select_ == i)
					{
						// The marker is drawn on the same y as the selected row's text, just left
						// of the label.
						g.DrawString("○", 5, 10 + (i * 14));
					}
				}
			}
			else if (state_ == 1)
			{
				// Page 1 shows a human's held object. The haveObj_x and haveObj_y rows below read
				// haveObjPos[0] and [1]. That means the page relies on HUMAN_HAVEOBJ at
				// human_haveObjIndex being 1 (medal positions) or 2 (prize positions), since only
				// those cases assign the array.
				int[] haveObjPos = null;
				if (HUMAN_HAVEOBJ[human_haveObjIndex] == 1)
				{
					// The position tables are indexed first by direction and then by animation
					// frame, so both human_direct and human_animeIndex must be in range for the
					// chosen table.
					haveObjPos = game.Human.HAVEOBJ_POS_MEDAL[human_direct][human_animeIndex];
				}
				else if (HUMAN_HAVEOBJ[human_haveObjIndex] == 2)
				{
					haveObjPos = game.Human.HAVEOBJ_POS_PRIZE[human_direct][human_animeIndex];
				}

				// The two sitting face offsets for the current direction and frame are copied into
				// a local pair, so the rows below can show them.
				int[] faceOff = new int[2];
				faceOff[0] = game.Human.face_off_sit[human_direct][human_animeIndex][0];
				faceOff[1] = game.Human.face_off_sit[human_direct][human_animeIndex][1];

				string[][] strAry = new string[][] {
					new string[] { "<< 下一页" + state_ + " >> ", "   " },
					new string[] { "name", "　　" + apdat_.guestData_[human_dataId].name_ },
					new string[] { "direct", "　　" + human_direct },
					new string[] { "seb", "　　" + game.Human.SEB_NAME[human_seb] },
					new string[] { "animeIndex", "　　" + human_animeIndex },
					new string[] { "动画", "　　" + on_off[human_anime] },
					new string[] { "haveObj", "　　" + HUMAN_HAVEOBJ_STR[human_haveObjIndex] },
					new string[] { "haveObj_x", "　　" + haveObjPos[0] },
					new string[] { "haveObj_y", "　　" + haveObjPos[1] },
					new string[] { "face_off[0]", "　　" + faceOff[0] },
					new string[] { "face_off[1]", "　　" + faceOff[1] }
				};
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				for (int i = 0; i < strAry.Length; ++i)
				{
					g.DrawString(strAry[i][0], 20, 10 + (i * 14));
					g.DrawString(strAry[i][1], 120, 10 + (i * 14));
					if (select_ == i)
					{
						g.DrawString("○", 5, 10 + (i * 14));
					}
				}

				// The clear–add–draw order is the preview pattern. Draw_charaAndWeapon is called
				// between the clear and DrawZSortObjects, so whatever it adds is drawn in the same
				// call.
				apdat_.ClearZSortObjects();
				Draw_charaAndWeapon(g);
				apdat_.DrawZSortObjects(g, false);
			}
			else if (state_ == 2)
			{
				// Page 2 looks up the act for bririlin_charaId_ and bririlin_actId_, takes its
				// attack data, and shows the four atk_range_ entries. bririlin_charaId_ also
				// indexes apdat_.actChara_ for the name row.
				data.ActData actData = data.ActData.GetActData(bririlin_charaId_, bririlin_actId_);
				data.AttackData atkData = actData.GetAttackData();
				data.ActChara actChara = apdat_.actChara_[bririlin_charaId_];
				string[][] strAry = new string[][] {
					new string[] { "<< 下一页" + state_ + " >> ", "   " },
					new string[] { "direct", "　　" + bririlin_direct },
					new string[] { "角色ID", "　　" + actChara.name_ },
					new string[] { "animeIndex", "　　" + bririlin_animeIndex },
					new string[] { "动画", "　　" + on_off[bririlin_anime] },
					new string[] { "逐个显示", "　　" + on_off[game.TournamentManager.DEBUG_DISP_COLLISON] },
					new string[] { "行动ID", "　　" + game.TournamentPlayer.ACT_NAME[bririlin_actId_] },
					new string[] { "atk_ox", "　　" + atkData.atk_range_[0] },
					new string[] { "atk_oy", "　　" + atkData.atk_range_[1] },
					new string[] { "atk_w", "　　" + atkData.atk_range_[2] },
					new string[] { "atk_h", "　　" + atkData.atk_range_[3] }
				};
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				for (int i = 0; i < strAry.Length; ++i)
				{
					g.DrawString(strAry[i][0], 20, 10 + (i * 14));
					g.DrawString(strAry[i][1], 120, 10 + (i * 14));
					if (select_ == i)
					{
						g.DrawString("○", 5, 10 + (i * 14));
					}
				}

				apdat_.ClearZSortObjects();
				// This page draws Draw_bririlin's scene instead of the character-and-weapon scene,
				// using the same clear and draw around it.
				Draw_bririlin(g);
				apdat_.DrawZSortObjects(g, false);
			}
			else if (state_ == 3)
			{
				// Page 3 lists effect entries. Only the frame-position row carries a value
				// (ef_index), and the other value cells are fixed blank text.
				string[][] strAry = new string[][] {
					new string[] { "<< 下一页" + state_ + " >> ", "   " },
					new string[] { "ef_魔法をとなえる", "　　" },
					new string[] { "ef_爆発", "　　" },
					new string[] { "ef_回復1", "　　" },
					new string[] { "ef_回復2", "　　" },
					new string[] { "框架位置调整", "　　" + ef_index },
					new string[] { "回復1のx", "　　" },
					new string[] { "回復1のy", "　　" },
					new string[] { "回復2のx", "　　" },
					new string[] { "回復2のy", "　　" }
				};
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				for (int i = 0; i < strAry.Length; ++i)
				{
					g.DrawString(strAry[i][0], 20, 10 + (i * 14));
					g.DrawString(strAry[i][1], 120, 10 + (i * 14));
					if (select_ == i)
					{
						g.DrawString("○", 5, 10 + (i * 14));
					}
				}

				apdat_.ClearZSortObjects();
				Draw_charaAndWeapon(g);
				apdat_.DrawZSortObjects(g, false);
				// DrawEffect is called after the z-sorted objects are drawn, so the effects are
				// painted later than the characters on this page.
				apdat_.DrawEffect(g);
			}
			else if (state_ == 4)
			{
				// Page 4 shows only fenceSebIndex. No helper is called between the clear and the
				// draw, so this code adds nothing to the z-sort list on this page.
				string[][] strAry = new string[][] {
					new string[] { "<< 下一页" + state_ + " >> ", "   " },
					new string[] { "フェンス_seb", "　　" + fenceSebIndex }
				};
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				for (int i = 0; i < strAry.Length; ++i)
				{
					g.DrawString(strAry[i][0], 20, 10 + (i * 14));
					g.DrawString(strAry[i][1], 120, 10 + (i * 14));
					if (select_ == i)
					{
						g.DrawString("○", 5, 10 + (i * 14));
					}
				}
				apdat_.ClearZSortObjects();
				apdat_.DrawZSortObjects(g, false);
			}
			else if (state_ == 5)
			{
				// Page 5 has only the header row, followed by the same empty clear and draw as
				// page 4.
				string[][] strAry = new string[][] {
					new string[] { "<< 下一页" + state_ + " >> ", "   " }
				};
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				for (int i = 0; i < strAry.Length; ++i)
				{
					g.DrawString(strAry[i][0], 20, 10 + (i * 14));
					g.DrawString(strAry[i][1], 120, 10 + (i * 14));
					if (select_ == i)
					{
						g.DrawString("○", 5, 10 + (i * 14));
					}
				}
				apdat_.ClearZSortObjects();
				apdat_.DrawZSortObjects(g, false);
			}
			else if (state_ == 6)
			{
				// Page 6 lists mode actions. Only the first data row shows a value
				// (UserData.HUMAN_MAX). Labels starting with "//" are plain text drawn as is, and
				// String and string here are the same type.
				string[][] strAry = new string[][] {
					new string[] { "<< 下一页" + state_ + " >> ", "   " },
					new string[] { "出現制限_人", "　　" + game.UserData.HUMAN_MAX },
					new String[] { "//出現制限_ﾓﾝｽﾀｰ", "　　" },
					new String[] { "//伤害处理", "　　" },
					new String[] { "//ﾉｯｸﾊﾞｯｸ処理_人", "　　" },
					new String[] { "//ﾉｯｸﾊﾞｯｸ処理_ﾓﾝｽﾀｰ", "　　" },
					new String[] { "//重置出现角色", "　　" },
					new String[] { "1对1模式(决定)", "　　" },
					new String[] { "2对2模式(决定)", "　　" },
					new String[] { "//eff_ﾀﾞﾒｰｼﾞﾊﾟﾀｰﾝ", "　　" },
					new String[] { "冒险者的HP为1(決定)", "　　" }
				};
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				for (int i = 0; i < strAry.Length; ++i)
				{
					g.DrawString(strAry[i][0], 20, 10 + (i * 14));
					g.DrawString(strAry[i][1], 120, 10 + (i * 14));
					if (select_ == i)
					{
						g.DrawString("○", 5, 10 + (i * 14));
					}
				}
			}
			else if (state_ == 7)
			{
				data.GuestData guestData = apdat_.guestData_[humanDataIndex];
				// Page 7 draws just the header and one action row, with no preview scene.
				string[][] strAry = new string[][] {
					new string[] { "<< 下一页" + state_ + " >> ", "   " },
					new string[] { "1对1模式(决定or1KEY)", "　　" }
				};
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				for (int i = 0; i < strAry.Length; ++i)
				{
					g.DrawString(strAry[i][0], 20, 10 + (i * 14));
					g.DrawString(strAry[i][1], 120, 10 + (i * 14));
					if (select_ == i)
					{
						g.DrawString("○", 5, 10 + (i * 14));
					}
				}
			}
			else if (state_ == 8)
			{
				// Page 8 lists two action rows and then uses the same scene-plus-effects drawing
				// as page 3.
				string[][] strAry = new string[][] {
					new string[] { "<< 下一页" + state_ + " >> ", "   " },
					new string[] { "魔法(决定)", "　　" },
					new string[] { "效果(决定)", "　　" }
				};
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				for (int i = 0; i < strAry.Length; ++i)
				{
					g.DrawString(strAry[i][0], 20, 10 + (i * 14));
					g.DrawString(strAry[i][1], 120, 10 + (i * 14));
					if (select_ == i)
					{
						g.DrawString("○", 5, 10 + (i * 14));
					}
				}
				apdat_.ClearZSortObjects();
				Draw_charaAndWeapon(g);
				apdat_.DrawZSortObjects(g, false);
				apdat_.DrawEffect(g);
			}
			else if (state_ == 9)
			{
				// The move speed is scaled to tenths and truncated to an int, then split with /
				// and % to print one decimal place. For example, 2.37 gives 23, which prints as
				// "2.3".
				int speed = (int)(game.Human.MOVE_SPEED * 10);
				string[][] strAry = new string[][] {
					new string[] { "<< 下一页" + state_ + " >> ", "   " },
					new string[] { "Character.MOVE_SPEED", "　　" + speed / 10 + "." + speed % 10 }
				};
				
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				for (int i = 0; i < strAry.Length; ++i)
				{
					g.DrawString(strAry[i][0], 20, 10 + (i * 14));
					g.DrawString(strAry[i][1], 120, 10 + (i * 14));
					if (select_ == i)
					{
						g.DrawString("○", 5, 10 + (i * 14));
					}
				}

				// SetChMoveData receives the Graphics and the current Human.MOVE_SPEED, and it
				// does the page's scene drawing instead of the z-sort calls.
				SetChMoveData(g, game.Human.MOVE_SPEED);
			}
			else if (state_ == 10)
			{
				// A ch_autoDoorOpen of 0 picks the closed-position table, and any other value
				// picks the open one. The same field also indexes on_off in the last row.
				int[][] autodoorPos = null;
				if (ch_autoDoorOpen == 0)
				{
					autodoorPos = data.MapchipData.AUTODOOR_OFFPOS_CLOSE;
				}
				else
				{
					autodoorPos = data.MapchipData.AUTODOOR_OFFPOS_OPEN;
				}

				// The Px, Py and Depth rows read columns 0, 1 and 2 of the row at
				// ch_autoDoorPattern in the chosen table, so the pattern index must exist in both
				// tables.
				string[][] strAry = new string[][] {
					new string[] { "<< 下一页" + state_ + " >> ", "   " },
					new string[] { "ch_autoDoorPattern", "　　" + ch_autoDoorPattern },
					new string[] { "ch_autoDoorPx", "　　" + autodoorPos[ch_autoDoorPattern][0] },
					new string[] { "ch_autoDoorPy", "　　" + autodoorPos[ch_autoDoorPattern][1] },
					new string[] { "ch_autoDoorDepth", "　　" + autodoorPos[ch_autoDoorPattern][2] },
					new string[] { "ch_autoDoorOpen", "　　" + on_off[ch_autoDoorOpen] }
				};
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				for (int i = 0; i < strAry.Length; ++i)
				{
					g.DrawString(strAry[i][0], 20, 10 + (i * 14));
					g.DrawString(strAry[i][1], 120, 10 + (i * 14));
					if (select_ == i)
					{
						g.DrawString("○", 5, 10 + (i * 14));
					}
				}
				apdat_.ClearZSortObjects();
				Draw_check_autoDoor(g);
				apdat_.DrawZSortObjects(g, false);
			}
			else if (state_ == 11)
			{
				// Page 11 checks a placement on the map chip at cmapchipDataIndex, using the
				// sprite sheet that the chip's seb_ selects from resMapChip_.
				data.MapchipData mapchipData = apdat_.mapchipData_[cmapchipDataIndex];

				//ﾌﾟﾚｲの位置をﾁｪｯｸする
				int offx = 0;
				int offy = 0;
				int offid = 0;
				int offid_inversion = 0;
				kairo.unity.ui.SpriteSheet seb = apdat_.resMapChip_.seb[mapchipData.seb_];
				int[] rect1;
				int[] rect2;
				// Any exception from GetSprite or from indexing the returned arrays is caught and
				// ignored. Offsets not yet assigned stay 0, and the page still draws.
				try
				{
					rect1 = seb.GetSprite(0, 0);
					rect2 = seb.GetSprite(1, 0);
					// Entries 6 and 7 of each sprite rectangle are added to the ch_dis*
					// adjustments: frame 0 pairs with ch_disW and ch_disH, and frame 1 with the
					// *_inversion pair.
					offx = rect1[6] + ch_disW;
					offy = rect1[7] + ch_disH;
					offid = rect2[6] + ch_disW_inversion;
					offid_inversion = rect2[7] + ch_disH_inversion;
				}
				catch (Exception)
				{
				}

				// The attitude row goes through CH_ATTITUDE to get a SEB_NAME index, so
				// ch_attitude indexes CH_ATTITUDE and not SEB_NAME. ch_statndIndex indexes
				// mapchipData_ directly.
				string[][] strAry = new string[][] {
					new string[] { "<< 下一页" + state_ + " >> 玩家位置check", "   " },
					new string[] { "cmapchipDataIndex", "　　" + apdat_.mapchipData_[cmapchipDataIndex].name_ },
					new string[] { "ch_sx", "　　" + ch_sx },
					new string[] { "ch_sy", "　　" + ch_sy },
					new string[] { "ch_humanNum", "　　" + ch_humanNum },
					new string[] { "ch_attitude", "　　" + game.Human.SEB_NAME[CH_ATTITUDE[ch_attitude]] },
					new string[] { "ch_humanDirect", "　　" + ch_humanDirect },
					new string[] { "ch_statndIndex", "　　" + apdat_.mapchipData_[ch_statndIndex].name_ }
				};

				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				for (int i = 0; i < strAry.Length; ++i)
				{
					g.DrawString(strAry[i][0], 20, 10 + (i * 14));
					g.DrawString(strAry[i][1], 120, 10 + (i * 14));
					if (select_ == i)
					{
						g.DrawString("○", 5, 10 + (i * 14));
					}
				}

				apdat_.ClearZSortObjects();
				// The human-count placement helper fills the z-sort list for this page.
				Draw_checkDepth2_testHumanNum(g);
				apdat_.DrawZSortObjects(g, false);
			}
			else if (state_ == 12)
			{
				// An all-count of 0 is replaced with 20, and the field keeps this value. This
				// happens before the completion row divides by ch_ga_allNum, so that division
				// never sees zero. For example, 7 cleared of 20 gives 7*100/20 = 35%, and 7 of 30
				// gives 700/30 = 23% after integer truncation.
				if (ch_ga_allNum == 0)
				{
					ch_ga_allNum = 20;
				}

				string[][] strAry = new string[][] {
					new string[] { "<< 下一页" + state_ + " >> 游戏动画检查", "   " },
					new string[] { "gameAnime", "　　" },
					new string[] { "start", "　　" },
					new string[] { "ch_anime", "　　" + on_off[game.GameMachine.GAMEANIME_CHMODE] },
					new string[] { "ch_value1", "　　" + game.GameMachine.GAMEANIME_CHVALUE1 },
					new string[] { "ch_value2", "　　" + game.GameMachine.GAMEANIME_CHVALUE2 },
					new string[] { "玩家的能力", "　　" + game.GameMachine.debug_playerAbilityEva },
					new string[] { "游戏机难易度", "　　" + game.UserData.dispGameMachine1_.gameDifficult_ },
					new string[] { "SCORE", "　　" },
					new string[] { "完成率(決定)", "　　" + ch_ga_clearNum + "/" + ch_ga_allNum + " (" + ((ch_ga_clearNum * 100 / ch_ga_allNum)) + "%)" }
				};

				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				for (int i = 0; i < strAry.Length; ++i)
				{
					g.DrawString(strAry[i][0], 20, 10 + (i * 14));
					g.DrawString(strAry[i][1], 120, 10 + (i * 14));
					if (select_ == i)
					{
						g.DrawString("○", 5, 10 + (i * 14));
					}
				}

				// Draw_checkDepth4_act is called without the clear and draw around it that other
				// preview pages use.
				Draw_checkDepth4_act(g);
			}
			else if (state_ == 13)
			{
				// Page 13 lists the UFO rows with blank value cells. The scene comes entirely from
				// Draw_checkDepth3_ufo.
				string[][] strAry = new string[][] {
					new string[] { "<< 下一页" + state_ + " >> game抓娃娃机", "   " },
					new string[] { "UFO抓手start", "　　" },
					new string[] { "ufo_px", "　　" },
					new string[] { "ufo_py", "　　" },
					new string[] { "ufo_phase", "　　" },
					new string[] { "ufo_anime", "　　" },
					new string[] { "ufo_resultAuto", "　　" },
					new string[] { "ufo_resultId", "　　" }
				};

				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				for (int i = 0; i < strAry.Length; ++i)
				{
					g.DrawString(strAry[i][0], 20, 10 + (i * 14));
					g.DrawString(strAry[i][1], 120, 10 + (i * 14));
					if (select_ == i)
					{
						g.DrawString("○", 5, 10 + (i * 14));
					}
				}
				Draw_checkDepth3_ufo(g);
			}
			else if (state_ == 14)
			{
				// Page 14 repeats page 11's sprite-offset lookup and its silent catch, then adds
				// the frame, depth and depth-option rows.
				data.MapchipData mapchipData = apdat_.mapchipData_[cmapchipDataIndex];

				//ﾌﾟﾚｲの位置をﾁｪｯｸする
				int offx = 0;
				int offy = 0;
				int offid = 0;
				int offid_inversion = 0;
				kairo.unity.ui.SpriteSheet seb = apdat_.resMapChip_.seb[mapchipData.seb_];
				int[] rect1;
				int[] rect2;
				try
				{
					rect1 = seb.GetSprite(0, 0);
					rect2 = seb.GetSprite(1, 0);
					offx = rect1[6] + ch_disW;
					offy = rect1[7] + ch_disH;
					offid = rect2[6] + ch_disW_inversion;
					offid_inversion = rect2[7] + ch_disH_inversion;
				}
				catch (Exception)
				{
				}

				// depthOption stays 0 when cdepthOptionIndex is not below the option count for
				// ch_mapchipFrame. For example, with two options, index 2 shows 0.
				int depthOption = 0;
				if (mapchipData.depthOption_[ch_mapchipFrame].Length > cdepthOptionIndex)
				{
					depthOption = mapchipData.depthOption_[ch_mapchipFrame][cdepthOptionIndex];
				}

				string[][] strAry = new string[][] {
					new string[] { "<< 下一页" + state_ + " >> ﾌﾟﾚｲに位置check", "   " },
					new string[] { "cmapchipDataIndex", "　　" + apdat_.mapchipData_[cmapchipDataIndex].name_ },
					new string[] { "ch_sx", "　　" + ch_sx },
					new string[] { "ch_sy", "　　" + ch_sy },
					new string[] { "ch_humanNum", "　　" + ch_humanNum },
					new string[] { "ch_attitude", "　　" + game.Human.SEB_NAME[CH_ATTITUDE[ch_attitude]] },
					new string[] { "ch_humanDirect", "　　" + ch_humanDirect },
					new string[] { "ch_mapchipFrame", "　　" + ch_mapchipFrame },
					new string[] { "ch_depth", "　　" + cdepth },
					new string[] { "ch_charaData", "　　" + ch_charaData },
					new string[] { "ch_depthOptionIndex", "　　" + cdepthOptionIndex },
					new string[] { "ch_depthOption", "　　" + depthOption }
				};

				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				for (int i = 0; i < strAry.Length; ++i)
				{
					g.DrawString(strAry[i][0], 20, 10 + (i * 14));
					g.DrawString(strAry[i][1], 120, 10 + (i * 14));
					if (select_ == i)
					{
						g.DrawString("○", 5, 10 + (i * 14));
					}
				}

				apdat_.ClearZSortObjects();
				Draw_checkDepth2(g);
				// Zsort(3) is called between Draw_checkDepth2 and the draw. It runs only on this
				// page, so the other previews draw their list without this call.
				apdat_.Zsort(3);
				apdat_.DrawZSortObjects(g, false);

				// The colour is set again after the scene draws, so the footer line at y=228 does
				// not depend on the colour left by those draws. The footer shows ch_anime.
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				g.DrawString("1key anime " + on_off[ch_anime], 0, 228);
			}
			else if (state_ == 15)
			{
				// Screen point (0,0) and (ch_sx, ch_sy) are both converted to global coordinates,
				// and the rows show their difference. If the origin maps to x_ 100 and the point
				// to x_ 130, ch_gx shows 30. The screen y difference is read from the z_
				// component.
				Vector3D sg = new Vector3D();
				Vector3D gg = new Vector3D();
				game.Camera.ConvertScreenToGlobal(new int[2], sg);
				game.Camera.ConvertScreenToGlobal(new int[] { ch_sx, ch_sy }, gg);

				// The first three value rows show cposx, cposy and cdepth, which are the position
				// and depth being checked for the map chip named in the next row.
				string[][] strAry = new string[][] {
					new string[] { "<< 下一页" + state_ + " >> ﾏｯﾌﾟﾁｯﾌﾟのdepth", "   " },
					new string[] { "cposx", "　　" + cposx },
					new string[] { "cposy", "　　" + cposy },
					new string[] { "cdepth", "　　" + cdepth },
					new string[] { "cmapchipDataIndex", "　　" + apdat_.mapchipData_[cmapchipDataIndex].name_ },
					new string[] { "ch_sx", "　　" + ch_sx },
					new string[] { "ch_sy", "　　" + ch_sy },
					new string[] { "ch_gx", "　　" + (gg.x_ - sg.x_) },
					new string[] { "ch_gy", "　　" + (gg.z_ - sg.z_) }
				};

				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				for (int i = 0; i < strAry.Length; ++i)
				{
					g.DrawString(strAry[i][0], 20, 10 + (i * 14));
					g.DrawString(strAry[i][1], 120, 10 + (i * 14));
					if (select_ == i)
					{
						g.DrawString("○", 5, 10 + (i * 14));
					}
				}

				apdat_.ClearZSortObjects();
				Draw_checkDepth(g);
				apdat_.DrawZSortObjects(g, false);
			}
			else if (state_ == 16)
			{
				// Page 16 shows toggles and settings, most of them static UserData or MapchipData
				// fields. Changing those values elsewhere changes what this page shows.
				string[][] strAry = new string[][] {
					new string[] { "<< 下一页" + state_ + " >> ", "   " },
					new string[] { "表示_筺体選択確率", "　　　　" + on_off[game.UserData.DEBUG_DISP_SELECTRATE] },
					new string[] { "ゲーム要素open", "　　　　" + on_off[value_gameElement] },
					new string[] { "玩家操作模式(决定)", "　　" },
					new string[] { "大会模式start(决定)", "　　" },
					new string[] { "test_右上ｳｨﾝﾄﾞｳ", "　　" + game.UserData.RTWIN_TYPE_NAME[ch_rtWin] },
					new string[] { "大会模式2start(决定)", "　　" },
					new string[] { "店员出现(决定)", "　　" },
					new string[] { "调试板凳", "　　" + on_off[game.UserData.DEBUG_BENCH] },
					new string[] { "ﾃﾞﾊﾞｯｸObj", "　　" + on_off[game.UserData.DEBUG_USEOBJ] },
					new string[] { "拡張_方向", "　　" + game.UserData.EXTENSIONMODE_NAME[game.UserData.ch_extension_direct] },
					new string[] { "拡張_距離", "　　" + game.UserData.ch_extension_dis },
					new string[] { "地面", "　　" + udat_.mapchipFloorId_ },
					new string[] { "自動ドアのα値", "　　" + data.MapchipData.AUTODOOR_ALPHA },
					new string[] { "窓ｶﾞﾗｽのα値", "　　" + data.MapchipData.WINDOW_ALPHA },
					new string[] { "竞争对手店的确认", "　　" + on_off[ch_rival] }
				};

				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				for (int i = 0; i < strAry.Length; ++i)
				{
					g.DrawString(strAry[i][0], 20, 10 + (i * 14));
					g.DrawString(strAry[i][1], 120, 10 + (i * 14));
					if (select_ == i)
					{
						g.DrawString("○", 5, 10 + (i * 14));
					}
				}
			}

			else if (state_ == 17)
			{
				// Page 17 shows tournament settings. The 1P and 2P rows use DEBUG_CHARACHANGE_DATA
				// entries as indices into actChara_. The key rows map each ACTKEY entry through
				// ACT_NAME, so every stored key must be a valid action index.
				string[][] strAry = new string[][] {
					new string[] { "<< 下一页" + state_ + " >> ", "   " },
					new string[] { "大会モードstart(決定)", "　　　　" + TMMODE_STR[ch_tmMode] },
					new string[] { "角色1P", "　　　　" + apdat_.actChara_[game.TournamentManager.DEBUG_CHARACHANGE_DATA[0]].name_ },
					new string[] { "角色2P", "　　　　" + apdat_.actChara_[game.TournamentManager.DEBUG_CHARACHANGE_DATA[1]].name_ },
					new string[] { "key_1", "　　" + game.TournamentPlayer.ACT_NAME[game.TournamentPlayer.ACTKEY[0]] },
					new string[] { "key_2", "　　" + game.TournamentPlayer.ACT_NAME[game.TournamentPlayer.ACTKEY[1]] },
					new string[] { "key_3", "　　" + game.TournamentPlayer.ACT_NAME[game.TournamentPlayer.ACTKEY[2]] },
					new string[] { "显示模式", "　　" + game.TournamentManager.DEBUG_DISPMODE_NAME[ch_posEva_dispMode] },
					new string[] { "操作模式", "　　" + game.TournamentManager.OPERATIONMODE_NAME[game.TournamentManager.operationMode] },
					new string[] { "自动保护模式", "　　" + on_off[game.TournamentManager.autoGuardMode] }
				};

				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				for (int i = 0; i < strAry.Length; ++i)
				{
					g.DrawString(strAry[i][0], 20, 10 + (i * 14));
					g.DrawString(strAry[i][1], 120, 10 + (i * 14));
					if (select_ == i)
					{
						g.DrawString("○", 5, 10 + (i * 14));
					}
				}
			}
		}
	}

}
