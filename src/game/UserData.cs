/*
 * Holds the game's save-data layouts, fixed tables and the lists, arrays and counters it keeps at
 * run time, all as members of one partial class. Most constants are slot numbers into flat int
 * arrays: a group such as TM_*, TTD_* or PL_* names each slot, and the matching *_MAX value is the
 * array length, one past the last slot. The constructor is private and calls Init, so only code
 * inside the class can create an instance; the static instance field holds it. Field initializers
 * run before the constructor body, so the jagged arrays below already exist when Init runs.
 */

using kairo;
using kairo.unity.m3d4;
using kairo.unity.m3d4.util3d;
using kairo.unity.ui;
using kairo.unity;
using java.lang;
using main;
using form;
using java.util;
using System.Runtime.CompilerServices;


//=================================================
//		アプリケーションデータクラス
//=================================================

namespace game
{
	//=======================================================
	//		システムクラス
	//=======================================================

	public partial class UserData
	{
		//======================================
		//		定数定義
		//======================================

		//変数群
		public const	int		EVA_MAX 		= 1000;		//最大評価
		/// <summary>
		/// EVA_LINE and EVA_LINE_VALUE both lie inside the 0 to EVA_MAX range; 800 is 80% of 1000
		/// and 250 is 25%.
		/// </summary>
		public const	int		EVA_LINE		= 250;		//評価基準数値
		public const	int		EVA_LINE_VALUE	= 800;		//評価基準数値つまり合格点

		public const	float	COLLISION_H	= 6f;			//当り半径

		/// <summary>
		/// Two collision ids, 0 and 1, so a collision check can tell the player from a move point.
		/// </summary>
		public const	int		COLLISIONID_PLAYER		= 0;
		public const	int		COLLISIONID_MOVEPOINT	= 1;

		//--------------------------------------------
		//		セーブデータ
		//--------------------------------------------

		//--------------------
		//値

		public const	int		TM_STATE				= 0;
		/// <summary>
		/// Slots 0 to 11 of one tournament record. TM_MAX at 12 is its length.
		/// </summary>
		public const	int		TM_STATECNT				= 1;
		public const	int		TM_MAKER				= 2;
		public const	int		TM_TMINDEX				= 3;
		public const	int		TM_GAMEPLAY_STATE		= 4;
		public const	int		TM_GAMEPLAY_STATECNT	= 5;
		public const	int		TM_LEADERID				= 6;
		public const	int		TM_GAMEPLAY_PLAYNUM_1P	= 7;
		public const	int		TM_GAMEPLAY_PLAYNUM_2P	= 8;
		public const	int		TM_GAMEPLAY_SCORE_1P	= 9;
		public const	int		TM_GAMEPLAY_SCORE_2P	= 10;
		public const	int		TM_FIRSTENEMYINDEX		= 11;
		public const	int		TM_MAX				= 12;

		//state

		public const	int		TMSTATE_NONE				= 0;
		/// <summary>
		/// State values run in the order listed. Values 1 to 12 are the first match, 13 to 22 the
		/// second and 23 to 25 the award and end.
		/// </summary>
		public const	int		TMSTATE_TM_START			= 1;
		public const	int		TMSTATE_CURTAIN_OPEN1		= 2;
		public const	int		TMSTATE_INTRODUCT			= 3;
		public const	int		TMSTATE_INTRODUCT2			= 4;
		public const	int		TMSTATE_APPEAR_ATEAM		= 5;
		public const	int		TMSTATE_APPEAR_BTEAM		= 6;
		public const	int		TMSTATE_GAME_START_PRIPARE	= 7;
		public const	int		TMSTATE_GAME_LETS_START		= 8;
		public const	int		TMSTATE_GAME_MAIN			= 9;
		public const	int		TMSTATE_GAME_MAIN_FINISH	= 10;
		public const	int		TMSTATE_GAME_MAIN_RESULT	= 11;
		public const	int		TMSTATE_CURTAIN_CLOSE1		= 12;

		/// <summary>
		/// From INTRODUCT2 onward, the second match repeats the first at an offset of 10. For
		/// example, APPEAR_ATEAM 5 becomes APPEAR_ATEAM2 15 and CURTAIN_CLOSE1 12 becomes
		/// CURTAIN_CLOSE2 22. CURTAIN_OPEN2 is 13, not 12, because the first match has the extra
		/// INTRODUCT step at 3 with no twin.
		/// </summary>
		public const	int		TMSTATE_CURTAIN_OPEN2		= 13;
		public const	int		TMSTATE_INTRODUCT2_2		= 14;
		public const	int		TMSTATE_APPEAR_ATEAM2		= 15;
		public const	int		TMSTATE_APPEAR_BTEAM2		= 16;
		public const	int		TMSTATE_GAME_START_PRIPARE2	= 17;
		public const	int		TMSTATE_GAME_LETS_START2	= 18;
		public const	int		TMSTATE_GAME_MAIN2			= 19;
		public const	int		TMSTATE_GAME_MAIN_FINISH2	= 20;
		public const	int		TMSTATE_GAME_MAIN_RESULT2	= 21;
		public const	int		TMSTATE_CURTAIN_CLOSE2		= 22;

		/// <summary>
		/// The final three states follow straight after CURTAIN_CLOSE2 22. TM_END at 25 is the
		/// highest tournament state.
		/// </summary>
		public const	int		TMSTATE_CURTAIN_OPEN3		= 23;
		public const	int		TMSTATE_AWARD				= 24;
		public const	int		TMSTATE_TM_END				= 25;

		/// <summary>
		/// This negative height offset goes with the curtain height below. Its sign is the opposite
		/// of TM_CURTAIN_H.
		/// </summary>
		public const	int		TM_CURTAIN_ADDH	= (-25);
		public const	int		TM_CURTAIN_H		= (0x77+0x1a);	//(145)カーテンの縦幅

