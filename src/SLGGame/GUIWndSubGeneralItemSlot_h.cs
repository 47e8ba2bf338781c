/*
 * Holds a slot's reward, displays it through the embedded item view, and reports clicks on the
 * slot or its sign button along with the slot index and the current reward.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using XLua;
using GarvaFen;

namespace SLGGame
{
    public partial class GUIWndSubGeneralItemSlot
    {
        private GUIWndBackpackItem item;
        /// <summary>
        /// Both delegates receive the constructor's index and the reward from the last SetItem
        /// call, which may be null.
        /// </summary>
        public Action<int, ItemReward> _m_dClickItemDelegate;
        public Action<int, ItemReward> _m_dClickItemSignDelegate;

        public bool isShowRedIcon = false;
        private int slotIndex;
        public ItemReward itemRewardData;
        private void OnClickItem(GameObject _go)
        {
            if (_m_dClickItemDelegate != null)
            {
                _m_dClickItemDelegate(slotIndex, itemRewardData);
            }
        }
        private void OnClickItemSign(GameObject _go)
        {
            if (_m_dClickItemSignDelegate != null)
            {
                _m_dClickItemSignDelegate(slotIndex, itemRewardData);
            }
        }
        /// <summary>
        /// Clear runs first, so the sign button starts hidden. A non-null reward shows the item and
        /// the sign, and a null reward hides both. If there is no item view, the sign stays hidden
        /// and only the data is stored.
        /// </summary>
        public void SetItem(ItemReward _info)
        {
            Clear();

            itemRewardData = _info;
            if (item != null)
            {
                if (_info != null)
                {
                    item.SetItemData(_info);
                    item.showWnd();
                    ALUGUICommon.setGameObjEnable(wnd.btnItemSign);
                }
                else
                {
                    item.hideWnd();
                    ALUGUICommon.setGameObjDisable(wnd.btnItemSign);
                }
            }
        }

        private void Clear()
        {
            ALUGUICommon.setGameObjDisable(wnd.btnItemSign);
            if (item != null)
            {
                item.resetWnd();
            }
        }
    }
}
