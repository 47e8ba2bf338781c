using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 碎片合成：装备碎片（EquipChip，每次 ChipCount 个并花费 CostGold 金币）与武将卡碎片
    /// （HeroCardShard，每次 NeedShard 个）。滑条与加减按钮选择合成次数（1 到持有数能合成的次数），
    /// 合成经 006_003 发出。
    /// </summary>
    public class GUIWndItemMerge : SLGBasicUIWnd<GUIWndItemMerge, GUIMonoItemMerge>
    {
        private GUIWndBackpackItem _m_wItem;
        private ItemReward _m_vItem;
        /// <summary>每次合成需要的碎片数与金币</summary>
        private int _m_iNeedCount;
        private int _m_iCostGold;
        private int _m_iMaxCount;
        private int _m_iCurCount;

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
            ALUGUICommon.combineBtnClick(wnd.btnReduce, _onClickReduce);
            ALUGUICommon.combineBtnClick(wnd.btnAdd, _onClickAdd);
            ALUGUICommon.combineBtnClick(wnd.btnMerge, _onClickMerge);
            if (null != wnd.sliderMerge)
                wnd.sliderMerge.onValueChanged.AddListener(_onSliderChange);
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
            _m_iMaxCount = _m_iNeedCount > 0 ? _t_have / _m_iNeedCount : 0;
            _m_iCurCount = _m_iMaxCount > 0 ? 1 : 0;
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
            if (null != wnd.sliderMerge)
            {
                wnd.sliderMerge.minValue = _m_iMaxCount > 0 ? 1 : 0;
                wnd.sliderMerge.maxValue = _m_iMaxCount;
                wnd.sliderMerge.value = _m_iCurCount;
            }
            _refreshCount();
        }

        private void _refreshCount()
        {
            ALUGUICommon.setLabelTxt(wnd.txtCurMergeCount, _m_iCurCount);
            ALUGUICommon.setLabelTxt(wnd.txtMaxMergeCount, _m_iMaxCount);
            ALUGUICommon.setButtonEnable(wnd.btnReduce, _m_iCurCount > 1);
            ALUGUICommon.setButtonEnable(wnd.btnAdd, _m_iCurCount < _m_iMaxCount);
            ALUGUICommon.setButtonEnable(wnd.btnMerge, _m_iCurCount > 0);
        }

        private void _setCount(int _count)
        {
            _m_iCurCount = Mathf.Clamp(_count, _m_iMaxCount > 0 ? 1 : 0, _m_iMaxCount);
            if (null != wnd.sliderMerge && (int)wnd.sliderMerge.value != _m_iCurCount)
                wnd.sliderMerge.value = _m_iCurCount;
            _refreshCount();
        }

        private void _onSliderChange(float _value)
        {
            _setCount(Mathf.RoundToInt(_value));
        }

        private void _onClickReduce(GameObject _go)
        {
            _setCount(_m_iCurCount - 1);
        }

        private void _onClickAdd(GameObject _go)
        {
            _setCount(_m_iCurCount + 1);
        }

        private void _onClickMerge(GameObject _go)
        {
            if (_m_iCurCount <= 0)
                return;
            if (_m_iCostGold > 0 && Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Gold) < (long)_m_iCostGold * _m_iCurCount)
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("GoldLack"));
                return;
            }
            WCGGSClientListener.instance.sendMesByLog(GCWriter_006_003_ItemSynthesis.make_006_003_ItemSynthesis(_m_vItem.refId, _m_iCurCount));
            hideWnd();
        }

        private void _onClickClose(GameObject _go)
        {
            hideWnd();
        }
    }
}
