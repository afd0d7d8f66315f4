/*
 * Runs the app's lifecycle on top of KairoBase and routes each hook to the billing and lineup
 * singletons. GetInstance creates the single instance through the inherited static instance_, and
 * the private constructor caches AppData, MyBilling and MyLineup in static fields that every later
 * hook reads. At start, an outdated app version blocks on a dialog, opens a market: URL and clears
 * all forms; otherwise billing data is refreshed with retries. System data is streamed as a
 * billing block then a lineup block, and per-game data as one billing block.
 */
using java.lang;

using kairo.unity;
using kairo.unity.form;
using kairo.unity.system;
using kairo.unity.system.lineup;
using kairo.unity.ui;
using kairo.unity.util;

using system.lineup;
using system.billing;

using main;

using FormManager = form.FormManager;
using SubForm = form.SubForm;

namespace system {

    /**
     * システムを制御する役割となるクラスです。
     */
    public class KairoService : KairoBase {

        /** 課金表エラー調査フラグ */
        public const int FLAG_BILLING_LIST_ERR = 0x00010000;
        /** 課金プラグイン内処理フラグ */
        public const int FLAG_BILLING_IN = 0x00020000;
        /** 課金プラグイン外処理フラグ */
        public const int FLAG_BILLING_OUT = 0x00040000;
        /// <summary>
        /// Like the flags above, this is a single bit. The five flags take bits 16 through 20, so
        /// they can be combined with | and tested with &amp; without overlapping.
        /// </summary>
        public const int FLAG_BILLING_NOTES = 0x00080000;
        /** リクエスト・確認受取値 */
        public const int FLAG_BILLING_CONFIRM = 0x00100000;

        //参照オブジェクト
        private static AppData apdat_;
        private static MyBilling billing_;
        private static MyLineup lineup_;

        private JThread provideThread_;
        /** 課金プロビジョニング処理を自動実行するかを示すフラグです */
        private bool autoProvision_ = true;
        /** 前回動作したフォームのID（初期値：未定義） */
        private int lastFormId_ = -1;

        /**
         * コンストラクタです。
         */
        private KairoService() {

            apdat_ = AppData.GetInstance();
            billing_ = MyBilling.GetInstance();
            lineup_ = MyLineup.GetInstance();
        }

        /**
         * システムクラスのインスタンスを提供します。
         * @return システムのインスタンスが返却されます
         */
        public static KairoService GetInstance() {
            // Only the first call constructs. The cast expects instance_ to hold a KairoService,
            // so another KairoBase subclass stored there first would make it throw
            // InvalidCastException.
            if (instance_ == null) {
                instance_ = new KairoService();
            }
            return (KairoService)instance_;
        }


        /**
         * このインスタンスが管理する一部モジュールの初期起動を行います。
         */
        override protected void OnInit() {
            billing_.Init();
            lineup_.Init();
        }


        /**
         * ゲーム起動時に起動する処理
         */
        override public void OnStart() {
            FormManager fm = FormManager.GetInstance();

            // アップデート比較
            if (appliVersion_ < GetLatestVersion()) {

                SubForm form = SubForm.MakeDialog(
                    KairoText.Translate("执行游戏的程序修订"));
                fm.Push(form);

                // フォーム終了待ち
                while (form.CheckUsable()) {
                    try { JThread.Sleep(10L); } catch (System.Exception ex) { }
                }

                // ダウンロードページに飛ばす
                string pack = IApplication.GetCurrentApp().GetPackageName();
                Canvas.OpenBrowser("market://details?id=" + pack
                + "&referrer=utm_source%3Dappli%26utm_medium%3Dhouse_ad%26utm_content%3D"
                + pack + "_lite%26utm_campaign%3Dbanner");

                fm.RemoveAllForms(); // 全フォーム削除
                return; // 処理停止
            }

            // There are at most three attempts, and a throw from either call restarts both after 1
            // s. For example, if the first attempt fails and the second succeeds, the loop breaks
            // after about 1 s. If all three fail, the loop ends silently after about 3 s.
            for (int i = 0; i < 3; i++) {
                try {
                    billing_.UpdateBillingItems(false);
                    billing_.UpdateApplyTask(false);
                } catch (System.Exception ex) {
                    // ストアデータベースの取得に失敗したらリトライ
                    JThread.Sleep(1000L);
                    continue;
                }
                break;
            }
        }


        /**
         * 接続完了
         * @param cgi         接続したCGIの名前
         * @param send        送信したデータ
         * @param split       分割通信か
         */
        override protected void Connected(string cgi, byte[] send, bool split) {
            base.Connected(cgi, send, split);
            if (login_) {
                try {
                    BillingManager manager = BillingManager.GetInstance();
                    manager.ConnectRegistMarketPurchase();
                } catch (System.Exception ex) {
                }
            }
        }



        override public void Update() {
        }




        /**
         * システム終了時に起動する処理
         */
        override public void Finish() {

            // 課金判定インスタンス終了処理
            if (billing_ != null) {
                billing_.Finish();
            }
            base.Finish();
        }


        /** バージョン情報の読込 */
        override protected void OnLoad(java.io.InputStream stream) {

            // Blocks must be read in the order OnWrite writes them, billing then lineup, or each
            // manager would receive the other's data.
            billing_.Load(StreamUtil.Read(stream, true));
            lineup_.Load(StreamUtil.Read(stream, true));
        }
        /** バージョン情報の書込 */
        override protected void OnWrite(java.io.OutputStream os) {

            StreamUtil.Write(os, billing_.Write(), true);
            StreamUtil.Write(os, lineup_.Write(), true);
        }


        /** ゲーム個別情報の新規作成 */
        override protected void OnNewGame(bool take) {
            billing_.NewGame(take);
        }
        /** ゲーム個別情報の読込 */
        override protected void OnLoadGame(java.io.InputStream stream) {
            billing_.LoadGame(StreamUtil.Read(stream, true));
        }
        /** ゲーム個別情報の書込 */
        override protected void OnWriteGame(java.io.OutputStream os) {
            StreamUtil.Write(os, billing_.WriteGame(), true);
        }


        /** バージョン情報の保存書き込み */
        override public void Save() {
            apdat_.SaveSystem();
        }
        /** バージョン情報の保存書き込み */
        override public void SaveAll() {
            // Both game saves run only when apdat_.save_ is set, and SaveSystem runs afterwards in
            // either case.
            if (apdat_.save_ != null) {
                apdat_.SaveGame(true);
                apdat_.SaveGame(false);
            }
            apdat_.SaveSystem(); // セーブ
        }
    }
}
