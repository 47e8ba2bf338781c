/*
 * Normal-layer window that fills a container with the id list of one artifact-access row. OpenWnd
 * stores the row id and shows the window. Showing refreshes the container and subscribes to
 * UPDATE_NOTICE, so each notice refreshes it again until hiding unsubscribes. The container
 * wrapper is built at init only if its mono exists, and every refresh is skipped without it.
 */
namespace SLGGame
{
	using System.Collections.Generic;
	using UnityEngine;
	using UnityEngine.UI;
	using GarvaFen;
	using SLGGame.RefData;

	// 角色发展用途窗口
	public class GUIWndGeneralResBundleUse : SLGBasicUIWnd<GUIWndGeneralResBundleUse, GUIMonoGeneralResBundleUse> {
		private GUIWndResBundleUseContainer wndContainer;
		private int refID;
		/// <summary>
		/// This list is reused across refreshes; it is cleared and refilled each time before being
		/// handed to the container.
		/// </summary>
		private List<int> produceIdList;

		public GUIWndGeneralResBundleUse() : base(EALUIWndLayer.NORMAL) {
			produceIdList = new List<int>();
		}

		protected override string _monoAssetPath {
			get { return GUIMonoGeneralResBundleUse.assetPath; }
		}

		protected override string _monoObjName {
			get { return GUIMonoGeneralResBundleUse.objName; }
		}

		protected override ALResourceCore _resourceCore {
			get { return SLGGameResModule.instance; }
		}

		protected override void _onWndInitDone() {
			if (null != wnd.monoContainer) {
				wndContainer = new GUIWndResBundleUseContainer(wnd.monoContainer);
			}
			ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
		}

		protected override void _onShowWnd() {
			RefreshWnd();
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_NOTICE, OnUpdateNotice);
		}

		protected override void _onHideWnd() {
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_NOTICE, OnUpdateNotice);
		}

		protected override void _onReset() {
			if (wndContainer != null) {
				wndContainer.resetWnd();
			}
		}

		protected override void _onDiscard() {
			if (wndContainer != null) {
				wndContainer.discard();
			}
			wndContainer = null;
		}

		private void OnClickClose(GameObject _go) {
			hideWnd();
		}


		public void OpenWnd(int _refID) {
			refID = _refID;
			showWnd();
		}

		private void OnUpdateNotice(object _objs) {
			RefreshWnd();
		}

		private void RefreshWnd() {
            if (wndContainer != null) {
                var acessDoc = ArtifactAccessDocTable.ArtifactAccessDocsByKey(refID);
                // Only an Access of 0 fills the list. Any other value logs an error and leaves the
                // container as it was.
                if (acessDoc.Access == 0) {
					produceIdList.Clear();
					for (int i = 0; i < acessDoc.AcessIdListLength; i++) {
						produceIdList.Add(acessDoc.AcessIdList(i));
					}
					wndContainer.RefreshItem(produceIdList);
				} else {
                    UnityEngine.Debug.LogError("TODO:活动开启则跳转，未开启还是显示本窗口");
				}
			}
		}
	}
}
