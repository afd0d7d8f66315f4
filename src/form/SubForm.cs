
/*
 * Holds the constants and per-instance fields for one part of the partial form class SubForm,
 * which derives from MyFormBase. The code constants choose which screen an instance shows and
 * record which menu choice was taken. Many families of small index constants end in a _MAX member.
 * Each _MAX is one past the family's last index, so it equals the family's count. The stage
 * families reuse the values 0, 1, 2 and so on, so a stored stage number only has meaning within
 * the family the current screen uses. Static fields here are shared by every SubForm instance,
 * including the child forms held in dialog_, dialog2_ and subForm_.
 */
using game;
using main;

using kairo.unity;

using kairo.unity.ui;
using kairo.unity.m3d4.util3d;
using data;
using kairo;


namespace form
{
	// 表示系
	public partial class SubForm : MyFormBase
	{
		//画面TYPE
		public const int TYPE_TALK              =  0;		// 会話
		/// <summary>
		/// The screen-type codes run from 0 to 117 in one unbroken sequence with no repeats, and
		/// each value names one screen kind kept in type_. A new screen must take 118 so that no
		/// existing value changes meaning. TYPE_TALK is 0, which is also what type_ holds until
		/// something assigns it.
		/// </summary>
		public const int TYPE_DIALOG            =  1;		// ダイアログ
		public const int TYPE_MAIN_MENU         =  2;		// メインメニュー
		public const int TYPE_GAME_MENU         =  3;		// ゲーム管理
		public const int TYPE_ACT_MENU          =  4;		// イベント管理
		public const int TYPE_SETTING_MENU      =  5;
		public const int TYPE_INFO_MENU         =  6;		// 情報管理
		public const int TYPE_SYSTEM_MENU       =  7;		// システム
		public const int TYPE_EVENT             =  8;		// イベント
		public const int TYPE_CONFIG            =  9;		// コンフィグ
		public const int TYPE_MANUAL            = 10;		// 取り扱い説明
		public const int TYPE_SAVE              = 11;		// セーブ
		public const int TYPE_NEWS              = 12;		// ニュース
		public const int TYPE_WAIT              = 13;		// 処理待ち他
		public const int TYPE_CLEARPOINT        = 14;		// クリアポイント
		public const int TYPE_ENDING            = 15;		// エンディング
		public const int TYPE_NO_MYMENU         = 16;		// ここで私と話すのむり
		public const int TYPE_SAVE_MENU         = 17;		// セーブメニュー

		public const int TYPE_MATCH_MENU        = 18;		// 格付け（一対一で人気を競い合う）

		public const int TYPE_DIALOG_SYSTEM     = 19;		// ゲーム内表示用のダイアログ
		public const int TYPE_BUILD             = 20;		// 構築状態

		public const int TYPE_DESTRUCT_DEVELGAME= 21;		// ゲームを破壊

		public const int TYPE_INFO_TOWN         = 22;		// 街情報
		public const int TYPE_INFO_GUESTLIST    = 23;		// ゲストの一覧
		public const int TYPE_INFO_GAMELIST     = 24;		// ゲームの一覧
		public const int TYPE_INFO_INCOME       = 25;		// 収支
		public const int TYPE_INFO_ITEM         = 26;		// アイテム一覧
		public const int TYPE_INFO_GAMEMACHINE_NEW   = 27;	//新ゲーム機
		public const int TYPE_INFO_GAMEMACHINE_SETUP = 28;	//ゲーム機設置修正間
		public const int TYPE_INFO_GAMEMACHINE_SETUP_BUNCH = 29;//ゲーム機設置修正間
		public const int TYPE_INFO_SPCORNER_TOP = 30;		// 説明コーナー トップ
		public const int TYPE_INFO_SPCORNER_DICTIONARY= 31;	// 説明コーナー ゲームコーナー説明辞典
		public const int TYPE_INFO_SPCORNER_CONFIRM = 32;	// 説明コーナー 確認
		public const int TYPE_INFO_SPCORNER_DISCOVER = 33;	// 説明コーナー purchase完了

		/// <summary>
		/// Codes 34 to 42 cover the one-on-one street rounds, from character select to the bonus
		/// screens. Other code can treat this family as the contiguous block from
		/// TYPE_TM_P3_CHARASELECT to TYPE_TM_BONUS_ACHIVE.
		/// </summary>
		public const int TYPE_TM_P3_CHARASELECT	= 34;	// スト一対一 キャラ選択一覧
		public const int TYPE_TM_P3ENEMYINFO 	= 35;	// スト一対一 対戦キャラ確認
		public const int TYPE_TM_TOP 			= 36;	// スト トップ
		public const int TYPE_TM_P2 			= 37;	// スト 対戦間
		public const int TYPE_TM				= 38;	// スト
		public const int TYPE_TM_BATTLESCORE 	= 39;	// スト バトルスコア
		public const int TYPE_TM_RESULT 		= 40;	// スト リザルト
		public const int TYPE_TM_BONUS_LIST 	= 41;	// スト ボーナス一覧
		public const int TYPE_TM_BONUS_ACHIVE 	= 42;	// スト ボーナス獲得

		/// <summary>
		/// Codes 43 to 48 form the vacation envelope sequence. The two _FINISH screens sit last,
		/// after the selection screens.
		/// </summary>
		public const int TYPE_VACATION_P2_CAP            = 43;		// 休暇中 封筒開け
		public const int TYPE_VACATION_P2_CAP_SELE_GAME  = 44;		// 休暇中 封筒開け ゲーム選択二つ
		public const int TYPE_VACATION_P2_CAP_SELE_G     = 45;		// 休暇中 封筒開け ゲーム選択G
		public const int TYPE_VACATION_P2_CAP_SELE_GADD  = 46;		// 休暇中 封筒開け ゲーム選択G追加項目
		public const int TYPE_VACATION_P2_CAP_FINISH     = 47;		// 休暇中 封筒開け 前回の結果
		public const int TYPE_VACATION_P2_CAP_FINISH_BONUS = 48;	// 休暇中 封筒開け 前回の結果ボーナス

		/// <summary>
		/// Codes 49 to 61 cover the development room, from its top screen through to the
		/// completed-game screen at 61.
		/// </summary>
		public const int TYPE_DEVEL_NV_TOP				=49;		// 開発室
		public const int TYPE_DEVEL_NV_SELE_DEVELOPER	=50;		// 開発室 開発者選択
		public const int TYPE_DEVEL_NV_SELE_GAME		=51;		// 開発室 どのゲームを開発するか 
		public const int TYPE_DEVEL_NV_SELE_ITEM		=52;		// 開発室 どのアイテムを使うか
		public const int TYPE_DEVEL_NV_ANIME			=53;		// 開発室開発途中
		public const int TYPE_DEVEL_NV_ANIME_ITEM		=54;		// 開発室開発途中 アイテム専用
		public const int TYPE_DEVEL_NV_ANIME_STUDY		=55;		// 知育開発Gの開発途中
		public const int TYPE_DEVEL_NV_NEWGAME			=56;		// 開発室 新しいゲームを作る
		public const int TYPE_DEVEL_NV_DEVELSTART		=57;		// 開発室 開発途中確認
		public const int TYPE_DEVEL_NV_PARAMUP			=58;		// 開発室
		public const int TYPE_DEVEL_NV_PARAMUP2			=59;		// 開発室
		public const int TYPE_DEVEL_NV_LOCATIONTEST		=60;		// 開発室 立地調査
		public const int TYPE_DEVEL_NV_COMPLETE			=61;		// ゲーム完成

		public const int TYPE_APLAN_TOP_NEWVER			=62;		//アクティビティトップ
		public const int TYPE_APLAN_TOP_NEWVER_P2		=63;		//アクティビティ
		public const int TYPE_APLAN_TOP_FINISH			=64;		//結果発表

		public const int TYPE_VACATION_TOP				=65;		//バケーショントップ

		/// <summary>
		/// Codes 66 to 71 give the promotion exam screens in the order their comments number them:
		/// top, then parts one to five.
		/// </summary>
		public const int TYPE_ASSO_CHALLENGE_TOP		=66;		//昇級試験トップ
		public const int TYPE_ASSO_CHALLENGE			=67;		//昇級試験1部目
		public const int TYPE_ASSO_CHALLENGE_P2			=68;		//昇級試験2部目
		public const int TYPE_ASSO_CHALLENGE_SELE_G		=69;		//昇級試験3部目
		public const int TYPE_ASSO_CHALLENGE_ANIME_NEWVER=70;		//昇級試験4部目
		public const int TYPE_ASSO_CHALLENGE_BONUS		=71;		//昇級試験5部目

		/// <summary>
		/// Codes 72 to 74 carry on the promotion exam numbering from the previous group for the
		/// automated test steps.
		/// </summary>
		public const int TYPE_AS_RANKUP_TOWN			=72;		//昇級試験５　自動化試験ゲーム選択間
		public const int TYPE_AS_RANKUP_TOWN_AUTO		=73;		//昇級試験６　自動化試験間
		public const int TYPE_AS_RANKUP_TOWN_ANIME		=74;		//昇級試験７　自動化試験発表

		/// <summary>
		/// Codes 75 to 80 cover the game room, with its two result screens last at 79 and 80.
		/// </summary>
		public const int TYPE_GAMEROOM2_TOP				=75;		//GR最初に出るとこ
		public const int TYPE_GAMEROOM2_SELE_GAME		=76;		//どのゲーム機か
		public const int TYPE_GAMEROOM2_SELE_GUEST		=77;		//どのゲストか
		public const int TYPE_GAMEROOM2_SELE_GUESTADD	=78;		//どのゲストか追加項目
		public const int TYPE_GAMEROOM2_FINISH			=79;		//結果発表１
		public const int TYPE_GAMEROOM2_FINISH_BONUS	=80;		//結果発表２

		public const int TYPE_MANYAPPEAHUMAN			=81;		//10メートル集合
		public const int TYPE_GETGUEST_CAP_FINISH		=82;		//紹介スカウト終了 ⇒ 以前封筒開けで使っていたものを流用
		public const int TYPE_GETGUEST_POPULAR_BUILD	=83;		//ゲストの人気有名度
		public const int TYPE_CHARA_INFO				=84;		//キャラクタ情報
		public const int TYPE_CHARA_INFO_ITEMSELECT		=85;		//キャラクタ情報 渡すもの選択
		public const int TYPE_CHARA_INFO_ITEMSELECT_UFO =86;		//キャラクタ情報 渡すもの選択 UFOキャッチャー
		public const int TYPE_CHARA_INFO_FAVORGAME_LIST	=87;		//キャラクタ情報 好きなゲーム一覧
		public const int TYPE_CHARA_INFO_GOODFRIEND_LIST=88;		//キャラクタ情報 仲良しゲスト一覧

		public const int TYPE_CLERK_MANAGE				=89;		//スタッフ　管理
		public const int TYPE_CLERK_INFO				=90;		//スタッフの就業状況・パレットクラブトップ
		public const int TYPE_CLERK_INFO_RECRUIT		=91;		//スタッフの説明
		public const int TYPE_CLERK_INFO2				=92;		//スタッフの就業状況・エントリ

