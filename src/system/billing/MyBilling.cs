/*
 * Supplies the billing manager with its item table and handles the main-thread callbacks it
 * raises. GetInstance puts a MyBilling into BillingManager's static instance_. Init builds the
 * table and hands it to the base Init. For an "ad" task, Cancel pushes an orientation value to the
 * top form and saves system data before delegating to the base. CheckPlayingGame combines the base
 * check with the id of form 0.
 */
using java.lang;

using kairo.unity;
using kairo.unity.form;
using kairo.unity.ui;
using kairo.unity.util;


using game;
using main;

using FormManager = form.FormManager;

namespace system.billing {

    /**
     * 課金アイテム表の設定や、
     * ゲーム作品側でメインスレッドで行う課金処理のためのクラスです。
     */
    public class MyBilling : BillingManager {
        /// <summary>
        /// Equals the position of the ad_off_case0 row, which is the first row GetBillingTable
        /// returns.
        /// </summary>
        public const int ITEM_AD_OFF = 0;
        public const int TICKET_MAX = 2000;
        /// <summary>
        /// Cancel compares a task's provisionType_ with this value; every coin row's product id
        /// starts with the same word.
        /// </summary>
        public const string TICKET_PRODUCT = "coin";
        public const int SHOP_OWNER = 4;

        /// <summary>
        /// These are shared by all instances and reassigned on each construction. Cancel reads
        /// app_, fm_ and apdat_, and CheckPlayingGame reads fm_.
        /// </summary>
        internal static IApplication app_ = null;
        internal static FormManager fm_ = null;
        internal static AppData apdat_ = null;
        internal static UserData udat_ = null;

        public static int billingItemNum_ = 0;

        /**
         * コンストラクタ
         */
        private MyBilling() {
            // The constructor fills the static app_, fm_, apdat_ and udat_ fields, so they stay null
            // until GetInstance has created the instance.
            app_ = IApplication.GetCurrentApp();
            fm_ = FormManager.GetInstance();
            apdat_ = AppData.GetInstance();
            udat_ = UserData.GetInstance();
        }


