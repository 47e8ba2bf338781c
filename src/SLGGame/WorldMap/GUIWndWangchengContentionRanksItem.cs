/*
 * Fills one row of the contention ranking with rank, name and value from a rank record. The row
 * keeps no state, and a null record leaves the previous text in place.
 */
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 王城争夺排行的一行：名次、名字与数值（城墙伤害或击杀）
    /// </summary>
    public class GUIWndWangchengContentionRanksItem : _ATALBasicUISubWnd<GUIMonoWangchengContentionRanksItem>
    {
        public GUIWndWangchengContentionRanksItem(GUIMonoWangchengContentionRanksItem _wnd)
            : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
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

        public void SetData(WorldCityRankInfo _info)
        {
            if (null == _info)
                return;
            ALUGUICommon.setLabelTxt(wnd.txtNo, _info.rank);
            ALUGUICommon.setLabelTxt(wnd.txtName, _info.name);
            ALUGUICommon.setLabelTxt(wnd.txtValue, _info.value);
        }
    }
}
