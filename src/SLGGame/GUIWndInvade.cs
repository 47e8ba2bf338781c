/*
 * Lists incoming marches together with entries built from InsightEyeMgr spied info, in a
 * GUIWndInvadeGrid created once at init. OpenWindow subscribes to GET_MARCH_INVADE and asks
 * PlayerInvadeMgr for the march list. When that message arrives, the window is shown, or refreshed
 * through _onShowWnd if already shown. While shown, UPDATE_SPIEDON also refreshes the grid. Both
 * subscriptions are dropped in _onHideWnd.
 */
namespace SLGGame
{
	using GarvaFen;
	using System.Collections.Generic;
	using UnityEngine;
    using UnityEngine.UI;

	/// <summary>
	/// 出征界面
	/// </summary>
	public class GUIWndInvade : SLGBasicUIWnd<GUIWndInvade, GUIMonoInvade>
	{
		public GUIWndInvade() : base(EALUIWndLayer.ADDITION)
		{

		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoInvade.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoInvade.objName; }
		}

		protected override ALResourceCore _resourceCore
		{
			get { return SLGGameResModule.instance; }
		}

		private GUIWndInvadeGrid _m_wGUIWndInvadeGrid;

		protected override void _onWndInitDone()
        {
			if (null != wnd.InvadeGridMono)
			{
				_m_wGUIWndInvadeGrid = new GUIWndInvadeGrid(wnd.InvadeGridMono);
				// The grid is shown once here and then stays shown for the window's lifetime;
				// reset and discard are passed on to it below.
				_m_wGUIWndInvadeGrid.showWnd();
			}
			ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
		}

		protected override void _onShowWnd()
		{
			RefreshGrid();
			SlgMsgSend.RegisterMsg(SlgMsgType.GET_MARCH_INVADE, GetMarchInvade);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_SPIEDON, UpdateSpiedOn);
		}

		protected override void _onHideWnd()
		{
			SlgMsgSend.UnregisterMsg(SlgMsgType.GET_MARCH_INVADE, GetMarchInvade);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_SPIEDON, UpdateSpiedOn);
		}

		protected override void _onReset()
		{
			if (_m_wGUIWndInvadeGrid != null)
			{
				_m_wGUIWndInvadeGrid.resetWnd();
			}
		}

		protected override void _onDiscard()
		{
			if (_m_wGUIWndInvadeGrid != null)
			{
				_m_wGUIWndInvadeGrid.discard();
				_m_wGUIWndInvadeGrid = null;
			}
		}

		private void GetMarchInvade(System.Object _obj)
		{
			if (IsShow)
			{
				// Already open: the refresh and the subscriptions in _onShowWnd run again instead
				// of showing the window twice.
				_onShowWnd();
			}
			else
			{
				showWnd();
			}
		}

		private void UpdateSpiedOn(System.Object _obj)
		{
			RefreshGrid();
		}

		private void OnClickClose(GameObject _go)
		{
			hideWnd();
		}

		private void RefreshGrid()
        {
			if (_m_wGUIWndInvadeGrid != null)
			{
				// A new list is built on each refresh, because the grid keeps the list it is
				// given. Marches come first, then spied entries. For example, 2 marches and 3
				// spied entries give 5 rows.
				List<PlayerInvadeInfo> list = new List<PlayerInvadeInfo>();
				list.AddRange(PlayerInvadeMgr.instance.playerInvadeList);
				foreach (KeyValuePair<long, SpiedOnInfo> pair in InsightEyeMgr.instance.SpiedInfoList)
				{
					SpiedOnInfo info = pair.Value;
					PlayerInvadeInfo playerInvadeInfo = new PlayerInvadeInfo();
					playerInvadeInfo.SetData(info);
					list.Add(playerInvadeInfo);
				}
				
				_m_wGUIWndInvadeGrid.RefreshGrid(list);
			}
		}

		/// <summary>
		/// 打开界面
		/// </summary>
		public void OpenWindow()
		{
			// The subscription is made before the request, so the reply reaches GetMarchInvade and
			// opens the window.
			SlgMsgSend.RegisterMsg(SlgMsgType.GET_MARCH_INVADE, GetMarchInvade);
			PlayerInvadeMgr.instance.ReqMarchFutureList(null);
        }
	}
}