		public const int TYPE_TENANT_INFO_NEWVER			=93;		//テナント情報
		public const int TYPE_TENANT_INFO_ITEMSELECT		=94;		//テナント情報 渡すもの選択
		public const int TYPE_TENANT_INFO_ITEMSELECT_UFO 	=95;		//テナント情報 渡すもの選択 UFOキャッチャー
		public const int TYPE_TENANT_ITEM_ANIME 			=96;		//テナント アイテムアニメ
		public const int TYPE_TENANT_SETUP_CHANGE 			=97;		//テナント 箱を立てる

		public const int TYPE_SHOPPING_TOP					=98;		//買い物
		public const int TYPE_SHOPPING_ITEMSELECT				=99;		//買い物
		public const int TYPE_SHOPPING_ITEMSELECT2				=100;		//買い物

		public const int TYPE_NEWGAME						=101;		//これから始める
		/// <summary>
		/// Codes 102 to 110 are all variants of the obtained-item screen. They differ only in where
		/// the reward came from, so code that handles the whole family can test this range.
		/// </summary>
		public const int TYPE_GET_OBJ				=102;		//金などが増えたのを教えてくれる

		public const int TYPE_GET_OBJ_FROM_CHARA			=103;		//キャラクタから

		public const int TYPE_GET_OBJ_FROM_AWARD			=104;		//アワード授賞式から
		public const int TYPE_GET_OBJ_FROM_AWARD_MANY		=105;		//アワード授賞式から 複数賞

		public const int TYPE_GET_OBJ_FROM_TMAWARD			=106;		//ストリートアワード

		public const int TYPE_GET_OBJ_FROM_HSC				=107;		//グランプリ

		public const int TYPE_GET_OBJ_TOGATHER				=108;		//いろいろまとめた画面（ダンジョンくぐった後に出る）
		public const int TYPE_GET_OBJ_KUMAX				=109;		//クマックス用
		public const int TYPE_GET_OBJ_WIN				=110;		//貯まったハートが多すぎて（win用）

		public const int TYPE_BEFRIEND_ACTIVITY			=111;		//ハート貯める
		public const int TYPE_BEFRIEND5					=112;		//本日の５人
		public const int TYPE_BEFRIEND10				=113;		//アクティビティ10メートル集合

		public const int TYPE_GENERATION_BONUSUP		=114;		//世代ボーナスUP画面
		public const int TYPE_GENERATION_ALLINFO		=115;		//世代ボーナス表示画面

		public const int TYPE_CHANGE_MAINFORM           =116;       //メイン画面を切り替える

        /// <summary>
        /// TYPE_REPORT is the highest screen code, at 117.
        /// </summary>
        public const int TYPE_REPORT                    =117;       //協議会からのオススメ

		//メインメニュー選択肢
		const int MENU_BUILD		=  0;		//街並み確認
		/// <summary>
		/// The menu choice codes run from 0 to 48 with no gaps or repeats. They are private, so
		/// only SubForm's own parts read them. They are numbered apart from the TYPE_ codes, so
		/// MENU_TM (1) and TYPE_DIALOG (1) are unrelated even though they share a value.
		/// </summary>
		const int MENU_TM			=  1;		//ｽﾄｰﾘｰラウンド
		const int MENU_GAME			=  2;		//ゲーム管理	
		const int MENU_ACT			=  3;		//ｱｸﾃｨﾋﾞﾃｨ
		const int MENU_GUEST		=  4;		//有名人
		const int MENU_DEVELOP		=  5;		//ゲーム開発
		const int MENU_MAKER		=  6;		//メーカー活動
		/// <summary>
		/// MENU_ACTIVITY (7) and MENU_ACT (3) are separate values, so a switch over menu codes
		/// treats them as two distinct choices.
		/// </summary>
		const int MENU_ACTIVITY		=  7;		//ｱｸﾃｨﾋﾞﾃｨ
		const int MENU_ACCOCIATION	=  8;		//ｹﾞｰｾﾝ協議会
		const int MENU_INFO			=  9;		//メモリー
		const int MENU_SYSTEM		= 10;		//システム
		const int MENU_TM_RANKING	= 11;		//ストＲ　順位

		/// <summary>
		/// Codes 12 to 17 are the game-management submenu. Guest choices follow at 18 to 20 and
		/// activity choices at 21 to 29, so each submenu is a contiguous block that sits after the
		/// main-menu codes 0 to 11.
		/// </summary>
		const int MENU_GAME_GAMEMACHINE		= 12;		//　ゲーム管理  ゲーム機
		const int MENU_GAME_GAMEMACHINE_SETUP= 13;		//　ゲーム管理  ゲーム機
		const int MENU_GAME_DEVELOP			= 14;		//　ゲーム管理  ゲーム開発	
		const int MENU_GAME_INVENSION		= 15;		//　ゲーム管理  新基板
		const int MENU_GAME_GAMEDAY			= 16;		//　ゲーム管理	世代ボーナス
		const int MENU_GAME_ROOM			= 17;		//　ゲーム管理	ゲームルーム

		const int MENU_GUEST_CLASSUP= 18;		//	有名人	ゲストアップ	
		const int MENU_GUEST_EQUIP	= 19;		//	有名人  装備			
		const int MENU_GUEST_CHALLENGE=20;		//	有名人  アワード		

		const int MENU_ACT_RIVAL	= 21;		//　アクティビティ　ライバルと勝負
		const int MENU_ACT_ACTIVITYPLAN=22;		//　アクティビティ　アクティビティ計画	
		const int MENU_ACT_SHOP		= 23;		//　アクティビティ　お買い物へ	
		const int MENU_ACT_ASSOCIATION= 24;		//　アクティビティ　協議会にアピール		
		const int MENU_ACT_CLERK	= 25;		//　アクティビティ　ｽﾀｯﾌのお仕事準備	
		const int MENU_ACT_DEVELOP	= 26;		//　アクティビティ　ゲーム開発	
		const int MENU_ACT_TOURNAMENT=27;		//　アクティビティ　ﾄｰﾅﾒﾝﾄｺﾝﾃﾅ			
		const int MENU_ACT_EVENT	= 28;		//　アクティビティ　ｲﾍﾞﾝﾄ中のゲストと話す	
		const int MENU_ACT_CANGE_SETTING=29;          // アクティビティ 設置内容変更

		const int MENU_SHOP			= 30;		//　お買い物へ	

		const int MENU_TOURNAMENT	= 31;		//　トーナメント

		const int MENU_INFO_TOWN	= 32;		//　情報管理    街の詳細

		const int MENU_INFO_GAMELIST	= 33;		//　情報管理　ゲーム一覧
		const int MENU_INFO_INCOME		= 34;		//　情報管理　収支報告書
		const int MENU_INFO_ITEMLIST	= 35;		//　情報管理　アイテム一覧

		const int MENU_INFO_CLERKLIST	= 36;		//　情報管理　スタッフ一覧　スタッフ仕事場
		const int MENU_INFO_GUESTLIST	= 37;		//　情報管理　ゲスト一覧		
		const int MENU_INFO_SPCORNER	= 38;		//　情報管理　説明コーナー

		const int MENU_SAVE			= 39;		//　システム　セーブ	
		const int MENU_CONFIG		= 40;		//　システム　コンフィグ		
		const int MENU_TUTORIAL		= 41;		//	システム  チュトリアルのOn/Off		

		const int MENU_RANKING	= 42;		//　システム　街のランキングはリザルトに表示
		const int MENU_EXIT		= 43;		//　システム　あきらめる

		/// <summary>
		/// Codes 44 to 46 are the title-screen choices: continue, new game and delete.
		/// </summary>
		const int MENU_CONTINUE	= 44;	//続きから
		const int MENU_NEWGAME	= 45;	//はじめから
		const int MENU_DELETE	= 46;	//削除
		/// <summary>
		/// The two debug match choices take the last menu codes, 47 and 48.
		/// </summary>
		const int MENU_DEBUG_MATCH_WIN	= 47;	//絶対に勝利する格付け対決(デバッグ用)
		const int MENU_DEBUG_MATCH_LOSE	= 48;	//絶対に敗北する格付け対決(デバッグ用)

		/// <summary>
		/// Holds two button labels separated by a tab and ends with two NUL characters. Splitting
		/// it on the tab gives the two labels, with the NULs left on the second.
		/// </summary>
		public const string BUTTONSTR_HAI_IIE	="是\u3000\t否\0\0";

		public const int CHARAINFO_CHASE_NG				=0;
		/// <summary>
		/// A fresh instance reads as CHARAINFO_CHASE_NG, because charaInfoChase_ starts at 0.
		/// </summary>
		public const int CHARAINFO_CHASE_OK				=1;

		public const int PAGEVIEW_NONE					=0;
		public const int PAGEVIEW_GUEST_APPEAR			=1;		// 1.ゲストが現れました！
		/// <summary>
		/// A fresh instance reads as PAGEVIEW_NONE, because pageView_ starts at 0.
		/// </summary>
		public const int PAGEVIEW_GUEST_FINDDATA		=2;		// 2.ゲームのユーザーを見つけた！

		public const int EVENT_HAPPY				=0;
		public const int EVENT_UNHAPPY				=1;
		public const int EVENT_SPECIAL				=2;
		/// <summary>
		/// EVENT_END is 3 and comes straight after the three event kinds 0 to 2.
		/// </summary>
		public const int EVENT_END					=3;

		/// <summary>
		/// Private, so only this class's parts use the six-line news count.
		/// </summary>
		const int NEWS_LINES		=6;

		///////////////////////////

		public const int DIALOGID_CLERKRECRUIT_EMPLOY	=0;		// スタッフリクルートを実行する
		/// <summary>
		/// These two dialog ids differ only in the value 0 or 1.
		/// </summary>
		public const int DIALOGID_CLERKRECRUIT_STOP		=1;		// スタッフリクルートを停止する

		///////////////////////////

		public const int TALK_TYPE_SPCHARA		= 0;
		/// <summary>
		/// The talk kinds run from 0 to 3. TALK_TYPE_SPCHARA is 0, so an unset talk kind reads as
		/// that one.
		/// </summary>
		public const int TALK_TYPE_CHARA		= 1;
		public const int TALK_TYPE_MAKER		= 2;
		public const int TALK_TYPE_TM			= 3;

		///////////////////////////

		public static int DUNGEONGATHER_ANIME_TIME;
		/// <summary>
		/// These are static and not const, so they are set at run time and shared by every SubForm.
		/// DUNGEONGATHER_ANIME_TIME_MIN and _MAX (100 and 200) give the const bounds that go with
		/// them.
		/// </summary>
		public static int DUNGEONGATHER_ANIME_END;

		/// <summary>
		/// Static counters shared by all instances, so two forms running the dungeon display would
		/// share them.
		/// </summary>
		public static int dungen_nameCnt;
		public static int dungen_listCnt;

		///////////////////////////

		public const int DEF_WSIZE_W1	 = 220;		// ｳｨﾝﾄﾞｨｻｲｽﾞ・従来のﾀﾞｲｱﾛｸﾞｻｲｽﾞﾊﾟﾀｰﾝ
		/// <summary>
		/// The window sizes come in W/H pairs that share a suffix digit. Pair 1 is 220 by 168.
		/// </summary>
		public const int DEF_WSIZE_H1	 = 168;

		public const int DEF_WSIZE_W2	 = 110;		// ｳｨﾝﾄﾞｨｻｲｽﾞ・縦矢印
		public const int DEF_WSIZE_H2	 =  80;

