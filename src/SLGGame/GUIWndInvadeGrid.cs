/*
 * Shows PlayerInvadeInfo rows in a reusable grid. RefreshGrid replaces the held list, or clears it
 * when given null, and sets the row count to its size. _refreshItemwnd then hands each row its
 * entry. The list is created at init, cleared on reset and dropped on discard.
 */
namespace SLGGame
{
	using GarvaFen;
	using System;
	using System.Collections.Generic;
	using UnityEngine;

	public class GUIWndInvadeGrid : _AALUGUIBasicGridSubWnd<GUIMonoInvadeItem, GUIMonoInvadeGrid, GUIWndInvadeItem>
	{
		public GUIWndInvadeGrid(GUIMonoInvadeGrid _gridMono) : base(_gridMono)
		{

		}

		protected override GUIWndInvadeItem _createItemWnd(GUIMonoInvadeItem _itemMono)
		{
			return new GUIWndInvadeItem(_itemMono);
		}

		protected override void _refreshItemwnd(GUIWndInvadeItem _itemWnd, int _itemIdx)
		{
			// Rows past the list end are left untouched instead of being blanked.
			if (_itemIdx >= _m_vPlayerInvadeList.Count)
			{
				return;
			}
			_itemWnd.RefreshItem(_m_vPlayerInvadeList[_itemIdx]);
		}

		protected override void _onWndInitDone()
		{
			_m_vPlayerInvadeList = new List<PlayerInvadeInfo>();
		}

		protected override void _onShowWnd()
		{
			
		}

		protected override void _onHideWnd()
		{
			
		}

		protected override void _onReset()
		{
			if (_m_vPlayerInvadeList != null)
			{
				_m_vPlayerInvadeList.Clear();
			}
		}

		protected override void _onDiscard()
		{
			if(_m_vPlayerInvadeList != null)
			{
				_m_vPlayerInvadeList.Clear();
				_m_vPlayerInvadeList = null;
			}
		}

		public void RefreshGrid(List<PlayerInvadeInfo> _list)
		{
			if (_list == null)
			{
				// Null empties, in place, the list kept from the previous call.
				_m_vPlayerInvadeList.Clear();
			}
            else
            {
				// The caller's list is kept by reference, not copied, so later changes by the
				// caller show up in the grid.
				_m_vPlayerInvadeList = _list;
			}

			setItemCount(_m_vPlayerInvadeList.Count);
		}

		private List<PlayerInvadeInfo> _m_vPlayerInvadeList;
	}
}
