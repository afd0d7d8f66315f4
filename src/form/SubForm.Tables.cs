/*
 * Holds the constants, lookup tables and a little shared state of the partial SubForm class: alias
 * names for existing screen-type, item-get, event and sound numbers, slot indices into workI_,
 * soft-key label pairs per screen, menu and config rows, animation frame breakpoints, bubble text,
 * layout coordinates and the debug acquisition lists. Most tables are static readonly and are
 * built once when the type is initialized, so the colours come from Graphics.GetColorOfRGB at that
 * point rather than from literals. A few tables and gameDisplayParam exist per instance, while
 * shopMode_helpMsg is one static string shared by every SubForm. Many arrays are parallel and must
 * keep the same length and row order.
 */
using kairo.unity.ui;
using main;

namespace form
{
	// 定数・テーブル
	public partial class SubForm : MyFormBase
	{
		//----------------------------------------------------------------
		// 画面TYPEの別名 (SubForm.UpdateGameRoomToReport.cs の呼び名)

		public const int TYPE_GAMEROOM2_SELE_CAPTAIN		= TYPE_GAMEROOM2_SELE_GUEST;		// 77
		/// <summary>
		/// Each alias is a const equal to an existing TYPE_ value, so the two names denote one
		/// screen. A switch cannot list both names as case labels, because that would be a
		/// duplicate case and fail to compile.
		/// </summary>
		public const int TYPE_GAMEROOM2_SELE_MEMBER			= TYPE_GAMEROOM2_FINISH_BONUS;		// 80
		/// <summary>
		/// The alias also picks the soft-key row, because softLabels_ is indexed by screen type:
		/// row 24 gives {0, 3}, which shows no left key and the 返回 label on the right.
		/// </summary>
		public const int TYPE_GAMEROOM2_SELE_CENTERICON		= TYPE_INFO_GAMELIST;				// 24
		public const int TYPE_GAMEROOM2_SELE_SPEAKER		= TYPE_INFO_INCOME;					// 25
		/// <summary>
		/// Renaming the target TYPE_ constant changes the value here as well, since the const is
		/// resolved at compile time.
		/// </summary>
		public const int TYPE_ITEM_DETAIL					= TYPE_INFO_GAMEMACHINE_NEW;		// 27
		public const int TYPE_GAMEMACHINE_SSTATUS			= TYPE_INFO_GAMEMACHINE_SETUP;		// 28
		public const int TYPE_GAMEMACHINE_PINSTANCE_PLAY	= TYPE_INFO_GAMEMACHINE_SETUP_BUNCH;// 29
		/// <summary>
		/// Row 30 of softLabels_ is {0, 3}, so this screen gets only the right-hand 返回 key.
		/// </summary>
		public const int TYPE_GAMEMACHINE_SWITCH			= TYPE_INFO_SPCORNER_TOP;			// 30
		public const int TYPE_AREAINFO						= TYPE_INFO_SPCORNER_DICTIONARY;	// 31
		public const int TYPE_AREAINFO_2					= TYPE_INFO_SPCORNER_CONFIRM;		// 32
		public const int TYPE_AREAINFO_3					= TYPE_INFO_SPCORNER_DISCOVER;		// 33
		/// <summary>
		/// If the value is 99 as noted, softLabels_[99] is {55, 3}, which puts 自动进货 on the left key
		/// and 返回 on the right.
		/// </summary>
		public const int TYPE_ITEM_BUY						= TYPE_SHOPPING_ITEMSELECT;			// 99
		public const int TYPE_ITEM_BUY_INPUT				= TYPE_SHOPPING_ITEMSELECT2;		// 100
		/// <summary>
		/// TYPE_GET_OBJ_WIN is also the last entry of CH_TYPE_GET, so the debug list reaches this
		/// same screen under the name 直接获得.
		/// </summary>
		public const int TYPE_GET_OBJ_FROM_COSTPERFORMANCE	= TYPE_GET_OBJ_WIN;					// 110
		/// <summary>
		/// The alias takes row 21 of softLabels_, {0, 3}, which is the row of the ゲーム破壊 screen.
		/// </summary>
		public const int TYPE_GAMEADD						= TYPE_DESTRUCT_DEVELGAME;			// 21