		/// <summary>
		/// Stage durations for the tournament sequence. They use the same unit as whatever counter
		/// they are compared with.
		/// </summary>
		public const	int		TMTIME_WINDOW_OPEN	= 12;
		public const	int		TMTIME_APPEAR				= 60;
		public const	int		TMTIME_LETSSTART			= 50;

		//大会入賞コマンダー
		public const	int		TMAWARD_OX				= 7600;
		public const	int		TMAWARD_OY				= 16700;
		public const	int		TMAWARD_MA_W			= 1000;
		public const	int		TMAWARD_MA_H			= 1000;
		public const	int		TMAWARD_TOPOX			= 300;

		//-----------------------------------
		//大会成績テーブル
		//-----------------------------------

		public const	int		TMTEAM_NUM				= 0;
		public const	int		TMTEAM_RESULT			= 1;
		public const	int		TMTEAM_MAX				= (2);


		//------------------------------
		// 活動種別
		//------------------------------

		public const	int		ACTCAP_CONTENT			= 0;	//活動内容（つづきからの復元）
		public const	int		ACTCAP_GAME				= 1;	//ゲーム
		public const	int		ACTCAP_STATE			= 2;	//状態
		public const	int		ACTCAP_STATECNT			= 3;	//状態カウンタ
		public const	int		ACTCAP_MAX				= (4);

		/// <summary>
		/// Values for the content slot, 0 to 2. ACTCAPCONTENT_MAX 3 is the count.
		/// </summary>
		public const	int		ACTCAPCONTENT_CAPTURE			= 0;	//キャプチャー
		public const	int		ACTCAPCONTENT_INTERATION		= 1;	//アクティブ
		public const	int		ACTCAPCONTENT_INTRODUCTION		= 2;	//ローテーション
		public const	int		ACTCAPCONTENT_MAX				= (3);
		
		/// <summary>
		/// State values for the ACTCAP_STATE slot: 0 means idle and 1 means active.
		/// </summary>
		public const	int		ACTCAPSTATE_NONE				= 0;
		public const	int		ACTCAPSTATE_ACT					= 1;

		/// <summary>
		/// Comment kinds 0 to 2 share their numbers with the content kinds above, so a content
		/// value can be used directly as a comment index. COMMON at 3 is the one extra kind.
		/// </summary>
		public const	int		ACTCAPCOMMENT_CAPTURE			= 0;	//キャプチャー
		public const	int		ACTCAPCOMMENT_INTERACTION		= 1;	//アクティブ
		public const	int		ACTCAPCOMMENT_INTRODUCTION		= 2;	//ローテーション
		public const	int		ACTCAPCOMMENT_COMMON			= 3;	//共通

		//------------------------------
		// 大会戦績
		//------------------------------

		public const	int		TTD_NUM_JOIN			= 0;	//参加回数
		public const	int		TTD_NUM_VICTORY			= 1;	//優勝回数
		public const	int		TTD_NUM_LOSE_CONTINUE	= 2;	//連敗回数

		public const	int		TTD_DATA_POINT			= 3;	//ポイント
		public const	int		TTD_DATA_RANK			= 4;	//最終結果
		public const	int		TTD_DATA_BATTLEPOINT	= 5;	//最終結果

		/// <summary>
		/// Rank win counts run from F at 6 to S at 12. The slot for rank r (0 is F, 6 is S) is
		/// TTD_WINNUM_RANK_F + r. For example, rank C is 6 + 3 = 9.
		/// </summary>
		public const	int		TTD_WINNUM_RANK_F	= 6;
		public const	int		TTD_WINNUM_RANK_E	= 7;
		public const	int		TTD_WINNUM_RANK_D	= 8;
		public const	int		TTD_WINNUM_RANK_C	= 9;
		public const	int		TTD_WINNUM_RANK_B	= 10;
		public const	int		TTD_WINNUM_RANK_A	= 11;
		public const	int		TTD_WINNUM_RANK_S	= 12;

		/// <summary>
		/// TTD_MAX 13 is the record length. TTD_RANK_MAX 6 is the offset of S from F (12 - 6), not
		/// the number of ranks, which is 7.
		/// </summary>
		public const	int		TTD_MAX					= 13;
		public const	int		TTD_RANK_MAX			= 6;

		public java.util.Vector activityCapList_;	// 活動一覧

		/// <summary>
		/// Two modes, 0 and 1.
		/// </summary>
		public const	int		ACTM_MODE_ONE		= 0;
		public const	int		ACTM_MODE_THREE		= 1;

		/// <summary>
		/// The nine slots form three groups of three: interaction at 0 to 2, experience at 3 to 5
		/// and capture at 6 to 8. Each group has a value, a running sum and a level.
		/// </summary>
		public const	int		ACTM_INTERACTION_VALUE	= 0;
		public const	int		ACTM_INTERACTION_VALUESUM	= 1;
		public const	int		ACTM_INTERACTION_LV	= 2;

		public const	int		ACTM_EXPERIENCE_VALUE		= 3;
		public const	int		ACTM_EXPERIENCE_VALUESUM	= 4;
		public const	int		ACTM_EXPERIENCE_LV			= 5;

		public const	int		ACTM_CAPTURE_VALUE		= 6;
		public const	int		ACTM_CAPTURE_VALUESUM	= 7;
		public const	int		ACTM_CAPTURE_LV			= 8;

		/// <summary>
		/// Offsets within one meter group: value, sum, level and an event-change slot. For example,
		/// experience level is slot 3 + ACTM_LV = 5. ACTM_MAX 4 counts the extra LV_EVENTCH slot,
		/// which the nine-slot layout above has no place for.
		/// </summary>
		public const	int		ACTM_VALUE		= 0;
		public const	int		ACTM_VALUESUM	= 1;
		public const	int		ACTM_LV			= 2;
		public const	int		ACTM_LV_EVENTCH	= 3;
		public const	int		ACTM_MAX		= 4;

		// 活動メーター
		public int[] actMeter_;	// 活動メーター

