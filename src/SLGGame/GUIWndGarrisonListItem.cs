/*
 * One team row in the garrison management list. It shows the team's power and name, and its button
 * tells the management window to switch to this row's index. SelectShow and InitInfo light the
 * row's marker when the given team equals that index.
 */
using UnityEngine;
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
	public class GUIWndGarrisonListItem : _ATALBasicUISubWnd<GUIMonoGarrisonListItem>
	{
		public GUIWndGarrisonListItem(GUIMonoGarrisonListItem _wnd) : base(_wnd) { }

		public GameObject go { get { return getGameObj(); } }

		#region override
		protected override void _onWndInitDone()
		{
			
		}

		protected override void _onShowWnd()
		{
			// The click handler is bound on every show rather than once at init.
			ALUGUICommon.combineBtnClick(wnd.btnTeam, BtnTeamOnClick);
		}

		protected override void _onHideWnd()
		{
			
		}

		protected override void _onDiscard()
		{
			
		}

		protected override void _onReset()
		{
			
		}
		#endregion
        private void BtnTeamOnClick(GameObject _go)
        {
            // wnd.index is this row's identity, and SelectShow and InitInfo compare against the
            // same value.
            SLGBasicUIWnd<GUIWndTeamGarrisonManage, GUIMonoTeamGarrisonManage>.instance.SelectTeamChg(wnd.index);
        }
        public void SelectShow(int _teamID)
        {
            ALUGUICommon.setGameObjEnable(wnd.goSelected, _teamID == wnd.index);
        }
        public void InitInfo(GC2GS.GC2GS_GarrisonUserInfo _info, int _selectTeam)
        {
            ALUGUICommon.setLabelTxt(wnd.txtPowerNum, _info.getPower());
            ALUGUICommon.setLabelTxt(wnd.txtTeamNum, _info.getName());
            ALUGUICommon.setGameObjEnable(wnd.goSelected, _selectTeam == wnd.index);
        }
    }
}