		// 獲得物 (getObjType_) の別名
		public const int GETMONEY			= ITEMGETTYPE_MONEY;
		/// <summary>
		/// These aliases are const copies of the ITEMGETTYPE_ values, so any test against
		/// GETGUEST_VISIT matches exactly what ITEMGETTYPE_GUEST matches.
		/// </summary>
		public const int GETGUEST_VISIT		= ITEMGETTYPE_GUEST;
		public const int GETGUEST_CLERK		= ITEMGETTYPE_CLERK;
		public const int GETGAME			= ITEMGETTYPE_GAMEMACHINE;
		public const int GETITEM			= ITEMGETTYPE_ITEM;
		/// <summary>
		/// The alias names and the target names differ in meaning here (送り物 against
		/// GAMEMACHINEMOVE), so the value of the target is what counts, not the alias name.
		/// </summary>
		public const int GETOKURIMONO		= ITEMGETTYPE_GAMEMACHINEMOVE;
		public const int GETGUEST_ACTBONUS	= ITEMGETTYPE_POPULAR;
		public const int GETGUEST_MECHI		= ITEMGETTYPE_HEART;
		public const int GETDEVELPOINT		= ITEMGETTYPE_DEVEL;
		public const int GETNARIMONO		= ITEMGETTYPE_ACTIVITY;
		/// <summary>
		/// Eleven aliases are defined, while ITEMGETTYPE_NAME and its value arrays below hold 13
		/// entries.
		/// </summary>
		public const int GETGUEST_GPL		= ITEMGETTYPE_SPCORNER;

		/// <summary>result_ of a screen that finished its job (a dialog's first button).</summary>
		public const int RESULT_OK			= 0;

		// これから始める の行
		public const int MENU_CFM101_STOREID	= 0;		// 店名
		/// <summary>
		/// The row indices run from 0 to 4 without gaps, so a cursor that steps from 0 to
		/// MENU_CFM105_MAIL reaches every row.
		/// </summary>
		public const int MENU_CFM102_NAME		= 1;		// 名前
		public const int MENU_CFM103_FACE		= 2;		// 顔
		public const int MENU_CFM104_BCHARA		= 3;		// 対戦キャラ
		/// <summary>
		/// This is the last row, so 4 is the highest row index of the menu.
		/// </summary>
		public const int MENU_CFM105_MAIL		= 4;		// 開始

		// 名前の長さ (半角1・全角2で数える)
		public const int PLAYERDEF_NAME_LEN		= 14;		// 全角7文字
		/// <summary>
		/// A name counts half-width characters as 1 and full-width as 2. With a limit of 12, a name
		/// may hold 6 full-width characters, or 12 half-width, or a mix such as 4 full-width and 4
		/// half-width (8 + 4 = 12).
		/// </summary>
		public const int PLAYERDEF_SHOPNAME_LEN	= 12;		// 全角6文字

		/// <summary>
		/// This is the only BUYTYPE_ value defined here.
		/// </summary>
		public const int BUYTYPE_BUY	= 0;

		//----------------------------------------------------------------
		// workI_ の添字

		public const int WORKI_DEVEL_PARAMUP_FINISHANIME	= 0;
		/// <summary>
		/// The _MAX entries are counts, not indices: only slot 0 is named for this group.
		/// </summary>
		public const int WORKI_DEVEL_PARAMUP_MAX			= 1;

		/// <summary>
		/// The indices restart at 0 in each group, so the groups overlap, and one workI_ slot means
		/// a different thing under each group.
		/// </summary>
		public const int WORKI_NEWGAME_FACEINDEX		= 0;
		public const int WORKI_NEWGAME_BCHARAINDEX		= 1;
		/// <summary>
		/// The value 2 covers the face slot and the battle-character slot, at 0 and 1.
		/// </summary>
		public const int WORKI_NEWGAME_MAX				= 2;

		/// <summary>
		/// Slots 0 and 1 hold the value and its initial value as two separate slots, so the setting
		/// screen can keep both at once.
		/// </summary>
		public const int WORKI_SETTING_VALUE		= 0;
		public const int WORKI_SETTING_VALUE_INIT	= 1;
		/// <summary>
		/// Each arrow takes an X slot and a Y slot in turn: arrow 1 uses slots 2 and 3, arrow 2
		/// uses slots 4 and 5.
		/// </summary>
		public const int WORKI_SETTING_ARROW1_X		= 2;
		public const int WORKI_SETTING_ARROW1_Y		= 3;
		public const int WORKI_SETTING_ARROW2_X		= 4;
		public const int WORKI_SETTING_ARROW2_Y		= 5;
		/// <summary>
		/// Six slots are named, at indices 0 through 5.
		/// </summary>
		public const int WORKI_SETTING_MAX			= 6;

