/*
 * Window shell for the building screen on the normal layer: the base class loads the view named by
 * GuiMonoBuilding's asset path and object name through the game resource module. Every lifecycle
 * hook here is empty, so the window adds no behaviour of its own.
 */
using UnityEngine;
using SLGGame.RefData;
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    public class GuiWndBuilding : SLGBasicUIWnd<GuiWndBuilding, GuiMonoBuilding>
    {
        public GuiWndBuilding()
            : base(EALUIWndLayer.NORMAL)
        {

        }

        #region override

        protected override string _monoAssetPath
        {
            get
            {
                return GuiMonoBuilding.assetPath;
            }
        }

        protected override string _monoObjName
        {
            get
            {
                return GuiMonoBuilding.objName;
            }
        }

        protected override ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        protected override void _onDiscard()
        {

        }

        protected override void _onHideWnd()
        {

        }

        protected override void _onReset()
        {

        }

        protected override void _onShowWnd()
        {

        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }




        }

        #endregion

    }
}
