/*
 * Notice-layer window that loads the SDK-init prefab and shows one tip text; its lifecycle hooks
 * are empty.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class WCGPGUIWndSDKInit : SLGBasicUIWnd<WCGPGUIWndSDKInit, WCGPGUIMonoSDKInit>
	{
		public WCGPGUIWndSDKInit() : base(EALUIWndLayer.NOTICE)
		{
		}

		protected override string _monoAssetPath
		{
			get { return WCGPGUIMonoSDKInit.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return WCGPGUIMonoSDKInit.objName; }
		}

		protected override ALResourceCore _resourceCore
		{
			get { return WCGPlatResCore.instance; }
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
		}

		public void refreshSDKInitTip(string _tip)
		{
			// The tip is not stored, so text sent before the view loads is lost and must be sent
			// again after init.
			if(null == wnd)
			{
				return;
			}
			wnd.txtSDKInitTip.setLabelTxt(_tip);
		}
	}
}
