/*
 * SetData splits a reward list into summed team-experience and gold totals, shown as "+N" labels,
 * and the other rewards, which go into backpack-item cells in list order. The cells live in
 * _m_lItemList across calls. The prefab's own cell is wrapped at init, addItemWnd clones extra
 * cells from it on demand, and cells beyond the current reward count are hidden rather than
 * destroyed, so the list only grows. Every cell sends clicks to OnClickItem, which opens the item
 * tooltip, and _onDiscard discards the cells and drops the list.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 扫荡结果的一行：第几次扫荡、这次得到的部队经验与金币，其余奖励逐个显示为物品格
    /// (预置体只带一个物品格，不够时按它复制到 goParent 下)
    /// </summary>
    public class GUIWndSubRushResult : _ATALBasicUISubWnd<GUIMonoSubRushResult>
    {
        /// <summary>
        /// Cell wrappers in display order. Index 0 is the prefab's own cell when monoItem is set,
        /// and the list only grows while the row lives.
        /// </summary>
        private List<GUIWndBackpackItem> _m_lItemList;

        public GUIWndSubRushResult(GUIMonoSubRushResult _wnd)
            : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            _m_lItemList = new List<GUIWndBackpackItem>();
            // Without a prefab cell the list starts empty, and addItemWnd also returns null in
            // that case, so no reward item can ever be shown.
            if (null != wnd.monoItem)
            {
                GUIWndBackpackItem _t_item = new GUIWndBackpackItem(wnd.monoItem);
                _t_item._m_dClickItemDelegate = OnClickItem;
                _m_lItemList.Add(_t_item);
            }
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            for (int i = 0; i < _m_lItemList.Count; i++)
            {
                _m_lItemList[i].resetWnd();
            }
        }

        protected override void _onDiscard()
        {
            if (null != _m_lItemList)
            {
                for (int i = 0; i < _m_lItemList.Count; i++)
                {
                    _m_lItemList[i].discard();
                }
                _m_lItemList.Clear();
                _m_lItemList = null;
            }
        }

        /// <summary>
        /// _index 从 1 开始；部队经验与金币类的奖励合计到两个文本，其余的奖励按顺序放进物品格
        /// </summary>
        public void SetData(int _index, List<GC2GS.GC2GS_ItemInfo> _itemList)
        {
            ALUGUICommon.setLabelTxt(wnd.txtRewardIndex, _index);

            // Several TeamExp or Gold entries add up. For example, gold entries of 100 and 250
            // show "+350".
            long _t_exp = 0;
            long _t_gold = 0;
            int _t_itemCount = 0;
            // A null list counts as empty: both labels show "+0" and every cell is hidden.
            for (int i = 0; null != _itemList && i < _itemList.Count; i++)
            {
                ItemReward _t_reward = new ItemReward(_itemList[i]);
                if (_t_reward.itemType == RefData.EnumItemType.TeamExp)
                {
                    _t_exp += _t_reward.count;
                    continue;
                }
                if (_t_reward.itemType == RefData.EnumItemType.Gold)
                {
                    _t_gold += _t_reward.count;
                    continue;
                }

                // Cells are reused by position, and a new one is made only when every existing
                // cell is already used by this call.
                if (_t_itemCount >= _m_lItemList.Count)
                {
                    GUIWndBackpackItem _t_new = addItemWnd();
                    if (null == _t_new)
                    {
                        // If no clone can be made, the reward is skipped without advancing
                        // _t_itemCount, so each later non-exp, non-gold reward also tries and is
                        // skipped.
                        continue;
                    }
                    _m_lItemList.Add(_t_new);
                }
                GUIWndBackpackItem _t_item = _m_lItemList[_t_itemCount];
                _t_item.SetItemData(_t_reward, false, true, true);
                _t_item.showWnd();
                _t_itemCount++;
            }

            // Hides cells left over from an earlier call with more rewards. For example, with 5
            // cells and 3 rewards, cells 3 and 4 are hidden.
            for (int i = _t_itemCount; i < _m_lItemList.Count; i++)
            {
                _m_lItemList[i].hideWnd();
            }

            ALUGUICommon.setLabelTxt(wnd.txtExp, StringUtil.StringBuild("+", _t_exp));
            ALUGUICommon.setLabelTxt(wnd.txtGold, StringUtil.StringBuild("+", _t_gold));
        }

        private GUIWndBackpackItem addItemWnd()
        {
            if (null == wnd.monoItem || null == wnd.goParent)
            {
                return null;
            }

            GUIMonoBackpackItem _t_mono = GameObject.Instantiate(wnd.monoItem);
            // The scale is read from the template before reparenting and written back after it, so
            // the clone keeps the template's local scale under goParent; the position is reset to
            // the parent's origin.
            Vector3 _t_scale = wnd.monoItem.transform.localScale;
            _t_mono.transform.SetParent(wnd.goParent.transform);
            _t_mono.transform.localPosition = Vector3.zero;
            _t_mono.transform.localScale = _t_scale;

            GUIWndBackpackItem _t_item = new GUIWndBackpackItem(_t_mono);
            _t_item._m_dClickItemDelegate = OnClickItem;
            return _t_item;
        }

        /// <summary>
        /// One handler is shared by every cell, including clones.
        /// </summary>
        private void OnClickItem(GUIWndBackpackItem _item)
        {
            Singleton<ItemToolTips>.instance.ShowItemDetail(_item);
        }
    }
}
