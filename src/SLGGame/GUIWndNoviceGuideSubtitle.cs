/*
 * Shows a NOTICE-layer window with a single Skip button for the tutorial video. Pressing Skip
 * calls TutorialMapMgr.PlayVideo(false, true) and then hides the window. The show, hide, reset and
 * discard hooks are empty, so the button is the window's only behaviour.
 */
using UnityEngine;

namespace SLGGame
{
    public class GUIWndNoviceGuideSubtitle : SLGBasicUIWnd<GUIWndNoviceGuideSubtitle, GUIMonoNoviceGuideSubtitle>
    {
        public GUIWndNoviceGuideSubtitle() : base(GarvaFen.EALUIWndLayer.NOTICE) { }

        protected override string _monoAssetPath
        {
            get
            {
                return GUIMonoNoviceGuideSubtitle.assetPath;
            }
        }

        protected override string _monoObjName
        {
            get
            {
                return GUIMonoNoviceGuideSubtitle.objName;
            }
        }

        protected override GarvaFen.ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        protected override void _onWndInitDone()
        {
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnSkip, OnClickSkip);
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {

        }

        protected override void _onDiscard()
        {
        
        }

        /// <summary>
        /// The video call is made before hideWnd, so the manager acts on the skip before the window
        /// closes.
        /// </summary>
        private void OnClickSkip(GameObject _go)
        {
            Singleton<TutorialMapMgr>.instance.PlayVideo(false, true);
            hideWnd();
        }
    }
}
