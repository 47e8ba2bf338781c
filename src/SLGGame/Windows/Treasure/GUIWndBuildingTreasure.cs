/*
 * Draws the forge building's main panel and switches between two layouts: an idle layout with
 * forge and upgrade buttons, and a forging layout whose name, timer, progress slider and free,
 * accelerate and cancel buttons are handed to an ArtifactForgingPanel. RefreshWnd is the single
 * redraw path. It runs on show, on every forge-related message, through the callback given to the
 * panel's Init, and from the per-second timer once forging ends. Handlers are registered in
 * _onShowWnd and removed in _onHideWnd, so the window only reacts while visible. The forge and
 * upgrade buttons hide this window and open the matching select window; the view button opens
 * GUIWndBuildingTreasureForge on the artifact being forged.
 */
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
        /// <summary>锻造中的宝物与计时</summary>
        private ArtifactForgingPanel _m_forging;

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
            // If the view did not bind, no button is wired and the forging panel is never created.
            if (null == wnd)
            {
                return;
            }
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnForge, OnClickForge);
            ALUGUICommon.combineBtnClick(wnd.btnUpgrade, OnClickUpgrade);
            // The panel is created once and reused on every show. RefreshWnd is passed to it so
            // the panel can trigger a full redraw of this window.
            _m_forging = new ArtifactForgingPanel();
            _m_forging.Init(wnd.txtForgeName, wnd.txtForgeTime, wnd.sliderProgress, wnd.btnFree, wnd.btnAccelerate, wnd.btnCancelForge, RefreshWnd);
            ALUGUICommon.combineBtnClick(wnd.btnView, OnClickView);
        }

        /// <summary>
        /// 锻造开始、结束与计时变化时刷新；显示中每秒更新剩余时间
        /// </summary>
        protected override void _onShowWnd()
        {
            // Each registration here has a matching removal in _onHideWnd. Adding a message to
            // only one side would leave a handler firing on a hidden window, or never firing at
            // all.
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
            // One query decides both halves of the layout: the forging group is visible exactly
            // when the forge and upgrade buttons are hidden.
            bool _t_forging = Singleton<ItemMgr>.instance.IsArtifactForging();
            ALUGUICommon.setGameObjEnable(wnd.goTreasureForging, _t_forging);
            ALUGUICommon.setGameObjEnable(wnd.btnForge, !_t_forging);
            ALUGUICommon.setGameObjEnable(wnd.btnUpgrade, !_t_forging);
            // The red dot appears only while idle. Because && short-circuits, the item table scan
            // in _hasCanForgeArtifact is skipped entirely while forging.
            ALUGUICommon.setGameObjEnable(wnd.goRedIcon, !_t_forging && _hasCanForgeArtifact());
            ALUGUICommon.setLabelTxt(wnd.txtTreasure, _artifactCount());
            if (_t_forging)
            {
                // The panel's labels are filled only while forging; when idle their group is
                // hidden, so stale values never show.
                _m_forging.Refresh();
            }
        }

        /// <summary>拥有的宝物件数</summary>
        private static int _artifactCount()
        {
            // Counts one per owned equipment entry whose item type is Artifact, so several copies
            // count separately; an empty equipment list gives 0.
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
            // Walks the whole item table in index order and stops at the first artifact the item
            // manager reports as forgeable. Returns false for an empty table or when none
            // qualifies.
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
            // After forging ends, a full redraw happens only while the forging group is still
            // visible, which is the first tick after the end. Later ticks find the group hidden
            // and do nothing, so the window is not rebuilt every second.
            if (!Singleton<ItemMgr>.instance.IsArtifactForging())
            {
                if (wnd.goTreasureForging != null && wnd.goTreasureForging.activeSelf)
                {
                    RefreshWnd();
                }
                return;
            }
            // While forging, only the time and progress are updated, not the whole window.
            _m_forging.RefreshTime();
        }

        private void OnForgeChanged(object _objs)
        {
            // Shared by the speed-up, forge update and forge end messages. The payload is ignored
            // and the window is rebuilt from the item manager's current state.
            RefreshWnd();
        }

        private void OnClickClose(GameObject _go)
        {
            OnReturn();
        }

        private void OnClickForge(GameObject _go)
        {
            // Hiding first also removes this window's message handlers through _onHideWnd before
            // the select window takes over.
            hideWnd();
            SLGBasicUIWnd<GUIWndBuildingTreasureForgeSelect, GUIMonoBuildingTreasureForgeSelect>.instance.showWnd();
        }

        private void OnClickUpgrade(GameObject _go)
        {
            hideWnd();
            SLGBasicUIWnd<GUIWndBuildingTreasureUpgradeSelect, GUIMonoBuildingTreasureUpgradeSelect>.instance.showWnd();
        }

        /// <summary>查看锻造中的宝物</summary>
        private void OnClickView(GameObject _go)
        {
            int _t_forgeId = Singleton<ItemMgr>.instance.GetArtifactForgingId();
            // An id of 0, or one missing from the item table, means there is nothing to show, so
            // the click is ignored.
            if (_t_forgeId == 0 || !ItemTable.ContainsKey(_t_forgeId))
            {
                return;
            }
            // The EquipmentInfo is built just for display from the forging id; it is not looked up
            // among owned equipment.
            EquipmentInfo _t_info = new EquipmentInfo();
            _t_info.SetData(_t_forgeId, 1);
            // The forge window only checks for ArtifactViewType.Upgrade, so Force opens it in the
            // forging layout.
            GUIWndBuildingTreasureForge.instance.OpenWnd(ArtifactViewType.Force, _t_info);
        }
    }
}