		/// <summary>
		/// This is a const alias of ANIME_STATE, so both names compare equal.
		/// </summary>
		public const int ANIMEDATA_00_TYPE			= ANIME_STATE;

		//----------------------------------------------------------------
		// イベント・効果音

		public const int EVENTID_FRIEND					= AppData.EVENT_INIT_BEFRIEND;
		/// <summary>
		/// Each event ID is a const copy of an AppData constant, so the AppData member must itself
		/// be a compile-time constant.
		/// </summary>
		public const int EVENTID_GAMEROOM2_NOTFOUND		= AppData.EVENT_INIT_WIN_GAMEROOM_GAMESELE;
		public const int EVENTID_ITEMANIME_GETMAX		= AppData.EVENT_SHOP_HAVENUM_MAX;
		public const int EVENTID_ITEMANIME_NOMONEY		= AppData.EVENT_NONE_MONEY;
		public const int EVENTID_ITEMANIME_NOTSELLITEM	= AppData.EVENT_SHOP_NONE_SELL;
		public const int EVENTID_TENANTINFO_CHANGE		= AppData.EVENT_INIT_WIN_CHANGEPRIZE;
		/// <summary>
		/// Both CHANGE variants point to different AppData events, so each one sets off its own
		/// event.
		/// </summary>
		public const int EVENTID_TENANTINFO_CHANGE2		= AppData.EVENT_GAMESETUP_CHANGE;
		public const int EVENTID_TENANTINFO_CHANGESAVE	= AppData.EVENT_BUNCH_GMSETUP;
		public const int EVENTID_TENANT_SETTINGINFO		= AppData.EVENT_INIT_GAME_SETUP;

		/// <summary>
		/// Like the event IDs, the sound effects are aliases of AppData resource constants.
		/// </summary>
		public const int SE_VALIDATED_ACTION	= AppData.RESSOUND_SND_06DECIDE;
		public const int SE_STRAIGHT_HEAVY		= AppData.RESSOUND_SND_SE_ATK_LV3;

		//----------------------------------------------------------------
		// 色

		public static readonly int SC_WINDOW_BLACK		= Graphics.GetColorOfRGB(30, 30, 30);
		/// <summary>
		/// These are static readonly and not const because each value comes from a method call when
		/// the class is initialized. White passes (255, 255, 255), the highest value of each
		/// channel.
		/// </summary>
		public static readonly int SC_WINDOW_WHITE		= Graphics.GetColorOfRGB(255, 255, 255);
		public static readonly int SC_WINDOW_GRAY		= Graphics.GetColorOfRGB(128, 128, 128);
		public static readonly int SC_WINDOW_BLUE		= Graphics.GetColorOfRGB(0, 100, 255);
		public static readonly int SC_WINDOW_RED		= Graphics.GetColorOfRGB(230, 40, 40);
		public static readonly int SC_WINDOW_SELECT		= Graphics.GetColorOfRGB(255, 220, 110);
		/// <summary>
		/// The NEW_ pair gives darker tones next to SC_WINDOW_BLACK and SC_WINDOW_BLUE: a brown at
		/// (60, 40, 20) and a navy at (20, 60, 160).
		/// </summary>
		public static readonly int SC_WINDOW_NEW_BLACK	= Graphics.GetColorOfRGB(60, 40, 20);
		public static readonly int SC_WINDOW_NEW_BLUE	= Graphics.GetColorOfRGB(20, 60, 160);

		//----------------------------------------------------------------
		// ソフトキー: 画面TYPEごとの {左, 右}、AppData.softLabels_ の添字
		// 0 なし, 1 决定, 3 返回, 7 保存, 13 网站, 17 提示, 19 撤下, 21 详情, 49 对手, 53 解雇, 54 重选, 55 自动进货, 58 移动

