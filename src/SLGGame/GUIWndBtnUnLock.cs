/*
 * Notice-layer panel that shows a feature's icon and localized name, filled by RefreshFunc from
 * the function-open table. The icon wrapper exists only if the mono and its image were present at
 * init. Reset drops the texture but keeps the wrapper for reuse; discard releases it.
 */
namespace SLGGame {
	using UnityEngine;
	using GarvaFen;
	using SLGGame.RefData;

	public class GUIWndBtnUnLock : SLGBasicUIWnd<GUIWndBtnUnLock, GUIMonoBtnUnLock> {
		private WCGGuiWndSprite _m_vIcon;

		public GUIWndBtnUnLock() : base(EALUIWndLayer.NOTICE) {
		}

		protected override string _monoAssetPath {
			get { return GUIMonoBtnUnLock.assetPath; }
		}

		protected override string _monoObjName {
			get { return GUIMonoBtnUnLock.objName; }
		}

		protected override ALResourceCore _resourceCore {
			get { return SLGGameResModule.instance; }
		}

		protected override void _onWndInitDone() {
			if (null == wnd) {
				return;
			}
			if (null != wnd.imgIcon) {
				_m_vIcon = new WCGGuiWndSprite(wnd.imgIcon);
			}
		}

		protected override void _onShowWnd() {
		}

		protected override void _onHideWnd() {
		}

		protected override void _onReset() {
			if (_m_vIcon != null) {
				_m_vIcon.discardTexture();
			}
		}

		protected override void _onDiscard() {
			if (_m_vIcon != null) {
				_m_vIcon.discard();
				_m_vIcon = null;
			}
		}


		public void RefreshFunc(EnumFunctionType _type) {
			// The row is keyed by the function enum cast to sbyte. The first icon entry's MainId
			// and SubId pick the texture, and Desc is used as a language key for the name.
			var openDoc = FunctionOpenDocTable.FunctionOpenDocsByKey((sbyte)_type);
			if (_m_vIcon != null) {
				_m_vIcon.setTexture(openDoc.Icon(0).Value.MainId, openDoc.Icon(0).Value.SubId);
				_m_vIcon.showWnd();
			}
			ALUGUICommon.setLabelTxt(wnd.txtName, SLGLanguageSqlite.instance.GetLanguage(openDoc.Desc));
		}
	}
}
