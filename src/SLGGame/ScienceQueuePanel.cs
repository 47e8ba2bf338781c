/*
 * Keeps the science queue display in step with ScienceModel. The owning window fills the public
 * widget fields and calls Init once to wrap the entries and wire the buttons. It then pairs Show
 * with Hide as the page opens and closes, and calls Discard at teardown. Refresh redraws
 * everything from the models, while the per-second timer redraws only the time and progress of
 * occupied slots. Every button looks up its slot's current queue entry at click time, so the queue
 * state lives in the models, not in this class.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 学院的科技页（学院界面 GUIWndScience 与建筑管理界面中学院的页 GUIWndSoliderSubScience 共用）：各类科技的入口
    /// （锁定与研究中状态）与两个研究队列位。队列位有研究中的科技时显示其名字、目标等级、剩余时间与进度，以及取消、
    /// 求助、免费、加速；空闲时显示说明（desGo、desGo2）。第二个队列位未开放（研究队列数不足 2）时 desGo2 提示未开放；
    /// 两个队列位都空闲时显示 nullGo。两个界面的 mono 各有一套同名的控件，由界面填入本类的字段（没有的留空）。
    /// </summary>
    public class ScienceQueuePanel
    {
        public List<GUIMonoSubScience> subSciences;
        public Text queueNumTxt;
        public GameObject nullGo;
        // 第一个队列位
        public GameObject upgradeGo, desGo, cancelBtn, helpBtn, freeBtn, speedBtn;
        public Text nameTxt, levelTxt, timeTxt;
        public Slider progressSlider;
        // 第二个队列位
        public GameObject upgradeGo2, cancelBtn2, helpBtn2, freeBtn2, speedBtn2;
        public Text desGo2, nameTxt2, levelTxt2, timeTxt2;
        public Slider progressSlider2;

        /// <summary>
        /// One wrapper per entry in subSciences, built by Init; Refresh and Discard walk this list.
        /// </summary>
        private List<GUIWndSubScience> subScienceList = new List<GUIWndSubScience>();

        public void Init()
        {
            for (int i = 0; i < subSciences.Count; i++)
                subScienceList.Add(new GUIWndSubScience(subSciences[i]));
            // Each lambda captures a fixed slot number, not a model, so a click acts on whatever
            // entry holds that slot when it is pressed.
            ALUGUICommon.combineBtnClick(cancelBtn, (_go) => _onClickCancelBtn(0));
            ALUGUICommon.combineBtnClick(cancelBtn2, (_go) => _onClickCancelBtn(1));
            ALUGUICommon.combineBtnClick(helpBtn, (_go) => _onClickHelpBtn(0));
            ALUGUICommon.combineBtnClick(helpBtn2, (_go) => _onClickHelpBtn(1));
            ALUGUICommon.combineBtnClick(freeBtn, (_go) => _onClickFreeBtn(0));
            ALUGUICommon.combineBtnClick(freeBtn2, (_go) => _onClickFreeBtn(1));
            ALUGUICommon.combineBtnClick(speedBtn, (_go) => _onClickSpeedBtn(0));
            ALUGUICommon.combineBtnClick(speedBtn2, (_go) => _onClickSpeedBtn(1));
        }

        public void Show()
        {
            // Drawing before registering makes the page correct even if no message arrives. Each
            // RegisterMsg here has a matching UnregisterMsg in Hide.
            Refresh(null);
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, _update);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPGRADE_SCIENCE_CALLABCK, Refresh);
            SlgMsgSend.RegisterMsg(SlgMsgType.CANCEL_SCIENCE_CALLBACK, Refresh);
            SlgMsgSend.RegisterMsg(SlgMsgType.SPEED_SCIENCE_CALLBACK, Refresh);
            SlgMsgSend.RegisterMsg(SlgMsgType.REFRESH_SCIENCE_CALLBACK, Refresh);
        }

        public void Hide()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, _update);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPGRADE_SCIENCE_CALLABCK, Refresh);
            SlgMsgSend.UnregisterMsg(SlgMsgType.CANCEL_SCIENCE_CALLBACK, Refresh);
            SlgMsgSend.UnregisterMsg(SlgMsgType.SPEED_SCIENCE_CALLBACK, Refresh);
            SlgMsgSend.UnregisterMsg(SlgMsgType.REFRESH_SCIENCE_CALLBACK, Refresh);
        }

        public void Discard()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, _update);
            for (int i = 0; i < subScienceList.Count; i++)
                subScienceList[i].discard();
            // After clearing, later Refresh calls have no entries left to redraw.
            subScienceList.Clear();
        }

        private void Refresh(object _obj)
        {
            BaseBuildingModel institute = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Institute);
            // With no institute building, the entries are initialised with level 0.
            int instituteLevel = null == institute ? 0 : institute.Level;
            for (int i = 0; i < subScienceList.Count; i++)
                subScienceList[i].Init(instituteLevel);

            List<ScienceItemModel> queue = Singleton<ScienceModel>.instance.upgradeQueue;
            int hold = Singleton<CharacterMgr>.instance.HoldScienceUpgradeNum;
            // Shows used slots over available ones: one entry with two slots held reads 1/2.
            ALUGUICommon.setLabelTxt(queueNumTxt, StringUtil.StringBuild(queue.Count, "/", hold));
            ALUGUICommon.setGameObjEnable(nullGo, queue.Count == 0);
            _refreshSlot(0);
            // With hold at 1 and one entry queued, this call finds no model for slot 1 and leaves
            // desGo2 visible, and the text set just below makes it the locked message.
            _refreshSlot(1);
            // 第二个队列位未开放时提示
            if (hold < 2)
                ALUGUICommon.setLabelTxt(desGo2, SLGLanguageSqlite.instance.GetLanguage("ScienceQueueLock"));
            else
                ALUGUICommon.setLabelTxt(desGo2, SLGLanguageSqlite.instance.GetLanguage("ScienceQueueFree"));
        }

        private ScienceItemModel _getSlotModel(int _slot)
        {
            List<ScienceItemModel> queue = Singleton<ScienceModel>.instance.upgradeQueue;
            // A slot past the end of the queue is idle: with one entry, slot 1 gives null.
            return _slot < queue.Count ? queue[_slot] : null;
        }

        private void _refreshSlot(int _slot)
        {
            ScienceItemModel model = _getSlotModel(_slot);
            bool isWork = null != model;
            ALUGUICommon.setGameObjEnable(_slot == 0 ? upgradeGo : upgradeGo2, isWork);
            if (_slot == 0)
                ALUGUICommon.setGameObjEnable(desGo, !isWork);
            else
                ALUGUICommon.setGameObjEnable(desGo2, !isWork);
            // An idle slot keeps its last name, level and time inside the hidden upgradeGo, and
            // they are overwritten when the slot fills again.
            if (!isWork)
                return;

            ALUGUICommon.setLabelTxt(_slot == 0 ? nameTxt : nameTxt2, SLGLanguageSqlite.instance.GetLanguage(model.TypeRefData.ScienceName));
            // Shows the target level, one above the current one: a science at level 3 displays
            // level 4.
            ALUGUICommon.setLabelTxt(_slot == 0 ? levelTxt : levelTxt2, SLGLanguageSqlite.instance.getLanguage("Level", model.Level + 1));
            _refreshSlotTime(_slot, model);
        }

        private void _refreshSlotTime(int _slot, ScienceItemModel _model)
        {
            if (_slot == 0)
                UpgradeItemWndUtil.ShowUpgradeTime(_model, timeTxt, progressSlider, freeBtn, speedBtn, helpBtn);
            else
                UpgradeItemWndUtil.ShowUpgradeTime(_model, timeTxt2, progressSlider2, freeBtn2, speedBtn2, helpBtn2);
        }

        private void _update(object _obj)
        {
            // Only time and progress change each second; names and levels wait for the next
            // Refresh.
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
            // The id is copied before the dialog opens, so the cancel request names the entry that
            // was clicked even if the queue changes while the dialog is up.
            int docId = model.RefData.Id;
            UpgradeItemWndUtil.ConfirmCancel(() => WCGGSClientListener.instance.sendMesByLog(Writer_015_Science.make_015_003_CancelUpScience(docId)));
        }

        private void _onClickHelpBtn(int _slot)
        {
            ScienceItemModel model = _getSlotModel(_slot);
            if (null == model)
                return;
            // The flag and the button are cleared before the request is sent, without waiting for
            // a reply, so the button is already hidden if the player clicks again.
            model.CanAskForHelp = false;
            ALUGUICommon.setGameObjEnable(_slot == 0 ? helpBtn : helpBtn2, false);
            Singleton<GuildMgr>.instance.Send_GCWriter_010_038_GuildRequestHelp(model.RefData.Id, 1, model.RefData.Id);
        }

        private void _onClickFreeBtn(int _slot)
        {
            ScienceItemModel model = _getSlotModel(_slot);
            // Sends the free speed-up request at once, with no confirmation step.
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
