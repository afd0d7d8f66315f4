/*
 * A lineup manager singleton: GetInstance stores a MyLineup in the base's static instance_ on the
 * first call, and Start begins the base lineup with the fixed argument 1.
 */
using kairo.unity;
using kairo.unity.ui;
using kairo.unity.system.lineup;

namespace system.lineup {

    /**
     * ゲーム作品側で利用するラインナップのマネージャです。
     */
    public class MyLineup : LineupManager {
        internal MyLineup() {
        }
        public static new MyLineup GetInstance() {
            if (LineupManager.instance_ == null) {
                LineupManager.instance_ = new MyLineup();
            }
            return (MyLineup)LineupManager.instance_;
        }
        public void Start() {
            base.Start(1);
        }
    }
}
