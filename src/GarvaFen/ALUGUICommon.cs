/*
 * Collects null-tolerant UGUI extension helpers for label text from strings or numbers, showing or
 * hiding objects, click and long-press wiring, sliders, colours, scale and position. Component
 * overloads forward to their GameObject or Transform. Every show or hide ends in the GameObject
 * overload of setGameObjEnable, which applies only real changes. Click and long-press wiring share
 * _getListener, which adds the listener component on first use, so callbacks can be attached to
 * any object.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using SLGGame;

namespace GarvaFen
{
    /// <summary>
    /// UGUI界面常用操作
    /// </summary>
    public static partial class ALUGUICommon
    {
        #region 文字
        /// <summary>
        /// 设置文字
        /// </summary>
        public static void setLabelTxt(this Text _label, string _txt)
        {
            if (null == _label)
                return;
            _label.text = _txt;
        }

        public static void setLabelTxt(this Text _label, int _value)
        {
            setLabelTxt(_label, _value.ToString());
        }

        public static void setLabelTxt(this Text _label, long _value)
        {
            setLabelTxt(_label, _value.ToString());
        }

        /// <summary>
        /// 设置文字，并按 _show 显示或隐藏文字对象
        /// </summary>
        public static void setLabelTxt(this Text _label, string _txt, bool _show)
        {
            // The text is written even when the label is being hidden, so showing it later
            // displays the latest value.
            setLabelTxt(_label, _txt);
            setGameObjEnable(_label, _show);
        }

        public static void setLabelTxt(this Text _label, int _value, bool _show)
        {
            setLabelTxt(_label, _value.ToString(), _show);
        }

        public static void setLabelTxt(this Text _label, float _value)
        {
            // float.ToString() uses the current culture, so 1.5 may appear as 1,5 under some
            // locales.
            setLabelTxt(_label, _value.ToString());
        }
        #endregion

        #region 对象显示
        /// <summary>
        /// 设置对象是否激活
        /// </summary>
        public static void setGameObjEnable(this GameObject _go, bool val = true)
        {
            if (null == _go)
                return;
            // Only a real change is applied, so OnEnable/OnDisable do not run again.
            if (_go.activeSelf != val)
                _go.SetActive(val);
        }

        public static void setGameObjEnable(this Component _comp, bool val = true)
        {
            if (null == _comp)
                return;
            // Goes through the GameObject overload so components get the same change-only
            // behaviour.
            setGameObjEnable(_comp.gameObject, val);
        }

        /// <summary>
        /// 隐藏对象
        /// </summary>
        public static void setGameObjDisable(this GameObject _go)
        {
            setGameObjEnable(_go, false);
        }

        public static void setGameObjDisable(this Component _comp)
        {
            setGameObjEnable(_comp, false);
        }

        /// <summary>
        /// 隐藏（_disable 为 true）或显示对象
        /// </summary>
        public static void setGameObjDisable(this GameObject _go, bool _disable)
        {
            // The flag is inverted: true hides the object and false shows it.
            setGameObjEnable(_go, !_disable);
        }
        #endregion

        #region 按钮
        /// <summary>
        /// 绑定点击回调
        /// </summary>
        public static void combineBtnClick(this GameObject _go, Action<GameObject> _delegate)
        {
            if (null == _go || null == _delegate)
                return;
            // Delegates are combined with +=, so adding the same callback twice makes it fire
            // twice per click.
            _getListener(_go).onClick += _delegate;
        }

        public static void combineBtnClick(this Component _comp, Action<GameObject> _delegate)
        {
            if (null == _comp)
                return;
            combineBtnClick(_comp.gameObject, _delegate);
        }

        /// <summary>
        /// 移除点击回调
        /// </summary>
        public static void removeBtnClick(this GameObject _go, Action<GameObject> _delegate)
        {
            if (null == _go || null == _delegate)
                return;
            // Uses GetComponent rather than _getListener, so removing a callback from an object
            // that never had one adds no component.
            ALUGUIEventTriggerListener _t_listener = _go.GetComponent<ALUGUIEventTriggerListener>();
            if (null != _t_listener)
                _t_listener.onClick -= _delegate;
        }

        /// <summary>
        /// 绑定长按回调
        /// </summary>
        public static void combineBtnLongPress(this GameObject _go, Action _delegate)
        {
            if (null == _go || null == _delegate)
                return;
            // The Action is wrapped in a new _onPressAction delegate, so the listener holds the
            // wrapper rather than the original Action.
            _getListener(_go).onLongPress += new _onPressAction(_delegate);
        }

        /// <summary>
        /// 设置按钮是否可用
        /// </summary>
        public static void setButtonEnable(this GameObject _go, bool _enable = true)
        {
            if (null == _go)
                return;

            // Both parts are optional and set independently: a missing Button or a missing
            // listener is skipped, and the other one is still updated.
            Button _t_btn = _go.GetComponent<Button>();
            if (null != _t_btn)
                _t_btn.interactable = _enable;
            ALUGUIEventTriggerListener _t_listener = _go.GetComponent<ALUGUIEventTriggerListener>();
            if (null != _t_listener)
                _t_listener.enabled = _enable;
        }

        /// <summary>
        /// 设置按钮不可用
        /// </summary>
        public static void setButtonDisable(this GameObject _go)
        {
            setButtonEnable(_go, false);
        }

        private static ALUGUIEventTriggerListener _getListener(GameObject _go)
        {
            // Adds the listener on first use, so later calls on the same object reuse one listener
            // and all its accumulated callbacks.
            ALUGUIEventTriggerListener _t_listener = _go.GetComponent<ALUGUIEventTriggerListener>();
            if (null == _t_listener)
                _t_listener = _go.AddComponent<ALUGUIEventTriggerListener>();
            return _t_listener;
        }
        #endregion

        #region 其它控件
        /// <summary>
        /// 设置进度条比例(0~1)
        /// </summary>
        public static void setSliderScale(this Slider _slider, float _scale)
        {
            if (null == _slider)
                return;
            // Clamps the ratio to 0–1 and maps it onto the slider's range. With min 10 and max 30,
            // 0.25 gives 10 + 20 × 0.25 = 15, and 1.5 is clamped to 1, giving 30.
            _slider.value = _slider.minValue + (_slider.maxValue - _slider.minValue) * Mathf.Clamp01(_scale);
        }

        public static void setSliderScale(this Slider _slider, double _scale)
        {
            // The double is narrowed to float before clamping, so digits beyond float precision
            // are lost.
            setSliderScale(_slider, (float)_scale);
        }

        /// <summary>
        /// 设置控件颜色
        /// </summary>
        public static void setUIObjColor(this Graphic _graphic, Color _color)
        {
            if (null == _graphic)
                return;
            _graphic.color = _color;
        }

        /// <summary>
        /// 设置对象统一缩放
        /// </summary>
        public static void setUIObjScale(this Transform _trans, float _scale)
        {
            if (null == _trans)
                return;
            // Sets all three axes to the same value, which replaces any non-uniform local scale.
            _trans.localScale = new Vector3(_scale, _scale, _scale);
        }

        public static void setUIObjScale(this GameObject _go, float _scale)
        {
            if (null == _go)
                return;
            setUIObjScale(_go.transform, _scale);
        }

        public static void setUIObjScale(this Component _comp, float _scale)
        {
            if (null == _comp)
                return;
            setUIObjScale(_comp.transform, _scale);
        }

        /// <summary>
        /// 设置界面对象位置
        /// </summary>
        public static void setUIPos(this GameObject _go, Vector3 _pos)
        {
            if (null == _go)
                return;
            // Sets localPosition, so the position is relative to the parent transform and not in
            // world space.
            _go.transform.localPosition = _pos;
        }
        #endregion
    }
}
