/*
 * An army-kind filter tab. A tap or a long press passes the tab to clickSelectDelegate, and the
 * owner decides what to do. goSelect follows isSelect, which SetSelected flips and ResetSelect
 * clears. SetPassiveSelected sets goSelected directly.
 */
using System;
using GarvaFen;
using UnityEngine;
using XLua;

namespace SLGGame
{
	[Hotfix]
	public class GUIWndSubHeroArmyTab : _ATALBasicUISubWnd<GUIMonoSubHeroArmyTab>
	{
		public Action<GUIWndSubHeroArmyTab> clickSelectDelegate;

		public bool isSelect;

		/// <summary>
		/// Read from the armyType set on the prefab.
		/// </summary>
		public RefData.EnumArmyKindType tabType
		{
			get
			{
				return wnd.armyType;
			}
		}

		public GUIWndSubHeroArmyTab(GUIMonoSubHeroArmyTab _wnd)
		: base(_wnd)
		{
		}

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.goBtn, _onClickSelectButton);
			ALUGUICommon.combineBtnLongPress(wnd.goBtn, _onClickSelectButton);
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
			if (clickSelectDelegate != null)
			{
				clickSelectDelegate(this);
			}
		}

		/// <summary>
		/// This parameterless overload is the handler for the long press.
		/// </summary>
		private void _onClickSelectButton()
		{
			if (clickSelectDelegate != null)
			{
				clickSelectDelegate(this);
			}
		}

		public void SetSelected()
		{
			if (null == wnd)
			{
				return;
			}
			// This toggles rather than sets, so two calls bring the tab back to its starting
			// state.
			isSelect = !isSelect;
			ALUGUICommon.setGameObjEnable(wnd.goSelect, isSelect);
		}

		public void SetPassiveSelected(bool _isSelect)
		{
			if (null == wnd)
			{
				return;
			}
			ALUGUICommon.setGameObjEnable(wnd.goSelected, _isSelect);
		}

		public void ResetSelect()
		{
			isSelect = false;
			ALUGUICommon.setGameObjEnable(wnd.goSelect, isSelect);
		}
	}
}
