/*
 * Top-layer blank mask held open by a count: each plain OpenWindow adds one, each plain
 * CloseWindow removes one, and the mask hides only when the count reaches zero.
 */
namespace SLGGame {
	using GarvaFen;

	public class GUIWndBlankMask : SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask> {
		private int count;

		public GUIWndBlankMask() : base(EALUIWndLayer.TOP) {
		}

		protected override string _monoAssetPath {
			get { return GUIMonoBlankMask.assetPath; }
		}

		protected override string _monoObjName {
			get { return GUIMonoBlankMask.objName; }
		}

		protected override ALResourceCore _resourceCore {
			get { return SLGGameResModule.instance; }
		}

		protected override void _onWndInitDone() {
		}

		protected override void _onShowWnd() {
			// Moving it to the last sibling draws the mask above the other children of its parent
			// each time it is shown.
			wnd.transform.SetAsLastSibling();
		}

		protected override void _onHideWnd() {
		}

		protected override void _onReset() {
		}

		protected override void _onDiscard() {
		}

		/// <summary>
		/// Example: two opens give a count of 2. The first close leaves 1 and the mask stays; the
		/// second close hides it. Passing _complete clears the count and hides at once.
		/// </summary>
		public void CloseWindow(bool _complete = false) {
			if (_complete) {
				count = 0;
			} else {
				if (count > 0) count--;
			}
			if (!IsShow) return;
			if (count > 0) return;
			hideWnd();
		}

		public void OpenWindow(bool _active = false) {
			if (!_active) count++;
			if (!IsShow && count > 0) {
				showWnd();
			}
		}
	}
}