		/// <summary>
		/// Pairs 3 and 6 share the width 228 and differ only in height: 204 against 176.
		/// </summary>
		public const int DEF_WSIZE_W3	 = 228;		// ｳｨﾝﾄﾞｨｻｲｽﾞ・HS記録確認画面
		public const int DEF_WSIZE_H3	 = 204;

		public const int DEF_WSIZE_W6	 = 228;		// ｳｨﾝﾄﾞｨｻｲｽﾞ・マーク一覧
		public const int DEF_WSIZE_H6	 = 176;

		public const int DEF_WSIZE_W7	 = 220;		// ｳｨﾝﾄﾞｨｻｲｽﾞ・ﾀﾞｲｱﾛｸﾞｻｲｽﾞﾊﾟﾀｰﾝ(選択肢付)
		/// <summary>
		/// Pair 7 keeps pair 1's width of 220 and is 18 taller (186 against 168). The extra height
		/// is for the choice row its comment mentions.
		/// </summary>
		public const int DEF_WSIZE_H7	 = 186;

		public const int DEF_WSIZE_W8	 = 232;		// ｳｨﾝﾄﾞｨｻｲｽﾞ・活動総括(mSDKを購入)
		public const int DEF_WSIZE_H8	 = 189;

		///////////////////////////

		private const int		BCATEGORY_END		= 3;
		/// <summary>
		/// A private per-instance integer. Like every int field, it starts at 0.
		/// </summary>
		private int 			err_line;	

		///////////////////////////

		public const int BUYMETER					=0;
		/// <summary>
		/// These are the slot indices into the buy_ meter array. Slots 0 to 5 are used, and
		/// BUYMETER_MAX (6) is the slot count.
		/// </summary>
		public const int BUYMETER_LV				=1;
		public const int BUYMETER_ADD				=2;
		public const int BUYMETER_ADD_STOCK			=3;
		public const int BUYMETER_PHASE				=4;
		public const int BUYMETER_PHASECNT			=5;
		public const int BUYMETER_MAX				=6;

		public const int BUYPHASE_0_NORMAL			=0;		// 通常処理
		/// <summary>
		/// The buy phases run 0 to 4 in the order their bracketed notes describe. BUYPHASE_0_NORMAL
		/// is 0, so zeroed storage starts in the normal phase.
		/// </summary>
		public const int BUYPHASE_0_WAIT			=1;		// [ADD2]↓の条件で、購入成功の場合、これ
		public const int BUYPHASE_1_UPEF_WAIT		=2;		// [ADD2]パラメーターアップエフェクト処理終わるまで。
		public const int BUYPHASE_2_CNTANIME		=3;		// [ADD1]
		public const int BUYPHASE_3_END_WAIT		=4;		// [ADD3]

		/// <summary>
		/// A fixed speed of 50 for the buy meter.
		/// </summary>
		public const int BUYSPEED					= 50;

		///////////////////////////
		//name

		public const string HISHOKO_NAME			="世田谷小光南瓜商会日本游戏中心协议会協議会";
		public const string KUMAX_NAME				="クマックス";
		public const string AWARD_NAME				="日本ｹﾞｰｾﾝ協議会";

		///////////////////////////
		//お宝ゲットアニメータイプ

		public const int ITEMGETTYPE_MONEY			= 0;		// お金
		/// <summary>
		/// The reward kinds run 0 to 12. ITEMGETTYPE_MONEY is 0, so getObjType_ reads as money
		/// until it is set.
		/// </summary>
		public const int ITEMGETTYPE_GUEST			= 1;		// ゲーム管理 ver1.1
		public const int ITEMGETTYPE_CLERK			= 2;		// ゲーム管理 ver1.1
		public const int ITEMGETTYPE_GAMEMACHINE	= 3;		// ゲーム管理
		public const int ITEMGETTYPE_ITEM			= 4;		// ゲーム管理
		public const int ITEMGETTYPE_GAMEDEVELKIT	= 5;		// ゲーム管理
		public const int ITEMGETTYPE_GAMEMACHINEMOVE= 6;		// ゲーム管理
		public const int ITEMGETTYPE_POPULAR		= 7;		// 人気
		public const int ITEMGETTYPE_HEART			= 8;		// ハート
		public const int ITEMGETTYPE_DEVEL			= 9;		// 開発アイテム
		public const int ITEMGETTYPE_ACTIVITY		= 10;		// ゲームルーム
		public const int ITEMGETTYPE_UNIFORM		= 11;		// ゲームルーム
		public const int ITEMGETTYPE_SPCORNER		= 12;		// ゲームルーム
		/// <summary>
		/// ITEMGETTYPE_MAX is 13, one past the last reward kind, which makes it the count of kinds.
		/// </summary>
		public const int ITEMGETTYPE_MAX			= 13;

		///////////////////////////

		public const int DUNGEONGATHER_ANIME_TIME_MIN	= 100;
		public const int DUNGEONGATHER_ANIME_TIME_MAX	= 200;
		public const int DUNGEON_NAMETIME				= 10;
		/// <summary>
		/// Fixed durations for the event animations. The game-room bar runs 130, which is 50 longer
		/// than the party bar's 80.
		/// </summary>
		public const int EVENTMSG_ANIME_TIME			= 40;
		public const int EVENT_GAMEPARTY_BARTIME		= 80;
		public const int EVENT_GAMEROOM_BARTIME			= 130;

		/// <summary>
		/// The three high-score page steps go 0, 1, 2: play, result, popularity.
		/// </summary>
		public const int PAGE_HSC_PLAY		=0;
		public const int PAGE_HSC_RET		=1;
		public const int PAGE_HSC_POPULAR	=2;

		/// <summary>
		/// The development page steps follow the same 0 to 2 pattern as the high-score pages, but
		/// they are a separate family.
		/// </summary>
		public const int PAGE_DEVEL_METER	=0;
		public const int PAGE_DEVEL_LVUP	=1;
		public const int PAGE_DEVEL_PARAMUP	=2;

		///////////////////////////
		//	上画面とか選択肢、スクロールバー
		///////////////////////////

		game.UserData	udat_;

		/// <summary>
		/// The current screen code, one of the TYPE_ values 0 to 117.
		/// </summary>
		public int				type_;
		/// <summary>
		/// The current and previous scroll positions. Both start at 0.
		/// </summary>
		int						scrollValue_;
		int						old_scrollValue_;
		public bool				untilActiveHide_;

		/// <summary>
		/// The current choice. oldSelect_ keeps the previous one, and both start at 0.
		/// </summary>
		public int				select_;
		public int				oldSelect_;
		
		int						menuX, menuY;
		int						loopCounter_;
		/// <summary>
		/// Two frame counters that are public, so other classes can read or reset them.
		/// </summary>
		public int				frame_;			// フレーム用
		public int				frame2_;		// フレーム用

		string					name_;
		/// <summary>
		/// Text layout object for this form. It is a reference field, so it is null until assigned.
		/// </summary>
		kairo.unity.ui.TextLayout	textLay_;

		/// <summary>
		/// A jagged array, so the outer array and each row must be created before use. Until then
		/// it is null.
		/// </summary>
		int[][]					menus_;

		string[]				selectButtons_;			// ダイアログ系でしか利用しない

		///////////////////////////
		// 引数

		public int value1_;
		/// <summary>
		/// The general-purpose arguments value1_ to value4_ are all public ints that start at 0.
		/// </summary>
		public int value2_;
		public int value3_;
		public int value4_;

		string text_;

		/// <summary>
		/// Text lines are read by the private index textIdx_, which starts at 0, the first entry.
		/// </summary>
		public string[] textAry_;
		int textIdx_;

		/// <summary>
		/// eventPage_ and eventId_ are both public and both start at 0.
		/// </summary>
		public int eventPage_;
		public int eventId_;

		///////////////////////////
		// ページ管理

		int					pagesNum_;
		/// <summary>
		/// page_ is the current page and old_page_ the previous one. pagesNum_ is private and holds
		/// the page count.
		/// </summary>
		public int			page_;
		public int			old_page_;
		public int			page2_;
		
		/// <summary>
		/// mode_ is a mode number and modeCnt_ its counter. Both start at 0.
		/// </summary>
		public int          mode_;
		public int          modeCnt_;
		
		///////////////////////////
		// アイテム使う時につかう

		public int		humanCharaType_;		// 8:TYPE_TENANT_INFO_ITEMSELECT
		/// <summary>
		/// humanCharaType_ and humanCharaIndex_ are used together when an item is used.
		/// </summary>
		public int		humanCharaIndex_;

		///////////////////////////
		// ダイアログ系など

		SubForm			dialog_;
		/// <summary>
		/// SubForm holds references to further SubForm instances, so one form can own child
		/// dialogs. All static fields of the class are shared between a parent and its children.
		/// </summary>
		SubForm			dialog2_;
		
		///////////////////////////

		public int[]	workI_;

		/// <summary>
		/// The meter state, addressed by the BUYMETER_ indices. It needs at least BUYMETER_MAX (6)
		/// entries.
		/// </summary>
		public int[]	buy_;					// メーター制御

		/// <summary>
		/// wait_ is a public wait counter. inputFig_ is private and per-instance.
		/// </summary>
		public int		wait_;
		int				inputFig_;

		///////////////////////////

		public int		twoFaceChara1_;			//ハッピーかアンハッピー2択話す用
		/// <summary>
		/// A pair of character slots used for the two-way happy or unhappy talk.
		/// </summary>
		public int		twoFaceChara2_;			//ハッピーかアンハッピー2択話す用
		public int		questCommentIndex_;

		/// <summary>
		/// Starts false, so the destroy-game dialog begins unconfirmed.
		/// </summary>
		public bool		isConfirm_;		//ダイアログ用 ゲーム破壊する！

		/// <summary>
		/// Starts false until set.
		/// </summary>
		public bool		isRecycle_;		// リサイクルゲーム

		///////////////////////////
        
		public int				hscPlayNum_;

		///////////////////////////

		SubForm		subForm_;

		///////////////////////////

		public game.DelayEvent delayEvent_;

		///////////////////////////

		string		talkArg_;
		/// <summary>
		/// talkArg_ and nextIndex_ carry talk arguments and the next index. nextIndex_ starts at 0.
		/// </summary>
		int			nextIndex_;

		///////////////////////////

		public game.Human		chara_;		//	キャラと話す用

		/// <summary>
		/// These data references start null. Each one is filled only for the screen kinds named in
		/// its comment.
		/// </summary>
		public data.GuestData	guestData_;	//	TYPE_INFO_GUESTLIST,
		public game.GameMachine	gameMachine_;	//	TYPE_INFO_GAMEMACHINE_SETUP,TYPE_INFO_GAMEMACHINE_SETUP_BUNCH
		public data.BaseGameData	baseGameData_;

		/// <summary>
		/// This is a data.GameData reference, separate from the baseGameData_ field above.
		/// </summary>
		public data.GameData	gameData_;
		
		public data.ActivityData	activityData_;

		public data.HscData		hscData_;

		public data.ItemData	itemData_;

        public data.TMData      tmData_;
		public data.TMBonusData tmBonusData_;

		public data.SpCornerData spCornerData_;

		///////////////////////////

		public int			getObjType_;		// ITEMGETTYPE_MONEY
		/// <summary>
		/// getObjValue_ and getObjValue2_ are two amount slots for the obtained-item screen.
		/// getObjFromDataId_ names where the reward came from.
		/// </summary>
		public int			getObjValue_;
		public int			getObjValue2_;
		public int			getObjFromDataId_;