		public static readonly int[][] softLabels_ = new int[][] {
			new int[] { 0, 0 },		//  0 会話
			new int[] { 0, 3 },		//  1 ダイアログ
			new int[] { 7, 3 },		//  2 メインメニュー
			new int[] { 0, 3 },		//  3 ゲーム管理
			new int[] { 0, 3 },		//  4 イベント管理
			new int[] { 0, 3 },		//  5 設定
			new int[] { 0, 3 },		//  6 情報管理
			new int[] { 13, 3 },	//  7 システム
			new int[] { 0, 3 },		//  8 イベント
			new int[] { 0, 3 },		//  9 コンフィグ
			new int[] { 0, 3 },		// 10 説明
			new int[] { 0, 3 },		// 11 セーブ
			new int[] { 0, 3 },		// 12 ニュース
			new int[] { 0, 0 },		// 13 待ち
			new int[] { 0, 0 },		// 14 クリアポイント
			new int[] { 0, 0 },		// 15 エンディング
			new int[] { 0, 3 },		// 16
			new int[] { 0, 3 },		// 17 セーブメニュー
			new int[] { 0, 3 },		// 18 格付け
			new int[] { 0, 3 },		// 19 システムダイアログ
			new int[] { 21, 3 },	// 20 構築
			new int[] { 0, 3 },		// 21 ゲーム破壊
			new int[] { 0, 3 },		// 22 街情報
			new int[] { 0, 3 },		// 23 ゲスト一覧
			new int[] { 0, 3 },		// 24 ゲーム一覧
			new int[] { 0, 3 },		// 25 収支
			new int[] { 55, 3 },	// 26 アイテム一覧
			new int[] { 58, 3 },	// 27 ゲーム機
			new int[] { 1, 3 },		// 28 ゲーム機設定
			new int[] { 0, 3 },		// 29 ゲーム機一括設定
			new int[] { 0, 3 },		// 30 説明コーナー
			new int[] { 0, 3 },		// 31
			new int[] { 0, 3 },		// 32
			new int[] { 0, 3 },		// 33
			new int[] { 49, 3 },	// 34 キャラ選択
			new int[] { 0, 3 },		// 35 対戦キャラ確認
			new int[] { 49, 3 },	// 36 スト トップ
			new int[] { 49, 3 },	// 37 スト 対戦間
			new int[] { 17, 3 },	// 38 スト
			new int[] { 0, 0 },		// 39 バトルスコア
			new int[] { 0, 0 },		// 40 リザルト
			new int[] { 0, 3 },		// 41 ボーナス一覧
			new int[] { 0, 0 },		// 42 ボーナス獲得
			new int[] { 54, 3 },	// 43 休暇 封筒開け
			new int[] { 0, 3 },		// 44
			new int[] { 19, 3 },	// 45
			new int[] { 21, 3 },	// 46
			new int[] { 0, 0 },		// 47 結果
			new int[] { 0, 0 },		// 48 結果ボーナス
			new int[] { 0, 3 },		// 49 開発室
			new int[] { 0, 3 },		// 50 開発者選択
			new int[] { 0, 3 },		// 51 ゲーム選択
			new int[] { 1, 3 },		// 52 アイテム選択
			new int[] { 0, 0 },		// 53 開発途中
			new int[] { 0, 0 },		// 54
			new int[] { 0, 0 },		// 55
			new int[] { 0, 3 },		// 56 新しいゲーム
			new int[] { 0, 3 },		// 57
			new int[] { 0, 0 },		// 58
			new int[] { 0, 0 },		// 59
			new int[] { 0, 0 },		// 60 立地調査
			new int[] { 0, 0 },		// 61 完成
			new int[] { 0, 3 },		// 62 アクティビティ
			new int[] { 0, 3 },		// 63
			new int[] { 0, 0 },		// 64 結果発表
			new int[] { 0, 3 },		// 65 バケーション
			new int[] { 0, 3 },		// 66 昇級試験トップ
			new int[] { 0, 3 },		// 67
			new int[] { 0, 3 },		// 68
			new int[] { 0, 3 },		// 69
			new int[] { 0, 0 },		// 70
			new int[] { 0, 0 },		// 71
			new int[] { 0, 3 },		// 72 ランクアップ
			new int[] { 0, 3 },		// 73
			new int[] { 0, 0 },		// 74
			new int[] { 54, 3 },	// 75 ゲームルーム
			new int[] { 0, 3 },		// 76
			new int[] { 19, 3 },	// 77
			new int[] { 21, 3 },	// 78
			new int[] { 0, 0 },		// 79
			new int[] { 0, 3 },		// 80
			new int[] { 0, 0 },		// 81
			new int[] { 0, 0 },		// 82
			new int[] { 0, 0 },		// 83
			new int[] { 0, 3 },		// 84 キャラクタ情報
			new int[] { 0, 3 },		// 85
			new int[] { 0, 3 },		// 86
			new int[] { 0, 3 },		// 87
			new int[] { 0, 3 },		// 88
			new int[] { 0, 3 },		// 89 スタッフ管理
			new int[] { 0, 3 },		// 90
			new int[] { 0, 3 },		// 91
			new int[] { 53, 3 },	// 92 スタッフ 解雇
			new int[] { 0, 3 },		// 93 テナント情報
			new int[] { 0, 3 },		// 94
			new int[] { 55, 3 },	// 95
			new int[] { 0, 0 },		// 96
			new int[] { 0, 3 },		// 97
			new int[] { 0, 3 },		// 98 買い物
			new int[] { 55, 3 },	// 99
			new int[] { 0, 3 },		// 100
			new int[] { 0, 3 },		// 101 これから始める
			new int[] { 0, 0 },		// 102 獲得
			new int[] { 0, 0 },		// 103
			new int[] { 0, 0 },		// 104
			new int[] { 0, 0 },		// 105
			new int[] { 0, 0 },		// 106
			new int[] { 0, 0 },		// 107
			new int[] { 0, 0 },		// 108
			new int[] { 0, 0 },		// 109
			new int[] { 0, 0 },		// 110
			new int[] { 0, 0 },		// 111
			new int[] { 0, 0 },		// 112
			new int[] { 0, 0 },		// 113
			new int[] { 0, 0 },		// 114
			new int[] { 0, 3 },		// 115
			new int[] { 0, 0 },		// 116
			new int[] { 0, 3 },		// 117 協議会
		};