		/// <summary>
		/// Jagged array of 12 (months) by 5 by 2 ints, all zero at creation. The middle size, 5, matches
		/// RECORD_ID_GAMEMACHINE to RECORD_ID_ELSE (0 to 4).
		/// </summary>
		public int[][][] records_ = java.util.JTool.MakeArray<int[][][]>(GameForm.YEAR_MONTH, RECORD_ID_END, 2);

		/// <summary>
		/// RECORD_ID_END 5 is the count of record kinds, one past the last id, and equals the
		/// middle size of records_.
		/// </summary>
		public const	int		RECORD_ID_GAMEMACHINE	= 0;
		public const	int		RECORD_ID_ACTIVITY		= 1;
		public const	int		RECORD_ID_CLERK			= 2;
		public const	int		RECORD_ID_SHOP			= 3;
		public const	int		RECORD_ID_ELSE			= 4;
		public const	int		RECORD_ID_END			= 5;

		// 小売メーター
		public int[] shopMeter_;	// 小売メーター

		// 自動ドア一覧
		public java.util.Vector autoDoorList_;	// 自動ドア

		// マップ本家床ＩＤ
		public int mapchipFloorId_;	// マップ本家床ＩＤ

		/// <summary>
		/// Activity levels run from 1 to 99 inclusive.
		/// </summary>
		public	const	int		ACTMLV_MIN				= 1;
		public	const	int		ACTMLV_MAX				= (99);

		/// <summary>
		/// The shop meter uses the same first three offsets as ACTM_VALUE, ACTM_VALUESUM and
		/// ACTM_LV, but has no event-change slot, so its length is 3.
		/// </summary>
		public	const	int		SHOPM_VALUE		= 0;
		public	const	int		SHOPM_VALUESUM	= 1;
		public	const	int		SHOPM_LV		= 2;
		public	const	int		SHOPM_MAX		= 3;

		/// <summary>
		/// Shop levels run from 1 to 99 inclusive, the same range as activity levels.
		/// </summary>
		public	const	int		SHOPLV_MIN				= 1;
		public	const	int		SHOPLV_MAX				= (99);

		/// <summary>
		/// Floor indices count downward: the top floor, 3F, is 0 and the basement, B1F, is 3.
		/// </summary>
		public	const	int		FLOORUSE_3F				= 0;
		public	const	int		FLOORUSE_2F				= 1;
		public	const	int		FLOORUSE_1F				= 2;
		public	const	int		FLOORUSE_B1F			= 3;

		/// <summary>
		/// 30 rows by 10 columns. It can use TPPLAY_STOCK_NUM and TPPLAY_ID_END, which are declared
		/// further down, because C# resolves constants at compile time, whatever their order in the
		/// file.
		/// </summary>
		public int[][] tpplay_stock = java.util.JTool.MakeArray<int[][]>(TPPLAY_STOCK_NUM, TPPLAY_ID_END);

		public int[] grGuestAry_;	// ゲームゲストを格納

		public int[] grData_;			//ランキング

		/// <summary>
		/// Outer size TPCLEAR_MAX 2, one block for each of TPCLEAR_TRANK and TPCLEAR_QRANK, each of
		/// 7 by 2 ints.
		/// </summary>
		public  int[][][] 	tpClear_ = java.util.JTool.MakeArray<int[][][]>(TPCLEAR_MAX, 7, 2);

		/// <summary>
		/// GRDATA_MAX 1: ranking data has a single slot, GRDATA_GAME.
		/// </summary>
		public	const	int		GRDATA_GAME				= 0;
		public	const	int		GRDATA_MAX				= (1);

		public 	java.util.Vector benchTask_;

		/// <summary>
		/// Index layout for the upkeep array: character, game machine and activity. UPKEEPIDX_MAX 3
		/// is its length.
		/// </summary>
		public	const	int		UPKEEPIDX_CHARA			= 0;
		public	const	int		UPKEEPIDX_GAMEMACHINE	= 1;
		public	const	int		UPKEEPIDX_ACTIVITY		= 2;
		public	const	int		UPKEEPIDX_MAX			= 3;

		public	const	int		TMJOINMODE_USER			= 0;
		public	const	int		TMJOINMODE_AUTO			= 1;

		/// <summary>
		/// The join mode is fixed at compile time. Because TMJOINMODE is const, any comparison with
		/// TMJOINMODE_AUTO is known at compile time to be false.
		/// </summary>
		public	const	int		TMJOINMODE				= (TMJOINMODE_USER);		//大会の参加モード


		/// <summary>
		/// Six-slot layout for one development entry. DEVELPARAM_STATE holds one of the
		/// DEVELPARAMSTATE_* values below.
		/// </summary>
		public	const	int		DEVELPARAM_DEVELOPER	= 0;
		public	const	int		DEVELPARAM_GAME			= 1;
		public	const	int		DEVELPARAM_ITEM1		= 2;
		public	const	int		DEVELPARAM_STATE		= 3;
		public	const	int		DEVELPARAM_STARTWEEKNUM	= 4;
		public	const	int		DEVELPARAM_DEVELNUM		= 5;
		public	const	int		DEVELPARAM_MAX			= 6;

		//state
		public	const	int		DEVELPARAMSTATE_NOTHING			= 0;
		public	const	int		DEVELPARAMSTATE_DEVEL_FINISH	= 1;
		public	const	int		DEVELPARAMSTATE_DEVELPARAUP_FINISH	= 2;
		public	const	int		DEVELPARAMSTATE_LOCATIONTEST	= 3;

		//---------
		//	聖タワー記録
		//---------