		/// <summary>
		/// A rating and a message for the street-award screen. presentMsg_ is null until set.
		/// </summary>
		public int			presentEva_;	//TYPE_GET_OBJ_FROM_TMAWARD
		public string		presentMsg_;

		/// <summary>
		/// Starts false.
		/// </summary>
		public bool			firstMedalList;

		//tenant

		public bool			changeName;	//名前かえました

		//HscData.GetScoreListInOrder 用

		public int[][] hscValue_;

		//TYPE_CHARA_INFO
		public int charaInfoChase_;

		/////////////////////////////

		public int pageView_;

		/////////////////////////////

		int[] eventIds_;

		/// <summary>
		/// eventIds_ and eventTexts_ are two parallel arrays. Both are private and null until
		/// created.
		/// </summary>
		string[] eventTexts_;

		/////////////////////////////

		int jingle_;

		/////////////////////////////

		int saveState_;

		/////////////////////////////
		// CLERK_LINES分のキャラクタの位置を記録する

		public java.util.Vector[] buildList_;		// TYPE_BUILD

		/////////////////////////////
		// ゲームデベロップメント用(サイン表示用の引数)

		public int arg1_;
		/// <summary>
		/// arg1_ and arg2_ are the two sign-display arguments for the development screens.
		/// </summary>
		public int arg2_;

		/////////////////////////////
		public java.util.Vector GuestList;
		/// <summary>
		/// These are Vector references, null until created. The arys array also needs each of its
		/// elements created separately.
		/// </summary>
		public java.util.Vector GuestParamList;
		public java.util.Vector ReserveList;
		public java.util.Vector[] arys;

		/////////////////////////////
		//	格付け用
		public int[][][] highScoreAry_;		// COMMON_BACK参照
		/// <summary>
		/// workI2_ is a second two-level work array that sits beside the three-level highScoreAry_
		/// used for rankings.
		/// </summary>
		public int[][] workI2_;

        ////////////////////////////
        //他の人が開発してくれる

        public int[] locationTest_;         

		////////////////////////////
		
		public const int GSET_W = 186;

		/// <summary>
		/// The world-map area starts at (77, 24) and is 163 by 163. Its right edge is at 77 + 163 =
		/// 240, which matches WORLDMAP_IMGW.
		/// </summary>
		const int WORLDMAP_OX			= 77;
		const int WORLDMAP_OY			= 24;
		const int WORLDMAP_W			= 163;
		const int WORLDMAP_H			= 163;
		/// <summary>
		/// The world-map image is 240 by 240, square like the drawn area.
		/// </summary>
		const int WORLDMAP_IMGW			= 240;
		const int WORLDMAP_IMGH			= 240;
		/// <summary>
		/// A fixed center point of (164, 130).
		/// </summary>
		const int WORLDMAP_CENTER_PX	= 164;
		const int WORLDMAP_CENTER_PY	= 130;

		/// <summary>
		/// The camera position, the cursor position and the cursor's goal position, kept as three
		/// separate vectors.
		/// </summary>
		public kairo.unity.m3d4.util3d.Vector3D wm_cameraPos_;
		public kairo.unity.m3d4.util3d.Vector3D wm_cursorPos_;
		public kairo.unity.m3d4.util3d.Vector3D wm_cursorGoalPos_;

		public const int CAPARY_JAMPSTART_CNT		=0;
		/// <summary>
		/// These are the slot indices for the envelope-opening work array. Slots 0 to 5 are used,
		/// and CAPARY_MAX (6) is the count.
		/// </summary>
		public const int CAPARY_VAEVENT_DATA		=1;
		public const int CAPARY_VAEVENT_VALUE		=2;
		public const int CAPARY_VAEVENT_VALUE2		=3;
		public const int CAPARY_VAEVENT_FIRE_UP		=4;
		public const int CAPARY_VAEVENT_IS_FIRE		=5;
		public const int CAPARY_MAX					=6;

		/// <summary>
		/// A fixed jump distance of 10 for the envelope animation.
		/// </summary>
		public const int CAP_JAMP_DIS				=10;

		/////////////////////////////

		public float makerArea_cameraPx;			//屋台横移動位置
		/// <summary>
		/// The maker area's sideways camera position is a float. The user's position and its
		/// previous value are ints.
		/// </summary>
		public int makerArea_userPx;
		public int makerArea_userPxOld;
		/// <summary>
		/// A static jagged array shared by all instances. It is null until something assigns it.
		/// </summary>
		public static int[][] MAKERAREA_POS_OFF;		//縦移動位置

		/// <summary>
		/// The maker area modes run 0 to 2. MAKERAREA_MODE_SELECT is 0.
		/// </summary>
		public const int MAKERAREA_MODE_SELECT			=0;
		public const int MAKERAREA_MODE_MOVE_PAGE		=1;
		public const int MAKERAREA_MODE_MOVE_SELECT		=2;
		/// <summary>
		/// Each maker block is 180 wide, and the back area is 80.
		/// </summary>
		public const int MAKERAREA_ONE_W				=180;
		public const int MAKERAREA_BACK_W				=80;

		/// <summary>
		/// These are private layout offsets used only within this class's parts.
		/// </summary>
		const int MAKER_TEMP_MA1 = 5;		//マーカーの下のとこ
		const int MAKER_TEMP_MA2 = 2;
		const int MAKER_TEMP_W   =57;

		public const int MAKERAREA_USER_AX =-30;		//自分のメーカーの位置　マイメーカー分ずらして位置調整

		////////////////////////////

		public const int TEST_BUILDROTATE_MODE			= 1;
		
		/// <summary>
		/// Both test modes are set to the same value, 1.
		/// </summary>
		public const int TEST_BUILDLST_MODE				= 1;

		/// <summary>
		/// Both arrow timers are 6.
		/// </summary>
		public const int BUILDROTATE_ARROWTIME			= 6;
		public const int BUILDROTATE_ARROWTIME_UPDOWN	= 6;

		/// <summary>
		/// A public per-instance counter that starts at 0.
		/// </summary>
		public int udArrowCnt;

		/// <summary>
		/// A fixed distance of 100 and a move time of 20. These come with a fixed origin at (137,
		/// 130) and the shape sizes that follow.
		/// </summary>
		public const int TR_DIS			= 100;
		public const int TR_MOVETIME	= 20;
		public const int TRCX			= 137;
		public const int TRCY			= 130;
		public const int TRW			= 14;
		public const int TRH1			= 13;
		public const int TRH2			= 5;

		/// <summary>
		/// These are the slot indices for one unit record, 0 to 4. TRUIDX_MAX (5) is the record
		/// size.
		/// </summary>
		public const int TRUIDX_PX			= 0;
		public const int TRUIDX_PY			= 1;
		public const int TRUIDX_DATA		= 2;
		public const int TRUIDX_CHARATYPE	= 3;
		public const int TRUIDX_DIRECT		= 4;
		public const int TRUIDX_MAX			= 5;

		/// <summary>
		/// A private step time of 5 and a wait of -3 for the high-score gathering. The wait is
		/// negative.
		/// </summary>
		private const int HSCGATHER_ONETIME	= 5;
		private const int HSCGATHER_ONEWAIT	= -3;

		/////////////////////////////

		public const int YOKOLINE_CENTERMA				= 4;

		/// <summary>
		/// Both centre margins are 4.
		/// </summary>
		public const int YOKOLINE_CENTERMA2			= 4;

		/// <summary>
		/// A fixed list width of 40, a text size of 30, and a lift of -10 for the up arrow.
		/// </summary>
		public const int ADD_LIST_W					= 40;
		public const int ADD_TSIZE					= 30;
		public const int UPARROW_ADDH =-10;

        /// <summary>
        /// A public int array, null until created.
        /// </summary>
        public int[] devel_;

		/// <summary>
		/// Item parameter and popularity totals. Each has a matching _addNum array declared just
		/// below.
		/// </summary>
		public int[] ary_sumItem_param;
		public int[] ary_sumItem_pop;
		public int[] ary_sumItem_param_addNum;
		public int[] ary_sumItem_pop_addNum;

		/////////////////////////////

		public const int C_WAIT			= 15;

		/// <summary>
		/// A long value. It can hold times beyond the int range, which fits a clock reading.
		/// </summary>
		public long touchInvalidTime_;

		/////////////////////////////

		public int clearPoint_mode;
		/// <summary>
		/// These are the clear-point counters and index. The score fields are long, so totals above
		/// the int maximum of 2147483647 still fit.
		/// </summary>
		public int clearPoint_cnt;
		public int clearPoint_index;
		public long clearPoint_score;
		public long clearPoint_highScore;
		public long clearPoint_highScore_disp;

		/// <summary>
		/// The clear-point modes run 0 to 7 in display order, ending at CLEARPOINT_MODE_END.
		/// clearPoint_mode starts at 0, which is INIT.
		/// </summary>
		public const int CLEARPOINT_MODE_INIT		= 0;
		public const int CLEARPOINT_MODE_NAME		= 1;
		public const int CLEARPOINT_MODE_CPOINT		= 2;
		public const int CLEARPOINT_MODE_SCORE		= 3;
		public const int CLEARPOINT_MODE_HIGHSCORE	= 4;
		public const int CLEARPOINT_MODE_NEXT		= 5;
		public const int CLEARPOINT_MODE_RESULT		= 6;
		public const int CLEARPOINT_MODE_END		= 7;

		/////////////////////////////
		//	活動総括アニメ

		public const int ANMEDEVELRESULT_00_WAIT			=0;
		/// <summary>
		/// The result animation stages run 0 to 5, with waits in between.
		/// </summary>
		public const int ANMEDEVELRESULT_01_FLASH			=1;
		public const int ANMEDEVELRESULT_02_ADDDISPWAIT	=2;		// 数値出てくるの待つ
		public const int ANMEDEVELRESULT_03_WAIT			=3;	
		public const int ANMEDEVELRESULT_04_SCROLL			=4;		// [ADD]次掲載ゲームあるとｽｸﾛｰﾙ
		public const int ANMEDEVELRESULT_05_WAIT			=5;

		/////////////////////////////
		//	買い物アニメ

		public const int PAGE_SHOPITEM_P00_CRANE1	=0;		//クレーン1
		/// <summary>
		/// The shop item pages run 0 to 3, and P99_MAX is 4. The 99 in the name is not its value.
		/// </summary>
		public const int PAGE_SHOPITEM_P01_CRANE2	=1;		//クレーン2
		public const int PAGE_SHOPITEM_P02_DEVEL1	=2;		//開発アイテム
		public const int PAGE_SHOPITEM_P03_DEVEL2	=3;		//開発アイテム2
		public const int PAGE_SHOPITEM_P99_MAX		=4;
		
		/// <summary>
		/// The recycle animation stages run 0 to 4, alternating between an effect or scroll and a
		/// wait.
		/// </summary>
		public const int	ANIME_RECYCLE_P00_WAIT			=0;
		public const int	ANIME_RECYCLE_P01_SATEFF		=1;		// 土星エフェクト
		public const int	ANIME_RECYCLE_P02_WAIT			=2;		// 土星エフェクト終了中
		public const int	ANIME_RECYCLE_P03_SCROLL		=3;		// 下へスクロール
		public const int	ANIME_RECYCLE_P04_WAIT			=4;		// 下へスクロール終了終了

		/////////////////////////////