        /**
         * 課金アイテム表の取得
         */
        private string[][] GetBillingTable() {
            // Language.Japanese() is read once per call, so labels and the fifth column follow the
            // language active when the table is built. Init is the only caller here, and a later
            // language change takes effect only if the table is built again.
            bool ja = Language.Japanese();
            // This is the fifth-column text for every row when ja is false. When ja is true, the
            // amount depends only on the number after coin_: 10 gives \105, 35 gives \315, 100
            // gives \780, 200 gives \1,380, 500 gives \3,200 and 800 gives \4,800, while the ad
            // row uses \280.
            string LT_BUY = "buy";
            // Each row holds seven strings in this order: a numeric code; "0000" for the ad row or
            // "0100" for coin rows; the product id; a display label, pipe-separated for coins; the
            // ja amount or "buy"; "0"; and an empty string. A new array is built on every call.
            string[][] table = {
                new string[]{
                    "00",
                    "0000",
                    "ad_off_case0",
                    ja ? "广告OFF+横向旋转" : "Remove ads",
                    ja ? "\\280" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "10",
                    "0100",
                    "coin_10_case0_00",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\105" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "30",
                    "0100",
                    "coin_35_case0_00",
                    ja ? "硬币|枚|枚组": "Coins||Coins",
                    ja ? "\\315" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "50",
                    "0100",
                    "coin_100_case0_00",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\780" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "80",
                    "0100",
                    "coin_200_case0_00",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\1,380" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "100",
                    "0100",
                    "coin_500_case0_00",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\3,200" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "120",
                    "0100",
                    "coin_800_case0_00",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\4,800" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "11",
                    "0100",
                    "coin_10_case0_01",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\105" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "31",
                    "0100",
                    "coin_35_case0_01",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\315" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "51",
                    "0100",
                    "coin_100_case0_01",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\780" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "81",
                    "0100",
                    "coin_200_case0_01",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\1,380" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "101",
                    "0100",
                    "coin_500_case0_01",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\3,200" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "121",
                    "0100",
                    "coin_800_case0_01",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\4,800" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "12",
                    "0100",
                    "coin_10_case0_02",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\105" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "32",
                    "0100",
                    "coin_35_case0_02",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\315" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "52",
                    "0100",
                    "coin_100_case0_02",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\780" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "82",
                    "0100",
                    "coin_200_case0_02",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\1,380" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "102",
                    "0100",
                    "coin_500_case0_02",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\3,200" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "122",
                    "0100",
                    "coin_800_case0_02",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\4,800" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "13",
                    "0100",
                    "coin_10_case0_03",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\105" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "33",
                    "0100",
                    "coin_35_case0_03",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\315" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "53",
                    "0100",
                    "coin_100_case0_03",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\780" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "83",
                    "0100",
                    "coin_200_case0_03",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\1,380" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "103",
                    "0100",
                    "coin_500_case0_03",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\3,200" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "123",
                    "0100",
                    "coin_800_case0_03",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\4,800" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "14",
                    "0100",
                    "coin_10_case0_04",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\105" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "34",
                    "0100",
                    "coin_35_case0_04",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\315" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "54",
                    "0100",
                    "coin_100_case0_04",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\780" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "84",
                    "0100",
                    "coin_200_case0_04",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\1,380" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "104",
                    "0100",
                    "coin_500_case0_04",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\3,200" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "124",
                    "0100",
                    "coin_800_case0_04",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\4,800" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "15",
                    "0100",
                    "coin_10_case0_05",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\105" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "35",
                    "0100",
                    "coin_35_case0_05",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\315" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "55",
                    "0100",
                    "coin_100_case0_05",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\780" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "85",
                    "0100",
                    "coin_200_case0_05",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\1,380" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "105",
                    "0100",
                    "coin_500_case0_05",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\3,200" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "125",
                    "0100",
                    "coin_800_case0_05",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\4,800" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "16",
                    "0100",
                    "coin_10_case0_06",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\105" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "36",
                    "0100",
                    "coin_35_case0_06",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\315" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "56",
                    "0100",
                    "coin_100_case0_06",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\780" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "86",
                    "0100",
                    "coin_200_case0_06",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\1,380" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "106",
                    "0100",
                    "coin_500_case0_06",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\3,200" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "126",
                    "0100",
                    "coin_800_case0_06",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\4,800" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "17",
                    "0100",
                    "coin_10_case0_07",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\105" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "37",
                    "0100",
                    "coin_35_case0_07",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\315" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "57",
                    "0100",
                    "coin_100_case0_07",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\780" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "87",
                    "0100",
                    "coin_200_case0_07",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\1,380" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "107",
                    "0100",
                    "coin_500_case0_07",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\3,200" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "127",
                    "0100",
                    "coin_800_case0_07",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\4,800" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "18",
                    "0100",
                    "coin_10_case0_08",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\105" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "38",
                    "0100",
                    "coin_35_case0_08",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\315" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "58",
                    "0100",
                    "coin_100_case0_08",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\780" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "88",
                    "0100",
                    "coin_200_case0_08",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\1,380" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "108",
                    "0100",
                    "coin_500_case0_08",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\3,200" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "128",
                    "0100",
                    "coin_800_case0_08",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\4,800" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "19",
                    "0100",
                    "coin_10_case0_09",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\105" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "39",
                    "0100",
                    "coin_35_case0_09",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\315" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "59",
                    "0100",
                    "coin_100_case0_09",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\780" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "89",
                    "0100",
                    "coin_200_case0_09",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\1,380" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "109",
                    "0100",
                    "coin_500_case0_09",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\3,200" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "129",
                    "0100",
                    "coin_800_case0_09",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\4,800" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "60",
                    "0100",
                    "coin_100_case0_10",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\780" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "90",
                    "0100",
                    "coin_200_case0_10",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\1,380" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "110",
                    "0100",
                    "coin_500_case0_10",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\3,200" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "130",
                    "0100",
                    "coin_800_case0_10",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\4,800" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "61",
                    "0100",
                    "coin_100_case0_11",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\780" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "91",
                    "0100",
                    "coin_200_case0_11",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\1,380" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "111",
                    "0100",
                    "coin_500_case0_11",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\3,200" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "131",
                    "0100",
                    "coin_800_case0_11",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\4,800" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "62",
                    "0100",
                    "coin_100_case0_12",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\780" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "92",
                    "0100",
                    "coin_200_case0_12",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\1,380" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "112",
                    "0100",
                    "coin_500_case0_12",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\3,200" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "132",
                    "0100",
                    "coin_800_case0_12",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\4,800" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "63",
                    "0100",
                    "coin_100_case0_13",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\780" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "93",
                    "0100",
                    "coin_200_case0_13",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\1,380" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "113",
                    "0100",
                    "coin_500_case0_13",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\3,200" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "133",
                    "0100",
                    "coin_800_case0_13",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\4,800" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "64",
                    "0100",
                    "coin_100_case0_14",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\780" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "94",
                    "0100",
                    "coin_200_case0_14",
                    ja ? "硬币|枚|枚组" : "Coins||Coins",
                    ja ? "\\1,380" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "114",
                    "0100",
                    "coin_500_case0_14",
                    ja ? "硬币|枚|枚组": "Coins||Coins",
                    ja ? "\\3,200" : LT_BUY,
                    "0",
                    string.Empty,
                },
                new string[]{
                    "134",
                    "0100",
                    "coin_800_case0_14",
                    ja ? "硬币|枚|枚组": "Coins||Coins",
                    ja ? "\\4,800" : LT_BUY,
                    "0",
                    string.Empty,
                },
            };
            // There are 81 rows in total. After the ad row come suffixes _00 to _09 with six coin
            // amounts each (10, 35, 100, 200, 500, 800), then _10 to _14 with four each (100 to
            // 800). Each code is a per-amount base (10, 30, 50, 80, 100, 120) plus the suffix, so
            // coin_35_case0_03 gives 30 + 3 = "33" and coin_100_case0_10 gives 50 + 10 = "60". No
            // code repeats, because each base covers at most 15 values before the next one.
            return table;
        }


