/*
 * The map camera: where the view of the shop sits, and whether it follows a character or
 * shows a machine. Global positions run x_ to the right and z_ down the map (y_ is height);
 * one map tile is TILE_SIZE global units square, and the screen shows global units 1:1.
 */
using kairo.unity.m3d4.util3d;
using main;

namespace game
{
	public class Camera
	{
		/** Free view (the player scrolls it) */
		public const int STATE_NORMAL = 0;
		/** Follows subPlayer_ */
		public const int STATE_CHASE = 1;
		/** Rests on subGameMachine_ */
		public const int STATE_GAMEMACHINE = 2;

		/** Global size of one map tile */
		public const int TILE_SIZE = 32;

		public int state_;
		/** Global position of the screen's top-left corner */
		public int posX_;
		public int posZ_;
		/** The character followed in STATE_CHASE */
		public Human subPlayer_;
		/** The machine shown in STATE_GAMEMACHINE */
		public GameMachine subGameMachine_;

		public Camera()
		{
			state_ = STATE_NORMAL;
		}

		/// <summary>Switches the mode and brings the view straight onto its target.</summary>
		public void ChangeState(int s)
		{
			state_ = s;
			LookAtTarget();
		}

		/// <summary>One frame: in STATE_CHASE the view keeps the walking character in the middle.</summary>
		public void Update()
		{
			if (state_ == STATE_CHASE) {
				LookAtTarget();
			}
		}

		/// <summary>Centres the view on the tile at address {x, y}.</summary>
		public void LookAt(int[] address)
		{
			kairo.unity.surface.GameView view = kairo.unity.surface.GameView.GetInstance();
			posX_ = address[Map.ADDRESS_MAPX] * TILE_SIZE + TILE_SIZE / 2 - view.GetGameWidth() / 2;
			posZ_ = address[Map.ADDRESS_MAPY] * TILE_SIZE + TILE_SIZE / 2 - view.GetGameHeight() / 2;
		}

		private void LookAtTarget()
		{
			if (state_ == STATE_CHASE) {
				if (subPlayer_ == null) {
					state_ = STATE_NORMAL;
					return;
				}
				LookAt(subPlayer_.address_);
			}
			else if (state_ == STATE_GAMEMACHINE) {
				if (subGameMachine_ == null) {
					state_ = STATE_NORMAL;
					return;
				}
				LookAt(subGameMachine_.baseAddress_);
			}
		}

		/// <summary>
		/// The global position seen at screen point {x, y} through the current camera: x_ and z_
		/// are set, y_ (height) is 0. Without a camera the screen origin is the global origin.
		/// </summary>
		public static void ConvertScreenToGlobal(int[] screen, Vector3D global)
		{
			Camera camera = AppData.GetInstance().camera;
			int ox = camera != null ? camera.posX_ : 0;
			int oz = camera != null ? camera.posZ_ : 0;
			global.x_ = screen[0] + ox;
			global.y_ = 0;
			global.z_ = screen[1] + oz;
		}
	}
}
