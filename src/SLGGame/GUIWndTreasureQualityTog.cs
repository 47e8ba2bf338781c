/*
 * Wraps one quality toggle: tabType reads the quality set on the prefab, a click on the toggle
 * hands this wrapper to clickSelectDelegate, and SetSelected turns the toggle on or off.
 */
using System;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    public class GUIWndTreasureQualityTog : _ATALBasicUISubWnd<GUIMonoTreasureQualityTog>
    {
        
        public GUIWndTreasureQualityTog(GUIMonoTreasureQualityTog _wnd) : base(_wnd)
        {
        }
        
        public RefData.EnumQuality tabType
		{
			get { return wnd.quality; }
		}

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.togType.gameObject, _onClickSelectButton);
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
        
        private void _onClickSelectButton(UnityEngine.GameObject _go)
        {
            // With no delegate set, a click does nothing; the forge select window sets it to its
            // SetSelectTab handler.
            if (clickSelectDelegate != null)
            {
                clickSelectDelegate(this);
            }
        }
        
        public void SetSelected(bool _isSelect)
        {
            // Returns without change when the prefab or its toggle is missing.
            if (null == wnd)
            {
                return;
            }

            if (null != wnd.togType)
            {
                wnd.togType.isOn = _isSelect;
            }
        }

        public Action<GUIWndTreasureQualityTog> clickSelectDelegate;

    }
}