		//----------------------------------------------------------------
		// メニュー項目名 (MENU_ 0..48)

		static readonly string[] MENU_NAMES = new string[] {
			"建造",			//  0 MENU_BUILD
			"街头大赛",		//  1 MENU_TM
			"游戏管理",		//  2 MENU_GAME
			"活动",			//  3 MENU_ACT
			"名人",			//  4 MENU_GUEST
			"游戏开发",		//  5 MENU_DEVELOP
			"厂商活动",		//  6 MENU_MAKER
			"活动计划",		//  7 MENU_ACTIVITY
			"游戏中心协会",	//  8 MENU_ACCOCIATION
			"信息",			//  9 MENU_INFO
			"系统",			// 10 MENU_SYSTEM
			"大赛排名",		// 11 MENU_TM_RANKING
			"游戏机信息",	// 12 MENU_GAME_GAMEMACHINE
			"游戏机设置",	// 13 MENU_GAME_GAMEMACHINE_SETUP
			"游戏开发",		// 14 MENU_GAME_DEVELOP
			"新基板",		// 15 MENU_GAME_INVENSION
			"假日活动",		// 16 MENU_GAME_GAMEDAY
			"游戏室",		// 17 MENU_GAME_ROOM
			"客人升级",		// 18 MENU_GUEST_CLASSUP
			"装备",			// 19 MENU_GUEST_EQUIP
			"高分挑战",		// 20 MENU_GUEST_CHALLENGE
			"对战大赛",		// 21 MENU_ACT_RIVAL
			"活动计划",		// 22 MENU_ACT_ACTIVITYPLAN
			"购物",			// 23 MENU_ACT_SHOP
			"协会评级",		// 24 MENU_ACT_ASSOCIATION
			"员工管理",		// 25 MENU_ACT_CLERK
			"游戏开发",		// 26 MENU_ACT_DEVELOP
			"锦标赛",		// 27 MENU_ACT_TOURNAMENT
			"和客人聊天",	// 28 MENU_ACT_EVENT
			"变更设置",		// 29 MENU_ACT_CANGE_SETTING
			"购物",			// 30 MENU_SHOP
			"锦标赛",		// 31 MENU_TOURNAMENT
			"店铺信息",		// 32 MENU_INFO_TOWN
			"游戏一览",		// 33 MENU_INFO_GAMELIST
			"收支报告",		// 34 MENU_INFO_INCOME
			"道具一览",		// 35 MENU_INFO_ITEMLIST
			"员工一览",		// 36 MENU_INFO_CLERKLIST
			"客人一览",		// 37 MENU_INFO_GUESTLIST
			"特别角落",		// 38 MENU_INFO_SPCORNER
			"保存",			// 39 MENU_SAVE
			"设置",			// 40 MENU_CONFIG
			"说明书",		// 41 MENU_TUTORIAL
			"排行榜",		// 42 MENU_RANKING
			"退出游戏",		// 43 MENU_EXIT
			"继续游戏",		// 44 MENU_CONTINUE
			"从头开始",		// 45 MENU_NEWGAME
			"删除数据",		// 46 MENU_DELETE
			"必胜对决",		// 47 MENU_DEBUG_MATCH_WIN
			"必败对决",		// 48 MENU_DEBUG_MATCH_LOSE
		};