		const int SPCHARA_HISHO			= 0;
		/// <summary>
		/// This private character numbering differs from SPCHARA_ID_ and EVENTCHARA_ID_. For
		/// example, the president is 1 here, 2 in SPCHARA_ID_PRESIDENT and 0 in
		/// EVENTCHARA_ID_PRESIDENT, so values must not be mixed across these families.
		/// </summary>
		const int SPCHARA_PRESIDENT		= 1;
		const int SPCHARA_PUMPKIN		= 2;

		/////////////////////////////

		public const int ICON_MENU			= 0;
		/// <summary>
		/// The icon kinds run 0 to 42 with no gaps or repeats, 43 in all.
		/// </summary>
		public const int ICON_ITEM			= 1;
		public const int ICON_ITEM_BACK		= 2;
		public const int ICON_ITEM_DATA		= 3;
		public const int ICON_BACK			= 4;
		public const int ICON_PRIZE			= 5;
		public const int ICON_GENRE			= 6;
		public const int ICON_GAMEROOT		= 7;
		public const int ICON_GENERATION	= 8;
		public const int ICON_GENDER		= 9;
		public const int ICON_INSPIRE		= 10;
		public const int ICON_NICO			= 11;
		public const int ICON_TM_PLAYER_1P	= 12;
		public const int ICON_TM_PLAYER_1P_FRAME = 13;
		public const int ICON_TM_PLAYER_2P	= 14;
		public const int ICON_TM_PLAYER_2P_FRAME = 15;
		public const int ICON_TM_PLAYERYARARE_1P= 16;
		public const int ICON_TM_PLAYERYARARE_2P= 17;
		public const int ICON_STATUS		= 18;
		public const int ICON_GUESTPARAM	= 19;
		public const int ICON_CHECK			= 20;
		public const int ICON_ACTIVITYSET	= 21;
		public const int ICON_ACTIVITY_EVENT= 22;
		public const int ICON_RANK			= 23;
		public const int ICON_CHARA			= 24;
		public const int ICON_CHARA_LEFT	= 25;
		public const int ICON_CHARA_QUESTION= 26;
		public const int ICON_EVENTCHARA	= 27;
		public const int ICON_HEART			= 28;
		public const int ICON_SECRET		= 29;
		public const int ICON_ACTIVITY		= 30;
		public const int ICON_MONEY			= 31;
		public const int ICON_TROPHY		= 32;
		public const int ICON_TROPHY01		= 33;	//icon/common/trophy
		public const int ICON_SIGN_MINI		= 34;
		public const int ICON_SIGN_MINI2	= 35;
		public const int ICON_SIGN_MINI3	= 36;
		public const int ICON_SIGN_MINI4	= 37;
		public const int ICON_BUILD_TAB02	= 38;
		public const int ICON_STOREPOPULAR	= 39;
		public const int ICON_DEVEL			= 40;
		public const int ICON_OKNG			= 41;
		public const int ICON_QUESTION		= 42;

		/// <summary>
		/// The status icon indices run 0 to 8.
		/// </summary>
		public const int ICONIDX_STA_HEART				=0;
		public const int ICONIDX_STA_FLAG				=1;
		public const int ICONIDX_STA_DEVEL				=2;
		public const int ICONIDX_STA_EXP				=3;
		public const int ICONIDX_STA_CHARM				=4;
		public const int ICONIDX_STA_DIFFICULT			=5;
		public const int ICONIDX_STA_QUALITY			=6;
		/// <summary>
		/// ATTRACT is defined as CHARM, so both read as 4. Code that checks one also matches the
		/// other.
		/// </summary>
		public const int ICONIDX_STA_ATTRACT			=ICONIDX_STA_CHARM;
		public const int ICONIDX_STA_QUESTION			= 7;
		
		/// <summary>
		/// UPKEEP, at 8, comes after QUESTION, at 7.
		/// </summary>
		public const int ICONIDX_STA_UPKEEP				= 8;

		/////////////////////////////

		public const int SPCHARA_ID_HISHO				= 0;		//秘書
		/// <summary>
		/// The special-character ids run 0 to 8. ids 5 to 7 are the small versions of ids 4, 0 and
		/// 2.
		/// </summary>
		public const int SPCHARA_ID_HISHO2				= 1;		//携帯秘書
		public const int SPCHARA_ID_PRESIDENT			= 2;		//社長
		public const int SPCHARA_ID_PUMPKIN				= 3;		//カボチャくん
		public const int SPCHARA_ID_AWARD				= 4;		//ゲーム協議会
		public const int SPCHARA_ID_MINI_AWARD			= 5;		//ゲーム協議会 CP+
		public const int SPCHARA_ID_MINI_HISHO			= 6;		//秘書 CP+
		public const int SPCHARA_ID_MINI_PRESIDENT		= 7;		// 社長 CP+
		public const int SPCHARA_ID_TM_PRESENTER		= 8;		// ﾌﾟﾚｾﾞﾝﾀｰ

		/// <summary>
		/// The special-character behaviours run 0 to 4. SPCHARA_SEB_TATI is 0.
		/// </summary>
		public const int SPCHARA_SEB_TATI				= 0;	// その位置で立って挨拶するだけ
		public const int SPCHARA_SEB_GLAD				= 1;	// 嬉しい表情見せる⇒通常顔
		public const int SPCHARA_SEB_SAD				= 2;	// 悲しい表情見せる⇒通常顔
		public const int SPCHARA_SEB_PASS				= 3;	// 終了時パス
		public const int SPCHARA_SEB_LEFTMOVE			= 4;	// 位置を左側に

		/////////////////////////////
		//NPCキャラクタ

		public const int EVENTCHARA_ID_PRESIDENT		= 0;
		/// <summary>
		/// The event character ids run 0 to 4, numbered apart from SPCHARA_ID_.
		/// </summary>
		public const int EVENTCHARA_ID_HISHO			= 1;
		public const int EVENTCHARA_ID_AWARD			= 2;
		public const int EVENTCHARA_ID_PUMPKIN			= 3;
		public const int EVENTCHARA_ID_KUMAX			= 4;

		/// <summary>
		/// The event character behaviours run 0 to 5. The values do not match the SPCHARA_SEB_
		/// values of the same name, so SEB_GLAD is 4 here but 1 there.
		/// </summary>
		public const int EVENTCHARA_SEB_MOVE			= 0;
		public const int EVENTCHARA_SEB_OVATION			= 1;
		public const int EVENTCHARA_SEB_PASS			= 2;
		public const int EVENTCHARA_SEB_CHEER			= 3;
		public const int EVENTCHARA_SEB_GLAD			= 4;
		public const int EVENTCHARA_SEB_SAD				= 5;

		/////////////////////////////
		///// 装飾品関連 ////////////

		public const string TBMODE_HELPMSG_WELCOME = "いらっしゃいませ";
		/// <summary>
		/// Fixed shop help messages.
		/// </summary>
		public const string TBMODE_HELPMSG_ALLWAYS = "まいどあり!";

		/// <summary>
		/// Static shop help state shared across all instances, so showing a new help message
		/// replaces the one any other form set.
		/// </summary>
		public static int shopMode_helpMsgCnt;
		public static int shopMode_helpMsg_itemId;
		public static int shopMode_helpMsg_price;
		public static int shopMode_helpMsg_num;

		/////////////////////////////
		// パレットアプリ
		/////////////////////////////

		public const int EFFDATA_STATE				=0;
		/// <summary>
		/// These are the slot indices for effData_. Two slots are used, and EFFDATA_MAX (2) is the
		/// count.
		/// </summary>
		public const int EFFDATA_STATECNT			=1;
		public const int EFFDATA_MAX				=2;

		/// <summary>
		/// These are the slot indices for each effValue_ row. Slots 0 to 5 are used, and
		/// EFFVALUE_MAX (6) is the row length.
		/// </summary>
		public const int EFFVALUE_VALUE			=0;
		public const int EFFVALUE_VALUE_START		=1;		// イージングのｱﾆﾒｰｼｮﾝ時の開始値
		public const int EFFVALUE_VALUE_GOAL		=2;		// イージングのｱﾆﾒｰｼｮﾝ時の終了値
		public const int EFFVALUE_ADD				=3;		// 増加量(増えてるとき以外は0)
		public const int EFFVALUE_VALUE_DISP		=4;		// 表示用
		public const int EFFVALUE_EFFVALUE			=5;
		public const int EFFVALUE_MAX				=6;

		/// <summary>
		/// These are the slot indices for each effMeter_ row. Slots 0 to 2 are used, and
		/// EFFMETER_MAX (3) is the row length.
		/// </summary>
		public const int EFFMETER_VALUE			=0;		// どのﾒｰｶｰに影響を与えるか
		public const int EFFMETER_VALUESUM			=1;
		public const int EFFMETER_LV				=2;
		public const int EFFMETER_MAX				=3;

		//TBMODE_DEVELOP状態

		public const int EFFDATASTATE_0_NONE		=0;
		/// <summary>
		/// The effect stages run 0 to 6, ending at EFFDATASTATE_6_FINISH. The bracketed notes do
		/// not follow the numeric order.
		/// </summary>
		public const int EFFDATASTATE_1_WAIT		=1;		// [Add2]↓の条件で、購入成功の場合、これ
		public const int EFFDATASTATE_2_ADD		=2;		// [Add2]パラメーターアップエフェクト処理終わるまで。
		public const int EFFDATASTATE_3_WAIT		=3;		// [ADD3]
		public const int EFFDATASTATE_4_CNTANIME	=4;		// [ADD1]	有名度が変わった
		public const int EFFDATASTATE_5_WAIT		=5;		// [ADD2]	有名度が変わった
		public const int EFFDATASTATE_6_FINISH		=6;

		/// <summary>
		/// Fixed effect timings: a wait of 8, a jump time of 10 and a jump distance of 6.
		/// </summary>
		public const int EFFADD_WAIT				= 8;
		public const int EFFADD_JAMP_TIME			= 10;
		public const int EFFADD_JAMP_DIS			= 6;

		/// <summary>
		/// The count animation length lies between 10 and 45.
		/// </summary>
		public const int EFFCNTANIME_TIME_MIN		= 10;
		public const int EFFCNTANIME_TIME_MAX		= 45;

		/// <summary>
		/// These popularity ids line up with DEVELITEMIDX_: each is 4 less than the DEVELITEMIDX
		/// slot of the same kind. For example, GENE00 is 0 against slot 4, and GENDER00 is 6
		/// against slot 10.
		/// </summary>
		public const int POPID_GENE00				= 0;
		public const int POPID_GENDER00				= 6;
		public const int POPID_GENDER01				= 7;

		/// <summary>
		/// Both are 18.
		/// </summary>
		private const int POPICONSCR_ONETIME		= 18;
		private const int POPICONSCR_ONEDIS			= 18;

		/// <summary>
		/// The four weights add up to 0.2 + 0.2 + 0.1 + 0.5 = 1.0. A weighted sum of four inputs
		/// that each lie between 0 and 1 therefore also lies between 0 and 1.
		/// </summary>
		private const float w_guestGoodFriendNum	= 0.2f;	//ゲスト人数
		private const float w_guestFavorNum			= 0.2f;	//好きなゲスト人数
		private const float w_gameGenreP			= 0.1f;	//ジャンル一致
		private const float w_joinNum				= 0.5f;	//ゲーム参加人数

		/// <summary>
		/// Two private colour indices, 0 and 1.
		/// </summary>
		private const int COLOR_MRW00				= 0;
		private const int COLOR_MRW01				= 1;

