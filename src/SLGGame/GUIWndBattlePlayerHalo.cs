/*
 * Shows how many halos are active for one side and keeps a collapsible panel listing them.
 * Initialisation wraps each prefab slot in a GUIWndHaloViewItem. SetHalo fills the first slots
 * with halo ids, hides the remaining slots, switches between the enabled and disabled markers, and
 * collapses the panel. Clicking the halo button toggles the panel.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 战斗界面一方的光环: 生效光环数量, 点击展开生效光环的面板
    /// </summary>
    public class GUIWndBattlePlayerHalo : _ATALBasicUISubWnd<GUIMonoBattlePlayerHalo>
    {
        /// <summary>
        /// Has one entry per prefab slot, built once in _onWndInitDone, so its length is fixed.
        /// </summary>
        private List<GUIWndHaloViewItem> _m_HaloViewItemList;

        public GUIWndBattlePlayerHalo(GUIMonoBattlePlayerHalo _wnd)
            : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            _m_HaloViewItemList = new List<GUIWndHaloViewItem>();
            for (int i = 0; i < wnd.haloViewItemList.Count; i++)
            {
                _m_HaloViewItemList.Add(new GUIWndHaloViewItem(wnd.haloViewItemList[i]));
            }
            ALUGUICommon.combineBtnClick(wnd.btnHalo, OnClickHalo);
        }

        protected override void _onReset()
        {
            for (int i = 0; i < _m_HaloViewItemList.Count; i++)
            {
                _m_HaloViewItemList[i].resetWnd();
            }
        }

        protected override void _onDiscard()
        {
            if (null != _m_HaloViewItemList)
            {
                for (int i = 0; i < _m_HaloViewItemList.Count; i++)
                {
                    _m_HaloViewItemList[i].discard();
                }
                // Cleared after discarding so a second discard finds no items to discard again.
                _m_HaloViewItemList.Clear();
            }
        }

        /// <summary>
        /// 设置生效的光环(HaloDoc的id), 面板收起
        /// </summary>
        public void SetHalo(List<int> _haloList)
        {
            // The label shows the full count even when there are more halos than slots. Halos
            // beyond the last slot are not listed.
            ALUGUICommon.setLabelTxt(wnd.txtHaloNum, _haloList.Count);
            ALUGUICommon.setGameObjEnable(wnd.goEnable, _haloList.Count > 0);
            ALUGUICommon.setGameObjEnable(wnd.goDisEnable, _haloList.Count == 0);
            // With 5 slots and 3 halos, slots 0 to 2 show halo ids and slots 3 and 4 are hidden.
            for (int i = 0; i < _m_HaloViewItemList.Count; i++)
            {
                if (i < _haloList.Count)
                    _m_HaloViewItemList[i].SetHalo(_haloList[i]);
                else
                    _m_HaloViewItemList[i].hideWnd();
            }
            // Every update collapses the panel, so the player must click again to see the new
            // list.
            ALUGUICommon.setGameObjEnable(wnd.goHaloPanel, false);
        }

        private void OnClickHalo(GameObject _go)
        {
            // Toggles the panel based on its current active state.
            ALUGUICommon.setGameObjEnable(wnd.goHaloPanel, !wnd.goHaloPanel.activeSelf);
        }
    }
}
