/*
 * Top-layer window that only loads the SDK-logining prefab through the platform resource core; its
 * hooks are empty, so it adds no state or behavior to the base window.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class WCGPGUIWndSDKLogining : SLGBasicUIWnd<WCGPGUIWndSDKLogining, WCGPGUIMonoSDKLogining>
	{
		public WCGPGUIWndSDKLogining() : base(EALUIWndLayer.TOP)
		{
		}

		protected override string _monoAssetPath
		{
			get { return WCGPGUIMonoSDKLogining.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return WCGPGUIMonoSDKLogining.objName; }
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
	}
}
