/*
 * Shows a speed-up panel for one march, with its target, a fixed +100% effect, the owned count of
 * item 29 against a cost of 1, speed-ups used against the VIP limit, and a countdown slider.
 * InitInfo shows the window first, which registers the speed-change and stage-change handlers in
 * _onShowWnd, and then stores the march, looks up the VIP row and starts the per-second timer. A
 * speed-change message for the same team replaces the stored march, recounts the items and resets
 * the remaining seconds. The speed-up button checks the item count and the VIP limit before asking
 * WorldMapMgr to accelerate. Hiding the panel drops all three subscriptions.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;
using System.Security;

namespace SLGGame
{
	public class GUIWndMarchSpeedUp : SLGBasicUIWnd<GUIWndMarchSpeedUp, GUIMonoMarchSpeedUp>
	{
        protected override string _monoAssetPath { get { return GUIMonoMarchSpeedUp.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoMarchSpeedUp.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance as ALResourceCore; } }

        /// <summary>
        /// Count of item 29, read in InitInfo and again after each matching speed-change message.
        /// The speed-up button checks this stored value.
        /// </summary>
        private int haveCount = 0;
        /// <summary>
        /// Seconds left, lowered by one each TimerInSecond tick and overwritten by a speed-change
        /// message. needTime is set only in InitInfo.
        /// </summary>
        private int remainTime = 0;
        private int needTime = 0;
        /// <summary>
        /// VIP row for the player's VIP level at the time InitInfo ran. It supplies the per-march
        /// speed-up limit used in the label and in the button check.
        /// </summary>
        private RefData.Vip vipData;
        /// <summary>
        /// March shown by this panel. It is replaced by the one carried in a matching speed-change
        /// message, so acceleCount stays current.
        /// </summary>
        private MarchInfo info = null;

		public GUIWndMarchSpeedUp() : base(EALUIWndLayer.ADDITION) { }

        #region base
        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(this.wnd.btnClosed, this.BtnClosedOnClick);
            ALUGUICommon.combineBtnClick(this.wnd.btnJumpVip, this.BtnJumpVipOnClick);
            ALUGUICommon.combineBtnClick(this.wnd.btnSpeedUp, this.BtnSpeedUpOnClick);
        }
        
        protected override void _onShowWnd()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MARCH_MYSPEEDCHG, this.UpdateMarchSpeed);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MARCH_STAGECHG, this.MarchStageChg);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, this.CountDownTime);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MARCH_MYSPEEDCHG, this.UpdateMarchSpeed);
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
            // Showing first registers the speed-change and stage-change handlers through
            // _onShowWnd before the fields below are filled.
            this.showWnd();

            this.info = _info;
            this.remainTime = _remainTime;
            this.needTime = _needTime;
            ALUGUICommon.setLabelTxt(this.wnd.txtTargetPos, StringUtil.StringBuild(_info.targetX, ",", _info.targetY));
            ALUGUICommon.setLabelTxt(this.wnd.txtEffect, StringUtil.StringBuild("+", 100, "%"));
            this.haveCount = ItemMgr.instance.GetItemCount(29);
            ALUGUICommon.setLabelTxt(this.wnd.txtHave, StringUtil.StringBuild("/", this.haveCount));
            ALUGUICommon.setLabelTxt(this.wnd.txtCost, 1);
            this.vipData = RefData.VipTable.VipsByKey(CharacterMgr.instance.VipLevel);
            // Shown as used over allowed. For example, 1 speed-up used at a VIP limit of 3 reads
            // "1/3".
            ALUGUICommon.setLabelTxt(this.wnd.txtSpeedUpChance, StringUtil.StringBuild(_info.acceleCount, "/", this.vipData.VipMarchSpeedUpTimes));
            ALUGUICommon.setLabelTxt(this.wnd.txtTime, TimeUtil.ConvertSecondsToFormatStringHMS(this.remainTime));
            // The float cast keeps the fraction. For example, 45 of 90 seconds gives 0.5.
            this.wnd.sldTime.value = _remainTime / (float)_needTime;

            // Remove then add, so calling InitInfo again keeps a single timer handler.
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, this.CountDownTime);
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, this.CountDownTime);
        }

        private void UpdateMarchSpeed(object _objs)
        {
            // A direct cast, unlike the "as" cast in MarchStageChg, because this message type
            // carries the march and its new end time.
            SlgMsgMarchMySpeedChg _msg = (SlgMsgMarchMySpeedChg)_objs;
            MarchInfo _march = _msg.marchInfo;
            // Only teamId is compared here, while MarchStageChg also compares uid.
            if(_march.teamId != this.info.teamId)
            {
                return;
            }
            this.info = _march;
            this.haveCount = ItemMgr.instance.GetItemCount(29);
            ALUGUICommon.setLabelTxt(this.wnd.txtHave, StringUtil.StringBuild("/", this.haveCount));
            ALUGUICommon.setLabelTxt(this.wnd.txtSpeedUpChance, StringUtil.StringBuild(this.info.acceleCount, "/", this.vipData.VipMarchSpeedUpTimes));
            // Only the stored seconds change here. The time label and slider update on the next
            // timer tick, still measured against the original needTime.
            this.remainTime =_msg.overTime;
        }

        private void CountDownTime(object _objs)
        {
            this.remainTime--;

            ALUGUICommon.setLabelTxt(this.wnd.txtTime, TimeUtil.ConvertSecondsToFormatStringHMS(this.remainTime));
            this.wnd.sldTime.value = this.remainTime / (float)this.needTime;
            // Only an exact zero hides the panel. Hiding also removes this handler.
            if(this.remainTime == 0)
            {
                this.hideWnd();
            }
        }

        private void MarchStageChg(object _objs)
        {
            MarchInfo _info = _objs as MarchInfo;
            // Closes only for a stage change of this exact march, with both uid and teamId
            // matching.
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

        private void BtnJumpVipOnClick(GameObject _go)
        {
        }

        private void BtnSpeedUpOnClick(GameObject _go)
        {
            // The item row is read only to name the item in the shortage tip.
            RefData.Item _itemData = RefData.ItemTable.ItemsByKey(29);
            // The item check comes first, so a player lacking items sees that tip even when the
            // VIP limit is also reached.
            if(this.haveCount < 1)
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("LackOfItem", SLGLanguageSqlite.instance.GetLanguage(_itemData.ItemName)));
                return;
            }
            // Blocks once the used count reaches the limit. For example, with a limit of 3, an
            // acceleCount of 3 shows the limit tip and sends no request.
            if(this.vipData.VipMarchSpeedUpTimes <= this.info.acceleCount)
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("MarchSpeedUpTimesLimit"));
                return;
            }
            WorldMapMgr.instance.RequestMarchAccelerate(this.info.teamId, this.MarchAccelerateCallBack);
        }
        #endregion

        /// <summary>
        /// Only shows a success tip. The counts and time on the panel are refreshed by
        /// UpdateMarchSpeed when the speed-change message arrives.
        /// </summary>
        private void MarchAccelerateCallBack()
        {
            GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("MarchSpeedUpOk"));
        }
	}
}	
