/*
 * Defines a relogin window on the NOTICE layer that loads its mono object from GUIMonoRelogin's
 * asset path and object name through SLGGameResModule. Every lifecycle hook is empty, so the
 * window only shows whatever its loaded object contains.
 */
using UnityEngine;
using GarvaFen;

using SLGGame;
using SLGGame.RefData;

namespace SLGGame
{
    public class GUIWndRelogin : SLGBasicUIWnd<GUIWndRelogin, GUIMonoRelogin>
    {
        public GUIWndRelogin()
            : base(EALUIWndLayer.NOTICE)
        {
        }

        #region 打开界面

        protected override string _monoAssetPath
        {
            get { return GUIMonoRelogin.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoRelogin.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        #endregion



        #region 关闭界面

        protected override void _onWndInitDone()
        {
        }

        #endregion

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



    }
}
