/*
 * Top-layer progress window for the background download, opened only while the
 * BackgroundDownloadMgr singleton is valid. ShowWin stores the progress and shows the window, and
 * the show callback then sets the description and applies the stored value. Later UpdateProgress
 * calls move the slider and the percentage text.
 */
namespace SLGGame {
	using UnityEngine;
	using GarvaFen;

	public class GUIWndExternalDownload : SLGBasicUIWnd<GUIWndExternalDownload, GUIMonoExternalDownload> {

		public GUIWndExternalDownload() : base(EALUIWndLayer.TOP) {
		}

		protected override string _monoAssetPath {
			get { return GUIMonoExternalDownload.assetPath; }
		}

		protected override string _monoObjName {
			get { return GUIMonoExternalDownload.objName; }
		}

		protected override ALResourceCore _resourceCore {
			get { return SLGGameResModule.instance; }
		}

		protected override void _onWndInitDone() {
			// The close button is hidden as soon as the window is built.
			ALUGUICommon.setGameObjEnable(wnd.btnClose, false);
		}

        private float mProgress;
		public void ShowWin(float _progress)
        {
            if (!SingletonMonoBehaviour<BackgroundDownloadMgr>.IsValid()) {
                return;
            }
			// The value is kept because the labels can only be filled once the window object
			// exists, inside showCallback.
			mProgress = _progress;
			showWnd(showCallback);
        }

        private void showCallback()
        {
            if(null != wnd)
            {
                ALUGUICommon.setLabelTxt(wnd.txtDescribe, SLGLanguageSqlite.instance.GetLanguage("$Win_External_01"));
                UpdateProgress(mProgress);
            }
        }

        public void UpdateProgress(float _progress)
        {
            if (null != wnd)
            {
                if (null != wnd.sldProgress)
                {
                    wnd.sldProgress.value = _progress;
                }
                if (null != wnd.txtProgress)
                {
                    // The text shows the value times 100 with at most two decimals: 0.4567 becomes
                    // 45.67 and is shown as "45.67%".
                    ALUGUICommon.setLabelTxt(wnd.txtProgress, StringUtil.StringBuild((_progress * 100).ToString("#.##"), "%"));
                }
           }
        }

        private void OnBackgroundUpdateComplete(object _obj)
        {
            hideWnd();
        }

		protected override void _onShowWnd() {
		}

		protected override void _onHideWnd() {
		}

		protected override void _onReset() {
		}

		protected override void _onDiscard() {
		}
	}

}
