/*
 * UserData: the singleton, Init (the state of a fresh game) and the fixed tables that the screens read.
 */

using kairo.unity.ui;
using java.util;
using main;
using form;

namespace game
{
	public partial class UserData
	{
		//-----------------------------------
		//	デバッグ用スイッチ
		//-----------------------------------

		/// <summary>Non-zero skips the rank-up conditions (debug menu only).</summary>
		public static int rankup_ok = 0;

		public static int DEBUG_BENCH = 0;
		public static int DEBUG_DISP_SELECTRATE = 0;
		public static int DEBUG_USEOBJ = 0;

		/// <summary>Most people that can be in the shop at once.</summary>
		public const	int		HUMAN_MAX		= 30;

		/// <summary>
		/// The get screen's gift (GETOKURIMONO) sets these two flags under these names: the gift
		/// lets tenants be moved (popup PUPID_ABLE_MOVETENANT).
		/// </summary>
		public const	int		SHOPFLG_EVENT_SPENDMONEY1	= EVENTFLG_MOVETENANT;
		public const	int		SHOPFLG_EVENT_SPENDMONEY2	= EVENTFLG_MOVETENANT_NEW;

		//-----------------------------------
		//	増築
		//-----------------------------------

		/// <summary>Store extensions in order: {EXTENSIONMODE_*, distance in tiles}.</summary>
		public static readonly int[][] EXTEND_DATA = new int[][]{
			new int[]{ EXTENSIONMODE_RIGHT,	2 },
			new int[]{ EXTENSIONMODE_LEFT,	2 },
			new int[]{ EXTENSIONMODE_UP,	2 },
			new int[]{ EXTENSIONMODE_RIGHT,	3 },
			new int[]{ EXTENSIONMODE_LEFT,	3 },
			new int[]{ EXTENSIONMODE_UP,	3 },
		};

		public static readonly string[] EXTENSIONMODE_NAME = new string[EXTENSIONMODE_MAX]{ "左", "上", "右" };

		public static readonly string[] RTWIN_TYPE_NAME = new string[]{ "好朋友" };

		//-----------------------------------
		//	制服
		//-----------------------------------

		/// <summary>Bit i of uniformFlag_ = uniform i owned; uniform 0 is the one every game starts with.</summary>
		public static readonly string[] UNIFORM_NAME = new string[]{
			"标准制服",
			"夏季制服",
			"运动服",
			"执事服",
			"女仆装",
			"和服",
		};

		/// <summary>Sprite frame of each uniform, [uniform][gender 0/1].</summary>
		public static readonly int[][] UNIFORM_FRAME = new int[][]{
			new int[]{ 0, 1 },
			new int[]{ 2, 3 },
			new int[]{ 4, 5 },
			new int[]{ 6, 7 },
			new int[]{ 8, 9 },
			new int[]{ 10, 11 },
		};

		/// <summary>Breakdown of the last GetStorePopular: STOREPOPULAR_* slots.</summary>
		public static int[] storePopularData_ = new int[STOREPOPULAR_MAX];

		//-----------------------------------
		//	活動（休暇）ボーナス
		//-----------------------------------

		/// <summary>What the guests say after an activity: [ACTCAPCOMMENT_*][n]; row COMMON is shared by all contents.</summary>
		public static readonly string[][] ACTCAPCOMMENT = new string[][]{
			new string[]{ "拍到了好照片！", "镜头感还不错吧？" },
			new string[]{ "和大家聊得很开心！", "交到新朋友了！" },
			new string[]{ "介绍得很顺利！", "大家都很感兴趣！" },
			new string[]{ "真开心啊！", "下次还想参加！", "有点累了……" },
		};

		/// <summary>Per chosen content (activityCapData_[ACTCAP_CONTENT]) the weights of the bonus content each guest gets.</summary>
		public static readonly int[][] ACTCAPCONTENT_BONUSRATE = new int[][]{
			new int[]{ 60, 20, 20 },
			new int[]{ 20, 60, 20 },
			new int[]{ 20, 20, 60 },
		};

		/// <summary>Per bonus content the {min, max} of its value.</summary>
		public static readonly int[][] ACTCAPCONTENT_BONUSVALUE = new int[][]{
			new int[]{ 10, 50 },
			new int[]{ 5, 20 },
			new int[]{ 10, 30 },
		};

