/*
 * Wraps a single toggle tab of the hero info screen. It exposes the tab's type from its mono and
 * reports to clickSelectDelegate whenever its toggle turns on. SetSelected drives the toggle from
 * code, and SetTogRed shows or hides the tab's red marker.
 */
using GarvaFen;
using SLGGame;
using SLGGame.RefData;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIWndHeroInfoTog : _ATALBasicUISubWnd<GUIMonoHeroInfoTog>
    {
        public Action<GUIWndHeroInfoTog> clickSelectDelegate;
        /// <summary>
        /// Read straight from the mono on every access, so it follows whatever type the prefab
        /// assigns.
        /// </summary>
        public HeroInfoTogType tabType
        {
            get
            {
                return wnd.heroInfoType;
            }
        }

        public GUIWndHeroInfoTog(GUIMonoHeroInfoTog _wnd):base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            wnd.togType.onValueChanged.AddListener(OnValueChange);
        }

        protected override void _onShowWnd()
        {
            
        }

        protected override void _onHideWnd()
        {
            
        }

        protected override void _onReset()
        {
            
        }

        protected override void _onDiscard()
        {
            
        }

        private void _onClickSelectButton(GameObject _go)
        {
            if(clickSelectDelegate != null)
            {
                clickSelectDelegate(this);
            }
        }

        private void OnValueChange(bool _value)
        {
            // Only a change to on is reported, so the tab being switched off never calls the
            // delegate.
            if(_value && clickSelectDelegate != null)
            {
                clickSelectDelegate(this);
            }
        }

        #region 公共方法

        public void SetSelected(bool _isSelect)
        {
            if(null == wnd)
            {
                return;
            }
            if(null != wnd.togType)
            {
                // Setting a Unity Toggle's isOn to a new value raises onValueChanged. So selecting
                // an unselected tab here also reaches OnValueChange and the delegate.
                wnd.togType.isOn = _isSelect;
            }
        }

        public void SetTogRed(bool _isShow)
        {
            if(null == wnd)
            {
                return;
            }
            wnd.goRedIcon.setGameObjEnable(_isShow);
        }

        #endregion
    }
}
