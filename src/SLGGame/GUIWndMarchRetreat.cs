/*
 * Shows a retreat panel for one march, with its target coordinates, the owned count of item 37
 * against a fixed cost of 1, and a countdown with a progress slider. InitInfo stores the march and
 * times and starts the per-second countdown. _onShowWnd listens for march stage changes. The panel
 * hides when the countdown hits zero, when that march changes stage, or on the close button, and
 * _onHideWnd drops both subscriptions. The retreat button checks the owned count before asking
 * WorldMapMgr to cancel the march.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;
using System.Security;

namespace SLGGame
{
	public class GUIWndMarchRetreat : SLGBasicUIWnd<GUIWndMarchRetreat, GUIMonoMarchRetreat>
	{
        protected override string _monoAssetPath { get { return GUIMonoMarchRetreat.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoMarchRetreat.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance as ALResourceCore; } }

        /// <summary>
        /// March shown by this panel, set in InitInfo and matched against stage-change messages by
        /// uid and teamId.
        /// </summary>
        private MarchInfo info = null;
        /// <summary>
        /// Seconds left, lowered by one on each TimerInSecond message. needTime is the full
        /// duration and serves only as the slider's denominator.
        /// </summary>
        private int remainTime = 0;
        private int needTime = 0;
        /// <summary>
        /// Read once in InitInfo and not refreshed while the panel stays open, so the retreat
        /// button checks this stored value.
        /// </summary>
        private int haveCount = 0;

		public GUIWndMarchRetreat() : base(EALUIWndLayer.ADDITION) { }

        #region base
        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(this.wnd.btnClosed, this.BtnClosedOnClick);
            ALUGUICommon.combineBtnClick(this.wnd.btnRetreat, this.BtnRetreatOnClick);
        }
        
        protected override void _onShowWnd()
        {
            // Only the stage-change message is subscribed here. The per-second timer is subscribed
            // by InitInfo, so the countdown does not run until InitInfo is called.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MARCH_STAGECHG, this.MarchStageChg);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, this.CountDownTime);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MARCH_STAGECHG, this.MarchStageChg);
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
        }
        #endregion

        public void InitInfo(MarchInfo _info, int _remainTime, int _needTime)
        {
            this.info = _info;
            this.remainTime = _remainTime;
            this.needTime = _needTime;

            ALUGUICommon.setLabelTxt(this.wnd.txtPos, StringUtil.StringBuild(_info.targetX, ",", _info.targetY));
            this.haveCount = ItemMgr.instance.GetItemCount(37);
            ALUGUICommon.setLabelTxt(this.wnd.txtHave, StringUtil.StringBuild("/", this.haveCount));
            ALUGUICommon.setLabelTxt(this.wnd.txtCost, 1);
            ALUGUICommon.setLabelTxt(this.wnd.txtTime, TimeUtil.ConvertSecondsToFormatStringHMS(this.remainTime));
            // The float cast avoids integer division. For example, 30 seconds left of 120 gives
            // 0.25, where int division would give 0.
            this.wnd.sldTime.value = this.remainTime / (float)this.needTime;

            // Removing the handler before adding it lets a repeated InitInfo call restart the
            // countdown with one timer handler instead of stacking another.
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, this.CountDownTime);
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, this.CountDownTime);
        }

        private void CountDownTime(object _objs)
        {
            this.remainTime--;

            ALUGUICommon.setLabelTxt(this.wnd.txtTime, TimeUtil.ConvertSecondsToFormatStringHMS(this.remainTime));
            this.wnd.sldTime.value = this.remainTime / (float)this.needTime;
            // Only an exact zero hides the panel, and hiding also unregisters this timer handler
            // in _onHideWnd.
            if(this.remainTime == 0)
            {
                this.hideWnd();
            }
        }

        private void MarchStageChg(object _objs)
        {
            MarchInfo _info = _objs as MarchInfo;
            // Both uid and teamId must match, so stage changes of other marches are ignored.
            if(_info.uid != this.info.uid || _info.teamId != this.info.teamId)
            {
                return;
            }
            this.hideWnd();
        }

        #region event
        private void BtnClosedOnClick(GameObject _go)
        {
            this.hideWnd();
        }

        private void BtnRetreatOnClick(GameObject _go)
        {
            // The cost is one item, so a count of zero shows the shortage tip and sends no
            // request.
            if(this.haveCount < 1)
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("LackOfRecallToken"));
                return;
            }
            // No callback is given, so after the request the panel changes only through the
            // messages it listens to.
            WorldMapMgr.instance.RequestMarchCancle(this.info.teamId, null);
        }
        #endregion
    }
}