        /**
         * サブクラスからアクセス可能な
         * ゲーム作品（ゲームモジュール）用
         * のインスタンスを取得します
         */
        public static new MyBilling GetInstance() {
            // This hides the base GetInstance with new, and only the first call constructs, which
            // also refills the static fields.
            if (BillingManager.instance_ == null) {
                BillingManager.instance_ = new MyBilling();
            }
            // The cast expects BillingManager.instance_ to hold a MyBilling; if another
            // BillingManager type was stored there first, it throws InvalidCastException.
            return (MyBilling)BillingManager.instance_;
        }


        /**
         * 本アプリの課金機能の動作を開始させます。
         */
        public void Init() {
            // Call this after GetInstance and once the intended language is set, since the table
            // reads Language.Japanese() at this moment. KairoService.OnInit calls it before
            // MyLineup's Init.
            Init(GetBillingTable());
        }


        /**
         * メインスレッドが行う適用タスク処理を行います
         */
        public override bool ExecuteApplyTask(
            ApplyTask task) {

            return true;
        }



        /**
         * メインスレッドが行う課金処理を行います
         */
        public override void Provisioning(ApplyTask task) {
        }


        /**
         * メインスレッドが行うキャンセル時の処理を行います
         */
        public override void Cancel(ApplyTask task) {
            // A null provisionType_ makes the Equals calls below throw NullReferenceException
            // before base.Cancel is reached.
            string provisionType = (string)task.provisionType_;
            int provisionValueI = (int)task.provisionValueI_;

            if (provisionType.Equals("ad")) {
                // When the screen is wider than it is tall, the reported orientation is advanced
                // one step modulo 4, which keeps the result in 0 to 3 for input in 0 to 3.
                int orientation = app_.GetOrientation();
                // For example, orientation 3 on a wide screen becomes (3 + 1) % 4 = 0, and
                // orientation 1 becomes 2. On a portrait or square screen, the value passes
                // through unchanged.
                if (app_.GetWidth() > app_.GetHeight()) {
                    orientation = (orientation + 1) % 4;
                }
                // GetTopForm must return a form here; a null result would make SetTouchValue
                // throw, skipping the save and base.Cancel.
                FormBase form = fm_.GetTopForm();
                form.SetTouchValue(720896, orientation);
                // Save failures are swallowed so that base.Cancel below still runs.
                try {
                    apdat_.SaveSystem();
                } catch (System.Exception ex) {
                }
            } else if (provisionType.Equals(TICKET_PRODUCT)) {
            }
            // This runs after the type-specific work for every provision type, including ones that
            // match neither branch.
            base.Cancel(task);
        }


        /**
         * プレイヤの現在の環境が "ゲームプレイ中" かを判定する処理です。
         */
        public override bool CheckPlayingGame() {
            // Records whether form 0 is alive with id 2, a case that overrides a true base result.
            bool isGameRate = false;
            // Only form 0 is inspected. When it is null or dead, neither id check applies and the
            // result follows the base check alone.
            FormBase form = fm_.GetForm(0);
            if (form != null && form.IsAlive()) {
                if (form.GetId() == 2) {
                    isGameRate = true;
                }
            }
            // If the base reports playing and form 0 is not an alive id-2 form, the answer is
            // true. For example, base true with form 0 null returns here, while base true with
            // form 0 at id 2 falls through.
            if (base.CheckPlayingGame() && !isGameRate) {
                return true;
            }
            if (form != null && form.IsAlive()) {
                int formId = form.GetId();
                // An alive form 0 with any id other than 0, 1 or 2 counts as playing even when the
                // base check is false. For example, base false with form 0 at id 5 returns true.
                if (formId != 0
                    && formId != 1
                    && formId != 2) {
                    return true;
                }
            }
            // Reached when form 0 is missing, dead or at id 0, 1 or 2 and the base check did not
            // decide. For example, base true with form 0 at id 2 ends here as false.
            return false;
        }
    }
}
