/*
 * View states of the main game form (GameForm.ChangeState) that the screens ask for when they
 * send the view to a character or a machine on the map.
 */

namespace game
{
	public static class Game
	{
		/** View follows a character (the camera chases Camera.subPlayer_) */
		public const int VIEW_HUMAN = 2;

		/** View shows a machine (the camera sits on Camera.subGameMachine_) */
		public const int VIEW_GAMEMACHINE = 3;
	}
}