		//----------------------------------------------------------------
		// コンフィグ: 行ごとのタッチ値キー・値の数・反転保存

		public static readonly string[] CONFIG_NAMES = new string[] {
			"背景音乐",
			"音效",
			"游戏速度",
			"画面方向",
			"虚拟按键",
		};
		/// <summary>
		/// CONFIG_VALUES, CONFIG_NAMES, CONFIG_VALUE_MAX and CONFIG_VALUE_REVERSE are parallel,
		/// with five rows in one order. The keys go up by 0x10000 per row, so a new row needs a key
		/// of its own and an entry in all four arrays.
		/// </summary>
		public static readonly int[] CONFIG_VALUES = new int[] {
			0x80000,		// BGM 0..3
			0x90000,		// SE 0..3
			0xA0000,		// 速度 0 普通 / 1 高速
			0xB0000,		// 画面方向 0 竖 / 1 横
			0xC0000,		// 虚拟按键 (保存は 0 表示 / 1 隠す)
		};
		/// <summary>
		/// The number of values in each row, so a valid value runs from 0 to MAX-1. For example,
		/// BGM has 4 and allows 0 to 3, while speed has 2 and allows 0 or 1.
		/// </summary>
		public static readonly int[] CONFIG_VALUE_MAX = new int[] { 4, 4, 2, 2, 2 };
		/// <summary>
		/// Only row 4, the virtual buttons, is true, so only that row is stored the other way round
		/// from its on-screen value.
		/// </summary>
		public static readonly bool[] CONFIG_VALUE_REVERSE = new bool[] { false, false, false, false, true };
		/// <summary>
		/// This is the row index of 游戏速度 in the parallel config arrays, so CONFIG_VALUES[2] is
		/// 0xA0000 and CONFIG_VALUE_MAX[2] is 2. If the rows are reordered, this index must move
		/// with them.
		/// </summary>
		public const int CONFIG_SPEED = 2;

		/// <summary>First and last manual page of the tournament hints (opened with value1_ 1): page 4 "大会" of manual.tsv.</summary>
		public static readonly int[] MANUAL_HINT_PAGE = new int[] { 4, 4 };

		//----------------------------------------------------------------
		// 街情報

		public static readonly string[] INFOTOWN_STR_FRONT = new string[] {
			"客人数",
			"游戏机数",
			"员工数",
			"大赛胜利",
			"挑战成功",
		};
		/// <summary>
		/// These are two labels kept apart from the five labels of INFOTOWN_STR_FRONT.
		/// </summary>
		public static readonly string[] INFOTOWN_STR_FRONT2 = new string[] {
			"人气",
			"活动",
		};

		//----------------------------------------------------------------
		// アニメーション (フレーム数)

		// イベント画面のキャラクタが跳ねる高さ (2フレームごと)
		public readonly int[] EVENT_HAPPY_ANIME_OY = new int[] { 0, -4, -7, -9, -10, -9, -7, -4, 0, -3, -5, -3, 0 };
		/// <summary>
		/// EVENT_HAPPY_ANIME_OY above is an instance field and not static, so each SubForm holds
		/// its own copy. Its offsets start and end at 0 and reach a peak of -10. This sad table
		/// instead grows steadily to 5 over 9 entries and ends at 5, not 0.
		/// </summary>
		public static readonly int[] EVENT_SAD_ANIME_OY = new int[] { 0, 1, 2, 3, 3, 4, 4, 5, 5 };

