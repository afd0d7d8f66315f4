using System;

using kairo.unity.ui;

using main;

namespace form
{
	//----------------------------------------------------------------
	//------------------------------------------------殿堂入りランキング
	/// <summary>The hall of fame kept in the system save: the best clear score and the most money, each with its shop's name. Back closes it.</summary>
	public class RankForm
		: MyFormBase
	{
		public RankForm()
			: base(AppData.FORMID_RANK)
		{
		}

		public override bool Init()
		{
			base.Init();
			SetSoftLabel(AppData.softLabels_[AppData.SOFT_NONE], AppData.softLabels_[AppData.SOFT_MODORU], null, null);
			return true;
		}

		public override bool Update()
		{
			if (apdat_.IsPushSoftLabel(AppData.SOFT_MODORU) || canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT)) {
				return Pop();
			}
			return true;
		}

		public override void Draw(Graphics g)
		{
			g.SetColor(0);
			g.DrawString("名人堂排行榜", 120, 20, 2);
			DrawRecord(g, 60, "最高得分", apdat_.sysSave_.lngs[AppData.SYSSAVEL_HIGHSCORE], "分", apdat_.sysSave_.strs[AppData.SYSSAVES_HIGHSCORE_NAME]);
			DrawRecord(g, 120, "最高资金", apdat_.sysSave_.lngs[AppData.SYSSAVEL_MONEY_HIGHSCORE], "日元", apdat_.sysSave_.strs[AppData.SYSSAVES_MONEY_HIGHSCORE_NAME]);
		}

		/// <summary>One record: its caption, then the value and the shop that made it (or that there is none yet).</summary>
		private void DrawRecord(Graphics g, int y, string caption, long value, string unit, string name)
		{
			g.DrawString(caption, 20, y);
			// A record is there once it has a value or a shop's name.
			if (value <= 0 && name == null) {
				g.DrawString("还没有纪录", 220, y + 18, 4);
				return;
			}
			if (name != null) {
				g.DrawString(name, 40, y + 18);
			}
			g.DrawString(AppData.CommaSeparate(value) + unit, 220, y + 18, 4);
		}
	}
}
