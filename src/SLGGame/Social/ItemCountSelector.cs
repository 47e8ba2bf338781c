/*
 * Keeps a chosen count between a lower bound and a maximum and mirrors it on a slider, two labels
 * and three buttons. The lower bound is 1, or 0 when the maximum is 0. SetMax only stores values.
 * Refresh pushes range and value to the slider, then updates the labels, fires onCountRefresh and
 * enables the buttons. Slider moves and button clicks all go through _setCount, which clamps the
 * value and refreshes.
 */
using System;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 选择物品数量（碎片合成 GUIWndItemMerge、批量出售 GUIWndResBundleBatchSell 共用）：滑条与加减按钮在 1 到最多数量之间
    /// 选择（最多为 0 时为 0），显示当前与最多的数量；数量大于 0 时确认按钮可用。数量刷新时调用 onCountRefresh。
    /// 界面打开前就可 SetMax，视图加载后以 Init 交来视图里的控件。
    /// </summary>
    public class ItemCountSelector
    {
        public Action onCountRefresh;

        private Slider slider;
        private GameObject btnReduce;
        private GameObject btnAdd;
        private GameObject btnConfirm;
        private Text txtCur;
        private Text txtMax;

        private int _m_iMax;
        private int _m_iCur;

        public int Count { get { return _m_iCur; } }

        public void Init(Slider _slider, GameObject _btnReduce, GameObject _btnAdd, GameObject _btnConfirm, Text _txtCur, Text _txtMax)
        {
            slider = _slider;
            btnReduce = _btnReduce;
            btnAdd = _btnAdd;
            btnConfirm = _btnConfirm;
            txtCur = _txtCur;
            txtMax = _txtMax;
            ALUGUICommon.combineBtnClick(btnReduce, _onClickReduce);
            ALUGUICommon.combineBtnClick(btnAdd, _onClickAdd);
            if (null != slider)
                slider.onValueChanged.AddListener(_onSliderChange);
        }

        /// <summary>
        /// 最多可选 _max 个，选中 1 个（没有可选时 0 个）
        /// </summary>
        public void SetMax(int _max)
        {
            _m_iMax = _max;
            _m_iCur = _max > 0 ? 1 : 0;
        }

        public void Refresh()
        {
            if (null != slider)
            {
                slider.minValue = _m_iMax > 0 ? 1 : 0;
                slider.maxValue = _m_iMax;
                // Unity fires onValueChanged when this value changes, so _setCount can run from
                // here before _refreshCount runs again below.
                slider.value = _m_iCur;
            }
            _refreshCount();
        }

        private void _refreshCount()
        {
            ALUGUICommon.setLabelTxt(txtCur, _m_iCur);
            ALUGUICommon.setLabelTxt(txtMax, _m_iMax);
            if (null != onCountRefresh)
                onCountRefresh();
            // Buttons are enabled only after onCountRefresh, so the callback sees the new count
            // before the button states change.
            ALUGUICommon.setButtonEnable(btnReduce, _m_iCur > 1);
            ALUGUICommon.setButtonEnable(btnAdd, _m_iCur < _m_iMax);
            ALUGUICommon.setButtonEnable(btnConfirm, _m_iCur > 0);
        }

        private void _setCount(int _count)
        {
            // For a maximum of 5, a count of 0 clamps to 1 and 7 clamps to 5; for a maximum of 0,
            // every value clamps to 0.
            _m_iCur = Mathf.Clamp(_count, _m_iMax > 0 ? 1 : 0, _m_iMax);
            // The slider is written back only when the value differs, so the slider event it
            // triggers comes back with the same value and stops there.
            if (null != slider && (int)slider.value != _m_iCur)
                slider.value = _m_iCur;
            _refreshCount();
        }

        private void _onSliderChange(float _value)
        {
            // The slider's float is rounded to the nearest whole count, e.g. 2.6 becomes 3.
            _setCount(Mathf.RoundToInt(_value));
        }

        private void _onClickReduce(GameObject _go)
        {
            _setCount(_m_iCur - 1);
        }

        private void _onClickAdd(GameObject _go)
        {
            _setCount(_m_iCur + 1);
        }
    }
}