		public	const	int		TPPLAY_ID_TOWNRANK		= 0;
		public	const	int		TPPLAY_ID_POPULAR		= 1;
		public	const	int		TPPLAY_ID_CHARANUM		= 2;
		public	const	int		TPPLAY_ID_TENANTNUM		= 3;
		public	const	int		TPPLAY_ID_QUESTNUM		= 4;
		public	const	int		TPPLAY_ID_DOWNNUM		= 5;
		public	const	int		TPPLAY_ID_MPOTNUM		= 6;
		public	const	int		TPPLAY_ID_INCOME_TENANT	= 7;
		public	const	int		TPPLAY_ID_INCOME_MONSTER= 8;
		public	const	int		TPPLAY_ID_INCOME_CHARA	= 9;
		public	const	int		TPPLAY_ID_END			= 10;

		/// <summary>
		/// Row count of tpplay_stock.
		/// </summary>
		public	const	int		TPPLAY_STOCK_NUM		= 30;

		//---------
		//	聖タワークリア記録
		//---------

		public	const	int		TPCLEAR_TRANK			= 0;
		public	const	int		TPCLEAR_QRANK			= 1;
		public	const	int		TPCLEAR_MAX				= 2;

		/// <summary>
		/// Two-slot bench task entry: a uid and a count.
		/// </summary>
		public	const	int		BENCHTASKIDX_UID		= 0;
		public	const	int		BENCHTASKIDX_NUM		= 1;
		public	const	int		BENCHTASKIDX_MAX		= 2;

		public	const	int		BENCHUSE_SPRATE			= 0;

		public int[] tmTotalData_;
		

		public int buildNum_;		//建設数

		/// <summary>
		/// Each rate table holds two values, with the smaller first.
		/// </summary>
		private int[]	APPEAR_RATE	= new int[2]{60,160};
		private int[]	APPEAR_RATE2	= new int[2]{5,20};
		private int[]	APPEAR_RATE3	= new int[2]{100,250};

		/// <summary>
		/// Two slots, the same length as the APPEAR_RATE tables.
		/// </summary>
		public int[] appearRate = new int[2];

		java.util.Vector	appearList = new java.util.Vector();

		/// <summary>
		/// Tournament appearance pair. Like the others, it holds two values with the smaller first.
		/// </summary>
		private int[]	APPEAR_TM_RATE	= new int[2]{70,300};

		public int popularActBonus_;

		/// <summary>
		/// Its slots match the ACTCAP_* layout (0 content, 1 game, 2 state), and ACTCAP_STATECNT at
		/// 3 also fits inside ACTCAP_MAX.
		/// </summary>
		public int[] activityCapData_;  //0~index 1~gameid 2~state

		/// <summary>
		/// Unlike the constants, this limit is a plain instance field and can be changed at run
		/// time.
		/// </summary>
		public int PASSER_LIMIT		= 22;
		
		/// <summary>
		/// Two fixed y offsets for passers-by, 12 apart.
		/// </summary>
		private int[] GALLERY_PASSER_OY = new int[2]{152, 164};

		/// <summary>
		/// Passer rate pair, with the smaller value first.
		/// </summary>
		public int[] PASSER_RATE	= new int[2]{20,50};

		/// <summary>
		/// appearCnt starts at 0 on every new instance.
		/// </summary>
		int	appearCnt				= 0;
		public int appear_guestSum;
		public int appear_guestNowNum;
		public int appear_guestRate;

		/// <summary>
		/// isBuildArea and isDispBtmBar both start false. cntDispBtmBar starts at 0.
		/// </summary>
		public bool isBuildArea			= false;

		public bool 	isDispBtmBar	= false;

		public int cntDispBtmBar	= 0;

		/// <summary>
		/// Private constant, usable only inside this class.
		/// </summary>
		const	int		N = 5;

		/// <summary>
		/// Static fields are shared by every instance and hold their value across any number of
		/// instances.
		/// </summary>
		public  static 	main.AppData 				apdat_;

		private static UserData instance;

		public kairo.unity.ui.Canvas	canvas_;

		//ランキングを表示するゲスト配列
		public int[] hscGuestAry_;

		/// <summary>
		/// Kept as a long, so ranking points can exceed the int range.
		/// </summary>
		public long	ranking_point;	// ポイント

		int	tmAppearRate_ = 0;						//出現レート

		form.FormManager	formMan_;

		/// <summary>
		/// One Vector per entry. The array itself is null until something assigns it.
		/// </summary>
		public java.util.Vector[] playerList_;				//0:AチームxPlayerList

		public 	TournamentManager	tournamentManager_;	//トーナメント管理

		public bool isDrawBackAlpha			= false;

		//目標
		public const	int		TM_AFTER_GET_HEART	= 30;
		/// <summary>
		/// Marks an empty slot. Valid indices start at 0, so -1 never clashes with a real index.
		/// </summary>
		public const	int		DATA_NONE	= (-1);

		public java.util.Vector gameMachineList_;

		public java.util.Vector gameDataList_;

		public java.util.Vector clerkList_;

		public int heartNum_;

		public int develPointNum_;	// 開発ポイント

		/// <summary>
		/// Fixed joining cost.
		/// </summary>
		public const	int		GAMEDAY_JOINCOST	= 10;

		public int[] gameClearNum_;

		public java.util.Vector	tHoldList_;				//指名リスト

		public int[] tHold_;

		public int[] TournamentData;

		/// <summary>
		/// Shared static display references. They start null, so readers must check them before
		/// use.
		/// </summary>
		public 	static 	Human	dispHuman_		= null;
		public 	static 	GameMachine	dispGameMachine1_	= null;
			public 	static 	GameMachine	dispGameMachine2_	= null;

		//コリジョン

		public static kairo.unity.m3d4.util3d.Vector3D[][]		COLLISION_GPOS;

		public static int[][][]	COLLISION_SPOS;


		/// <summary>
		/// Ten rows of four zeros. Each row is its own array, so a row can be overwritten without
		/// touching the others.
		/// </summary>
		private int[][]	temp_collisionData	= new int[10][]{

			new int[]{0,0,0,0},
			new int[]{0,0,0,0},
			new int[]{0,0,0,0},
			new int[]{0,0,0,0},
			new int[]{0,0,0,0},
			new int[]{0,0,0,0},
			new int[]{0,0,0,0},
			new int[]{0,0,0,0},
			new int[]{0,0,0,0},
			new int[]{0,0,0,0},
		};

