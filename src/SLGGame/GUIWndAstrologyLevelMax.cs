/*
 * Shows the panel for an astrology item that has reached its maximum level, on the normal UI
 * layer, loading its prefab through SLGGameResModule. Once the prefab is initialised, it creates
 * an icon sub-window and a description sub-window and hooks the close button, and it releases both
 * sub-windows again on discard. Init looks up the item model in the AstrologyModel singleton and
 * hands it to both sub-windows, so it relies on the init hook having run. Closing hides this panel
 * and the resources window and shows the astrology tree again.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    public class GUIWndAstrologyLevelMax : SLGBasicUIWnd<GUIWndAstrologyLevelMax, GUIMonoAstrologyLevelMax>
    {
        private GUIWndScienceResearchIcon iconWin;
        private GUIWndAstrologyResearchDesc descWin;
        public GUIWndAstrologyLevelMax() : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath
        {
            get
            {
                return GUIMonoAstrologyLevelMax.assetPath;
            }
        }

        protected override string _monoObjName
        {
            get
            {
                return GUIMonoAstrologyLevelMax.objName;
            }
        }

        protected override ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        protected override void _onWndInitDone()
        {
            if (null == this.wnd)
            {
                return;
            }
            this.iconWin = new GUIWndScienceResearchIcon(this.wnd.icon);
            this.descWin = new GUIWndAstrologyResearchDesc(this.wnd.desc);
            ALUGUICommon.combineBtnClick(this.wnd.closeBtn, this._onClickCloseBtn);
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
            if (this.iconWin != null)
            {
                this.iconWin.discard();
                // Clearing the field makes a repeated discard skip the discard call.
                this.iconWin = null;
            }

            if (this.descWin != null)
            {
                this.descWin.discard();
                this.descWin = null;
            }
        }

        /// <summary>
        /// The argument goes straight to GetAstrologyItemModelBySciencId; the item cell passes its
        /// PassiveType here.
        /// </summary>
        public void Init(int scienceId)
        {
            AstrologyItemModel astrologyItemModelBySciencId = Singleton<AstrologyModel>.instance.GetAstrologyItemModelBySciencId(scienceId);
            this.iconWin.InitWin(astrologyItemModelBySciencId.GetIconModel());
            this.descWin.InitWin(astrologyItemModelBySciencId);
        }

        private void _onClickCloseBtn(GameObject go)
        {
            this.hideWnd();
            GGUIWndResources.instance.hideWnd(null);
            GUIWndAstrologyTree.instance.showWnd(null);
        }
    }
}
