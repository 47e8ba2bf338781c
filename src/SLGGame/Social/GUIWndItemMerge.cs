/*
 * Lets the player combine fragments of one item. OpenWnd looks up how many fragments and how much
 * gold each combination needs, then derives the largest count the owned stock allows and passes it
 * to the ItemCountSelector that drives the slider and the plus and minus buttons. _refresh draws
 * the item and the counts from that state, either on show or directly when the window is already
 * open. The merge click checks gold for the chosen count, sends 006_003 with the item's ref id and
 * count, and closes the window.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 碎片合成：装备碎片（EquipChip，每次 ChipCount 个并花费 CostGold 金币）与武将卡碎片
    /// （HeroCardShard，每次 NeedShard 个）。滑条与加减按钮选择合成次数（1 到持有数能合成的次数），
    /// 合成经 006_003 发出。次数的选择见 ItemCountSelector。
    /// </summary>
    public class GUIWndItemMerge : SLGBasicUIWnd<GUIWndItemMerge, GUIMonoItemMerge>
    {
        private GUIWndBackpackItem _m_wItem;
        private ItemReward _m_vItem;
        /// <summary>每次合成需要的碎片数与金币</summary>
        private int _m_iNeedCount;
        private int _m_iCostGold;
        /// <summary>
        /// Largest number of combinations: owned fragments divided by _m_iNeedCount. A value of 0
        /// hides the merge area.
        /// </summary>
        private int _m_iMaxCount;
        private ItemCountSelector _m_count = new ItemCountSelector();

        public GUIWndItemMerge()
            : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath { get { return GUIMonoItemMerge.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoItemMerge.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

        protected override void _onWndInitDone()
        {
            if (null != wnd.monoItem)
                _m_wItem = new GUIWndBackpackItem(wnd.monoItem);
            ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnMerge, _onClickMerge);
            // The selector also receives the merge button and both count labels, which it manages
            // itself.
            _m_count.Init(wnd.sliderMerge, wnd.btnReduce, wnd.btnAdd, wnd.btnMerge, wnd.txtCurMergeCount, wnd.txtMaxMergeCount);
        }

        protected override void _onShowWnd()
        {
            _refresh();
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            if (null != _m_wItem)
                _m_wItem.discard();
            _m_wItem = null;
            _m_vItem = null;
        }

        public void OpenWnd(ItemInfo _info)
        {
            if (null == _info)
                return;
            OpenWnd(new ItemReward(_info));
        }

        public void OpenWnd(ItemReward _item)
        {
            if (null == _item)
                return;
            _m_vItem = _item;
            // Costs are reset so that an item with no matching table entry ends with a need of 0
            // and a max of 0.
            _m_iNeedCount = 0;
            _m_iCostGold = 0;
            if (_item.itemType == EnumItemType.EquipChip)
            {
                EquipChip _t_chip = EquipChipTable.EquipChipsByKey(_item.refId);
                _m_iNeedCount = _t_chip.ChipCount;
                _m_iCostGold = _t_chip.CostGold;
            }
            else if (_item.itemType == EnumItemType.HeroCardShard && HeroCardShardTable.ContainsKey(_item.refId))
            {
                _m_iNeedCount = HeroCardShardTable.HeroCardShardsByKey(_item.refId).NeedShard;
            }
            int _t_have = Singleton<ItemMgr>.instance.GetItemCount(_item.refId);
            // Integer division: 25 owned at 10 per combination gives 2. A need of 0 gives 0 rather
            // than dividing by zero.
            _m_iMaxCount = _m_iNeedCount > 0 ? _t_have / _m_iNeedCount : 0;
            _m_count.SetMax(_m_iMaxCount);
            // An open window is redrawn in place; otherwise showWnd leads to _onShowWnd, which
            // calls _refresh.
            if (isShow)
                _refresh();
            else
                showWnd();
        }

        private void _refresh()
        {
            if (null == _m_vItem)
                return;
            if (null != _m_wItem)
                _m_wItem.SetItemData(_m_vItem, false, false);
            ALUGUICommon.setLabelTxt(wnd.txtName, _m_vItem.name);
            ALUGUICommon.setLabelTxt(wnd.txtCount, Singleton<ItemMgr>.instance.GetItemCount(_m_vItem.refId));
            ALUGUICommon.setLabelTxt(wnd.txtNeedCount, _m_iNeedCount);
            ALUGUICommon.setGameObjEnable(wnd.goMerge, _m_iMaxCount > 0);
            _m_count.Refresh();
        }

        private void _onClickMerge(GameObject _go)
        {
            int _t_count = _m_count.Count;
            // A count of 0, as when nothing can be combined, sends nothing.
            if (_t_count <= 0)
                return;
            // The gold total is computed as a long; for example, 500 gold times 3 combinations
            // needs 1500. Hero card shards have no gold cost and skip this check.
            if (_m_iCostGold > 0 && Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Gold) < (long)_m_iCostGold * _t_count)
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("GoldLack"));
                return;
            }
            WCGGSClientListener.instance.sendMesByLog(GCWriter_006_003_ItemSynthesis.make_006_003_ItemSynthesis(_m_vItem.refId, _t_count));
            // The window closes right after sending, without waiting for the result.
            hideWnd();
        }

        private void _onClickClose(GameObject _go)
        {
            hideWnd();
        }
    }
}
