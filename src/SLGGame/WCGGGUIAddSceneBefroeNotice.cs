/*
 * Shows the notice window. Entering loads it, and when loading finishes GameResInitDone is
 * reported. The window itself is shown and filled from a delegate that EnterScene registers, and
 * quitting discards it.
 */
using UnityEngine;
namespace SLGGame
{
    public class WCGGGUIAddSceneBefroeNotice : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBefroeNotice>
    {
        protected override void _onEnterScene()
        {
            SLGBasicUIWnd<WCGPGUIWndNotice, WCGPGUIMonoNotice>.instance.load(setSceneInited);
        }

        protected override void _onQuitScene()
        {
            SLGBasicUIWnd<WCGPGUIWndNotice, WCGPGUIMonoNotice>.instance.discard();
        }

        protected override void _onSceneInited()
        {
            GameResInitLoadProgress.GameResInitDone();
        }


        public void EnterScene(NoticeInfo _notice)
        {
            // Repeated calls do not enter again, but each call registers another init delegate
            // that shows the window and refreshes it with that call's notice.
            if (!isEntered)
            {
                enterScene();
            }
            regInitDelegate(() =>
            {
                SLGBasicUIWnd<WCGPGUIWndNotice, WCGPGUIMonoNotice>.instance.showWnd();
                SLGBasicUIWnd<WCGPGUIWndNotice, WCGPGUIMonoNotice>.instance.refreshWindow(_notice);
            });
        }
    }
}