		//色
		private int[] CR_COLOR	= new int[]{
				kairo.unity.ui.Graphics.GetColorOfRGB(255, 164,  0), 
				kairo.unity.ui.Graphics.GetColorOfRGB(255, 206, 16), 
				kairo.unity.ui.Graphics.GetColorOfRGB(255, 248, 64), 
				kairo.unity.ui.Graphics.GetColorOfRGB(255, 206, 16), 
			};


		/// <summary>
		/// The message list exists from construction, so adding to it needs no null check.
		/// </summary>
		public java.util.Vector btmBarMsgList_	= new java.util.Vector();


		/// <summary>
		/// Message modes: arrive is 0 and depart is 1.
		/// </summary>
		public	const	int		BTMBARMSG_MODE_ARRIVE		= 0;
		public	const	int		BTMBARMSG_MODE_DEPART		= 1;

		/// <summary>
		/// Private compile-time switch. Since it is false, code testing it can never take its true
		/// branch.
		/// </summary>
		private const bool	BTMBAR_ALLDISP	= false;

		public	const	int		DISPBTMBAR_ANIME			= 6;
		public	const	int		EFFBTMBAR_POPULAR			= 50;


		/// <summary>
		/// Bottom-bar types start at 1, so a zero value matches none of them.
		/// </summary>
		public	const	int		BTMBAR_TYPE_BAR		= 1;
		public	const	int		BTMBAR_TYPE_POPUP	= 2;
		public	const	int		BTMBAR_TYPE_MPLAN	= 3;

		//-----------------------------------
		//
		//	イベントフラグ
		//
		//-----------------------------------

		public	const	int		EVENTFLG_MENU_ASSOCIATION		= 1;
		public	const	int		EVENTFLG_MENU_ASSOCIATION_NEW	= 2;
		
		public	const	int		EVENTFLG_MENU_HIGHSCORE			= 4;
		public	const	int		EVENTFLG_MENU_HIGHSCORE_NEW		= 8;

		public	const	int		EVENTFLG_MENU_RIVAL				= 16;
		public	const	int		EVENTFLG_MENU_RIVAL_NEW			= 32;

		/// <summary>
		/// INVERSION at 64 is paired with INSPIRE_NEW at 128.
		/// </summary>
		public	const	int		EVENTFLG_MENU_INVERSION			= 64;
		public	const	int		EVENTFLG_MENU_INSPIRE_NEW		= 128;

		public	const	int		EVENTFLG_MENU_GAMEROOM			= 256;
		public	const	int		EVENTFLG_MENU_GAMEROOM_NEW		= 512;


		public	const	int		EVENTFLG_MENU_DEVELOP			= 1024;
		public	const	int		EVENTFLG_MENU_DEVELOP_NEW		= 2048;

		public	const	int		EVENTFLG_MENU_SHOP				= 4096;
		public	const	int		EVENTFLG_MENU_SHOP_NEW			= 8192;

		/// <summary>
		/// ACTIVITY_FINISH is bit 14 and has no _NEW partner.
		/// </summary>
		public	const	int		EVENTFLG_ACTIVITY_FINISH		= 16384;

		public	const	int		EVENTFLG_MOVETENANT				= 32768;
		public	const	int		EVENTFLG_MOVETENANT_NEW			= 65536;

		/// <summary>
		/// RANKUP_OK, bit 17, is the highest flag. All flags fit in bits 0 to 17 of the int
		/// eventActFlg_.
		/// </summary>
		public	const	int		EVENTFLG_RANKUP_OK				= 131072;

		public int eventActFlg_;					// イベントアクティブフラグ

		// 現在のランク
		public int nowRank_;

		//-----------------------------------
		//
		//	クリアポイント
		//
		//-----------------------------------
		public long[][] clear_point	= java.util.JTool.MakeArray<long[][]>(CP_MAX, 2);

		//--------------------------------

		public	const	int		CP_MONEY				= 0;
		public	const	int		CP_STOREPOPULAR			= 1;
		public	const	int		CP_ACTIVITYLV			= 2;
		public	const	int		CP_GUEST_LVSUM			= 3;
		public	const	int		CP_GUEST_GOODFRIENDNUM	= 4;
		public	const	int		CP_GAME_DISCOVER		= 5;
		public	const	int		CP_TM_WINNUM			= 6;
		public	const	int		CP_HSC_WINNUM			= 7;
		public	const	int		CP_MAX					= (8);

		/// <summary>
		/// The weights differ greatly in scale. For example, 200000 money times 0.005 gives 1000,
		/// the same as one activity level times 1000. Each literal is a double cast to float, so
		/// 0.005 is stored as the nearest float, not exactly.
		/// </summary>
		public	const	float	W_MONEY				= (float)0.005;
		public	const	float	W_STOREPOPULAR		= (float)3.0;
		public	const	float	W_ACTIVITYLV		= (float)1000.0;
		public	const	float	W_GUEST_LVSUM		= (float)10.0;
		public	const	float	W_GUEST_GOODFRIENDNUM		= (float)20.0;
		public	const	float	W_GAME_DISCOVER		= (float)500.0;
		public	const	float	W_TM_WINNUM		= (float)100.0;
		public	const	float	W_HSC_WINNUM		= (float)100.0;

		public java.util.Vector trwin_ = new java.util.Vector();

		//-----------------------------------
		//	ポップアップＩＤ
		//-----------------------------------