		/// <summary>Greeting per content, followed by "辛苦了！".</summary>
		public static readonly string[] ACTCAPCONTENT_TALKMSG = new string[ACTCAPCONTENT_MAX]{
			"拍摄工作",
			"交流工作",
			"宣传工作",
		};

		//======================================
		//	インスタンス
		//======================================

		public static UserData GetInstance()
		{
			if (instance == null) {
				instance = new UserData();
			}
			return instance;
		}

		/// <summary>
		/// The state of a fresh game. Runs from the constructor (before AppData loads anything, as
		/// MyBilling creates UserData first) and again for every new game, so it reads no data table.
		/// </summary>
		public void Init()
		{
			apdat_		= AppData.GetInstance();
			formMan_	= FormManager.GetInstance();
			canvas_		= Canvas.GetInstance();

			actMeter_	= new int[ACTM_MAX];
			actMeter_[ACTM_LV]	= ACTMLV_MIN;
			shopMeter_	= new int[SHOPM_MAX];
			shopMeter_[SHOPM_LV]	= SHOPLV_MIN;

			activityCapData_	= new int[ACTCAP_MAX];
			activityCapData_[ACTCAP_GAME]	= DATA_NONE;
			activityCapList_	= new Vector();

			tm_				= new int[TM_MAX];
			tmTotalData_	= new int[TTD_MAX];
			tHold_			= new int[THOLD_MAX];
			tHoldList_		= new Vector();
			playerList_		= null;
			isTmJoin_exhibitionMatch_	= false;
			tmResultForm_	= null;

			develParam_		= new int[DEVELPARAM_MAX];
			develParam_[DEVELPARAM_DEVELOPER]	= DATA_NONE;
			develParam_[DEVELPARAM_GAME]		= DATA_NONE;
			// 4 params, 6 generations, 2 genders
			ary_develAdd_	= new int[12];
			develBtmItemList_	= new Vector<int[][]>();
			develBtmItemList_.AddElement(new int[][]{ new int[]{ DATA_NONE } });
			develRoadItemList	= new Vector();
			develRoadItemList.AddElement(DATA_NONE);

			grData_			= new int[GRDATA_MAX];
			grData_[GRDATA_GAME]	= DATA_NONE;
			// three member slots (the game-room table has three columns)
			grGuestAry_		= new int[]{ DATA_NONE, DATA_NONE, DATA_NONE };
			hscGuestAry_	= new int[]{ DATA_NONE, DATA_NONE, DATA_NONE };

			gameMachineList_	= new Vector();
			gameDataList_		= new Vector();
			clerkList_			= new Vector();
			autoDoorList_		= new Vector();
			benchTask_			= new Vector();
			locationTestParamList_	= new Vector();
			creanItemAutoStockList_	= new Vector();
			save_develItemList_	= new Vector();
			dList_				= new Vector();
			trwin_				= new Vector();
			btmBarMsgList_		= new Vector();

			upKeep_				= new int[UPKEEPIDX_MAX];
			mPlan_				= new int[MPLAN_MAX];
			monthDispData_		= new int[MDISP_MAX];
			monthDispDataHigh_	= new int[MDISP_MAX];
			monthDispDataHighFlg_	= new bool[MDISP_MAX];
			animeData_			= new int[ANIME_MAX];
			records_			= JTool.MakeArray<int[][][]>(GameForm.YEAR_MONTH, RECORD_ID_END, 2);
			clear_point			= JTool.MakeArray<long[][]>(CP_MAX, 2);

			uniformFlag_		= 1;
			nowRank_			= 0;
			mapchipFloorId_		= 0;
			hscAchieveNum_		= 0;
			grNum_				= 0;
			popularActBonus_	= 0;
			generationBonusStep_	= new int[generationBonusStep_.Length];
			heartNum_			= 0;
			develPointNum_		= 0;
			eventActFlg_		= 0;
			buildNum_			= 0;
			extendNum_			= 0;
			extendAbleNum_		= 0;
			ranking_point		= 0;
			monthWindowState_	= MWSTATE_NOTDISP;
			monthWindowStateCnt_	= 0;
			monthCnt_			= 0;
			monthSellTop		= 0;
			frame_				= 0;

			if (dispHuman_ == null) {
				dispHuman_	= new Human(null);
			}
		}
	}
}