		// リサイクル: 煙の開始, 消える, 煙の終了, 名前が消える
		public static readonly int[] ANIME_RECYCLE = new int[] { 10, 40, 50, 70 };
		// ストのボーナス獲得: 効果音, 終了
		public static readonly int[] ANIME_TMBONUS = new int[] { 20, 50 };
		// 対戦結果: ページの長さ, -1 は条件待ち (ANIME_TM_BATTLE_RESULT_00..99)
		public static readonly int[] ANIME_TM_BATTLE_RESULT_DATA = new int[] { 20, -1, -1, -1, 15, 20, 15, -1, 15, 30, 20 };
		// 開発: 最後の値で終了
		public static readonly int[] ANIME_DEVEL = new int[] { 20, 50, 80, 100 };
		// 開発結果 (ANMEDEVELRESULT_00..05 の区切り), 最後はカーソルが出る時間
		public readonly int[] ANIME_DEVEL_RESULT = new int[] { 10, 20, 30, 40, 50, 60 };
		// ランクアップ: ページごとの区切り
		public static readonly int[][] TOWNRANKUP_ANIME_ALL = new int[][] {
			new int[] { 20, 40 },
			new int[] { 30, 60 },
			new int[] { 20, 40 },
		};
		// 10人集合: 歩く時間, 終了
		public static readonly int[] MANYHUMAN_ANIME = new int[] { 40, 80 };
		// 仲良し: ページごとに飛ばす先のフレーム (PAGE_BEFRIEND_START..END)
		public static readonly int[] BEFRIEND_ANIME = new int[] { 40, 40, 40, 30, 30, 30, 30 };
		// ジャンプ: 跳ぶ, 着地, 終了
		public static readonly int[] CAP_JAMP_TIME = new int[] { 5, 15, 20 };
		// 仲良しアニメの状態の長さ (ANIMESTATE_ACTBEFRIEND_0..6)
		public static readonly int[] ANIME_ACTLVUP_BEFRIEND = new int[] { 10, 30, 10, 30, 10, 30, 20 };
		// ゲスト獲得アニメの状態の長さ (ANIMESTATE_ACTLVUP_0..2)
		public static readonly int[] ANIME_ACTLVUP_GETGUEST = new int[] { 10, 40, 20 };
		// ゲームルームの特別ボーナス1つの長さ
		public static readonly int[] ANIME_GAMEROOM_SPBONUS_ONE = new int[] { 10, 40 };
		// テナント強化の状態の長さ (ANIMESTATE_GAMESTREN_0..2)
		public static readonly int[] ANIME_GAMESTREN = new int[] { 10, 30, 20 };
		// ハイスコア挑戦の状態の長さ (ANIMESTATE_HSC2_0..40)
		public static readonly int[] ANIME_HIGHSCORE_CHALLENGE_NEWVER = new int[] { 20, 60, 20, 20, 60, 20, 20, 60, 20, 20, 30 };
		// 吹き出しの区切り: 1段目と3段目で吹き出しが出る
		public static readonly int[] ANIMESTATE_ACTBEFRIEND_FUKIDASHITIME = new int[] { 20, 50, 70, 100 };
		// 対戦結果のキャラクタのジャンプ時間
		public readonly int ANIME_TBR_JT = 12;

		//----------------------------------------------------------------
		// 吹き出し・文字

		public static readonly string[] APPEARGUEST_COMMENT = new string[] {
			"你好！",
			"这家店好热闹啊！",
			"听说这里很好玩！",
			"我来玩啦！",
		};
		/// <summary>
		/// This table holds four lines. HSCFUKIDASHI_END_STR below holds three lines each for the
		/// success row [0] and the failure row [1].
		/// </summary>
		public static readonly string[] HSCFUKIDASHI_STR = new string[] {
			"看我的！",
			"集中精神……",
			"就是现在！",
			"加油！",
		};
		// [0] 成功, [1] 失败
		public static readonly string[][] HSCFUKIDASHI_END_STR = new string[][] {
			new string[] { "太好了！", "成功了！", "完美！" },
			new string[] { "可惜……", "差一点！", "下次一定！" },
		};
		/// <summary>
		/// This is an instance field with four grades from 失败 up to 完胜, so a valid index runs from
		/// 0 to 3.
		/// </summary>
		public readonly string[] TMBATTLERESULT_RESULT_STR = new string[] { "失败", "惜败", "胜利", "完胜" };

		//----------------------------------------------------------------
		// 配置

