/*
 * Shows a top-layer siege-victory message with a typewriter effect and closes it after a delay.
 * Each show registers this window with ALCoroutineDealerMgr and restarts the typewriter text.
 */
using System.Collections;
using GarvaFen;
using UnityEngine;

namespace SLGGame {
	public class GUIWndVictoryInSiege : SLGBasicUIWnd<GUIWndVictoryInSiege, GUIMonoVictoryInSiege> , _IALCoroutineDealer {

		public GUIWndVictoryInSiege() : base( EALUIWndLayer.TOP ) {
		}

		override protected string _monoAssetPath {
			get { return GUIMonoVictoryInSiege.assetPath; }
		}

		override protected string _monoObjName {
			get { return GUIMonoVictoryInSiege.objName; }
		}

		override protected ALResourceCore _resourceCore {
			get { return SLGGameResModule.instance; }
		}

		override protected void _onWndInitDone() {

		}

		override protected void _onShowWnd() {
			ALCoroutineDealerMgr.instance.addCoroutine( this );
			wnd.txtTip.ResetTypeWriter( SLGLanguageSqlite.instance.GetLanguage( "$VictoryInSiege" ) );
		}

		override protected void _onHideWnd() {
			
		}

		override protected void _onReset() {
			
		}

		override protected void _onDiscard() {
			
		}

		public IEnumerator dealCoroutine() {
			// The coroutine this window supplies as a dealer waits 2.5 seconds and then hides the
			// window.
			yield return Yielders.GetWaitForSeconds( 2.5f );
			hideWnd();
		}
	}
}
