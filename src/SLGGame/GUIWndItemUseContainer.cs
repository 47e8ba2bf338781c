/*
 * Manages a pool of reward row windows. RefreshItem shows one row per reward in the given list,
 * creating rows through addItemWnd only when the pool is too short and hiding rows past the list's
 * length, so rows are reused between refreshes. The pool list exists from init until discard, and
 * outside that span RefreshItem does nothing.
 */
using GarvaFen;
using System.Collections.Generic;
using System;

namespace SLGGame
{
	public class GUIWndItemUseContainer : _ATALUGUISubWndBasicContainer<GUIMonoItemUseItem, GUIMonoItemUseContainer, GUIWndItemUseItem>
	{
		/// <summary>
		/// Rows in display order. The pool grows as needed and is only emptied on discard.
		/// </summary>
		public List<GUIWndItemUseItem> itemUseList;

		public GUIWndItemUseContainer(GUIMonoItemUseContainer _containerMono) : base(_containerMono)
		{
		}

		protected override GUIWndItemUseItem _createItemWnd(GUIMonoItemUseItem _itemMono)
		{
			return new GUIWndItemUseItem(_itemMono);
		}

		protected override void _onWndInitDone(){
			if (null == wnd){
				return;
			}
			itemUseList = new List<GUIWndItemUseItem> ();
		}

		protected override void _onShowWnd()
		{ 
		}

		protected override void _onHideWnd()
		{
		}

		protected override void _onReset()
		{
			if (null != itemUseList) {
				for (int i = 0; i < itemUseList.Count; i++) {
					itemUseList [i].resetWnd ();
				}
			}
		}

		protected override void _onDiscard()
		{
			if (null != itemUseList) {
				for (int i = 0; i < itemUseList.Count; i++) {
					itemUseList [i].discard ();
				}
				itemUseList.Clear ();
				// Set to null so that a later RefreshItem returns early instead of touching
				// discarded rows.
				itemUseList = null;
			}
		}

		public void RefreshItem(List<ItemReward> _itemList) {
			if (null == _itemList || null == itemUseList) {
				return;
			}
			for (int i = 0; i < _itemList.Count; i++) {
				if (itemUseList.Count <= i) {
					GUIWndItemUseItem item = addItemWnd ();
					itemUseList.Add (item);
				}
				itemUseList [i].RefreshItem (_itemList [i]);
				itemUseList [i].showWnd ();
			}
			// Rows left from a longer earlier list stay in the pool but are hidden. With 5 rows
			// and 3 rewards, rows 3 and 4 are hidden.
			for (int i = _itemList.Count; i < itemUseList.Count; i++) {
				itemUseList [i].hideWnd ();
			}
		}
	}
}