		/// <summary>
		/// METERUPDATE_MODE_ACTIVITY is 0 and METERUPDATE_MODE_DEVEL is 1.
		/// </summary>
		public const int METERUPDATE_MODE_ACTIVITY	=0;
		public const int METERUPDATE_MODE_DEVEL		=1;

		////////////////////////////
		///// メッセージ ///////////

		public const int EFFVP_OX			= 0;
		/// <summary>
		/// These are the offset slot indices 0 to 6. This family has no _MAX member.
		/// </summary>
		public const int EFFVP_OY			= 1;
		public const int EFFVP_LINEH		= 2;

		public const int EFFVP_OX_NOW				= 3;
		public const int EFFVP_OX_ADD				= 4;

		public const int EFFVP_METER_OX			= 5;
		public const int EFFVP_METER_INDEX			= 6;

		///////////////////////////
		//パレットアプリ ゲーム開発 アニメ関連

		//エフェクト
		public int[] effData_;
		/// <summary>
		/// effValue_ and effMeter_ are jagged arrays whose rows are addressed by the EFFVALUE_ and
		/// EFFMETER_ indices. Each row must be created separately.
		/// </summary>
		public int[][] effValue_;
		public int[][] effMeter_;

		/// <summary>
		/// A second copy of the effect data, kept apart from effData_.
		/// </summary>
		public int[] tempEffData_;

		/// <summary>
		/// Addressed by the ANIME_ indices, so it needs at least ANIME_MAX (4) entries.
		/// generationGuestAry is a separate jagged array.
		/// </summary>
		public int[] animeData_;
		public int[][] generationGuestAry;

		/// <summary>
		/// A fixed wait of 3 for the development effect.
		/// </summary>
		public const int DEVELEFF_WAITTIME		=  3;

		///////////////////////////
		//活動開始エフェクト関連

		public const int ANIME_STATE		=0;

		/// <summary>
		/// These are the slot indices into animeData_. The stage counter comes right after the
		/// stage.
		/// </summary>
		public const int ANIME_STATECNT	=1;

		/// <summary>
		/// Value slot 2 holds the value, and slot 3 holds the value as shown.
		/// </summary>
		public const int ANIME_VALUE1		=2;
		public const int ANIME_VALUE1_DISP	=3;

		/// <summary>
		/// ANIME_MAX is 4, the count of slots 0 to 3.
		/// </summary>
		public const int ANIME_MAX			=4;

		//アクティビティレベルアップ

		public const int ANIMESTATE_FINISH					= 999;

		/// <summary>
		/// The activity level-up stages run 0 to 2. ANIMESTATE_FINISH is 999, far above every stage
		/// value in this class (the highest is 10), so it never matches a working stage.
		/// </summary>
		public const int ANIMESTATE_ACTLVUP_0_WAIT			=0;
		public const int ANIMESTATE_ACTLVUP_1_MOVE			=1;
		public const int ANIMESTATE_ACTLVUP_2_WAIT			=2;

		//HSC

		public const int ANIMESTATE_HSC_0_WAIT		=0;		// 開始
		/// <summary>
		/// The high-score stages run 0 to 8. Stages 6 and 7 are the two outcomes after the play,
		/// and both lead on to 8.
		/// </summary>
		public const int ANIMESTATE_HSC_1_START		=1;		// 開始2(時間取る)
		public const int ANIMESTATE_HSC_2_WAIT		=2;		// 開始処理(エフェクト)終了待ち
		public const int ANIMESTATE_HSC_3_PLAY		=3;		// プレイヤー画面
		public const int ANIMESTATE_HSC_4_PLAYFINISH=4;		// プレイヤー終了
		public const int ANIMESTATE_HSC_5_WAIT		=5;		// 〆処理(エフェクト)終了待ち
		public const int ANIMESTATE_HSC_6_RET_NEWRECORD=6;	// 〆処理からの移動
		public const int ANIMESTATE_HSC_7_RET_FAIL	=7;		// 〆処理からの移動
		public const int ANIMESTATE_HSC_8_STOREPOPULAR	=8;	// 移動から店全体の人気処理

		/// <summary>
		/// The high-score play lasts 90.
		/// </summary>
		public const int HSC_PLAYTIME				= 90;

		/// <summary>
		/// These are the slot indices for the high-score work array, 0 and 1. HSCARY_MAX (2) is the
		/// count.
		/// </summary>
		public const int HSCARY_EFFSTART_CNT		=0;
		public const int HSCARY_SCORE				=1;
		public const int HSCARY_MAX					=2;

		/// <summary>
		/// Both values are 10.
		/// </summary>
		public const int HSCEFF_DIS					=10;		//時間にしてどれくらいずつ間隔で出してゆくか
		public const int HSCEFF_TIME				=10;		//出してゆく個数

		/// <summary>
		/// A fixed vertical position of 123 for the high-score display.
		/// </summary>
		public const int HSCPOS_Y					=123;

		/// <summary>
		/// The digits in these names mark a round and a step, but the values simply run 0 to 10 in
		/// order. For example, HSC2_21_PLAY is 4, not 21, so compare stages by value.
		/// </summary>
		public const int ANIMESTATE_HSC2_0_WAIT		=0;		// 開始
		public const int ANIMESTATE_HSC2_11_PLAY	=1;		// プレイヤー画面
		public const int ANIMESTATE_HSC2_12_RET		=2;		// 〆処理(エフェクト)終了待ち
		public const int ANIMESTATE_HSC2_13_WAIT	=3;		// 移動から店全体の人気処理
		public const int ANIMESTATE_HSC2_21_PLAY	=4;		// プレイヤー画面
		public const int ANIMESTATE_HSC2_22_RET		=5;		// 〆処理(エフェクト)終了待ち
		public const int ANIMESTATE_HSC2_23_WAIT	=6;		// 移動から店全体の人気処理
		public const int ANIMESTATE_HSC2_31_PLAY	=7;		// プレイヤー画面
		public const int ANIMESTATE_HSC2_32_RET		=8;		// 〆処理(エフェクト)終了待ち
		public const int ANIMESTATE_HSC2_33_WAIT	=9;		// 移動から店全体の人気処理
		/// <summary>
		/// HSC2_40_WAIT is the last stage, at 10.
		/// </summary>
		public const int ANIMESTATE_HSC2_40_WAIT	=10;		// 移動から店全体の人気処理

		/// <summary>
		/// These are the slot indices for one high-score entry. Slots 0 to 8 are used, and HSC_MAX
		/// (9) is the entry size.
		/// </summary>
		public const int HSC_DISP					= 0;
		public const int HSC_DISPGOAL				= 1;
		public const int HSC_GOAL					= 2;
		public const int HSC_FUKIDASHI_START		= 3;
		public const int HSC_FUKIDASHI_END_DATA		= 4;
		public const int HSC_FUKIDASHI_END_INDEX	= 5;
		public const int HSC_CONDITION				= 6;
		public const int HSC_FACEICON				= 7;
		public const int HSC_IS_FIRE				= 8;
		public const int HSC_MAX					= 9;

		/// <summary>
		/// A fixed count of 5.
		/// </summary>
		public const int HSC_GETSCORENUM			=5;

		//ﾊｰﾄ貯める関連

		public const int HCPOSMODE_PLAY				=0;
		/// <summary>
		/// The position modes run 0 to 3.
		/// </summary>
		public const int HCPOSMODE_OLDER			=1;
		public const int HCPOSMODE_GAMEMACHINE		=2;
		public const int HCPOSMODE_ASSO				=3;

		/// <summary>
		/// The befriend animation stages run 0 to 6. Stages 3 and 5 show the two speech bubbles,
		/// and each is followed by a wait.
		/// </summary>
		public const int ANIMESTATE_ACTBEFRIEND_0_WAIT			=0;
		public const int ANIMESTATE_ACTBEFRIEND_1_MOVE			=1;
		public const int ANIMESTATE_ACTBEFRIEND_2_WAIT			=2;
		public const int ANIMESTATE_ACTBEFRIEND_3_FUKI_YAA		=3;	// やもメッセージ
		public const int ANIMESTATE_ACTBEFRIEND_4_WAIT			=4;
		public const int ANIMESTATE_ACTBEFRIEND_5_FUKI_HELLO	=5;	// ハローメッセージ
		public const int ANIMESTATE_ACTBEFRIEND_6_WAIT			=6;

		/// <summary>
		/// The befriend pages run 0 to 6. The three bonus pages, 3 to 5, sit between getting the
		/// heart and the end.
		/// </summary>
		public const int PAGE_BEFRIEND_START			=0;
		public const int PAGE_BEFRIEND_BEFRIEND			=1;
		public const int PAGE_BEFRIEND_GETHEART			=2;
		public const int PAGE_BEFRIEND_BONUS_GAP		=3;
		public const int PAGE_BEFRIEND_BONUS_GENDER		=4;
		public const int PAGE_BEFRIEND_BONUS_CLERK		=5;
		public const int PAGE_BEFRIEND_END				=6;

		/// <summary>
		/// A fixed wait of 6.
		/// </summary>
		public const int BEFRIEND_EFF_WAIT				=6;

		/// <summary>
		/// A private width of 16.
		/// </summary>
		private const int HCPOS_OLDER_W		=16;

		/// <summary>
		/// A private base point of (110, 134).
		/// </summary>
		private const int BASES_PX	=110;
		private const int BASES_PY	=134;

		/////////////////////////////
		///// 開ける・閉まる　関連 //

		public const int ANIMESTATE_GAMESTREN_0_WAIT	=0;
		public const int ANIMESTATE_GAMESTREN_1_MOVE	=1;
		public const int ANIMESTATE_GAMESTREN_2_WAIT	=2;

		/////////////////////////////
		///// ゲームデベロップメント アニメ 

		public const int ANIMESTATE_GAMEDEVEL_0_WAIT	=0;
		/// <summary>
		/// The development animation has only two stages, 0 and 1.
		/// </summary>
		public const int ANIMESTATE_GAMEDEVEL_1_EFF		=1;

		/////////////////////////////
		//	誰に話しかけたか あるいは何が変化したか用

		public const int SRU_CHARAID_PRESIDENT		=0;
		/// <summary>
		/// The two changed-by ids are 0 for the president and 1 for the association.
		/// </summary>
		public const int SRU_CHARAID_ASSO			=1;

		/////////////////////////////
		//	バケーション封筒画面

		public const int DRAW_WB_MODE_DEVELP2		=0;
		/// <summary>
		/// DRAW_WB_MODE_DEVELP2 is 0 and DRAW_WB_MODE_DEVELP_ANIME is 1.
		/// </summary>
		public const int DRAW_WB_MODE_DEVELP_ANIME	=1;

		/// <summary>
		/// The meter width modes run 0 to 3. The _ONE variants, 2 and 3, come after the two plain
		/// ones.
		/// </summary>
		public const int METER_W_MODE_GAMEGENERATION	=0;
		public const int METER_W_MODE_GAMEGENDER		=1;
		public const int METER_W_MODE_GAMEGENERATION_ONE=2;
		public const int METER_W_MODE_GAMEGENDER_ONE	=3;

		/// <summary>
		/// The friend modes run 0 to 3. The two vacation modes are 2 and 3.
		/// </summary>
		public const int FRIENDMODE_GAMEROOM	=0;
		public const int FRIENDMODE_HSC			=1;
		public const int FRIENDMODE_VACATION	=2;
		public const int FRIENDMODE_VACATION_2	=3;

