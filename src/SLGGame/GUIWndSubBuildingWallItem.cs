/*
 * One progress row in the wall window. Init shows current/max as text and as slider fill. The
 * enter button acts on the WallItemType given at construction: the allied row fetches the garrison
 * list, the own-garrison row opens team expedition at the garrison team, and the durability row
 * opens the wall HP window.
 */
using UnityEngine;
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
	public class GUIWndSubBuildingWallItem : _ATALBasicUISubWnd<GUIMonoSubBuildingWallItem>
	{
		private WallItemType type;

		public GUIWndSubBuildingWallItem(GUIMonoSubBuildingWallItem _wnd,WallItemType _type)
			:base(_wnd)
		{
			type = _type;
		}

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.enterBtn,_onClickEnterBtn);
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

		public void Init(int currentValue,int maxValue)
		{
			// A max of 0 or less is treated as 1 so the division cannot be by zero, e.g. (3, 0)
			// shows "3/1" with a ratio of 3.
			maxValue = maxValue <= 0 ? 1 : maxValue;
			ALUGUICommon.setLabelTxt(wnd.progressTxt, StringUtil.StringBuild(currentValue, "/", maxValue));
			ALUGUICommon.setSliderScale(wnd.progressSlider,currentValue * 1.0f / maxValue);
		}

		private void _onClickEnterBtn(GameObject _go)
		{
			if(type == WallItemType.HelpDefense)
			{	
				Singleton<WorldMapMgr>.instance.RequestGetGarrisonList(GetGarrisonListCallBack);
			}
			else if(type == WallItemType.MyselfDefense)
			{
				SLGBasicUIWnd<GUIWndTeamExpedition,GUIMonoTeamExpedition>.instance.showWnd();
				// -1 means no team is garrisoned, so team 0 is shown.
				int index = Singleton<BattleTeamMgr>.instance.GetGarrisonIndex();
				int index2 = index == -1 ? 0 : index;
				SLGBasicUIWnd<GUIWndTeamExpedition,GUIMonoTeamExpedition>.instance.InitCityWallInfo(index2);
			}
			else if(type == WallItemType.WallDurable)
			{
				SLGBasicUIWnd<GUIWndWallHp,GUIMonoWallHp>.instance.showWnd();
			}
		}
	
		private void GetGarrisonListCallBack()
		{
            // Runs after the garrison list request; with no allied garrisons, a tip is shown
            // instead of the manage window.
            if (Singleton<WorldMapMgr>.instance.OtherPlayerGarrisonCount == 0)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("NotAllianceGarrison"));
                return;
            }
            SLGBasicUIWnd<GUIWndTeamGarrisonManage, GUIMonoTeamGarrisonManage>.instance.showWnd();
		}
	}
}
