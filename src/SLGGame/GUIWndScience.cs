using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 学院界面：各类科技的入口（锁定与研究中状态），以及两个研究队列位。
    /// 队列位有研究中的科技时显示其名字、目标等级、剩余时间与进度，以及取消、求助、免费、加速；
    /// 空闲时显示说明；第二个队列位未开放（研究队列数不足 2）时它的说明文字提示未开放。
    /// </summary>
    public class GUIWndScience : SLGBasicUIWnd<GUIWndScience, GUIMonoScience>
    {
        private List<GUIWndSubScience> subScienceList = new List<GUIWndSubScience>();

        public GUIWndScience() : base(EALUIWndLayer.NORMAL) { }

        protected override string _monoAssetPath
        {
            get { return GUIMonoScience.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoScience.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            for (int i = 0; i < wnd.subSciences.Count; i++)
                subScienceList.Add(new GUIWndSubScience(wnd.subSciences[i]));
            ALUGUICommon.combineBtnClick(wnd.closeBtn, _onClickCloseBtn);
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
            for (int i = 0; i < subScienceList.Count; i++)
                subScienceList[i].discard();
            subScienceList.Clear();
        }

        private void RefreshWnd(object _obj)
        {
            if (null == wnd)
                return;
            BaseBuildingModel institute = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Institute);
            int instituteLevel = null == institute ? 0 : institute.Level;
            for (int i = 0; i < subScienceList.Count; i++)
                subScienceList[i].Init(instituteLevel);

            int hold = Singleton<CharacterMgr>.instance.HoldScienceUpgradeNum;
            ALUGUICommon.setLabelTxt(wnd.queueNumTxt, StringUtil.StringBuild(Singleton<ScienceModel>.instance.upgradeQueue.Count, "/", hold));
            _refreshSlot(0);
            _refreshSlot(1);
            // 第二个队列位未开放时提示
            if (hold < 2)
                ALUGUICommon.setLabelTxt(wnd.desGo2, SLGLanguageSqlite.instance.GetLanguage("ScienceQueueLock"));
            else
                ALUGUICommon.setLabelTxt(wnd.desGo2, SLGLanguageSqlite.instance.GetLanguage("ScienceQueueFree"));
        }

        private ScienceItemModel _getSlotModel(int _slot)
        {
            List<ScienceItemModel> queue = Singleton<ScienceModel>.instance.upgradeQueue;
            return _slot < queue.Count ? queue[_slot] : null;
        }

        private void _refreshSlot(int _slot)
        {
            ScienceItemModel model = _getSlotModel(_slot);
            bool isWork = null != model;
            GameObject upgradeGo = _slot == 0 ? wnd.upgradeGo : wnd.upgradeGo2;
            ALUGUICommon.setGameObjEnable(upgradeGo, isWork);
            if (_slot == 0)
                ALUGUICommon.setGameObjEnable(wnd.desGo, !isWork);
            else
                ALUGUICommon.setGameObjEnable(wnd.desGo2, !isWork);
            if (!isWork)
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

        private void _onClickCloseBtn(GameObject _go)
        {
            hideWnd();
        }
    }
}