		// ハイスコア挑戦の3台の位置
		public static readonly int[] HSCPOS_X = new int[] { 60, 120, 180 };
		// 横一列に並ぶゲストの端 ({2人のとき, 10人のとき})
		public static readonly int[] YOKOLINE_POS_L = new int[] { 90, 20 };
		/// <summary>
		/// Index 0 is for two guests and index 1 is for ten. For two guests the line spans 90 to
		/// 150, a width of 60; for ten it spans 20 to 220, a width of 200.
		/// </summary>
		public static readonly int[] YOKOLINE_POS_R = new int[] { 150, 220 };
		public static readonly int[] YOKOLINE_POS_L2 = new int[] { 80, 20 };
		/// <summary>
		/// This second pair widens the two-guest span to 80 to 160, a width of 80, and leaves the
		/// ten-guest span at 20 to 220.
		/// </summary>
		public static readonly int[] YOKOLINE_POS_R2 = new int[] { 160, 220 };
		// ランクアップのお祝いに並ぶ位置 {x, y, -, -, 向き}
		public static readonly int[][] TORUNRANKUP_POS2 = new int[][] {
			new int[] {  40, 150, 0, 0, 2 },
			new int[] { 200, 150, 0, 0, 1 },
			new int[] {  70, 165, 0, 0, 2 },
			new int[] { 170, 165, 0, 0, 1 },
			new int[] { 100, 180, 0, 0, 2 },
			new int[] { 140, 180, 0, 0, 1 },
			new int[] {  20, 175, 0, 0, 2 },
			new int[] { 220, 175, 0, 0, 1 },
		};
		/// <summary>
		/// This table holds each of 0 to 7 exactly once, the same count as the rows of
		/// TORUNRANKUP_POS2. Read as row indices, it starts with rows 4 and 5 at y 180 (x 100 and
		/// 140), then rows 2 and 3 at y 165, then rows 0 and 1 at y 150, and ends with the outer
		/// rows 6 and 7.
		/// </summary>
		public static readonly int[] TROLDER2 = new int[] { 4, 5, 2, 3, 0, 1, 6, 7 };

		//----------------------------------------------------------------
		// デバッグの獲得物

		public static readonly int[] CH_TYPE_GET = new int[] {
			TYPE_GET_OBJ, TYPE_GET_OBJ_FROM_CHARA, TYPE_GET_OBJ_FROM_AWARD, TYPE_GET_OBJ_FROM_AWARD_MANY,
			TYPE_GET_OBJ_FROM_TMAWARD, TYPE_GET_OBJ_FROM_HSC, TYPE_GET_OBJ_TOGATHER, TYPE_GET_OBJ_KUMAX, TYPE_GET_OBJ_WIN,
		};
		/// <summary>
		/// This array runs parallel to CH_TYPE_GET, with nine entries each in the same order, so
		/// entry i names screen type CH_TYPE_GET[i].
		/// </summary>
		public static readonly string[] CH_TYPE_GET_NAME = new string[] {
			"获得", "来自客人", "颁奖", "颁奖(多个)", "街头大赛奖", "高分挑战", "汇总", "最多点击", "直接获得",
		};
		/// <summary>
		/// ITEMGETTYPE_NAME, ITEMGETTYPE_VALUE and ITEMGETTYPE_VALUE2 each hold 13 entries in the
		/// same order.
		/// </summary>
		public static readonly string[] ITEMGETTYPE_NAME = new string[] {
			"金钱", "客人", "员工", "游戏机", "道具", "开发套件", "搬迁", "人气", "爱心", "开发点数", "活动", "制服", "特别角落",
		};
		/// <summary>
		/// These are the amounts for each entry. Entry 0 (金钱) gives 10000 and entry 7 (人气) gives
		/// 100, while the entries set to 0 give no amount from this table.
		/// </summary>
		public static readonly int[] ITEMGETTYPE_VALUE = new int[] { 10000, 1, 2, 1, 0, 0, 0, 100, 10, 10, 0, 0, 0 };
		/// <summary>
		/// Only entry 4 (道具) has a nonzero second amount, which is 3.
		/// </summary>
		public static readonly int[] ITEMGETTYPE_VALUE2 = new int[] { 0, 0, 0, 0, 3, 0, 0, 0, 0, 0, 0, 0, 0 };

		//----------------------------------------------------------------
		// 作業用

		/// <summary>Display switches handed to MapchipData.Draw_mapchip: [0] flags, [1] mode, [2] blink.</summary>
		public int[] gameDisplayParam = new int[3];

		/// <summary>Text of the shop clerk's help bubble; static like the other shopMode_helpMsg fields.</summary>
		public static string shopMode_helpMsg;
	}
}