		/// <summary>
		/// The development info body parts run 0 to 2.
		/// </summary>
		public const int DEVELINFO_INBODY_PARAM				=0;		// ゲームの写真のとこ
		public const int DEVELINFO_INBODY_GENERATION		=1;
		public const int DEVELINFO_INBODY_ITEMNUM			=2;

		/////////////////////////////
		//	ゲーム開発 アイテム置き場
		public const int DEVELROAD_PX			=0;
		/// <summary>
		/// These are the slot indices for one item-road record. Slots 0 to 7 are used, and
		/// DEVELROAD_MAX (8) is the record size.
		/// </summary>
		public const int DEVELROAD_STATE		=1;
		public const int DEVELROAD_STATECNT		=2;
		public const int DEVELROAD_ISDISP		=3;
		public const int DEVELROAD_ITEMDATAID	=4;
		public const int DEVELROAD_COMBIID		=5;
		public const int DEVELROAD_COMBICNT		=6;
		public const int DEVELROAD_COMBI_SET	=7;
		public const int DEVELROAD_MAX			=8;

		/// <summary>
		/// DEVELROADSTATE_MOVE is 0, so a zeroed record starts as moving.
		/// </summary>
		public const int DEVELROADSTATE_MOVE	=0;
		public const int DEVELROADSTATE_STOP	=1;

		/// <summary>
		/// The two x limits are 3000 and 20000, so the span between them is 17000.
		/// </summary>
		public const int DEVELROAD_PX_LEFT	= 3000;		//右に行き過ぎた場合x座標戻さず次の処理出し直す
		public const int DEVELROAD_PX_RIGHT	= 20000;

		/// <summary>
		/// A fixed y of 170 for the item road.
		/// </summary>
		public const int DEVELROAD_PY		= 170;
		
		/// <summary>
		/// At most 10 items are shown.
		/// </summary>
		public const int DEVELROAD_DISPMAX			= 10;		//表示する個数
		
		/// <summary>
		/// DEVELROAD_DISP_ON is 1 and DEVELROAD_DISP_OFF is 0, so a zeroed record starts hidden.
		/// </summary>
		public const int DEVELROAD_DISP_ON	= 1;
		public const int DEVELROAD_DISP_OFF	= 0;

		/// <summary>
		/// A block width of 1600 and a move step of -1000. The step is negative.
		/// </summary>
		public const int DEVELROAD_ONEBLOCK_W		= 1600;
		public const int DEVELROAD_MOVE_V			= -1000;

		///////////////////////////
		///// ゲーム開発 アイテム 

		public const int ANIMESTATE_GAMEDEVELITEM_00_WAIT		=0;
		/// <summary>
		/// The item stages run 0 to 4, alternating between an action and a wait.
		/// </summary>
		public const int ANIMESTATE_GAMEDEVELITEM_01_ITEMTHROW	=1;
		public const int ANIMESTATE_GAMEDEVELITEM_02_WAIT		=2;
		public const int ANIMESTATE_GAMEDEVELITEM_03_PARAMUP	=3;
		public const int ANIMESTATE_GAMEDEVELITEM_04_WAIT		=4;

		/// <summary>
		/// These are the slot indices for one item-up entry, 0 to 2. ITEMUPIDX_MAX (3) is the entry
		/// size.
		/// </summary>
		public const int ITEMUPIDX_00_TYPE			= 0;
		public const int ITEMUPIDX_01_TYPEINDEX		= 1;
		public const int ITEMUPIDX_02_VALUE			= 2;
		public const int ITEMUPIDX_MAX				= 3;

		/// <summary>
		/// Private waits, both 10.
		/// </summary>
		const int ANIMEGAMEDEVEL_ITEMTHROW_THROWWAIT		= 10;
		const int ANIMEGAMEDEVEL_ITEMUP_WAIT				= 10;

		/// <summary>
		/// Two slots, one for the added amount and one for the current amount, with a _MAX of 2.
		/// </summary>
		public const int DEVELITEMIDX0_ADD				= 0;
		public const int DEVELITEMIDX0_NOW				= 1;
		public const int DEVELITEMIDX0_MAX				= 2;

		/// <summary>
		/// These are the slot indices for one development item entry. Slots 0 to 3 are the four
		/// game parameters.
		/// </summary>
		public const int DEVELITEMIDX_00_INCOME			= 0;
		public const int DEVELITEMIDX_01_QUALITY		= 1;
		public const int DEVELITEMIDX_02_DIFFICULT		= 2;
		public const int DEVELITEMIDX_03_CHARM			= 3;
		/// <summary>
		/// Slots 4 to 9 hold six generations.
		/// </summary>
		public const int DEVELITEMIDX_04_GENERATION00	= 4;
		public const int DEVELITEMIDX_05_GENERATION01	= 5;
		public const int DEVELITEMIDX_06_GENERATION02	= 6;
		public const int DEVELITEMIDX_07_GENERATION03	= 7;
		public const int DEVELITEMIDX_08_GENERATION04	= 8;
		public const int DEVELITEMIDX_09_GENERATION05	= 9;
		/// <summary>
		/// Slots 10 and 11 hold the two genders. Slots 12 to 14 then hold the combination, the data
		/// type and the data id.
		/// </summary>
		public const int DEVELITEMIDX_10_GENDER00		=10;
		public const int DEVELITEMIDX_11_GENDER01		=11;
		public const int DEVELITEMIDX_12_COMBI			=12;
		public const int DEVELITEMIDX_13_DATA_TYPE		=13;
		public const int DEVELITEMIDX_14_DATA_ID		=14;
		
		/// <summary>
		/// DEVELITEMIDX_99_MAX is 15, the count of slots 0 to 14. The 99 in the name is not its
		/// value.
		/// </summary>
		public const int DEVELITEMIDX_99_MAX			=15;

		/// <summary>
		/// DEVELITEM_DATATYPE_GAMEDATA is 0 and DEVELITEM_DATATYPE_ITEMDATA is 1.
		/// </summary>
		public const int DEVELITEM_DATATYPE_GAMEDATA	= 0;
		public const int DEVELITEM_DATATYPE_ITEMDATA	= 1;

		/// <summary>
		/// The normal and bad combinations are 0 and 1.
		/// </summary>
		public const int DEVELITEM_COMBI_NORMAL			=0;
		public const int DEVELITEM_COMBI_BAD			=1;

		/// <summary>
		/// Each game combination code is 10 above the DEVELITEMIDX slot of the same parameter. For
		/// example, QUALITY is 11 against slot 1.
		/// </summary>
		public const int DEVELITEM_COMBI_GAME_INCOME	=10;	//ゲーム購入価格
		public const int DEVELITEM_COMBI_GAME_QUALITY	=11;	//ゲームクオリティ	
		public const int DEVELITEM_COMBI_GAME_DIFFICULT	=12;	//ゲーム難易度	
		public const int DEVELITEM_COMBI_GAME_CHARM		=13;	//ゲーム魅力			

		/// <summary>
		/// The question combination is 20, kept apart from the 10 to 13 block.
		/// </summary>
		public const int DEVELITEM_COMBI_QUESTION		=20;	//???

		///////////////////////////
		///// ゲーム開発 

		public const int ANIMEDEVEL_STATE00_WAIT			=0;
		/// <summary>
		/// The development animation stages run 0 to 4. The meter and message steps are each
		/// followed by a wait.
		/// </summary>
		public const int ANIMEDEVEL_STATE01_METER			=1;
		public const int ANIMEDEVEL_STATE02_WAIT			=2;
		public const int ANIMEDEVEL_STATE03_MSG				=3;
		public const int ANIMEDEVEL_STATE04_WAIT			=4;

		/// <summary>
		/// These are the slot indices for the development state array. Slots 0 to 12 are used, and
		/// DEVEL_MAX (13) is the count.
		/// </summary>
		public const int DEVEL_STATE			=0;
		public const int DEVEL_STATECNT			=1;
		public const int DEVEL_MODE				=2;
		public const int DEVEL_MODECNT			=3;
		public const int DEVEL_MODETIME			=4;
		public const int DEVEL_MODE2			=5;
		public const int DEVEL_MODE2CNT			=6;
		public const int DEVEL_MODE2TIME		=7;
		public const int DEVEL_EFFWAIT			=8;
		public const int DEVEL_FUKIDASHI_ID		=9;
		public const int DEVEL_FUKIDASHI_CNT	=10;
		public const int DEVEL_INCOME_ADDNUM	=11;
		public const int DEVEL_INCOME_ADDNUM_GUARANTEE			=12;
		public const int DEVEL_MAX				=13;

		/// <summary>
		/// Each parameter mode is 1 above the DEVELITEMIDX slot of the same parameter. For example,
		/// INCOME is 1 against slot 0. DEVELMODE_MAX is 6.
		/// </summary>
		public const int DEVELMODE_NORMAL					=0;
		public const int DEVELMODE_GAMEPARAM00_INCOME		=1;
		public const int DEVELMODE_GAMEPARAM01_QUALITY		=2;
		public const int DEVELMODE_GAMEPARAM02_DIFFICULT	=3;
		public const int DEVELMODE_GAMEPARAM03_CHARM		=4;
		public const int DEVELMODE_QUESTION					=5;
		public const int DEVELMODE_MAX						=6;

		/// <summary>
		/// The speed modes run 0 to 2, and DEVELMODE2_MAX is 3.
		/// </summary>
		public const int DEVELMODE2_SLOW		=0;
		public const int DEVELMODE2_NORMAL		=1;
		public const int DEVELMODE2_FAST		=2;
		public const int DEVELMODE2_MAX			=3;

		/// <summary>
		/// These bubble ids equal the DEVELMODE2_ values of the same speed, 0 to 2.
		/// </summary>
		public const int DEVEL_FUKIDASHIID_MODE2_SLOW		=0;
		public const int DEVEL_FUKIDASHIID_MODE2_NORMAL		=1;
		public const int DEVEL_FUKIDASHIID_MODE2_FAST		=2;

		/// <summary>
		/// Each bubble id is 2 above the DEVELMODE_ value of the same name. For example, INCOME is
		/// mode 1 and bubble 3, and QUESTION is mode 5 and bubble 7.
		/// </summary>
		public const int DEVEL_FUKIDASHIID_MODE1_INCOME		=3;
		public const int DEVEL_FUKIDASHIID_MODE1_QUALITY	=4;
		public const int DEVEL_FUKIDASHIID_MODE1_DIFFICULT	=5;
		public const int DEVEL_FUKIDASHIID_MODE1_CHARM		=6;
		public const int DEVEL_FUKIDASHIID_MODE1_QUESTION	=7;
		
		/////////////////////////////
		///// 立地テスト アニメ 

		public const int ANIMELOCATIONTEST_STATE00_WAIT		=0;
		/// <summary>
		/// The location test stages run 0 to 6 and end with the choice stage.
		/// </summary>
		public const int ANIMELOCATIONTEST_STATE01_MSG		=1;
		public const int ANIMELOCATIONTEST_STATE02_WAIT		=2;
		public const int ANIMELOCATIONTEST_STATE03_WAIT		=3;
		public const int ANIMELOCATIONTEST_STATE04_EFF_JUMP	=4;
		public const int ANIMELOCATIONTEST_STATE05_WAIT		=5;
		public const int ANIMELOCATIONTEST_STATE06_SELECT	=6;

