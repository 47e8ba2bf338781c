using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Scout confirm window: the scout's travel time to the chosen position and its cost. Sure
    /// sends the scout (InsightEyeMgr.ReqDoSpy) to the position the window was opened for.
    /// </summary>
    public class GUIWndMagicInfo : SLGBasicUIWnd<GUIWndMagicInfo, GUIMonoMagicInfo>
    {
        private int spendTimeSec;
        private Vector2 targetPos;

        public GUIWndMagicInfo() : base(EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath { get { return GUIMonoMagicInfo.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoMagicInfo.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnSure, OnClickSure);
        }

        protected override void _onShowWnd()
        {
            ALUGUICommon.setLabelTxt(wnd.txtTime, TimeUtil.ConvertSecondsToFormatStringHMS(spendTimeSec));
            ALUGUICommon.setLabelTxt(wnd.txtPrice, GeneralTable.Instance.ScoutConsume);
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
        /// _spendTimeSec is the travel time the server reported for the target at _pos.
        /// </summary>
        public void OpenWindow(int _spendTimeSec, Vector2 _pos)
        {
            spendTimeSec = _spendTimeSec;
            targetPos = _pos;
            showWnd();
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        private void OnClickSure(GameObject _go)
        {
            Singleton<InsightEyeMgr>.instance.ReqDoSpy(targetPos);
            hideWnd();
        }
    }
}
