/*
 * Generic two-button confirmation dialog on the notice layer. Every OpenShowInfoWnd overload
 * funnels into the full one, which stores the title, content, button captions and callbacks. It
 * then shows the window or, if the window is already visible, rewrites the labels. Each button
 * click runs its callback and closes the dialog according to needClose. Both callbacks are dropped
 * whenever the window hides, resets or is discarded.
 */
namespace SLGGame {
	using System;
	using UnityEngine;
	using GarvaFen;
	// 通用选择窗口类
	public class GUIWndGeneralConfirm : SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm> {
		private string title;
		private string content;
		private Action leftCallback;
		private Action rightCallback;
		private string leftTip;
		private string rightTip;
		private string curLeftTip;
		private string curRightTip;
		private string curTitle;
		private bool needClose;

		public GUIWndGeneralConfirm() : base(EALUIWndLayer.NOTICE) {
		}

		protected override string _monoAssetPath {
			get { return GUIMonoGeneralConfirm.assetPath; }
		}

		protected override string _monoObjName {
			get { return GUIMonoGeneralConfirm.objName; }
		}

		protected override ALResourceCore _resourceCore {
			get { return SLGGameResModule.instance; }
		}

		protected override void _onWndInitDone() {
			// The prefab's own title text is kept as the default, used whenever the current title
			// is null.
			title = wnd.txtTitle.text;
			ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickClose);
			ALUGUICommon.combineBtnClick(wnd.btnCancel, _onClickLeft);
			ALUGUICommon.combineBtnClick(wnd.btnConfirm, _onClickRight);
		}

		protected override void _onShowWnd() {
			ALUGUICommon.setLabelTxt(wnd.txtTitle, curTitle ?? title);
			ALUGUICommon.setLabelTxt(wnd.txtContent, content);
			ALUGUICommon.setLabelTxt(wnd.txtConfirm, curRightTip);
			ALUGUICommon.setLabelTxt(wnd.txtCancel, curLeftTip);
		}

		protected override void _onHideWnd() {
			leftCallback = null;
			rightCallback = null;
		}

		protected override void _onReset() {
			leftCallback = null;
			rightCallback = null;
		}

		protected override void _onDiscard() {
			leftCallback = null;
			rightCallback = null;
		}

		/// <summary>
		/// Closing through this button hides the dialog without running either callback.
		/// </summary>
		private void _onClickClose(GameObject _go) {
			GUIWndGeneralConfirm.instance.hideWnd();
		}

		/// <summary>
		/// Without a callback the click always closes the dialog. With a callback, the dialog stays
		/// open after the callback runs if needClose is false.
		/// </summary>
		private void _onClickLeft(GameObject _go) {
			bool isClose = needClose;
			if (leftCallback != null) { 
				leftCallback();
			} else {
				isClose = true;
			}
			if (isClose) {
				hideWnd();
			}
		}

		private void _onClickRight(GameObject _go) {
			bool isClose = needClose;
			if (rightCallback != null) { 
				rightCallback();
			} else {
				isClose = true;
			}
			if (isClose) {
				hideWnd();
			}
		}


		public void OpenShowInfoWnd(string _content, Action _callbackRight, Action _callbackLeft = null, bool _needClose = true) { 
            OpenShowInfoWnd(title, _content, rightTip, leftTip, _callbackRight, _callbackLeft, _needClose);
		}

        public void OpenShowInfoWnd(string _title, string _content, Action _callbackRight, Action _callbackLeft, bool _needClose = true)
        {
            OpenShowInfoWnd(_title, _content, rightTip, leftTip, _callbackRight, _callbackLeft, _needClose);
        }

        public void OpenShowInfoWnd(string _content, string _right, string _left, Action _callbackRight, Action _callbackLeft, bool _needClose = true)
        {
            OpenShowInfoWnd(title, _content, _right, _left, _callbackRight, _callbackLeft, _needClose);
        }

        public void OpenShowInfoWnd(string _title, string _content, string _right, string _left, Action _callbackRight, Action _callbackLeft, bool _needClose = true)
        {
            leftCallback = _callbackLeft;
            rightCallback = _callbackRight;
            needClose = _needClose;
			curTitle = _title;
			content = _content;
			// A null caption falls back to the localized cancel or OK text. This way the shorter
			// overloads, which pass the leftTip and rightTip fields, still label both buttons when
			// those fields are null.
			if (_left == null) {
				curLeftTip = SLGLanguageSqlite.instance.getLanguage("$Cancel");
			} else {
				curLeftTip = _left;
			}
			if (_right == null) {
				curRightTip = SLGLanguageSqlite.instance.getLanguage("$Ok");
			} else {
				curRightTip = _right;
			}
			// If the dialog is already visible, showWnd is not repeated; the labels are just
			// rewritten with the new values.
			if (isShow) {
				_onShowWnd();
			} else {
				showWnd();
			}
		}
	}
}
