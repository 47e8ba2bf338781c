/*
 * Shows and controls the artifact being forged, based on the item manager's forge state. Refresh
 * sets the name and calls RefreshTime, which alone updates the countdown, progress bar and free or
 * speed-up button, so a caller can update just the timer. Each button handler first checks that a
 * forge is running. Speed-up opens the speed window with the owner's refresh action, free finish
 * sends a request at once, and cancel asks for confirmation first.
 */
using System;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 锻造中的宝物（锻造坊界面 GUIWndBuildingTreasure 与宝物锻造界面 GUIWndBuildingTreasureForge 共用）：锻造的宝物名字、
    /// 剩余时间与进度；剩余时间在免费时间内时显示免费完成，否则显示加速；可加速（加速后以 refreshWnd 刷新界面）、
    /// 免费完成或取消锻造。两个界面的 mono 各有一套控件，由界面以 Init 交来。
    /// </summary>
    public class ArtifactForgingPanel
    {
        private Text txtForgeName;
        private Text txtForgeTime;
        private Slider sliderProgress;
        private GameObject btnFree;
        private GameObject btnAccelerate;
        /// <summary>
        /// Supplied by the owning window and passed on to the speed window so the owner can redraw
        /// after a speed-up.
        /// </summary>
        private Action refreshWnd;

        public void Init(Text _txtForgeName, Text _txtForgeTime, Slider _sliderProgress, GameObject _btnFree, GameObject _btnAccelerate,
            GameObject _btnCancel, Action _refreshWnd)
        {
            txtForgeName = _txtForgeName;
            txtForgeTime = _txtForgeTime;
            sliderProgress = _sliderProgress;
            btnFree = _btnFree;
            btnAccelerate = _btnAccelerate;
            refreshWnd = _refreshWnd;
            ALUGUICommon.combineBtnClick(_btnAccelerate, OnClickAccelerate);
            ALUGUICommon.combineBtnClick(_btnFree, OnClickFree);
            ALUGUICommon.combineBtnClick(_btnCancel, OnClickCancel);
        }

        /// <summary>
        /// 锻造中的宝物名字与计时
        /// </summary>
        public void Refresh()
        {
            int _t_forgeId = Singleton<ItemMgr>.instance.GetArtifactForgingId();
            // An id missing from the item table shows an empty name instead of a failed lookup.
            ALUGUICommon.setLabelTxt(txtForgeName, ItemTable.ContainsKey(_t_forgeId)
                ? SLGLanguageSqlite.instance.getLanguage(ItemTable.ItemsByKey(_t_forgeId).NameKey) : string.Empty);
            RefreshTime();
        }

        /// <summary>
        /// 剩余时间与进度；剩余时间在免费时间内时显示免费完成，否则显示加速
        /// </summary>
        public void RefreshTime()
        {
            int _t_remain = Singleton<ItemMgr>.instance.GetArtifactForgingRemainTime();
            ALUGUICommon.setLabelTxt(txtForgeTime, TimeUtil.ConvertSecondsToFormatStringHMS(_t_remain));
            // The total duration comes from the manager's timer info; without that info the total
            // is 0.
            float _t_total = Singleton<ItemMgr>.instance.artifactTimerInfo != null ? Singleton<ItemMgr>.instance.artifactTimerInfo.getTotalTm() : 0f;
            if (sliderProgress != null)
            {
                // Progress is the elapsed share: 3600 s total with 900 s left gives 0.75. With no
                // total the bar shows full, and clamping keeps the value within 0 to 1.
                sliderProgress.value = _t_total > 0f ? Mathf.Clamp01(1f - _t_remain / _t_total) : 1f;
            }
            // The boundary is inclusive: with FreeTime 300, 300 s left already shows free finish
            // and hides speed-up.
            bool _t_free = _t_remain <= Singleton<CharacterMgr>.instance.FreeTime;
            ALUGUICommon.setGameObjEnable(btnFree, _t_free);
            ALUGUICommon.setGameObjEnable(btnAccelerate, !_t_free);
        }

        /// <summary>加速：锻造的加速界面（道具、钻石）</summary>
        private void OnClickAccelerate(GameObject _go)
        {
            if (!Singleton<ItemMgr>.instance.IsArtifactForging())
            {
                return;
            }
            GuiWndSpeedUp _t_speedUp = SLGBasicUIWnd<GuiWndSpeedUp, GuiMonoSpeedUp>.instance;
            // The speed window is set up inside the show callback, which passes refreshWnd on to
            // it.
            _t_speedUp.showWnd(() => _t_speedUp.InitForgeSpeedWnd(SpeedWinType.ForgeSpeed, refreshWnd));
        }

        /// <summary>剩余时间在免费时间内：免费完成</summary>
        private void OnClickFree(GameObject _go)
        {
            if (!Singleton<ItemMgr>.instance.IsArtifactForging())
            {
                return;
            }
            WCGGSClientListener.instance.sendMesByLog(GCWriter_014_013_EquipForgeFreeTime.make_014_013_EquipForgeFreeTime(Singleton<ItemMgr>.instance.GetArtifactForgingId()));
        }

        /// <summary>取消锻造：确认后发送</summary>
        private void OnClickCancel(GameObject _go)
        {
            if (!Singleton<ItemMgr>.instance.IsArtifactForging())
            {
                return;
            }
            // The id is read when the dialog opens, so confirming sends that id even if the forge
            // state changed in the meantime.
            int _t_forgeId = Singleton<ItemMgr>.instance.GetArtifactForgingId();
            SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.getLanguage("TreasureForgingCancel"), () =>
            {
                WCGGSClientListener.instance.sendMesByLog(GCWriter_014_012_EquipForgeCancel.make_014_012_EquipForgeCancel(_t_forgeId));
            });
        }
    }
}
