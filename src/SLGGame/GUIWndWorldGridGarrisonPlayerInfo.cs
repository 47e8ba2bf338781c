/*
 * Fills one garrison slot with a player's name and power; a null or empty name hides the name and
 * power objects, so the slot reads as vacant. The lifecycle hooks add nothing to the base window.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public class GUIWndWorldGridGarrisonPlayerInfo : _ATALBasicUISubWnd<GUIMonoWorldGridGarrisonPlayerInfo>
    {
        public GUIWndWorldGridGarrisonPlayerInfo(GUIMonoWorldGridGarrisonPlayerInfo _wnd)
        : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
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

        }

        protected override void _onDiscard()
        {

        }

        /// <summary>
        /// _power defaults to 0; the power text is written even when its object is hidden.
        /// </summary>
        public void SetGarrisonPlayer(string _name, int _power = 0)
        {
            // All three objects share one test, so name and power are shown or hidden together.
            ALUGUICommon.setGameObjEnable(wnd.goName, !string.IsNullOrEmpty(_name));
            ALUGUICommon.setGameObjEnable(wnd.txtGarrisonName, !string.IsNullOrEmpty(_name));
            ALUGUICommon.setGameObjEnable(wnd.goPower, !string.IsNullOrEmpty(_name));
            ALUGUICommon.setLabelTxt(wnd.txtGarrisonName, _name);
            ALUGUICommon.setLabelTxt(wnd.txtGarrisonPower, _power.ToString());
        }
    }
}
