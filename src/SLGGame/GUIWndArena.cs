using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Arena entry window: the medals held and the way into the bronze arena. Opening it asks for
    /// the opponent list, so the bronze arena has its rank and challenge counts when it opens.
    /// </summary>
    public class GUIWndArena : SLGBasicUIWnd<GUIWndArena, GUIMonoArena>
    {
        public GUIWndArena() : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath { get { return GUIMonoArena.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoArena.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.closeBtn, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.bronzeArenaBtn, OnClickBronzeArena);
        }

        protected override void _onShowWnd()
        {
            ALUGUICommon.setLabelTxt(wnd.medalTxt, Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Medal));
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

        public void OpenWnd()
        {
            WCGGSClientListener.instance.sendMesByLog(Writer_026_Arena.make_001_GetOpponentList());
            showWnd();
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        /// <summary>
        /// The bronze arena opens once the rank list has come back.
        /// </summary>
        private void OnClickBronzeArena(GameObject _go)
        {
            Singleton<ArenaMgr>.instance.GetRankListInfo(() =>
            {
                GUIWndArenaBronze.instance.showWnd(null);
            });
        }
    }
}
