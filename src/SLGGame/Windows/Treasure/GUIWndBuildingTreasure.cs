using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 锻造坊（宝物）界面：去锻造、去升阶；正在锻造时显示锻造的宝物、剩余时间与进度，可加速、免费完成或取消
    /// </summary>
    public class GUIWndBuildingTreasure : SLGBasicUIWnd<GUIWndBuildingTreasure, GUIMonoBuildingTreasure>
    {
        public GUIWndBuildingTreasure() : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoBuildingTreasure.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoBuildingTreasure.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnForge, OnClickForge);
            ALUGUICommon.combineBtnClick(wnd.btnUpgrade, OnClickUpgrade);
            ALUGUICommon.combineBtnClick(wnd.btnAccelerate, OnClickAccelerate);
            ALUGUICommon.combineBtnClick(wnd.btnFree, OnClickFree);
            ALUGUICommon.combineBtnClick(wnd.btnCancelForge, OnClickCancelForge);
            ALUGUICommon.combineBtnClick(wnd.btnView, OnClickView);
        }

        /// <summary>
        /// 锻造开始、结束与计时变化时刷新；显示中每秒更新剩余时间
        /// </summary>
        protected override void _onShowWnd()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, OnTimer);
            SlgMsgSend.RegisterMsg(SlgMsgType.SPEED_FORGE_CALLBACK, OnForgeChanged);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_ARTIFACT_FORGE, OnForgeChanged);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_ARTIFACT_FORGE_END, OnForgeChanged);
            RefreshWnd();
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, OnTimer);
            SlgMsgSend.UnregisterMsg(SlgMsgType.SPEED_FORGE_CALLBACK, OnForgeChanged);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_ARTIFACT_FORGE, OnForgeChanged);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_ARTIFACT_FORGE_END, OnForgeChanged);
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
        }

        /// <summary>
        /// 锻造状态：没有锻造时显示锻造与升阶按钮，锻造中显示锻造的宝物与计时；有能锻造的宝物时锻造按钮上有红点
        /// </summary>
        public void RefreshWnd()
        {
            if (null == wnd)
            {
                return;
            }
            bool _t_forging = Singleton<ItemMgr>.instance.IsArtifactForging();
            ALUGUICommon.setGameObjEnable(wnd.goTreasureForging, _t_forging);
            ALUGUICommon.setGameObjEnable(wnd.btnForge, !_t_forging);
            ALUGUICommon.setGameObjEnable(wnd.btnUpgrade, !_t_forging);
            ALUGUICommon.setGameObjEnable(wnd.goRedIcon, !_t_forging && _hasCanForgeArtifact());
            ALUGUICommon.setLabelTxt(wnd.txtTreasure, _artifactCount());
            if (_t_forging)
            {
                int _t_forgeId = Singleton<ItemMgr>.instance.GetArtifactForgingId();
                ALUGUICommon.setLabelTxt(wnd.txtForgeName, ItemTable.ContainsKey(_t_forgeId)
                    ? SLGLanguageSqlite.instance.getLanguage(ItemTable.ItemsByKey(_t_forgeId).NameKey) : string.Empty);
                RefreshTime();
            }
        }

        /// <summary>
        /// 剩余时间与进度；剩余时间在免费时间内时显示免费完成，否则显示加速
        /// </summary>
        private void RefreshTime()
        {
            int _t_remain = Singleton<ItemMgr>.instance.GetArtifactForgingRemainTime();
            ALUGUICommon.setLabelTxt(wnd.txtForgeTime, TimeUtil.ConvertSecondsToFormatStringHMS(_t_remain));
            float _t_total = Singleton<ItemMgr>.instance.artifactTimerInfo != null ? Singleton<ItemMgr>.instance.artifactTimerInfo.getTotalTm() : 0f;
            if (wnd.sliderProgress != null)
            {
                wnd.sliderProgress.value = _t_total > 0f ? Mathf.Clamp01(1f - _t_remain / _t_total) : 1f;
            }
            bool _t_free = _t_remain <= Singleton<CharacterMgr>.instance.FreeTime;
            ALUGUICommon.setGameObjEnable(wnd.btnFree, _t_free);
            ALUGUICommon.setGameObjEnable(wnd.btnAccelerate, !_t_free);
        }

        /// <summary>拥有的宝物件数</summary>
        private static int _artifactCount()
        {
            int _t_count = 0;
            foreach (EquipmentInfo _t_info in Singleton<ItemMgr>.instance.equipList.Values)
            {
                if (_t_info.itemRef.ItemType == EnumItemType.Artifact)
                {
                    _t_count++;
                }
            }
            return _t_count;
        }

        private static bool _hasCanForgeArtifact()
        {
            for (int i = 0; i < ItemTable.Count; i++)
            {
                Item _t_item = ItemTable.Items(i);
                if (_t_item.ItemType == EnumItemType.Artifact && Singleton<ItemMgr>.instance.IsCanForge(_t_item.Id))
                {
                    return true;
                }
            }
            return false;
        }

        private void OnTimer(object _objs)
        {
            if (!Singleton<ItemMgr>.instance.IsArtifactForging())
            {
                if (wnd.goTreasureForging != null && wnd.goTreasureForging.activeSelf)
                {
                    RefreshWnd();
                }
                return;
            }
            RefreshTime();
        }

        private void OnForgeChanged(object _objs)
        {
            RefreshWnd();
        }

        private void OnClickClose(GameObject _go)
        {
            OnReturn();
        }

        private void OnClickForge(GameObject _go)
        {
            hideWnd();
            SLGBasicUIWnd<GUIWndBuildingTreasureForgeSelect, GUIMonoBuildingTreasureForgeSelect>.instance.showWnd();
        }

        private void OnClickUpgrade(GameObject _go)
        {
            hideWnd();
            SLGBasicUIWnd<GUIWndBuildingTreasureUpgradeSelect, GUIMonoBuildingTreasureUpgradeSelect>.instance.showWnd();
        }

        /// <summary>加速：锻造的加速界面（道具、钻石）</summary>
        private void OnClickAccelerate(GameObject _go)
        {
            if (!Singleton<ItemMgr>.instance.IsArtifactForging())
            {
                return;
            }
            SLGBasicUIWnd<GuiWndSpeedUp, GuiMonoSpeedUp>.instance.InitForgeSpeedWnd(SpeedWinType.ForgeSpeed, RefreshWnd);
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
        private void OnClickCancelForge(GameObject _go)
        {
            if (!Singleton<ItemMgr>.instance.IsArtifactForging())
            {
                return;
            }
            int _t_forgeId = Singleton<ItemMgr>.instance.GetArtifactForgingId();
            SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.getLanguage("TreasureForgingCancel"), () =>
            {
                WCGGSClientListener.instance.sendMesByLog(GCWriter_014_012_EquipForgeCancel.make_014_012_EquipForgeCancel(_t_forgeId));
            });
        }

        /// <summary>查看锻造中的宝物</summary>
        private void OnClickView(GameObject _go)
        {
            int _t_forgeId = Singleton<ItemMgr>.instance.GetArtifactForgingId();
            if (_t_forgeId == 0 || !ItemTable.ContainsKey(_t_forgeId))
            {
                return;
            }
            EquipmentInfo _t_info = new EquipmentInfo();
            _t_info.SetData(_t_forgeId, 1);
            GUIWndBuildingTreasureForge.instance.OpenWnd(ArtifactViewType.Force, _t_info);
        }
    }
}
