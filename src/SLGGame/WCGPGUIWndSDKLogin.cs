/*
 * Notice-layer window that holds one login-platform grid, built from the view's loginGrid when
 * init completes. Show, reset and discard are passed on to that grid. Until the grid exists, these
 * calls are skipped.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	public class WCGPGUIWndSDKLogin : SLGBasicUIWnd<WCGPGUIWndSDKLogin, WCGPGUIMonoSDKLogin>
	{
		private WCGPGUIWndSDKLoginGrid _m_wSDKLoginGrid = null;

		public WCGPGUIWndSDKLogin() : base(EALUIWndLayer.NOTICE)
		{
		}

		protected override string _monoAssetPath
		{
			get { return WCGPGUIMonoSDKLogin.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return WCGPGUIMonoSDKLogin.objName; }
		}

		protected override ALResourceCore _resourceCore
		{
			get { return WCGPlatResCore.instance; }
		}

		protected override void _onDiscard()
		{
			if(_m_wSDKLoginGrid != null)
			{
				_m_wSDKLoginGrid.discard();
			}
			// Clearing the field makes show and reset calls after a discard do nothing.
			_m_wSDKLoginGrid = null;
		}

		protected override void _onHideWnd()
		{
		}

		protected override void _onReset()
		{
			if(_m_wSDKLoginGrid != null)
			{
				_m_wSDKLoginGrid.resetWnd();
			}
		}

		protected override void _onShowWnd()
		{
			if(_m_wSDKLoginGrid != null)
			{
				_m_wSDKLoginGrid.showWnd();
				// The rows are rebuilt on every show, so they follow the current SDK platform
				// list.
				_m_wSDKLoginGrid.refreshSDKLoginGrid();
			}
		}

		protected override void _onWndInitDone()
		{
			if(null == wnd)
			{
				return;
			}

			_m_wSDKLoginGrid = new WCGPGUIWndSDKLoginGrid(wnd.loginGrid);
		}
	}
}
