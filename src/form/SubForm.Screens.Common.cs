using kairo.unity.ui;
using kairo.unity.surface;
using surface = kairo.unity.surface;

namespace form
{
	// 一覧画面(大会・季節事件・活動計画・挑战)で共通に使う行の操作と描画
	public partial class SubForm : MyFormBase
	{
		/// <summary>
		/// UP/DOWN move select_ over size rows (wrapping) and keep it inside a window of disp
		/// rows starting at scrollValue_. Does nothing for an empty list.
		/// </summary>
		private void Screens_UpdateListCursor(int size, int disp)
		{
			if (size <= 0)
			{
				return;
			}
			if (canvas_.CheckKeyRepeat(Canvas.KEY_UP))
			{
				select_ = (select_ - 1 + size) % size;
			}
			if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN))
			{
				select_ = (select_ + 1) % size;
			}
			if (scrollValue_ > select_)
			{
				scrollValue_ = select_;
			}
			if (scrollValue_ + disp <= select_)
			{
				scrollValue_ = select_ - disp + 1;
			}
		}

		/// <summary>
		/// Highlight bar, touch area (131072 | index) and cursor of one list row at (x, y), the
		/// same 191 px row the item and game lists use.
		/// </summary>
		private void Screens_DrawListRow(Graphics g, int index, int x, int y, int listSize)
		{
			if (index == select_)
			{
				g.SetColor(SC_WINDOW_SELECT);
				g.FillRect(x - 7, y - 3, 191, 19);
			}
			TouchOption op = TouchOption.Create().Margin(20, 20, 10, 10);
			op.Flag(16);
			int touchKind = listSize <= 5 ? 10 : 11;
			surface.GameView.AddTouch(g, touchKind, x - 7, y - 3, 191, 19, 131072 | index, op);
			if (index == select_)
			{
				apdat_.resCom_.seb[21].Draw(g, x - 9, y + 8, apdat_.resCom_.img, -1);
			}
		}

		/// <summary>
		/// The list window of these screens: its title, the list box, and the column heads at
		/// x 30, at head2X (none when head2 is null) and right-aligned at 210; returns the heads' y.
		/// </summary>
		private int Screens_DrawListWindow(Graphics g, string title, string head1, string head2, int head2X, string head3)
		{
			int dy = 13;
			apdat_.DrawWindow(g, 220, DEF_WSIZE_H1 + dy, 0, title);
			apdat_.DrawBox(g, 17, 74 - dy / 2, 219, 74 - dy / 2 + 110 + dy);
			int y = 70 - dy / 2;
			g.SetColor(SC_WINDOW_BLACK);
			g.DrawString(head1, 30, y);
			if (head2 != null)
			{
				g.DrawString(head2, head2X, y);
			}
			g.DrawString(head3, 210, y, 4);
			return y;
		}
	}
}
