/*
 * Shows a building level on one label, doing nothing when the mono or its text component is
 * missing.
 */
using UnityEngine;
using GarvaFen;
namespace SLGGame
{
    public class GuiWndBuildingLevelItem : _ATALBasicUISubWnd<GuiMonoBuildingLevelItem>
    {
        public GuiWndBuildingLevelItem(GuiMonoBuildingLevelItem _wnd) : base(_wnd)
        {

        }
        protected override void _onDiscard()
        {

        }
        protected override void _onHideWnd()
        {

        }
        protected override void _onReset()
        {

        }
        protected override void _onShowWnd()
        {

        }
        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
        }

        public void SetBuildingLevel(int level)
        {
            if (null == wnd || null == wnd.levelTxt)
            {
                return;
            }
            // Levels of zero or below are shown as 1; for example, 0 shows 1 and 5 shows 5.
            level = level <= 0 ? 1 : level;
            ALUGUICommon.setLabelTxt(wnd.levelTxt, level);
        }
    }
}
