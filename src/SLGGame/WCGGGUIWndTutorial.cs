/*
 * Tutorial window built on the tutorial base: hiding also resets its data, beforeEnterNewStep
 * always returns true, and afterEnterNewStep does nothing.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	public class WCGGGUIWndTutorial : _ATWCGGGUIWndTutoriallBase<WCGGGUIMonoTutorialWnd>
	{
		public WCGGGUIWndTutorial(string _assetPath, string _assetName, string _detailPath, string _clickEvent) : base(_assetPath, _assetName, _detailPath, _clickEvent)
		{
		}

		protected override void _onHideWnd()
		{
			base._onHideWnd();
			this._resetData();
		}

		protected override bool beforeEnterNewStep()
		{
			return true;
		}

		protected override void afterEnterNewStep()
		{
		}
	}
}