		public	const	int		PUPID_GET_ITEM				= 0;
		public	const	int		PUPID_GET_TROPHY			= 1;
		public	const	int		PUPID_KEEPCOST				= 2;
		public	const	int		PUPID_AUTOSTOCKCOST			= 3;
		public	const	int		PUPID_SHOP_STOCK			= 4;
		public	const	int		PUPID_GET_MONEY				= 5;
		public	const	int		PUPID_GET_ACTIVITY			= 6;
		public	const	int		PUPID_GET_ACTIVITY2			= 7;
		public	const	int		PUPID_ADD_ENTRY				= 8;
		public	const	int		PUPID_ADD_MENU				= 9;
		public	const	int		PUPID_ADD_RIVAL				= 10;
		public	const	int		PUPID_GET_HEART				= 11;
		public	const	int		PUPID_GET_DEVEL				= 12;
		public	const	int		PUPID_GET_GAME				= 13;
		public	const	int		PUPID_ACTIVITY_START		= 14;
		public	const	int		PUPID_ACTIVITY_BONUS		= 15;
		public	const	int		PUPID_GUEST_LVUP			= 16;
		public	const	int		PUPID_GUEST_TMRANKUP		= 17;
		public	const	int		PUPID_EMPLOY				= 18;
		public	const	int		PUPID_GAMEDEVEL_START		= 19;
		public	const	int		PUPID_GAME_RECYCLE			= 20;
		public	const	int		PUPID_SERVICE				= 21;
		public	const	int		PUPID_HSC_FIND				= 22;
		public	const	int		PUPID_GET_ITEM1				= 23;
		public	const	int		PUPID_GET_ITEM2				= 24;
		public	const	int		PUPID_CREAN_PRIZE0			= 25;
		public	const	int		PUPID_START_LOCATIONTEST	= 26;
		public	const	int		PUPID_ABLE_MOVETENANT		= 27;
		public	const	int		PUPID_RANKUP_OK				= 28;

		/// <summary>
		/// Month window states. NOTDISP is 0, so a zeroed state means the window is not shown.
		/// </summary>
		public	const	int		MWSTATE_NOTDISP		= 0;
		public	const	int		MWSTATE_MONSTER		= 1;
		public	const	int		MWSTATE_INCOME		= 2;
		public	const	int		MWSTATE_ACTIVITY	= 3;
		public	const	int		MWSTATE_NEXTSEASON	= 4;
		public	const	int		MWSTATE_POPULAR		= 5;

		/// <summary>
		/// The state and its counter are separate fields and change together.
		/// </summary>
		public int monthWindowState_;			// 月がわりウィンドウ状態
		public int monthWindowStateCnt_;			// 月がわりウィンドウ状態

		public int monthCnt_;

		public	const	int		MWANIME_STATE_START	= (2);

		public int monthSellTop;	//月間ヒット商品

		//-----------------------------------
		//月間表示
		//-----------------------------------

		public const	int		MDISP_ADD				= 1;
		public const	int		MDISP_SUB				= 2;
		public const	int		MDISP_SUM				= 3;
		public const	int		MDISP_CHARADATAID		= 4;
		public const	int		MDISP_ACTIVITY_ADV		= 5;
		public const	int		MDISP_ACTIVITY_SERVICE	= 6;
		public const	int		MDISP_POPU_OLD			= 7;
		public const	int		MDISP_POPU_NOW			= 8;
		public const	int		MDISP_POPU_ADD			= 9;
		public const	int		MDISP_POPU_MSGID		= 10;
		public const	int		MDISP_MAX				= (11);

		/// <summary>
		/// Three arrays that share the MDISP_* index layout.
		/// </summary>
		public int[] monthDispData_;
		public int[] monthDispDataHigh_;
		public bool[] monthDispDataHighFlg_;

		public int extendNum_;
		public int extendAbleNum_;

		public bool isTmJoin_exhibitionMatch_;

		public int hscAchieveNum_;

		public int grNum_;

		public int appear_rate;

		//-----------------------------------
		//新築イベント
		//-----------------------------------

		public int[] develParam_;
		/// <summary>
		/// A typed Vector whose elements are int[][].
		/// </summary>
		public java.util.Vector<int[][]> develBtmItemList_;

		//-----------------------------
		//	建築ブロック（道路系統）
		//-----------------------------
		public java.util.Vector develRoadItemList;

		public int[] ary_develAdd_;
		public int uniformFlag_;

		//-----------------------------------
		//	活動強化試験
		//-----------------------------------

		public int[] activityEffUp_;

		//-----------------------------------
		//	維持費
		//-----------------------------------

		public int[] upKeep_;

		//-----------------------------------

		public int[] mPlan_;

		/// <summary>
		/// Two-slot plan record: a state and its counter. MPLAN_MAX 2 is its length.
		/// </summary>
		public	const	int		MPLAN_STATE			= 0;
		public	const	int		MPLAN_STATECNT		= 1;
		public	const	int		MPLAN_MAX			= 2;

		/// <summary>
		/// Plan state values. NONE is 0, the value of a zeroed array.
		/// </summary>
		public	const	int		MPLANSTATE_NONE		= 0;
		public	const	int		MPLANSTATE_UPDATE	= 1;

		public int[] pRankMonth_;

		//-----------------------------------
		//	リストなど
		//-----------------------------------

		public java.util.Vector dList_;

		//-----------------------------------
		//	ロケーションテスト
		//-----------------------------------

		public	const	int		LOCATIONTESTPARAM_ARY_GUESTDATAID	= (0);
		public	const	int		LOCATIONTESTPARAM_ARY_MSG_INDEX0		= (1);
		public	const	int		LOCATIONTESTPARAM_ARY_MSG_INDEX1		= (2);
		public	const	int		LOCATIONTESTPARAM_ARY_MSG_INDEX2		= (3);
		public	const	int		LOCATIONTESTPARAM_ARY_UPICON_TYPE		= (4);
		public	const	int		LOCATIONTESTPARAM_ARY_UPICON_TYPEINDEX	= (5);
		public	const	int		LOCATIONTESTPARAM_ARY_UPICON_VALUE		= (6);
		public	const	int		LOCATIONTESTPARAM_ARY_SCORE				= (7);
		public	const	int		LOCATIONTESTPARAM_ARY_MAX				= (8);

