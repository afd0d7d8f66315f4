/*
 * An event waiting in AppData.delayEvents_ to be run some frames later (AppData.ExecEvent with
 * the same id and texts once delay_ has run out).
 */

namespace game
{
	public class DelayEvent
	{
		public int eventId_;
		public string arg1_;
		public string arg2_;
		/** Frames left before the event runs */
		public int delay_;

		public DelayEvent(int eventId, string arg1, string arg2, int delay)
		{
			eventId_ = eventId;
			arg1_ = arg1;
			arg2_ = arg2;
			delay_ = delay;
		}
	}
}
