/*
 * Shows one city buff: its icon, localized name and value, with the icon grayed when the value is
 * not positive. A click opens the guild city buff info window for the stored buff. SetData
 * supplies the info that the click handler later reads.
 */
using UnityEngine;
using SLGGame.RefData;
using GarvaFen;

namespace SLGGame
{
    public class GUIWndCityBuffItem : _ATALBasicUISubWnd<GUIMonoCityBuffItem>
    {
        /// <summary>
        /// Null when the mono has no icon image; each icon call below checks for it.
        /// </summary>
        WCGGuiWndSprite _m_wIcon;
        CityBuffInfo info;
        public GUIWndCityBuffItem(GUIMonoCityBuffItem _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null != wnd.imgSkillIcon)
            {
                _m_wIcon = new WCGGuiWndSprite(wnd.imgSkillIcon);
            }
            ALUGUICommon.combineBtnClick(wnd.btnClickBuff, OnClickBuff);
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            // Reset only drops the texture and keeps the sprite wrapper for reuse, unlike
            // _onDiscard, which discards it and clears the field.
            if (_m_wIcon != null)
            {
                _m_wIcon.discardTexture();
            }
        }

        protected override void _onDiscard()
        {
            if (_m_wIcon != null)
            {
                _m_wIcon.discard();
            }
            _m_wIcon = null;
        }

        void OnClickBuff(GameObject _go)
        {
            // info stays null until SetData has run once.
            SLGBasicUIWnd<GUIWndGuildCityBuffInfo, GUIMonoGuildCityBuffInfo>.instance.OpenWnd(info.cityBuffRef);
        }

        public void SetData(CityBuffInfo _info)
        {
            // A null info keeps the previous info and display.
            if (_info == null)
                return;
            info = _info;
            if (_m_wIcon != null)
            {
                _m_wIcon.setTexture(_info.cityBuffRef.ScienceIcon(0).Value.MainId, _info.cityBuffRef.ScienceIcon(0).Value.SubId);
            }
            ALUGUICommon.setLabelTxt(wnd.txtSkillName, SLGLanguageSqlite.instance.GetLanguage(_info.cityBuffRef.ScienceName));

            // A value at or below zero grays the icon, skips the value label and hides goText
            // below.
            if(_info.typeValue.value > 0f)
            {
                // "P" formats a fraction as a percent, e.g. 0.15 gives +15.00 % (spacing depends
                // on culture); other types print as is, e.g. 20 gives +20.
                string valueText = "+" + (_info.typeValue.type == EnumBuffValueType.Percent ? _info.typeValue.value.ToString("P") : _info.typeValue.value.ToString());
                ALUGUICommon.setLabelTxt(wnd.txtSkillValue, valueText);
                SLGGameCommonInfo.disgrayImage(wnd.imgSkillIcon);
            }
            else
            {
                SLGGameCommonInfo.grayImage(wnd.imgSkillIcon);
            }
            ALUGUICommon.setGameObjEnable(wnd.goText, _info.typeValue.value > 0f);
        }
    }
}
