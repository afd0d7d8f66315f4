/*
 * Renders the debug screen each frame. It fills a gray backdrop, then draws the page chosen by
 * mode: parameters, game parameters, window, or other. After that it lays out the on-screen touch
 * areas, a tinted "决定" box and the current mode number. In the other mode, state_ picks a
 * sub-page: page 0 shows the prebuilt TEXT_P0 rows with scrolling, and page 1 builds its rows from
 * current tournament settings. select_ marks the highlighted row with "○".
 */
using kairo.unity.ui;
using kairo.unity.surface;
using surface = kairo.unity.surface;
using main;
using game;

namespace form
{
	public partial class DebugForm : MyFormBase
	{
	
		public override void Draw (Graphics g)
		{
			g.SetColor (Graphics.GetColorOfRGB(100, 100, 100));
			g.FillRect (0, 0, 240, 240); //cut外
			
			switch (mode) {
			case MODE_PARAM:
				Draw_param (g);
				break;
				
			case MODE_GPARAM:
				Draw_gameParam (g);
				break;
				
			case MODE_WND:
				Draw_window (g);
				break;

			case MODE_OTHER:
				int co = 0;
				// co goes up by one with each test, so the first branch matches state_ 0 and the
				// second matches state_ 1; any other state_ draws no page.
				if (state_ == co++) { //何はともあれ、一番最初
					if (TEXT_P0 != null) {
						g.SetColor (Graphics.GetColorOfRGB(255, 255, 255));
						// Drawing starts at row scrollValue_, and j is the on-screen slot, capped
						// at DISP_ROW. For example, with scrollValue_ 3, row 3 is drawn at y 10
						// and row 4 at y 24.
						for (int i=scrollValue_; i<TEXT_P0.Length; i++) {
							int j=i-scrollValue_;
							if (j >= DISP_ROW) {break;}
							int BASE_POS = 10 + j*14;
							g.DrawString (TEXT_P0 [i] [0], 20, BASE_POS);
							g.DrawString (TEXT_P0 [i] [1], 120, BASE_POS);
							// select_ is compared with the row index i, not with the slot j, so
							// the marker is hidden while the selected row is scrolled out of view.
							if (select_ == i) {
								g.DrawString ("○", 5, BASE_POS);
							}
						}
					} else {
						g.SetColor (Graphics.GetColorOfRGB(255, 255, 255));
						g.DrawString ("ERROR_TEXT_P0が生成されていません", 20, 10);
					}
				} else if (state_ == co++) {
					// Rebuilt on every draw so each value is read fresh; all ten rows are drawn
					// without scrolling.
					string[][] TEXT_P1= {
						new string[]{ "<< 下一页" + state_ + " >> ", "   " },
						new string[]{ "大会模式start(決定)", "\u3000\u3000\u3000\u3000" + TMMODE_STR [ch_tmMode] },
						new string[]{ "角色1P", "\u3000\u3000\u3000\u3000" + apdat_.actChara_ [TournamentManager.DEBUG_CHARACHANGE_DATA [0]].name_ },
						new string[]{ "角色2P", "\u3000\u3000\u3000\u3000" + apdat_.actChara_ [TournamentManager.DEBUG_CHARACHANGE_DATA [1]].name_ },
						new string[]{ "key_1", "\u3000\u3000" + TournamentPlayer.ACT_NAME [TournamentPlayer.ACTKEY [0]] },
						new string[]{ "key_2", "\u3000\u3000" + TournamentPlayer.ACT_NAME [TournamentPlayer.ACTKEY [1]] },
						new string[]{ "key_3", "\u3000\u3000" + TournamentPlayer.ACT_NAME [TournamentPlayer.ACTKEY [2]] },
						new string[]{ "显示模式", "\u3000\u3000" + TournamentManager.DEBUG_DISPMODE_NAME [ch_posEva_dispMode] },
						new string[]{ "操作模式", "\u3000\u3000" + TournamentManager.OPERATIONMODE_NAME [TournamentManager.operationMode] },
						new string[]{ "自动保护模式", "\u3000\u3000" + on_off [TournamentManager.autoGuardMode] }
					};
					g.SetColor (Graphics.GetColorOfRGB(255, 255, 255));
					for (int i = 0; i < TEXT_P1.Length; i++) {
						g.DrawString (TEXT_P1 [i] [0], 20, 10 + i * 14);
						g.DrawString (TEXT_P1 [i] [1], 120, 10 + i * 14);
						if (select_ == i) {
							g.DrawString ("○", 5, 10 + i * 14);
						}
					}
				}
				break;
			}

			//exit
			int y0= surface.GameView.GetInstance ().GetGameHeight () - 20;
			// The four touch areas share the row y0, 20 pixels above the game height, and take
			// their images from seb[1]; the third one is raised 10 pixels.
			surface.GameView.AddTouch (g, 18, 20, y0,
									  apdat_.resCom_.seb [1], 0, 16,
									  TouchOption.Create ().Margin (20, 5, 10, 10));
			
			surface.GameView.AddTouch (g, 26, 60, y0,
									  apdat_.resCom_.seb [1], 0, 17,
									  TouchOption.Create ().Margin (20, 20, 20, 24));
			surface.GameView.AddTouch (g, 26, 100, y0 - 10,
									  apdat_.resCom_.seb [1], 1, 19,
									  TouchOption.Create ().Margin (20, 20, 24, 20));
			surface.GameView.AddTouch (g, 18, 140, y0,
									  apdat_.resCom_.seb [1], 1, 18,
									  TouchOption.Create ().Margin (5, 20, 10, 10));

			// The box is drawn in color-multiply mode, and SetRenderMode() is called before the
			// label so the text is not drawn in that mode.
			g.SetRenderMode (RenderingMode.kColorMul, 100);
			g.SetColor (SubForm.SC_WINDOW_GRAY);
			g.FillRect (surface.GameView.GetInstance ().GetGameWidth () - 60, y0 - 20, 60, 30);
			g.SetRenderMode ();

			g.SetColor (SubForm.SC_WINDOW_WHITE);
			g.DrawString ("决定", surface.GameView.GetInstance ().GetGameWidth () - 30, y0 + 9 - 20, 2);
			// Touch area 5 covers the same 60×30 rectangle as the box.
			surface.GameView.AddTouch (g, 5, surface.GameView.GetInstance ().GetGameWidth () - 60, y0 - 20, 60, 30);
			
			g.SetColor (Graphics.GetColorOfRGB(255, 255, 255));
			g.DrawString ("debugｷｰ:" + mode, 184, 10);
		}
		
		/// <summary>
		/// These are the mode values the switch handles; any other value skips the page but still
		/// draws the buttons.
		/// </summary>
		private const int MODE_PARAM= 0;
		private const int MODE_GPARAM= 1;
		private const int MODE_WND= 2;
		private const int MODE_OTHER= 3;
		
	}
}
