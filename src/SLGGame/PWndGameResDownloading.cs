/*
 * Marked obsolete without the error flag, so code using this top-layer window still builds but
 * gets a warning. The window loads the loading-background prefab through the platform resource
 * core and offers setters for the progress slider, a progress caption and a loading caption. Each
 * setter returns at once while `wnd` is null, so values sent before the view exists are dropped,
 * not kept.
 */
using System;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    [Obsolete("废弃, 进度条用WCGPGUIWndLoadingBk代替", false)]
	public class PWndGameResDownloading : SLGBasicUIWnd<PWndGameResDownloading, WCGPGUIMonoLoadingBk>
	{
		public PWndGameResDownloading() : base(EALUIWndLayer.TOP)
		{
		}

		protected override string _monoAssetPath
		{
			get { return WCGPGUIMonoLoadingBk.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return WCGPGUIMonoLoadingBk.objName; }
		}

		protected override ALResourceCore _resourceCore
		{
			get { return WCGPlatResCore.instance; }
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

		protected override void _onWndInitDone()
		{
		}

		protected override void _loadUIDelegate(bool _isSuc, ALAssetBundleObj _assetObj)
		{
			base._loadUIDelegate(_isSuc, _assetObj);
			if(_isSuc)
			{
				// The object is renamed to UIName only when the load succeeded; on failure the
				// base handler still runs, but nothing is renamed.
				getGameObj().name = UIName;
			}
		}

		public void setProcess(float _process)
		{
			if(null == wnd)
			{
				return;
			}
			wnd.sldProgress.setSliderScale(_process);
		}

		public void setProcess(float _process, string _txt)
		{
			if(null == wnd)
			{
				return;
			}
			wnd.sldProgress.setSliderScale(_process);
			wnd.txtProgress.setLabelTxt(_txt);
		}

		public void setLoadingTxt(string _txt)
		{
			if(null == wnd)
			{
				return;
			}
			wnd.txtLoadingTxt.setLabelTxt(_txt);
		}

		public override string UIName
		{
			get { return "PWndGameResDownloading"; }
		}

		public override int UINameId
		{
			// The id is recomputed from the UIName string's hash on every read.
			get { return UIName.GetHashCode(); }
		}
	}
}