		public java.util.Vector locationTestParamList_;

		//-----------------------------------
		//	ローテーション
		//-----------------------------------

		public java.util.Vector creanItemAutoStockList_;
		public java.util.Vector save_develItemList_;

		public string tmTeamName_		= "愉快的朋友们";

		//-----------------------------------
		//
		//
		//	処理
		//
		//
		//-----------------------------------

		public int newGame_gender_;		// 性別

		/// <summary>
		/// Static, so every instance shares the same extension direction and distance.
		/// </summary>
		public static int ch_extension_direct, ch_extension_dis;	// 増築方向

		/// <summary>
		/// Extension directions 0 to 2. EXTENSIONMODE_MAX 3 is the count.
		/// </summary>
		public	const	int		EXTENSIONMODE_LEFT		= 0;
		public	const	int		EXTENSIONMODE_UP		= 1;
		public	const	int		EXTENSIONMODE_RIGHT		= 2;
		public	const	int		EXTENSIONMODE_MAX		= 3;

		/// <summary>
		/// Private, so only this class can create an instance. Field initializers above run before
		/// this body, so Init sees records_, tpplay_stock, tpClear_ and clear_point already
		/// allocated.
		/// </summary>
		private 	UserData()
		{
			Init();
		}

		public	int		frame_ = 0;

		int[] deserialize_clerkList_;

		public bool[][] isExistGameSettingLvInfo;

		public	java.util.Vector	zsortList	= new java.util.Vector();


		/// <summary>
		/// Two-element scratch arrays, created once for each instance.
		/// </summary>
		int[] 	d1	= new int[2];
		int[] 	d2	= new int[2];

		//--------------------------
		//	自動ドア
		//--------------------------

		public	const	int		ADIDX_ADDRESS_X		= 0;
		public	const	int		ADIDX_ADDRESS_Y		= 1;
		public	const	int		ADIDX_INFO			= 2;
		public	const	int		ADIDX_DOORCNT		= 3;
		public	const	int		ADIDX_OPENWAIT		= 4;
		public	const	int		ADIDX_MAX			= 5;

		/// <summary>
		/// Door timing: open time 10 and open wait 40, in the same unit as ADIDX_DOORCNT and
		/// ADIDX_OPENWAIT.
		/// </summary>
		public	const	int		AUTODOOR_OPENTIME	= 10;
		public	const	int		AUTODOOR_OPENWAIT	= 40;

		private const int AUTODOOR_AROUNDLEN = 1;

		/// <summary>
		/// 999 sits far above the award states, which end at 11, so a finished animation can never
		/// be mistaken for a running one.
		/// </summary>
		public	const	int		ANIMESTATE_FINISH = 999;

		public const	int		ANIMETYPE_TM_AWARDS	= (0);
		//大会受賞者発表

		public const	int		ANIMESTATE_AWARD_0_WAIT			= (0);
		public const	int		ANIMESTATE_AWARD_1_MOVERIGHT	= (1);
		public const	int		ANIMESTATE_AWARD_2_WAIT					= (2);
		public const	int		ANIMESTATE_AWARD_3_CONGRATULATION	= (3);
		public const	int		ANIMESTATE_AWARD_34_HAND1		= (4);
		public const	int		ANIMESTATE_AWARD_35_HAND2		= (5);
		public const	int		ANIMESTATE_AWARD_4_WAIT					= (6);

		public const	int		ANIMESTATE_AWARD_5_THANK	= (7);
		public const	int		ANIMESTATE_AWARD_6_WAIT			= (8);
		public const	int		ANIMESTATE_AWARD_7_THROW	= (9);
		public const	int		ANIMESTATE_AWARD_8_WAIT			= (10);
		public const	int		ANIMESTATE_AWARD_9_GLAD		= (11);

		/// <summary>
		/// Static and private, shared by all instances.
		/// </summary>
		static java.util.Vector[] buildList;

		/// <summary>
		/// Four-slot animation record: state, counter, a value and its displayed value.
		/// </summary>
		public const	int		ANIME_STATE		= 0;
		public const	int		ANIME_STATECNT	= 1;
		public const	int		ANIME_VALUE1	= 2;
		public const	int		ANIME_VALUE1_DISP	= 3;
		public const	int		ANIME_MAX		= 4;

		/// <summary>
		/// Five slots, 0 to 4. There is no matching MAX constant.
		/// </summary>
		public const	int		RTWIN_TYPE				= (0);
		public const	int		RTWIN_STATE				= (1);
		public const	int		RTWIN_STATECNT			= (2);
		public const	int		RTWIN_VALUE1				= (3);
		public const	int		RTWIN_VALUE2				= (4);

		public const	int		RTWINTYPE_GOODFRIEND	= (0);

		/// <summary>
		/// Window lifecycle values: appear 0, normal 1 and disappear 2.
		/// </summary>
		public const	int		RTWINSTATE_APPEAR			= (0);
		public const	int		RTWINSTATE_NORMAL			= (1);
		public const	int		RTWINSTATE_DISAPPEAR		= (2);

		/// <summary>
		/// Six-slot hold entry. THOLD_STATE holds one of the THOLDSTATE_* values below.
		/// </summary>
		public const	int		THOLD_STATE			= (0);
		public const	int		THOLD_STATECNT			= (1);
		public const	int		THOLD_ENTRYCH_CNT			= (2);
		public const	int		THOLD_TM_MAKER			= (3);
		public const	int		THOLD_TM_TMINDEX		= (4);
		public const	int		THOLD_TM_MONTH			= (5);
		public const	int		THOLD_MAX				= (6);
		//
		public const	int		THOLDSTATE_NONE			= (0);
		public const	int		THOLDSTATE_ENTRY			= (1);

		/// <summary>
		/// Ids are not contiguous: 0, 1 and then 36.
		/// </summary>
		public const	int		MAINRTID_ENTRY			= 0;

