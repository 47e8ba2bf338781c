/*
 * Declares a top-layer window bound to the GUIMonoMagicEyeScoutShow asset and object name and
 * loaded through SLGGameResModule. Every lifecycle hook is empty, so it adds nothing beyond the
 * base window.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame {
	public class GUIWndMagicEyeScoutShow :SLGBasicUIWnd<GUIWndMagicEyeScoutShow, GUIMonoMagicEyeScoutShow> {

		public GUIWndMagicEyeScoutShow() : base( EALUIWndLayer.TOP ) {
		}

		override protected string _monoAssetPath {
			get { return GUIMonoMagicEyeScoutShow.assetPath; }
		}

		override protected string _monoObjName {
			get { return GUIMonoMagicEyeScoutShow.objName; }
		}

		override protected ALResourceCore _resourceCore {
			get { return SLGGameResModule.instance; }
		}

		override protected void _onWndInitDone() {

		}

		override protected void _onShowWnd() {

		}

		override protected void _onHideWnd() {

		}

		override protected void _onReset() {

		}

		override protected void _onDiscard() {

		}
	}
}
