/*
 * AppData: the singleton, the small number helpers, the form-stack helpers, the soft-key
 * captions and the money of the running game (save_.lngs[SAVEL_MONEY]).
 */
using System;
using System.Text;
using form;
using kairo.unity;
using kairo.unity.ui;
using kairo.unity.form;
using game;

namespace main
{
	public partial class AppData
	{
		/** The one AppData */
		private static AppData instance_ = null;

		/** Money cap (the debug editor clamps to the same value) */
		public const long MONEY_MAX = 1000000000;

		/** Money type of AddMoney/SubMoney: the books row of UserData.records_ (shopping = shop income) */
		public const int MVALUE_TYPE_SHOPPING = UserData.RECORD_ID_SHOP;

		/** Separator of the values inside one event or popup argument ("name\tcount") */
		public const string RN = "\t";

		/** Site opened from the 'other' menu (setting KAIRO_SITE_URL) */
		public static readonly string SITE_URL = Settings.Get("KAIRO_SITE_URL", "https://www.example.com/");

		/** Recycle smoke: the frame is the first index whose time is still above the elapsed time */
		public static readonly int[] EFTIME_SMOKE = { 3, 6, 9, 12, 16, 20 };

		/** Soft-key captions, index = SOFT_* (each caption is unique: IsPushSoftLabel compares them) */
		public static string[] softLabels_ = {
			"",			// SOFT_NONE
			"决定",		// SOFT_KETTEI
			"结束",		// SOFT_END
			"返回",		// SOFT_MODORU
			"是",		// SOFT_HAI
			"否",		// SOFT_IIE
			"确认",		// SOFT_KAKUNIN
			"保存",		// SOFT_SAVE
			"菜单",		// SOFT_MENU
			"地图",		// SOFT_MAP
			"帮助",		// SOFT_HELP
			"我的",		// SOFT_MY
			"高级",		// SOFT_HIGH_RANK
			"网站",		// SOFT_SITE
			"左",		// SOFT_LEFT
			"右",		// SOFT_RIGHT
			"自动",		// SOFT_AUTO
			"提示",		// SOFT_HINT
			"更换",		// SOFT_CHANGE
			"撤下",		// SOFT_REMOVE
			"说明",		// SOFT_EXPLAIN
			"详情",		// SOFT_INFO
			"范围",		// SOFT_SCOPE
			"客人",		// SOFT_CUSTOMER
			"店铺",		// SOFT_TENANT
			"开",		// SOFT_ON
			"关",		// SOFT_OFF
			"换地图",	// SOFT_CHANGEMAP
			"拆除",		// SOFT_DESTRUCT
			"放弃",		// SOFT_GIVEUP
			"补充",		// SOFT_CHARGE
			"进货",		// SOFT_STOCK
			"取消",		// SOFT_CANCEL
			"长椅",		// SOFT_BENCH
			"编辑",		// SOFT_EDIT
			"前进",		// SOFT_ADVANCE
			"打印",		// SOFT_PRINT
			"调试",		// SOFT_DEBUG
			"翻转",		// SOFT_INVERSION
			"放置",		// SOFT_PLACE
			"中止",		// SOFT_DISCONTINUE
			"服务",		// SOFT_SERVICE
			"转职",		// SOFT_JOBCHANGE
			"开始",		// SOFT_START
			"游玩",		// SOFT_PLAY
			"大会",		// SOFT_TM
			"切换",		// SOFT_INFOCHANGE
			"替换",		// SOFT_REPLACE
			"名字",		// SOFT_NAME
			"对手",		// SOFT_BATTLE
			"设置",		// SOFT_SETUP
			"全部更换",	// SOFT_ALLCHANGE
			"奖励",		// SOFT_BONUS
			"解雇",		// SOFT_DISMISSAL
			"重选",		// SOFT_SHUFFLE
			"自动进货",	// SOFT_AUTOSTOCK
			"回收",		// SOFT_RECYCLE
			"专区",		// SOFT_SPCORNER
			"移动",		// SOFT_MOVE
		};

		private AppData()
		{
		}

		/// <summary>The one AppData; created on the first call, loads nothing.</summary>
		public static AppData GetInstance()
		{
			if (instance_ == null) {
				instance_ = new AppData();
			}
			return instance_;
		}

		#region Numbers
		/// <summary>v kept within min..max; min wins when max &lt; min.</summary>
		public static int Clamp(int v, int min, int max)
		{
			return Math.Max(min, Math.Min(v, max));
		}

		public static int ClampMax(int v, int max)
		{
			return Math.Min(v, max);
		}

		public static long ClampMax(long v, long max)
		{
			return Math.Min(v, max);
		}

		public static int ClampMin(int v, int min)
		{
			return Math.Max(v, min);
		}

