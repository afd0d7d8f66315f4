// Small constant holders that SubForm.UpdateGameRoomToReport.cs names: dialog results and random-choice counts.
namespace form
{
	/// <summary>Results of a yes/no dialog (SubForm.result_): the first button is yes.</summary>
	public static class PopupSelectDialog
	{
		public const int RESULT_YES	= 0;
	}

	public static class Coutil
	{
		/// <summary>Clerk comments come in fours: events 84..87 on dismissal, 88..91 on hiring.</summary>
		public const int TRAND_LENGTH_CHARA = 4;
	}
}

namespace cfg
{
	/// <summary>The game's own switches beside the framework's kairo.common.cfg.Config.</summary>
	public static class MyConfig
	{
		/// <summary>New game screen: offer every battle character, not only the unlocked ones (a debug switch, off).</summary>
		public static bool DEBUG_NEWGAME_BATTLECHARA = false;
	}
}
