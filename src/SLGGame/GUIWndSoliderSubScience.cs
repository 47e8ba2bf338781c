using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 建筑管理界面中学院的页：各类科技的入口与两个研究队列位（与学院界面 GUIWndScience 相同），
    /// 两个队列位都空闲时显示 nullGo。
    /// </summary>
    public class GUIWndSoliderSubScience : _ATALBasicUISubWnd<GUIMonoSoliderSubScience>
    {
        private List<GUIWndSubScience> subScienceList = new List<GUIWndSubScience>();

        public GUIWndSoliderSubScience(GUIMonoSoliderSubScience _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            for (int i = 0; i < wnd.subSciences.Count; i++)
                subScienceList.Add(new GUIWndSubScience(wnd.subSciences[i]));
            ALUGUICommon.combineBtnClick(wnd.cancelBtn, (_go) => _onClickCancelBtn(0));
            ALUGUICommon.combineBtnClick(wnd.cancelBtn2, (_go) => _onClickCancelBtn(1));
            ALUGUICommon.combineBtnClick(wnd.helpBtn, (_go) => _onClickHelpBtn(0));
            ALUGUICommon.combineBtnClick(wnd.helpBtn2, (_go) => _onClickHelpBtn(1));
            ALUGUICommon.combineBtnClick(wnd.freeBtn, (_go) => _onClickFreeBtn(0));
            ALUGUICommon.combineBtnClick(wnd.freeBtn2, (_go) => _onClickFreeBtn(1));
            ALUGUICommon.combineBtnClick(wnd.speedBtn, (_go) => _onClickSpeedBtn(0));
            ALUGUICommon.combineBtnClick(wnd.speedBtn2, (_go) => _onClickSpeedBtn(1));
        }

        protected override void _onShowWnd()
        {
            RefreshWnd(null);
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, _update);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPGRADE_SCIENCE_CALLABCK, RefreshWnd);
            SlgMsgSend.RegisterMsg(SlgMsgType.CANCEL_SCIENCE_CALLBACK, RefreshWnd);
            SlgMsgSend.RegisterMsg(SlgMsgType.SPEED_SCIENCE_CALLBACK, RefreshWnd);
            SlgMsgSend.RegisterMsg(SlgMsgType.REFRESH_SCIENCE_CALLBACK, RefreshWnd);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, _update);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPGRADE_SCIENCE_CALLABCK, RefreshWnd);
            SlgMsgSend.UnregisterMsg(SlgMsgType.CANCEL_SCIENCE_CALLBACK, RefreshWnd);
            SlgMsgSend.UnregisterMsg(SlgMsgType.SPEED_SCIENCE_CALLBACK, RefreshWnd);
            SlgMsgSend.UnregisterMsg(SlgMsgType.REFRESH_SCIENCE_CALLBACK, RefreshWnd);
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, _update);
            for (int i = 0; i < subScienceList.Count; i++)
                subScienceList[i].discard();
            subScienceList.Clear();
        }

        private void RefreshWnd(object _obj)
        {
            if (null == wnd)
                return;
            BaseBuildingModel institute = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(RefData.EnumBuildingType.Institute);
            int instituteLevel = null == institute ? 0 : institute.Level;
            for (int i = 0; i < subScienceList.Count; i++)
                subScienceList[i].Init(instituteLevel);

            List<ScienceItemModel> queue = Singleton<ScienceModel>.instance.upgradeQueue;
            ALUGUICommon.setLabelTxt(wnd.queueNumTxt, StringUtil.StringBuild(queue.Count, "/", Singleton<CharacterMgr>.instance.HoldScienceUpgradeNum));
            ALUGUICommon.setGameObjEnable(wnd.nullGo, queue.Count == 0);
            _refreshSlot(0);
            _refreshSlot(1);
        }

        private ScienceItemModel _getSlotModel(int _slot)
        {
            List<ScienceItemModel> queue = Singleton<ScienceModel>.instance.upgradeQueue;
            return _slot < queue.Count ? queue[_slot] : null;
        }

        private void _refreshSlot(int _slot)
        {
            ScienceItemModel model = _getSlotModel(_slot);
            ALUGUICommon.setGameObjEnable(_slot == 0 ? wnd.upgradeGo : wnd.upgradeGo2, null != model);
            if (null == model)
                return;
            ALUGUICommon.setLabelTxt(_slot == 0 ? wnd.nameTxt : wnd.nameTxt2, SLGLanguageSqlite.instance.GetLanguage(model.TypeRefData.ScienceName));
            ALUGUICommon.setLabelTxt(_slot == 0 ? wnd.levelTxt : wnd.levelTxt2, SLGLanguageSqlite.instance.getLanguage("Level", model.Level + 1));
            _refreshSlotTime(_slot, model);
        }

        private void _refreshSlotTime(int _slot, ScienceItemModel _model)
        {
            float time = _model.UpgradeTime;
            ALUGUICommon.setLabelTxt(_slot == 0 ? wnd.timeTxt : wnd.timeTxt2, TimeUtil.ConvertSecondsToStringByActivity((int)time, false));
            Slider slider = _slot == 0 ? wnd.progressSlider : wnd.progressSlider2;
            if (null != slider)
                slider.value = _model.GetUpgradeProgress();
            bool isFree = time <= Singleton<CharacterMgr>.instance.FreeTime;
            ALUGUICommon.setGameObjEnable(_slot == 0 ? wnd.freeBtn : wnd.freeBtn2, isFree);
            ALUGUICommon.setGameObjEnable(_slot == 0 ? wnd.speedBtn : wnd.speedBtn2, !isFree);
            ALUGUICommon.setGameObjEnable(_slot == 0 ? wnd.helpBtn : wnd.helpBtn2,
                _model.CanAskForHelp && Singleton<CharacterMgr>.instance.GuildId != 0);
        }

        private void _update(object _obj)
        {
            if (null == wnd)
                return;
            for (int slot = 0; slot < 2; slot++)
            {
                ScienceItemModel model = _getSlotModel(slot);
                if (null != model)
                    _refreshSlotTime(slot, model);
            }
        }

        private void _onClickCancelBtn(int _slot)
        {
            ScienceItemModel model = _getSlotModel(_slot);
            if (null == model)
                return;
            int docId = model.RefData.Id;
            SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(
                SLGLanguageSqlite.instance.GetLanguage("ScienceCancelConfirm"),
                () =>
                {
                    WCGGSClientListener.instance.sendMesByLog(Writer_015_Science.make_015_003_CancelUpScience(docId));
                });
        }

        private void _onClickHelpBtn(int _slot)
        {
            ScienceItemModel model = _getSlotModel(_slot);
            if (null == model)
                return;
            model.CanAskForHelp = false;
            ALUGUICommon.setGameObjEnable(_slot == 0 ? wnd.helpBtn : wnd.helpBtn2, false);
            Singleton<GuildMgr>.instance.Send_GCWriter_010_038_GuildRequestHelp(model.RefData.Id, 1, model.RefData.Id);
        }

        private void _onClickFreeBtn(int _slot)
        {
            ScienceItemModel model = _getSlotModel(_slot);
            if (null != model)
                WCGGSClientListener.instance.sendMesByLog(Writer_015_Science.make_015_002_SpeedUpScience(model.RefData.Id, (int)EnumGem.ONE_PEACH, -1, 0));
        }

        private void _onClickSpeedBtn(int _slot)
        {
            ScienceItemModel model = _getSlotModel(_slot);
            if (null != model)
                QuickSkipUi.OpenScienceSpeedUpWin(model);
        }
    }
}
