/*
 * One sort tab in the guild member list. A click or long press on its button passes the tab to
 * clickSelectDelegate, and the owner flips the arrows with SetUpDownArrow or changes the selection
 * with SetSelected.
 */
using System;
using UnityEngine;
using GarvaFen;

namespace SLGGame
{
	
	public class GUIWndSubMemberSortTab: _ATALBasicUISubWnd<GUIMonoSubMemberSortTab>
	{
		public System.Action<GUIWndSubMemberSortTab> clickSelectDelegate = null;
		public bool isUpArrow=false;

		public GUIWndSubMemberSortTab(GUIMonoSubMemberSortTab _wnd):base(_wnd)
		{
		}

		/// <summary>
		/// Read from the mono's armyType field.
		/// </summary>
		public GuildMemberSortType tabType { get { return wnd.armyType; } }
		
		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.goBtn, new Action<GameObject>(_onClickSelectButton));
            ALUGUICommon.combineBtnLongPress(wnd.goBtn, new Action(_onClickSelectButton));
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
			if (null!=clickSelectDelegate)
			{
				clickSelectDelegate(this);
			}
        }

        private void _onClickSelectButton()
        {
            if (null != clickSelectDelegate)
            {
                clickSelectDelegate(this);
            }
        }

        public void SetSelected(bool _isSelect)
		{
			if (null == wnd)
			{
				return;
			}
			ALUGUICommon.setGameObjEnable(wnd.goSelected, _isSelect);
			ALUGUICommon.setGameObjEnable(wnd.goUpArrow, _isSelect);
			ALUGUICommon.setGameObjEnable(wnd.goDownArrow, _isSelect);

			// Setting isUpArrow to true before the toggle means a newly selected tab always starts
			// with the down arrow shown. Deselecting hides both arrows and keeps the last
			// direction in isUpArrow.
			if (_isSelect)
			{
                isUpArrow = true;
                SetUpDownArrow();
			}
		}

		public void SetUpDownArrow()
		{
			// Each call flips the direction, so repeated calls alternate up, down, up.
			isUpArrow = !isUpArrow;
			ALUGUICommon.setGameObjEnable(wnd.goUpArrow, isUpArrow);
			ALUGUICommon.setGameObjEnable(wnd.goDownArrow, !isUpArrow);
		}
	}
}
