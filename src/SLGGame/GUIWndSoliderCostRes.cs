/*
 * A sub-window that shows one resource cost, made of the item's icon and the amount needed. Init
 * looks up the item by id and writes costNum into the label. The icon wrapper follows the same
 * lifecycle as the attribute row: it is created on init, its texture is freed on reset, and it is
 * released on discard.
 */
using UnityEngine;
using XLua;
using SLGGame.RefData;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame {
	[Hotfix]
	public class GUIWndSoliderCostRes : GarvaFen._ATALBasicUISubWnd<GUIMonoSoliderCostRes>{
			private WCGGuiWndSprite resIcon = null;

		public GUIWndSoliderCostRes(GUIMonoSoliderCostRes _wnd) : base(_wnd){
		}

		protected override void _onWndInitDone(){
			if(null == wnd){
				return;
			}
			resIcon = new WCGGuiWndSprite(wnd.resIcon);
		}

		protected override void _onShowWnd(){

		}

		protected override void _onHideWnd(){
		}

		protected override void _onReset(){
			if(null != resIcon){
				resIcon.discardTexture();
			}
		}

		protected override void _onDiscard(){
			if (null != resIcon) {
				resIcon.discard ();
				resIcon = null;
			}
		}

		public void Init(int itemId, int costNum)
		{
			var m_item = RefData.ItemTable.ItemsByKey (itemId);
			// Only the item's first icon entry (index 0) is used for the sprite.
			RefIcon.SetIcon (resIcon, m_item.Icon(0).Value.MainId, m_item.Icon(0).Value.SubId);
			ALUGUICommon.setLabelTxt (wnd.resNum, costNum);
		}

		public void SetVisible(bool isVisible){
			ALUGUICommon.setGameObjEnable (wnd.parentGo, isVisible);
		}

	}
}
