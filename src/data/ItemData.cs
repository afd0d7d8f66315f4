/*
 * One item: shop goods, UFO-catcher prizes, development items, tenant items and tournament
 * prizes share this class. The fixed values come from data/item.tsv; haveNum_, new_, isShopSee_
 * and isAutoStock_ are run-time state.
 */
using kairo.unity.ui;
using main;
using game;

namespace data
{
	public class ItemData
	{
		/** flag_ bit: a prize / fan good, only one can be held */
		public const int FLAG_PRIZE = 4;

		/** Most of one item that can be held */
		public const int ITEM_HAVENUM_MAX = 999;

		/** Sell price in percent of the buy price */
		private const int SELL_RATE = 50;

		/** The trophy given for a tournament victory (set by the loader) */
		public static ItemData itemData_trophy_;

		/** Result of the last tenant item combination check: -1 none, 0..2 the combination type */
		public static int tenantItemCombi = -1;

		//---- table values
		public int id_;
		public string name_;
		public string explain_;
		public int icon_;
		public int flag_;
		public int price_;
		/** store rank from which the shop sells it; -1 not for sale */
		public int rankShop_;
		public int develGenreCost_;
		public int[] develGenerationPopular_;
		public int[] develGenderPopular_;
		public int[] tenantItemUp_;
		/** tournament prize level; 0 = never a prize */
		public int tmJoinPrizeLv_;
		/** -1 = not a UFO prize */
		public int ufoItemType_;
		/** [0] bonus kind 0..4 for the guest who wins it, [1] its amount, [2] how many auto-stock buys at a time */
		public int[] ufoItemGetParam_;
		/** [0] popularity it adds to the UFO catcher, [1] rise of the winner's fee per play */
		public int[] ufoParam_;

		//---- run-time state
		public int haveNum_;
		public int tempHaveNum;
		public bool isAutoStock_;
		public bool isShopSee_;
		public bool new_;

		/// <summary>The items the shop sells at the current store rank.</summary>
		public static java.util.Vector GetShopItemList()
		{
			ItemData[] items = AppData.GetInstance().itemData_;
			int rank = UserData.GetInstance().nowRank_;
			java.util.Vector list = new java.util.Vector();
			for (int i = 0; i < items.Length; i++) {
				if (items[i].rankShop_ >= 0 && items[i].rankShop_ <= rank) {
					list.AddElement(items[i]);
				}
			}
			return list;
		}

		/// <summary>Price: mode 0 buying, 1 selling (half the buying price).</summary>
		public int GetPrice(int mode)
		{
			if (mode == 1) {
				return price_ * SELL_RATE / 100;
			}
			return price_;
		}

		public void AddItem()
		{
			AddItem(1);
		}

		/// <summary>Adds n held (up to ITEM_HAVENUM_MAX); the first one gets the NEW mark.</summary>
		public void AddItem(int n)
		{
			if (haveNum_ <= 0 && n > 0) {
				new_ = true;
			}
			haveNum_ = AppData.Clamp(haveNum_ + n, 0, ITEM_HAVENUM_MAX);
		}

		/// <summary>Auto restock can be switched for UFO prizes that the shop sells.</summary>
		public bool IsAutoStockChangeAble()
		{
			return ufoItemType_ != -1 && rankShop_ != -1;
		}

		/// <summary>Draws icon_ from the item icon sheet (16 by 16 cells); mode 1 draws it grey when none is held.</summary>
		public void Draw_icon(Graphics g, int x, int y, int mode)
		{
			AppData apdat = AppData.GetInstance();
			if (mode == 1 && haveNum_ <= 0) {
				g.SetRenderMode(RenderingMode.kColorMul, Graphics.GetColorOfRGB(128, 128, 128));
			}
			g.DrawImage(apdat.resCom_.img[AppData.RESCOM_IMG_TREASUREICON00], x, y, (icon_ % 16) * 16, (icon_ / 16) * 16, 16, 16);
			if (mode == 1 && haveNum_ <= 0) {
				g.SetRenderMode();
			}
		}

		/// <summary>The explanation in the bottom window, one line at (x, y) with the anchor mode.</summary>
		public void Draw_winBtmExplain(Graphics g, int x, int y, int mode)
		{
			g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
			g.DrawString(explain_, x, y, mode);
		}

		/// <summary>The explanation wrapped in the bottom window, centred on x.</summary>
		public void Draw_winBtmExplain2(Graphics g, int x, int y)
		{
			TextLayout.Draw(g, explain_, x - 100, y, 200, 30, Graphics.GetColorOfRGB(0, 0, 0), 2, 2);
		}
	}
}
