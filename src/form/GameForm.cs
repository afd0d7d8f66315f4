using System;
using System.Collections.Generic;

using kairo.unity.ui;
using kairo.unity.util;

using data;
using game;
using main;

namespace form
{
	//----------------------------------------------------------------
	//------------------------------------------------ゲーム画面（お店）
	/// <summary>
	/// The store screen under every menu: the shop's state as text, build mode (placing the
	/// title chosen in the build menu on a free tile), the views that follow a character or show
	/// a machine, and the store map itself (tiles, machine removal, extension).
	/// </summary>
	public partial class GameForm
		: MyFormBase
	{
		/** 状態：お店 */
		public const int STATE_STORE	= 0;
		/** 状態：建設 */
		public const int STATE_BUILD	= 1;
		// Game.VIEW_HUMAN and Game.VIEW_GAMEMACHINE are the other two states.

		/** 開店時の広さ（マス） */
		public const int MAP_WIDTH		= 6;
		public const int MAP_HEIGHT		= 4;

		/** お店画面の機械一覧の行数 */
		private const int LIST_ROWS		= 8;

		/// <summary>Soft keys per state: {left, right}, indices into AppData.softLabels_.</summary>
		public static int[][] softLabels_ = {
			new int[]{ AppData.SOFT_MENU,	AppData.SOFT_NONE },	// STATE_STORE
			new int[]{ AppData.SOFT_PLACE,	AppData.SOFT_CANCEL },	// STATE_BUILD
			new int[]{ AppData.SOFT_NONE,	AppData.SOFT_MODORU },	// Game.VIEW_HUMAN
			new int[]{ AppData.SOFT_NONE,	AppData.SOFT_MODORU },	// Game.VIEW_GAMEMACHINE
		};

		/// <summary>Store extension: [0],[1] first tile (x, y) of the new area, [2] direction (UserData.EXTENSIONMODE_*), [3] distance in tiles.</summary>
		public int[] extension_ = new int[4];

		private int state_ = STATE_STORE;
		/** 建設カーソル (x, y) */
		private int[] cursor_ = new int[2];
		/** 建設できるマス [y][x] */
		private bool[][] buildable_;
		/** 機械一覧のスクロール */
		private int scrollValue_;

		public GameForm()
			: base(AppData.FORMID_GAME)
		{
		}

		public override bool Init()
		{
			base.Init();
			apdat_.frmGame_ = this;
			ChangeState(STATE_STORE);
			return true;
		}

		public override bool Resume()
		{
			SetStateSoftLabel();
			return true;
		}

		/// <summary>The store of a new game: the floor, a free camera, and only the start staff inside.</summary>
		public void MakeStore()
		{
			apdat_.mapchip_ = new Mapchip[MAP_HEIGHT][];
			for (int y = 0; y < MAP_HEIGHT; y++) {
				apdat_.mapchip_[y] = new Mapchip[MAP_WIDTH];
				for (int x = 0; x < MAP_WIDTH; x++) {
					apdat_.mapchip_[y][x] = new Mapchip(udat_.mapchipFloorId_);
				}
			}
			apdat_.humans_ = new java.util.Vector();
			apdat_.groups_ = new java.util.Vector();
			apdat_.camera = new Camera();
			// The staff known from the start (the hero) work in the new store.
			foreach (GuestData gd in apdat_.guestData_) {
				if (gd.charaType_ == GuestData.CHARATYPE_TENANT && gd.state_ == GuestData.STATE_ASSIGN) {
					udat_.AppearClerk(gd, false);
				}
			}
		}

		/// <summary>Switches the screen: STATE_STORE, STATE_BUILD, Game.VIEW_HUMAN or Game.VIEW_GAMEMACHINE.</summary>
		public void ChangeState(int st)
		{
			state_ = st;
			if (st == STATE_BUILD) {
				Update_buildable();
				cursor_[0] = 0;
				cursor_[1] = 0;
				// The cursor starts on the first tile that can take the title.
				for (int i = 0; i < apdat_.mapchip_.Length * apdat_.mapchip_[0].Length; i++) {
					int x = i % apdat_.mapchip_[0].Length;
					int y = i / apdat_.mapchip_[0].Length;
					if (buildable_[y][x]) {
						cursor_[0] = x;
						cursor_[1] = y;
						break;
					}
				}
			}
			SetStateSoftLabel();
		}

		private void SetStateSoftLabel()
		{
			SetSoftLabel(AppData.softLabels_[softLabels_[state_][0]], AppData.softLabels_[softLabels_[state_][1]], null, null);
		}

		/// <summary>Marks the tiles where the title being built can stand: no machine on it and a floor that takes one.</summary>
		public void Update_buildable()
		{
			Mapchip[][] map = apdat_.mapchip_;
			buildable_ = new bool[map.Length][];
			for (int y = 0; y < map.Length; y++) {
				buildable_[y] = new bool[map[y].Length];
				for (int x = 0; x < map[y].Length; x++) {
					buildable_[y][x] = map[y][x].GetGameMachine() == null && map[y][x].GetMapchipData().buildAreaInfo_ == 0;
				}
			}
		}

		/// <summary>
		/// Takes the machine on mc off the map. With remove, it also leaves the list of the
		/// store's machines; without, only its tiles are freed.
		/// </summary>
		public void DestructGameMachine(int[] addr, GameData gd, Mapchip mc, bool remove)
		{
			GameMachine gm = mc.GetGameMachine();
			Mapchip[][] map = apdat_.mapchip_;
			for (int y = 0; y < map.Length; y++) {
				for (int x = 0; x < map[y].Length; x++) {
					if (map[y][x].GetGameMachine() == gm) {
						map[y][x].SetGameMachine(null);
					}
				}
			}
			if (remove) {
				udat_.gameMachineList_.RemoveElement(gm);
			}
			if (apdat_.camera.subGameMachine_ == gm) {
				apdat_.camera.subGameMachine_ = null;
			}
			if (state_ == STATE_BUILD) {
				Update_buildable();
			}
		}

		/// <summary>Sets extension_[0], [1] to the first tile of the area that extension_[2], [3] will add.</summary>
		public void SetExtensionAddress()
		{
			int width = apdat_.mapchip_[0].Length;
			if (extension_[2] == UserData.EXTENSIONMODE_RIGHT) {
				extension_[0] = width;
				extension_[1] = 0;
			} else {
				// Left and up both add the new tiles in front, so the area starts at 0, 0.
				extension_[0] = 0;
				extension_[1] = 0;
			}
		}

		/// <summary>
		/// Extends the store by extension_[3] tiles of floor in the direction extension_[2]. The
		/// tiles, machines and people already there keep their place in the shop; their
		/// addresses move with the new origin when the store grows left or up.
		/// </summary>
		public void ExtendStore()
		{
			Mapchip[][] map = apdat_.mapchip_;
			int height = map.Length;
			int width = map[0].Length;
			int dir = extension_[2];
			int dis = extension_[3];
			int newWidth = dir == UserData.EXTENSIONMODE_UP ? width : width + dis;
			int newHeight = dir == UserData.EXTENSIONMODE_UP ? height + dis : height;
			int ox = dir == UserData.EXTENSIONMODE_LEFT ? dis : 0;
			int oy = dir == UserData.EXTENSIONMODE_UP ? dis : 0;

			Mapchip[][] extended = new Mapchip[newHeight][];
			for (int y = 0; y < newHeight; y++) {
				extended[y] = new Mapchip[newWidth];
			}
			for (int y = 0; y < height; y++) {
				for (int x = 0; x < width; x++) {
					extended[y + oy][x + ox] = map[y][x];
				}
			}
			for (int y = 0; y < newHeight; y++) {
				for (int x = 0; x < newWidth; x++) {
					if (extended[y][x] == null) {
						extended[y][x] = new Mapchip(udat_.mapchipFloorId_);
					}
				}
			}
			apdat_.mapchip_ = extended;

			if (ox != 0 || oy != 0) {
				for (int i = 0; i < udat_.gameMachineList_.Size(); i++) {
					GameMachine gm = (GameMachine)udat_.gameMachineList_.ElementAt(i);
					gm.baseAddress_[0] += ox;
					gm.baseAddress_[1] += oy;
				}
				// A clerk can be in both lists; each person moves once.
				var moved = new HashSet<Human>();
				foreach (java.util.Vector people in new java.util.Vector[] { apdat_.humans_, udat_.clerkList_ }) {
					for (int i = 0; i < people.Size(); i++) {
						Human h = (Human)people.ElementAt(i);
						if (moved.Add(h)) {
							h.address_[0] += ox;
							h.address_[1] += oy;
						}
					}
				}
				cursor_[0] += ox;
				cursor_[1] += oy;
			}
			Update_buildable();
		}

		//----------------------------------------------------------------
		//------------------------------------------------更新
		public override bool Update()
		{
			apdat_.camera.Update();
			// The first notice of the bottom bar stays its time, then the next one shows.
			java.util.Vector notices = udat_.btmBarMsgList_;
			if (notices.Size() > 0) {
				object[] notice = (object[])notices.ElementAt(0);
				notice[3] = (int)notice[3] - 1;
				if ((int)notice[3] <= 0) {
					notices.RemoveElementAt(0);
				}
			}
			if (UpdateClock()) {
				return true;
			}
			if (state_ == STATE_STORE) {
				if (apdat_.IsPushSoftLabel(AppData.SOFT_MENU)) {
					return Push(new SubForm(SubForm.TYPE_MAIN_MENU));
				}
				int num = udat_.gameMachineList_.Size();
				if (canvas_.CheckKeyRepeat(Canvas.KEY_UP)) {
					scrollValue_--;
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN)) {
					scrollValue_++;
				}
				scrollValue_ = Math.Max(0, Math.Min(scrollValue_, num - LIST_ROWS));
			} else if (state_ == STATE_BUILD) {
				Mapchip[][] map = apdat_.mapchip_;
				if (canvas_.CheckKeyRepeat(Canvas.KEY_LEFT)) {
					cursor_[0] = Math.Max(0, cursor_[0] - 1);
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_RIGHT)) {
					cursor_[0] = Math.Min(map[0].Length - 1, cursor_[0] + 1);
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_UP)) {
					cursor_[1] = Math.Max(0, cursor_[1] - 1);
				}
				if (canvas_.CheckKeyRepeat(Canvas.KEY_DOWN)) {
					cursor_[1] = Math.Min(map.Length - 1, cursor_[1] + 1);
				}
				GameMachine onTile = map[cursor_[1]][cursor_[0]].GetGameMachine();
				if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT) && onTile != null) {
					// A machine under the cursor: its information (prize, difficulty) opens.
					apdat_.camera.subGameMachine_ = onTile;
					SubForm info = new SubForm(SubForm.TYPE_TENANT_INFO_NEWVER);
					info.gameMachine_ = onTile;
					return Push(info);
				}
				if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT) || apdat_.IsPushSoftLabel(AppData.SOFT_PLACE)) {
					GameData gd = BaseGameData.buildGameData;
					if (gd != null && buildable_[cursor_[1]][cursor_[0]]) {
						Mapchip mc = map[cursor_[1]][cursor_[0]];
						BaseGameData.buildMapchipFrame = SpCornerData.GetSetTileDirectInfo(mc);
						// A copy of the title from stock goes into the machine.
						BaseGameData.Build(new int[] { cursor_[0], cursor_[1] }, gd, BaseGameData.buildMapchipFrame, true, false);
						BaseGameData.buildGameData = null;
						ChangeState(STATE_STORE);
					}
				} else if (apdat_.IsPushSoftLabel(AppData.SOFT_CANCEL)) {
					BaseGameData.buildGameData = null;
					ChangeState(STATE_STORE);
				}
			} else {
				if (canvas_.CheckKeyPulse(Canvas.KEY_ACCEPT) || apdat_.IsPushSoftLabel(AppData.SOFT_MODORU)) {
					apdat_.camera.ChangeState(Camera.STATE_NORMAL);
					ChangeState(STATE_STORE);
				}
			}
			return true;
		}

		//----------------------------------------------------------------
		//------------------------------------------------描画
		public override void Draw(Graphics g)
		{
			Property save = apdat_.save_;
			g.SetColor(0);
			g.DrawString(save.strs[AppData.SAVES_NAME], 120, 2, 2);
			g.DrawString("第" + (save.ints[AppData.SAVEI_YEAR] + 1) + "年 " + (save.ints[AppData.SAVEI_MONTH] + 1) + "月 第" + (save.ints[AppData.SAVEI_WEEK] + 1) + "周", 120, 18, 2);
			g.DrawString("资金 " + AppData.CommaSeparate(save.lngs[AppData.SAVEL_MONEY]) + "日元", 8, 34);

			if (state_ == STATE_STORE) {
				java.util.Vector machines = udat_.gameMachineList_;
				g.DrawString("机台 " + machines.Size() + "台", 8, 50);
				g.DrawString("客人 " + CountGuests() + "人", 120, 50);
				g.DrawString("店员 " + udat_.clerkList_.Size() + "人", 180, 50);
				for (int i = 0; i < LIST_ROWS && scrollValue_ + i < machines.Size(); i++) {
					GameMachine gm = (GameMachine)machines.ElementAt(scrollValue_ + i);
					g.DrawString(gm.GetGameData().name_ + " (" + gm.baseAddress_[0] + "," + gm.baseAddress_[1] + ")", 16, 70 + i * 16);
				}
			} else if (state_ == STATE_BUILD) {
				GameData gd = BaseGameData.buildGameData;
				g.DrawString(gd != null ? "设置 " + gd.name_ : "选择设置的位置", 8, 50);
				Mapchip[][] map = apdat_.mapchip_;
				// The store as a grid: ◎ cursor, ■ machine, □ free tile, × tile that takes no machine.
				for (int y = 0; y < map.Length; y++) {
					string row = "";
					for (int x = 0; x < map[y].Length; x++) {
						if (x == cursor_[0] && y == cursor_[1]) {
							row += "◎";
						} else if (map[y][x].GetGameMachine() != null) {
							row += "■";
						} else {
							row += buildable_[y][x] ? "□" : "×";
						}
					}
					g.DrawString(row, 16, 70 + y * 14);
				}
				Mapchip mc = map[cursor_[1]][cursor_[0]];
				string where = "(" + cursor_[0] + "," + cursor_[1] + ") ";
				if (mc.GetGameMachine() != null) {
					where += mc.GetGameMachine().GetGameData().name_;
				} else {
					where += buildable_[cursor_[1]][cursor_[0]] ? "可以设置" : "不能设置";
				}
				g.DrawString(where, 8, 210);
			} else if (state_ == Game.VIEW_HUMAN) {
				Human h = apdat_.camera.subPlayer_;
				g.DrawString("正在看 " + h.GetCharaData().name_ + " (" + h.address_[0] + "," + h.address_[1] + ")", 8, 50);
			} else if (state_ == Game.VIEW_GAMEMACHINE) {
				GameMachine gm = apdat_.camera.subGameMachine_;
				if (gm != null) {
					g.DrawString("正在看 " + gm.GetGameData().name_ + " (" + gm.baseAddress_[0] + "," + gm.baseAddress_[1] + ")", 8, 50);
				}
			}
			if (udat_.btmBarMsgList_.Size() > 0) {
				g.SetColor(0);
				g.DrawString((string)((object[])udat_.btmBarMsgList_.ElementAt(0))[2], 120, 226, 2);
			}
		}

		/// <summary>The guests in the shop (people who are not staff).</summary>
		private int CountGuests()
		{
			int n = 0;
			for (int i = 0; i < apdat_.humans_.Size(); i++) {
				if (((Human)apdat_.humans_.ElementAt(i)).GetCharaData().charaType_ == 0) {
					n++;
				}
			}
			return n;
		}
	}
}
