/*
 * Handles the HIDE_WINDOW tutorial effect by popping the UI window named in the effect info; when
 * the pop completes, the tutorial effect manager receives a null message.
 */
namespace SLGGame
{
    public class HideWindow : WCGTutorialEffectDealer
    {
        public override SLGTutorialEffectType effectType
        {
            get
            {
                return SLGTutorialEffectType.HIDE_WINDOW;
            }
        }

        public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
        {
            WCGTutorialEffectHideWindow hideWindow = _effectInfo as WCGTutorialEffectHideWindow;
            SlgUIMgr.instance.PopWindow(hideWindow.UIName, delegate { WCGTutorialEffectDealMgr.instance.ReceiveMsg(null); });
        }
    }
}
