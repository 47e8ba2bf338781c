/*
 * Wraps one item cell, made of an icon sprite and a quantity label. The icon wrapper exists only
 * if the prefab has imgIcon; reset frees its texture and discard disposes of it. RefreshItem sets
 * the icon from the item's first icon entry and writes the count, passing it through
 * UintConversion when _format is set. RefreshItemAbout works on the label that RefreshItem wrote,
 * so it must be called afterwards.
 */
using GarvaFen;
using DG.Tweening;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIWndSubSpiedOnItem : _ATALBasicUISubWnd<GUIMonoSubSpiedOnItem>
    {
        private WCGGuiWndSprite _m_wIcon;

        public GUIWndSubSpiedOnItem(GUIMonoSubSpiedOnItem _wnd)
            : base(_wnd)
        {

        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
            if (null != wnd.imgIcon)
            {
                this._m_wIcon = new WCGGuiWndSprite(wnd.imgIcon);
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

            if (null != _m_wIcon)
            {
                this._m_wIcon.discardTexture();
            }
        }

        protected override void _onDiscard()
        {
            if (null != _m_wIcon)
            {
                this._m_wIcon.discard();
            }
            this._m_wIcon = null;
        }

        public void RefreshItem(ItemInfo _info, bool _format = false)
        {
            if (null != _m_wIcon)
            {
                _m_wIcon.setTexture(_info.itemRef.Icon(0).Value.MainId, _info.itemRef.Icon(0).Value.SubId);
            }

            if( _format ) 
                wnd.txtNum.setLabelTxt(StringUtil.UintConversion(_info.count));
            else
                wnd.txtNum.setLabelTxt(_info.count);
        }

        public void RefreshItemAbout(int _insightLevel)
        {
            // At insight level 8 or above the count is marked approximate: "120" becomes "120~".
            // Calling this twice appends a second "~".
            if (_insightLevel >= 8)
            {
                wnd.txtNum.setLabelTxt(StringUtil.StringBuild(wnd.txtNum.text, "~"));
            }
        }
    }
}