		/// <summary>
		/// These are the slot indices for the location test array, 0 to 3. LOCATIONTEST_MAX (4) is
		/// the count.
		/// </summary>
		public const int LOCATIONTEST_STATE 	= 0;
		public const int LOCATIONTEST_STATECNT 	= 1;
		public const int LOCATIONTEST_MSG_INDEX	= 2;
		public const int LOCATIONTEST_MSG_CNT 	= 3;
		public const int LOCATIONTEST_MAX 		= 4;
		

		/////////////////////////////
		///// ゲームルーム関連 //////

		public const int PAGE_GR_PLAY	=0;
		/// <summary>
		/// The game room result pages run 0 to 3.
		/// </summary>
		public const int PAGE_GR_RET	=1;
		public const int PAGE_GR_POPULAR=2;
		public const int PAGE_GR_UPGUESTPARAM=3;

		/// <summary>
		/// These are the slot indices for the game room effect work array, 0 and 1, with a _MAX of
		/// 2.
		/// </summary>
		public const int GRARY_EFFSTART_CNT		=0;
		public const int GRARY_EFF_VALUE		=1;
		public const int GRARY_EFF_MAX			=2;

		/// <summary>
		/// The game room pages run 0 to 3, separate from the PAGE_GR_ family.
		/// </summary>
		public const int PAGE_GAMEROOM_P00_METER	=0;
		public const int PAGE_GAMEROOM_P01_SPBONUS	=1;
		public const int PAGE_GAMEROOM_P02_ACTIVITY	=2;
		public const int PAGE_GAMEROOM_P03_TEXT		=3;

		//ボーナス一覧
		
		public const int GAMEROOM_SPBONUS_COMMON_GENERATION	=0;
		/// <summary>
		/// The game room bonus kinds run 0 to 5.
		/// </summary>
		public const int GAMEROOM_SPBONUS_ALL_MAN			=1;
		public const int GAMEROOM_SPBONUS_ALL_WOMAN			=2;
		public const int GAMEROOM_SPBONUS_ALL_GENERATION	=3;
		public const int GAMEROOM_SPBONUS_ALL_CLERK			=4;
		public const int GAMEROOM_SPBONUS_2PAIR_3			=5;
		/// <summary>
		/// GAMEROOM_SPBONUS_MAX is 6, the count of bonus kinds.
		/// </summary>
		public const int GAMEROOM_SPBONUS_MAX				=6;

		/// <summary>
		/// A private static list shared by all instances. It is null until assigned.
		/// </summary>
		private static java.util.Vector gameRoomSpBonusList;

		///////////////////////////
		//	
		///////////////////////////

		public const int INFO_GAMEMACHINE_TOPINDEX	= 999;

		/// <summary>
		/// The machine info pages in use are 0 to 2.
		/// </summary>
		public const int PAGE_GAMEMACHINEINFO_P1_TOP	=0;
		public const int PAGE_GAMEMACHINEINFO_P3_GENE	=1;
		public const int PAGE_GAMEMACHINEINFO_P6_SPCOR	=2;
		/// <summary>
		/// PAGEMAX is 3, the count of pages 0 to 2.
		/// </summary>
		public const int PAGE_GAMEMACHINEINFO_PAGEMAX	=3;		// 合計数

		public const int PAGE_GAMEMACHINEINFO_P2_INFO	=-1;		// 使ってないページ
		public const int PAGE_GAMEMACHINEINFO_P4_GENDER	=-1;
		/// <summary>
		/// P5_DITEM is 99, which lies outside the range 0 to 2 counted by PAGEMAX. A page counter
		/// kept below PAGEMAX therefore never equals it.
		/// </summary>
		public const int PAGE_GAMEMACHINEINFO_P5_DITEM	=99;

		/// <summary>
		/// INFOGM_INCOME is 0 and INFOGM_POPULAR is 1.
		/// </summary>
		public const int INFOGM_INCOME				= 0;
		public const int INFOGM_POPULAR				= 1;
		/// <summary>
		/// INFOGM_DIFFICULT is 99, well apart from 0 and 1.
		/// </summary>
		public const int INFOGM_DIFFICULT			= 99;

		/// <summary>
		/// The sign time works out to 16.
		/// </summary>
		public const int INFOGM_SIGNTIME			=(16+0);

		/// <summary>
		/// PAGE_DEVEL_DEVEL is 0 and PAGE_DEVEL_FINISH is 1.
		/// </summary>
		public const int PAGE_DEVEL_DEVEL		=0;
		public const int PAGE_DEVEL_FINISH		=1;

		/// <summary>
		/// The development pages in use are 0 to 2, and PAGE_DEVEL_PMAX is 3.
		/// </summary>
		public const int PAGE_DEVEL_P1_TOP		=0;
		public const int PAGE_DEVEL_P2_INFO_PARAM	=1;
		public const int PAGE_DEVEL_P3_INFO_POPULAR	=2;
		public const int PAGE_DEVEL_PMAX		=3;
		/// <summary>
		/// This page is -1, below the range 0 to 2.
		/// </summary>
		public const int PAGE_DEVEL_P4_INFO_ITEM	=-1;

		/// <summary>
		/// The development selection indices run 0 to 4.
		/// </summary>
		public const int DEVEL_INDEX_00_GAME			=0;
		public const int DEVEL_INDEX_01_DEVELOPER		=1;
		public const int DEVEL_INDEX_02_ITEM			=2;
		public const int DEVEL_INDEX_03_DEVELOPMONTH	=3;
		public const int DEVEL_INDEX_04_ITEMSUM			=4;
		/// <summary>
		/// SELECT_MAX is 3, so only indices 0 to 2 (game, developer and item) fall below it.
		/// Indices 3 and 4 lie past it.
		/// </summary>
		public const int DEVEL_INDEX_SELECT_MAX			=3;

		/// <summary>
		/// The finished-development pages in use are 0 to 2, and PMAX is 3. P4 is 99, outside that
		/// range.
		/// </summary>
		public const int PAGE_DEVELFINISH_P1_TOP		=0;
		public const int PAGE_DEVELFINISH_P2_INFO_PARAM	=1;
		public const int PAGE_DEVELFINISH_P3_INFO_POPULAR	=2;
		public const int PAGE_DEVELFINISH_PMAX		=3;
		public const int PAGE_DEVELFINISH_P4_INFO_ITEM	=99;
		
		///////////////////////////
		//	ギャラリー詰め込み
		///////////////////////////

		public const int PAGE_GINFO_P1_ALL			=0;
		/// <summary>
		/// The gallery pages run 0 to 4, and PAGE_GINFO_PMAX is 5.
		/// </summary>
		public const int PAGE_GINFO_P11_ALL2		=1;
		public const int PAGE_GINFO_P2_VI00		=2;
		public const int PAGE_GINFO_P3_ME00		=3;
		public const int PAGE_GINFO_P4_UFO00		=4;
		public const int PAGE_GINFO_PMAX		=5;

		/// <summary>
		/// The guest pages in use are 0 to 3, and PMAX is 4. P1_TOP1 is -1, below that range.
		/// </summary>
		public const int PAGE_GUEST_P1_TOP1			=-1;
		public const int PAGE_GUEST_P2_TOP2			=0;
		public const int PAGE_GUEST_P25_TOP3		=1;
		public const int PAGE_GUEST_P3_FAVOR		=2;
		public const int PAGE_GUEST_P4_GOODFRIEND	=3;
		public const int PAGE_GUEST_PMAX			=4;

		/// <summary>
		/// The staff pages run 0 and 1, with a PMAX of 2.
		/// </summary>
		public const int PAGE_CLERK_P1_TOP			=0;
		public const int PAGE_CLERK_P2_GOODFRIEND	=1;
		public const int PAGE_CLERK_PMAX			=2;

		/// <summary>
		/// PAGE_TENANTITEM_ITEM is 0 and PAGE_TENANTITEM_PUP is 1.
		/// </summary>
		public const int PAGE_TENANTITEM_ITEM		=0;
		public const int PAGE_TENANTITEM_PUP		=1;

		/// <summary>
		/// These are the slot indices for one high-score record, 0 to 2. HIGHSCORE_MAX (3) is the
		/// record size.
		/// </summary>
		public const int HIGHSCORE_DATATYPE	= 0;
		public const int HIGHSCORE_DATAINDEX	= 1;
		public const int HIGHSCORE_SCORE	= 2;
		public const int HIGHSCORE_MAX	= 3;

		/// <summary>
		/// A guest record is 0 and an NPC record is 1.
		/// </summary>
		public const int HIGHSCORE_DATATYPE_GUEST	= 0;
		public const int HIGHSCORE_DATATYPE_NPC	= 1;

		///////////////////////////
		//	スト 対戦結果アニメ
		///////////////////////////

		public const int ANIME_TM_BATTLE_RESULT_00_WAIT		= 0;
		/// <summary>
		/// The street battle result stages run 0 to 10. The 99 in the last stage's name is not its
		/// value.
		/// </summary>
		public const int ANIME_TM_BATTLE_RESULT_01_ADD1		= 1;
		public const int ANIME_TM_BATTLE_RESULT_02_ADD2		= 2;
		public const int ANIME_TM_BATTLE_RESULT_03_ADD3		= 3;
		public const int ANIME_TM_BATTLE_RESULT_04_WAIT		= 4;
		public const int ANIME_TM_BATTLE_RESULT_05_EXP		= 5;
		public const int ANIME_TM_BATTLE_RESULT_06_WAIT		= 6;
		public const int ANIME_TM_BATTLE_RESULT_07_EXPANIME	= 7;
		public const int ANIME_TM_BATTLE_RESULT_08_WAIT		= 8;
		public const int ANIME_TM_BATTLE_RESULT_09_KIRAN	= 9;
		/// <summary>
		/// This final wait stage is 10, one after KIRAN at 9.
		/// </summary>
		public const int ANIME_TM_BATTLE_RESULT_99_WAIT		= 10;

		/// <summary>
		/// These are the slot indices for the street battle result array. Slots 0 to 11 are used,
		/// and TMBATTLERESULT_I_MAX (12) is the count.
		/// </summary>
		public const int TMBATTLERESULT_I_ADD1		= 0;
		public const int TMBATTLERESULT_I_ADD2		= 1;
		public const int TMBATTLERESULT_I_ADD3		= 2;
		public const int TMBATTLERESULT_I_DISP1		= 3;
		public const int TMBATTLERESULT_I_DISP2		= 4;
		public const int TMBATTLERESULT_I_DISP3		= 5;
		public const int TMBATTLERESULT_I_COMBONUM	= 6;
		public const int TMBATTLERESULT_I_SCORE		= 7;
		public const int TMBATTLERESULT_I_GETEXP	= 8;
		public const int TMBATTLERESULT_I_GETHEART	= 9;
		public const int TMBATTLERESULT_I_B_EXP		= 10;
		public const int TMBATTLERESULT_I_B_ADDEXP	= 11;
		public const int TMBATTLERESULT_I_MAX		= 12;

		/// <summary>
		/// The two losses are 0 and 1 and the two wins are 2 and 3. A result of 2 or more is a win.
		/// </summary>
		public const int TMBATTLERESULT_RESULT_LOSE1	= 0;
		public const int TMBATTLERESULT_RESULT_LOSE2	= 1;
		public const int TMBATTLERESULT_RESULT_WIN1		= 2;
		public const int TMBATTLERESULT_RESULT_WIN2		= 3;

	}
}
