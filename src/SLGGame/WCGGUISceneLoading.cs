/*
 * An addition scene for the loading window. On entry it passes _m_LoadingTime (1.2) and 0 to
 * ShowWndInTime, and on quit it asks the window to hide on the next frame.
 */
using GarvaFen;
namespace SLGGame
{
    public class WCGGUISceneLoading : _ATWCGBasicAdditionUIScene<WCGGUISceneLoading>
    {
        private float  _m_LoadingTime=1.2f;

        public WCGGUISceneLoading():base()
        { 
            
        }
        protected override void _onEnterScene()
        {
            SLGBasicUIWnd<GUIWndLoading, GUIMonoLoading>.instance.ShowWndInTime(_m_LoadingTime, 0);
        }
        protected override void _onQuitScene()
        {
            SLGBasicUIWnd<GUIWndLoading, GUIMonoLoading>.instance.HideWndWatiNextFrame();
        }
        protected override void _onSceneInited()
        {
        }
    }
}
