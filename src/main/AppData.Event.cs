/*
 * AppData: events (talks and news), the scripts of the data tables, and the popup notices.
 */
using System.Text;
using form;
using game;
using data;

namespace main
{
	public partial class AppData
	{
		/// <summary>
		/// Popup notice per UserData.PUPID_*: each %s takes the next tab-separated part of the
		/// argument.
		/// </summary>
		public static readonly string[] POPUP_TEXT = {
			"获得了%s",					// PUPID_GET_ITEM
			"获得了奖杯「%s」",			// PUPID_GET_TROPHY
			"支付了维护费%s日元",			// PUPID_KEEPCOST
			"支付了自动进货费%s日元",		// PUPID_AUTOSTOCKCOST
			"%s已经进货了",				// PUPID_SHOP_STOCK
			"获得了%s日元",				// PUPID_GET_MONEY
			"可以进行新活动「%s」了",		// PUPID_GET_ACTIVITY
			"活动「%s」的效果提升了",		// PUPID_GET_ACTIVITY2
			"可以参加「%s」了",			// PUPID_ADD_ENTRY
			"菜单里增加了「%s」",			// PUPID_ADD_MENU
			"新的对手「%s」出现了",		// PUPID_ADD_RIVAL
			"获得了%s满意点数",			// PUPID_GET_HEART
			"获得了%s开发点数",			// PUPID_GET_DEVEL
			"获得了新游戏「%s」",			// PUPID_GET_GAME
			"活动「%s」开始了",			// PUPID_ACTIVITY_START
			"活动奖励：%s",				// PUPID_ACTIVITY_BONUS
			"%s的等级提升了",				// PUPID_GUEST_LVUP
			"%s的大会等级提升了",			// PUPID_GUEST_TMRANKUP
			"雇佣了%s",					// PUPID_EMPLOY
			"开始开发新游戏了",			// PUPID_GAMEDEVEL_START
			"回收了「%s」",				// PUPID_GAME_RECYCLE
			"%s提升了%s",				// PUPID_SERVICE
			"发现了高分挑战「%s」",		// PUPID_HSC_FIND
			"获得了%s",					// PUPID_GET_ITEM1
			"获得了%s×%s",				// PUPID_GET_ITEM2
			"%s的奖品已经空了",			// PUPID_CREAN_PRIZE0
			"「%s」开始试营业了",			// PUPID_START_LOCATIONTEST
			"现在可以移动店铺了",			// PUPID_ABLE_MOVETENANT
			"已经满足升级条件了！",		// PUPID_RANKUP_OK
		};

		#region Events
		/// <summary>True when the event has already run in this game.</summary>
		public bool CheckAlreadyEvent(int eventId)
		{
			return eventNum_[eventId] > 0;
		}

		/// <summary>
		/// Runs an event: counts it, pushes its form and returns it. Ids below EVENT_NEWS_OPEN
		/// are talks (talks_[eventId]), the others news (row eventId - EVENT_NEWS_OPEN). arg
		/// fills the text; extra is not used.
		/// </summary>
		public SubForm ExecEvent(int eventId, string arg = null, object extra = null)
		{
			eventNum_[eventId]++;
			SubForm form;
			if (eventId >= EVENT_NEWS_OPEN) {
				form = SubForm.MakeNews(eventId - EVENT_NEWS_OPEN, arg);
			} else {
				form = SubForm.MakeTalkForm(eventId, arg);
			}
			Push(form);
			return form;
		}
		#endregion

		#region Scripts
		/// <summary>
		/// Runs a script of the data tables: commands separated by ';', fields by ':' (money:N,
		/// heart:N, devel:N, item:id:count, guest:id, game:id, activity:id, event:id). With
		/// announce each gain shows a popup; playerName fills the texts of the events it runs.
		/// The object and the three ints are not used by any command.
		/// </summary>
		public void ExecuteScript(string script, bool announce, string playerName, object arg, int a, int b, int c)
		{
			if (script == null) {
				return;
			}
			UserData udat = UserData.GetInstance();
			foreach (string command in script.Split(';')) {
				string[] f = command.Trim().Split(':');
				switch (f[0]) {
					case "money": {
						int value = int.Parse(f[1]);
						AddMoney(value, UserData.RECORD_ID_ELSE);
						if (announce) {
							AddPopupMessage(UserData.PUPID_GET_MONEY, CommaSeparate(value));
						}
						break;
					}
					case "heart": {
						int value = int.Parse(f[1]);
						udat.AddHeart(value);
						if (announce) {
							AddPopupMessage(UserData.PUPID_GET_HEART, "" + value);
						}
						break;
					}
					case "devel": {
						int value = int.Parse(f[1]);
						udat.AddDevelPoint(value);
						if (announce) {
							AddPopupMessage(UserData.PUPID_GET_DEVEL, "" + value);
						}
						break;
					}
					case "item": {
						ItemData item = itemData_[int.Parse(f[1])];
						int count = f.Length > 2 ? int.Parse(f[2]) : 1;
						item.AddItem(count);
						if (announce) {
							AddPopupMessage(UserData.PUPID_GET_ITEM2, item.name_ + RN + count);
						}
						break;
					}
					case "guest": {
						GuestData guest = guestData_[int.Parse(f[1])];
						guest.ChangeState(GuestData.STATE_ASSIGN);
						if (announce) {
							AddPopupMessage(UserData.PUPID_ADD_RIVAL, guest.name_);
						}
						break;
					}
					case "game": {
						int id = int.Parse(f[1]);
						BaseGameData.GetGame(id).AddNum(1);
						if (announce) {
							AddPopupMessage(UserData.PUPID_GET_GAME, baseGameData_[id].name_);
						}
						break;
					}
					case "activity": {
						ActivityData activity = activityData_[int.Parse(f[1])];
						activity.ChangeState(ActivityData.STATE_ASSIGN);
						if (announce) {
							AddPopupMessage(UserData.PUPID_GET_ACTIVITY, activity.name_);
						}
						break;
					}
					case "event":
						ExecEvent(int.Parse(f[1]), playerName);
						break;
				}
			}
		}
		#endregion

		#region Popup
		/// <summary>
		/// Queues a notice for the store's bottom bar: udat_.btmBarMsgList_ gets
		/// object[] { BTMBAR_TYPE_POPUP, pupId, text, POPUP_BASETIME (frames to show) }.
		/// </summary>
		public void AddPopupMessage(int pupId, string arg = null)
		{
			string text = FillArgs(POPUP_TEXT[pupId], arg);
			UserData.GetInstance().btmBarMsgList_.AddElement(new object[] { UserData.BTMBAR_TYPE_POPUP, pupId, text, POPUP_BASETIME });
		}

		/// <summary>Each %s of the text takes the next tab-separated part of arg ("" when there are no more).</summary>
		private static string FillArgs(string text, string arg)
		{
			string[] parts = arg == null ? new string[0] : arg.Split(RN);
			StringBuilder sb = new StringBuilder();
			int next = 0;
			int from = 0;
			for (int at = text.IndexOf("%s"); at >= 0; at = text.IndexOf("%s", from)) {
				sb.Append(text, from, at - from);
				sb.Append(next < parts.Length ? parts[next] : "");
				next++;
				from = at + 2;
			}
			sb.Append(text, from, text.Length - from);
			return sb.ToString();
		}
		#endregion
	}
}
