using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 批量出售一种物品：滑条与加减按钮选择数量（1 到持有数），显示得到的金币（物品的 Price 乘数量），
    /// 出售经 006_005 发出
    /// </summary>
    public class GUIWndResBundleBatchSell : SLGBasicUIWnd<GUIWndResBundleBatchSell, GUIMonoResBundleBatchSell>
    {
        private GUIWndBackpackItem _m_wItem;
        private ItemInfo _m_vItem;
        private int _m_iMaxNum;
        private int _m_iCurNum;

        public GUIWndResBundleBatchSell()
            : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath { get { return GUIMonoResBundleBatchSell.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoResBundleBatchSell.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

        protected override void _onWndInitDone()
        {
            if (null != wnd.itemDetail)
                _m_wItem = new GUIWndBackpackItem(wnd.itemDetail);
            ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnReduce, _onClickReduce);
            ALUGUICommon.combineBtnClick(wnd.btnAdd, _onClickAdd);
            ALUGUICommon.combineBtnClick(wnd.btnSell, _onClickSell);
            if (null != wnd.sliderUse)
                wnd.sliderUse.onValueChanged.AddListener(_onSliderChange);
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
            _m_vItem = _info;
            _m_iMaxNum = Singleton<ItemMgr>.instance.GetItemCount(_info.itemRef.Id);
            _m_iCurNum = _m_iMaxNum > 0 ? 1 : 0;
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
                _m_wItem.SetItemData(_m_vItem, true, false);
            if (null != wnd.sliderUse)
            {
                wnd.sliderUse.minValue = _m_iMaxNum > 0 ? 1 : 0;
                wnd.sliderUse.maxValue = _m_iMaxNum;
                wnd.sliderUse.value = _m_iCurNum;
            }
            _refreshNum();
        }

        private void _refreshNum()
        {
            ALUGUICommon.setLabelTxt(wnd.txtCurNum, _m_iCurNum);
            ALUGUICommon.setLabelTxt(wnd.txtMaxNum, _m_iMaxNum);
            ALUGUICommon.setLabelTxt(wnd.txtSellGold, StringUtil.UintConversion((long)_m_vItem.itemRef.Price * _m_iCurNum));
            ALUGUICommon.setButtonEnable(wnd.btnReduce, _m_iCurNum > 1);
            ALUGUICommon.setButtonEnable(wnd.btnAdd, _m_iCurNum < _m_iMaxNum);
            ALUGUICommon.setButtonEnable(wnd.btnSell, _m_iCurNum > 0);
        }

        private void _setNum(int _num)
        {
            _m_iCurNum = Mathf.Clamp(_num, _m_iMaxNum > 0 ? 1 : 0, _m_iMaxNum);
            if (null != wnd.sliderUse && (int)wnd.sliderUse.value != _m_iCurNum)
                wnd.sliderUse.value = _m_iCurNum;
            _refreshNum();
        }

        private void _onSliderChange(float _value)
        {
            _setNum(Mathf.RoundToInt(_value));
        }

        private void _onClickReduce(GameObject _go)
        {
            _setNum(_m_iCurNum - 1);
        }

        private void _onClickAdd(GameObject _go)
        {
            _setNum(_m_iCurNum + 1);
        }

        private void _onClickSell(GameObject _go)
        {
            if (_m_iCurNum <= 0)
                return;
            WCGGSClientListener.instance.sendMesByLog(GCWriter_006_005_ItemSell.make_006_005_ItemSell(_m_vItem.itemRef.Id, _m_iCurNum));
            hideWnd();
        }

        private void _onClickClose(GameObject _go)
        {
            hideWnd();
        }
    }
}
