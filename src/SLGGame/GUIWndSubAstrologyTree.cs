/*
 * Astrology page in the building-management window: it shows the astrology tree items and one
 * research slot. On show it redraws and listens for the per-second timer and the server's upgrade,
 * cancel, speed-up and refresh callbacks. The slot always shows the head of
 * AstrologyModel.upgradeQueue, and every button reads that head again when clicked instead of
 * caching it.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 建筑管理界面中星相台的页：占星术树的各节点（与星相台界面 GUIWndAstrologyTree 相同）与研究位，
    /// 研究位空闲时显示 nullGo。
    /// </summary>
    public class GUIWndSubAstrologyTree : _ATALBasicUISubWnd<GUIMonoSubAstrologyTree>
    {
        /// <summary>
        /// One wrapper per tree item, built once in init in the same order as wnd.monoItemlist.
        /// </summary>
        private List<GUIWndAstrologyItem> itemList = new List<GUIWndAstrologyItem>();

        public GUIWndSubAstrologyTree(GUIMonoSubAstrologyTree _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            for (int i = 0; i < wnd.monoItemlist.Count; i++)
                itemList.Add(new GUIWndAstrologyItem(wnd.monoItemlist[i]));
            ALUGUICommon.combineBtnClick(wnd.cancelBtn, _onClickCancelBtn);
            ALUGUICommon.combineBtnClick(wnd.freeBtn, _onClickFreeBtn);
            ALUGUICommon.combineBtnClick(wnd.speedBtn, _onClickSpeedBtn);
        }

        /// <summary>
        /// Draws before the handlers are registered, so the page is filled at once.
        /// </summary>
        protected override void _onShowWnd()
        {
            RefreshWnd(null);
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, _update);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPGRADE_ASTROLOGY_CALLABCK, RefreshWnd);
            SlgMsgSend.RegisterMsg(SlgMsgType.CANCEL_ASTROLOGY_CALLABCK, RefreshWnd);
            SlgMsgSend.RegisterMsg(SlgMsgType.SPEED_ASTROLOGY_CALLBACK, RefreshWnd);
            SlgMsgSend.RegisterMsg(SlgMsgType.REFRESH_ASTROLOGY_CALLBACK, RefreshWnd);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, _update);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPGRADE_ASTROLOGY_CALLABCK, RefreshWnd);
            SlgMsgSend.UnregisterMsg(SlgMsgType.CANCEL_ASTROLOGY_CALLABCK, RefreshWnd);
            SlgMsgSend.UnregisterMsg(SlgMsgType.SPEED_ASTROLOGY_CALLBACK, RefreshWnd);
            SlgMsgSend.UnregisterMsg(SlgMsgType.REFRESH_ASTROLOGY_CALLBACK, RefreshWnd);
        }

        protected override void _onReset()
        {
        }

        /// <summary>
        /// The timer handler is removed here as well, in case the page is discarded without being
        /// hidden; the item wrappers are discarded and the list emptied.
        /// </summary>
        protected override void _onDiscard()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, _update);
            for (int i = 0; i < itemList.Count; i++)
                itemList[i].discard();
            itemList.Clear();
        }

        private void RefreshWnd(object _obj)
        {
            if (null == wnd)
                return;
            // Every redraw shows and re-initialises every tree item, so any callback brings all of
            // them up to date.
            for (int i = 0; i < itemList.Count; i++)
            {
                itemList[i].showWnd();
                itemList[i].Init();
            }

            AstrologyItemModel model = _getUpgradeModel();
            // The placeholder and the slot widgets are switched as opposite groups depending on
            // whether something is being researched.
            ALUGUICommon.setGameObjEnable(wnd.nullGo, null == model);
            ALUGUICommon.setGameObjEnable(wnd.nameTxt, null != model);
            ALUGUICommon.setGameObjEnable(wnd.timeTxt, null != model);
            ALUGUICommon.setGameObjEnable(wnd.timeSld, null != model);
            ALUGUICommon.setGameObjEnable(wnd.cancelBtn, null != model);
            // When the queue is empty, the free and speed buttons are hidden here because
            // _refreshTime, which normally sets them, is skipped.
            if (null == model)
            {
                ALUGUICommon.setGameObjEnable(wnd.freeBtn, false);
                ALUGUICommon.setGameObjEnable(wnd.speedBtn, false);
                return;
            }
            // Shows the target level as Level+1, for example "name Level 4" while level 3 is being
            // upgraded.
            ALUGUICommon.setLabelTxt(wnd.nameTxt, StringUtil.StringBuild(
                SLGLanguageSqlite.instance.GetLanguage(model.TypeRefData.AstrologyName), " ",
                SLGLanguageSqlite.instance.getLanguage("Level", model.Level + 1)));
            _refreshTime(model);
        }

        private AstrologyItemModel _getUpgradeModel()
        {
            List<AstrologyItemModel> queue = Singleton<AstrologyModel>.instance.upgradeQueue;
            // Only the first entry is used; an empty queue gives null, which every caller checks.
            return queue.Count > 0 ? queue[0] : null;
        }

        /// <summary>
        /// 研究位的剩余时间、进度与按钮：剩余不超过免费时间时免费，否则加速
        /// </summary>
        private void _refreshTime(AstrologyItemModel _model)
        {
            // The remaining time is cut to whole seconds for the label, and the slider shows the
            // model's progress.
            float time = _model.UpgradeTime;
            ALUGUICommon.setLabelTxt(wnd.timeTxt, TimeUtil.ConvertSecondsToStringByActivity((int)time, false));
            if (null != wnd.timeSld)
                wnd.timeSld.value = _model.GetUpgradeProgress();
            // Free when the remaining time is at or below the character's free time: with FreeTime
            // 300, 300 seconds left is free and 301 shows speed-up instead.
            bool isFree = time <= Singleton<CharacterMgr>.instance.FreeTime;
            ALUGUICommon.setGameObjEnable(wnd.freeBtn, isFree);
            ALUGUICommon.setGameObjEnable(wnd.speedBtn, !isFree);
        }

        private void _update(object _obj)
        {
            if (null == wnd)
                return;
            // Ticks only update the countdown; the item list and the visible groups change only
            // through RefreshWnd.
            AstrologyItemModel model = _getUpgradeModel();
            if (null != model)
                _refreshTime(model);
        }

        private void _onClickCancelBtn(GameObject _go)
        {
            AstrologyItemModel model = _getUpgradeModel();
            if (null == model)
                return;
            int docId = model.RefData.Id;
            // The confirm text uses the ScienceCancelConfirm key, and the doc id is copied before
            // the lambda so the request matches the slot as clicked.
            SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(
                SLGLanguageSqlite.instance.GetLanguage("ScienceCancelConfirm"),
                () =>
                {
                    WCGGSClientListener.instance.sendMesByLog(Writer_017_Astrology.make_017_003_CancelAstrologySkill(docId));
                });
        }

        private void _onClickFreeBtn(GameObject _go)
        {
            AstrologyItemModel model = _getUpgradeModel();
            // Sends the astrology speed-up with the same ONE_PEACH, -1, 0 arguments the science
            // window uses for free completion.
            if (null != model)
                WCGGSClientListener.instance.sendMesByLog(Writer_017_Astrology.make_017_002_SpeedUpAstrologySkill(model.RefData.Id, (int)EnumGem.ONE_PEACH, -1, 0));
        }

        private void _onClickSpeedBtn(GameObject _go)
        {
            AstrologyItemModel model = _getUpgradeModel();
            // The speed-up window opens with the model and two null arguments.
            if (null != model)
                QuickSkipUi.OpenAstrologySpeedUpWin(model, null, null);
        }
    }
}