		public const	int		MAINRTID_GOODFRIEND		= 1;
		public const	int		MAINRTID_H_ENTRY			= 36;

		//-----------------------------------------------------
		//ギャラリー用
		//-----------------------------------------------------

		private java.util.Vector galleryList_=new java.util.Vector();

		private java.util.Vector guestList = new java.util.Vector();

		//=====================================
		//
		//		ギャラリー
		//
		//=====================================

		public	const	int		GALLERY_DATA			= 0;
		public	const	int		GALLERY_PX				= 1;
		public	const	int		GALLERY_PY				= 2;
		public	const	int		GALLERY_ACTSTATE		= 3;
		public	const	int		GALLERY_ACTSTATECNT		= 4;
		public	const	int		GALLERY_FUKIDASHICNT	= 5;
		public	const	int		GALLERY_FUKIDASHIINDEX	= 6;
		public	const	int		GALLERY_PASSER_DIRECT	= 7;
		public	const	int		GALLERY_MAX				= 8;

		public 	const	int		HEARTBAR_H				= 15;

		/// <summary>
		/// Gallery actions: 0 standing, 1 jumping and 2 passing by.
		/// </summary>
		public	const	int		GALLERYACTSTATE_TATI	= 0;
		public	const	int		GALLERYACTSTATE_JAMP	= 1;
		public	const	int		GALLERYACTSTATE_PASSER	= 2;

		/// <summary>
		/// Jump timing: a duration of 8 and a distance of 3.
		/// </summary>
		public	const	int		GALLERYJAMP_TIME		= 8;
		public	const	int		GALLERYJAMP_DIS			= 3;

		public	const	int		GALLERYFUKIDASHI_TIME		= 20;

		public const string	HEART_NAME			= "満足ﾎﾟｲﾝﾄ";
		public const string	HEART_NAME_SHORT	= "満足";

		public const string	ACTIVITY_NAME			= "活動ﾎﾟｲﾝﾄ";
		public const string	ACTIVITY_NAME_SHORT		= "活動";

		public const string	ACTIVITY_STOREACT_NAME			= "お店の活動";


		public const string	ACTIVITY_SERVICE_NAME_SHORT		= "サービス";
		public const string	ACTIVITY_SERVICE_NAME			= "サービスの提供";

		/// <summary>
		/// Fourteen-slot player entry, 0 to 13. PL_PLAYSTATE holds one of the PLPLAYSTATE_* values.
		/// </summary>
		public	const	int		PL_PX			= 0;
		public	const	int		PL_PY			= 1;
		public	const	int		PL_DATA			= 2;
		public	const	int		PL_INDEX		= 3;
		public	const	int		PL_SEB			= 4;
		public	const	int		PL_FRAME			= 5;
		public	const	int		PL_ANIMEINDEX			= 6;
		public	const	int		PL_DIRECT			= 7;
		public	const	int		PL_HANDMOTION		= 8;
		public	const	int		PL_HANDMOTIONCNT	= 9;
		public	const	int		PL_AY				= 10;
		public	const	int		PL_PLAYSTATE		= 11;
		public	const	int		PL_PLAYSTATECNT		= 12;
		public	const	int		PL_PLAYSIDE			= 13;
		public	const	int		PL_MAX				= 14;
		public	const	int		PL_ONEPLAYTIME	= 80;	// 8秒遊ぶ

		/// <summary>
		/// Play states: 0 not playing and 1 playing.
		/// </summary>
		public	const	int		PLPLAYSTATE_NOTPLAY	= 0;
		public	const	int		PLPLAYSTATE_PLAY	= 1;

		//-------

		public	const	int		GALLERYPOS_MULTI	= 100;

		//-------
		//定数
		public	const	int		STOREPOPULAR_GAMEMACHINE		= 0;
		public	const	int		STOREPOPULAR_ACTBONUS			= 1;
		public	const	int		STOREPOPULAR_GENE00				= 2;
			public	const	int		STOREPOPULAR_GENE01				= 3;
			public	const	int		STOREPOPULAR_GENE02				= 4;
			public	const	int		STOREPOPULAR_GENE03				= 5;
			public	const	int		STOREPOPULAR_GENE04				= 6;
			public	const	int		STOREPOPULAR_GENE05				= 7;
		public	const	int		STOREPOPULAR_GENDER00			= 8;
			public	const	int		STOREPOPULAR_GENDER01			= 9;
		public	const	int		STOREPOPULAR_MAX				= 10;

		/// <summary>
		/// Two-slot meter output: level at 0 and value at 1.
		/// </summary>
		public	const	int		OUTMETER_LV			= (0);
		public	const	int		OUTMETER_VALUE			= (1);

		const	int		P_W	= 4;	//下駄

		//-----------------------------------
		//
		//	年表
		//
		//-----------------------------------

		//テーブル

		public	const	int		D_YEAR				= (0);
		public	const	int		D_MONEY				= (1);
		public	const	int		D_HEART				= (2);
		public	const	int		D_STOREPOPULAR		= (3);
		public	const	int		D_ACTIVITYLV		= (4);
		public	const	int		D_GUESTNUM			= (5);
		public	const	int		D_GAMENUM			= (6);
		public	const	int		D_TM_WINNUM			= (7);
		public	const	int		D_TM_RANK			= (8);
		public	const	int		D_TM_POINT			= (9);
		public	const	int		D_HSC_WINNUM		= (10);
		public	const	int		D_TOP_GODDFNUM		= (11);
		public	const	int		D_TOP_GUESTLV		= (12);
		public	const	int		D_RANK				= (13);
		public	const	int		D_RANK_MONTH		= (14);

		public	const	int		D_MAX				= (15);

		/// <summary>
		/// Compile-time switch. Since it is true, a branch that tests it is always taken.
		/// </summary>
		public const	bool	USE_DLIST			= (true);

		public int[] animeData_;	// アニメ状態

	}

}
