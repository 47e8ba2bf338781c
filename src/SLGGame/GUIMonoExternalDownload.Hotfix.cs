/*
 * Adds a constructor hook and a per-frame Update to the external download window. By default,
 * Update swaps in a random status line every five seconds and pushes BackgroundDownloadMgr
 * progress to GUIWndExternalDownload every tenth frame. Both steps use the lastShowTime and count
 * fields declared in the other part. An assigned Update bridge replaces the whole body.
 */
using System;
using XLua;
using GarvaFen;


namespace SLGGame {
    public partial class GUIMonoExternalDownload {
        private static XLua.DelegateBridge _c__Hotfix0_ctor;
        public GUIMonoExternalDownload() {
            XLua.DelegateBridge __c__Hotfix0_ctor = _c__Hotfix0_ctor;
            if (__c__Hotfix0_ctor != null)
                __c__Hotfix0_ctor.__Gen_Delegate_Imp6(this);
        }
        /// <summary>
        /// Unlike the constructor hook, this bridge replaces the method, because the return skips
        /// the default body.
        /// </summary>
        private static XLua.DelegateBridge __Hotfix0_Update;
        private void Update() {
            DelegateBridge __Hotfix0_Update = GUIMonoExternalDownload.__Hotfix0_Update;
            if (__Hotfix0_Update != null) {
                __Hotfix0_Update.__Gen_Delegate_Imp6(this);
                return;
            }
            // realtimeSinceStartup ignores time scale, so the cycle keeps running while time is
            // scaled to zero. lastShowTime starts at 0, so the first line appears on the first
            // frame after five seconds since startup.
            float currentTime = UnityEngine.Time.realtimeSinceStartup;
            float distance = currentTime - this.lastShowTime;
            if (this.txtRandom != null && distance > 5.0f)
            {
                // The int overload of Range excludes its maximum, so the keys end in _1 through
                // _14.
                int randomIndex = UnityEngine.Random.Range(1, 15);                    
                this.txtRandom.setLabelTxt(SLGLanguageSqlite.instance.GetLanguage(StringUtil.StringBuild("#Somethingisbeingdone_", randomIndex)));
                this.lastShowTime = currentTime;
            }
            // count starts at 0, so the first frame updates and leaves count at 1 after the
            // increment. The next update comes when count reaches 10 again, which is every tenth
            // frame. The reset keeps the counter small.
            if (this.count % 10 == 0)
            {
                GUIWndExternalDownload.instance.UpdateProgress(BackgroundDownloadMgr.Instance.Progress);
                this.count = 0;
            }
            this.count ++;
        }
    } 
}