		public static long ClampMin(long v, long min)
		{
			return Math.Max(v, min);
		}

		/// <summary>Number of decimal digits of v (0 has one; the sign is not counted).</summary>
		public static int GetFig(long v)
		{
			int fig = 1;
			v = Math.Abs(v / 10);
			while (v > 0) {
				fig++;
				v /= 10;
			}
			return fig;
		}

		/// <summary>v with a comma every three digits: 1234567 gives "1,234,567".</summary>
		public static string CommaSeparate(long v)
		{
			string digits = Math.Abs(v).ToString();
			if (v == long.MinValue) {
				digits = digits.Substring(1);
			}
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < digits.Length; i++) {
				if (i > 0 && (digits.Length - i) % 3 == 0) {
					sb.Append(',');
				}
				sb.Append(digits[i]);
			}
			return (v < 0 ? "-" : "") + sb.ToString();
		}

		/// <summary>
		/// The largest font size from maxSize down to minSize at which the text fits in maxWidth
		/// (the font's widths are for its full height and scale with the size); minSize when
		/// none fits.
		/// </summary>
		public static int GetLimitFontSize(Graphics g, string text, int maxWidth, int maxSize, int minSize)
		{
			int width = g.GetFont().StringWidth(text ?? "");
			for (int size = maxSize; size > minSize; size--) {
				if (width * size / Font.HEIGHT <= maxWidth) {
					return size;
				}
			}
			return minSize;
		}
		#endregion

		#region Forms
		/// <summary>Puts the form on top of the form stack.</summary>
		public bool Push(FormBase form)
		{
			return FormManager.GetInstance().Push(form);
		}

		public bool IsTopForm(FormBase form)
		{
			return FormManager.GetInstance().GetTopForm() == form;
		}

		/// <summary>Removes every menu form (SubForm.IsMenu) from the stack; the other forms stay.</summary>
		public bool RemoveAllMenuForms()
		{
			FormManager fm = FormManager.GetInstance();
			for (int i = 0; fm.GetForm(i) != null; ) {
				SubForm sub = fm.GetForm(i) as SubForm;
				if (sub != null && sub.IsMenu()) {
					fm.Remove(sub);
				} else {
					i++;
				}
			}
			return true;
		}

		/// <summary>
		/// True in the frame a soft key is pressed whose caption on the top form is
		/// softLabels_[softId]; with orKey, also when that key is pressed.
		/// </summary>
		public bool IsPushSoftLabel(int softId, int orKey = 0)
		{
			Canvas canvas = Canvas.GetInstance();
			if (orKey != 0 && canvas.CheckKeyPulse(orKey)) {
				return true;
			}
			FormBase top = FormManager.GetInstance().GetTopForm();
			string label = softLabels_[softId];
			if (top == null || label.Length == 0) {
				return false;
			}
			return canvas.CheckSoftKeyPulse(Canvas.SOFTKEY_LEFT) && top.GetLeftSoftLabel() == label
				|| canvas.CheckSoftKeyPulse(Canvas.SOFTKEY_RIGHT) && top.GetRightSoftLabel() == label;
		}
		#endregion

		#region Money
		/// <summary>Adds money (capped at MONEY_MAX) and books it as income of the month under mvalueType.</summary>
		public void AddMoney(long value, int mvalueType)
		{
			save_.lngs[SAVEL_MONEY] = ClampMax(save_.lngs[SAVEL_MONEY] + value, MONEY_MAX);
			BookMoney(value, mvalueType, 0, UserData.MDISP_ADD);
		}

		/// <summary>Takes money (the balance may go below zero) and books it as spending of the month.</summary>
		public void SubMoney(long value, int mvalueType)
		{
			save_.lngs[SAVEL_MONEY] -= value;
			BookMoney(value, mvalueType, 1, UserData.MDISP_SUB);
		}

		/// <summary>True when the money held covers the price.</summary>
		public bool ChPayMoney(long price)
		{
			return save_.lngs[SAVEL_MONEY] >= price;
		}

		/// <summary>Month books: records_[month][type][0 income / 1 spending] and the month window sums.</summary>
		private void BookMoney(long value, int mvalueType, int side, int mdisp)
		{
			UserData udat = UserData.GetInstance();
			int month = save_.ints[SAVEI_MONTH];
			udat.records_[month][mvalueType][side] = (int)ClampMax(udat.records_[month][mvalueType][side] + value, int.MaxValue);
			udat.monthDispData_[mdisp] = (int)ClampMax(udat.monthDispData_[mdisp] + value, int.MaxValue);
		}

		/// <summary>The best clear score of all games played on this device.</summary>
		public long GetHighScore()
		{
			return sysSave_.lngs[SYSSAVEL_HIGHSCORE];
		}
		#endregion
	}
}
