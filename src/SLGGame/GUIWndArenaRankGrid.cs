/*
 * Backs a scrolling grid of arena opponents. RefreshListData hands the list to the grid base and
 * sets the item count, and the base then calls _refreshItemwnd to fill each item by its index.
 */
using System.Collections.Generic;
using GarvaFen;

namespace SLGGame
{
	public class GUIWndArenaRankGrid : _AALUGUIBasicGridSubWnd<GUIMonoArenaRankGridItem, GUIMonoArenaRankGrid, GUIWndArenaRankGridItem>
	{
		private List<GC2GS.GC2GS_Arena1OpponestInfo> rankerList;

		public GUIWndArenaRankGrid(GUIMonoArenaRankGrid _containerMono) : base(_containerMono)
		{
			rankerList=new List<GC2GS.GC2GS_Arena1OpponestInfo>();
		}

		protected override GUIWndArenaRankGridItem _createItemWnd(GUIMonoArenaRankGridItem _itemMono)
		{
			GUIWndArenaRankGridItem _tempItemWnd = new GUIWndArenaRankGridItem(_itemMono);
			return _tempItemWnd;
		}

		#region discard reset
		protected override void _onDiscard()
		{

		}

		protected override void _onHideWnd()
		{

		}

		protected override void _onReset()
		{

		}

		protected override void _onShowWnd()
		{

		}

		protected override void _onWndInitDone()
		{

		}
		#endregion

		/// <summary>
		/// Returns without filling when there is no list or when the index falls beyond it, leaving
		/// that item as it was.
		/// </summary>
		protected override void _refreshItemwnd(GUIWndArenaRankGridItem _itemWnd, int _itemIdx)
		{
			if (rankerList == null)
			{
				return;
			}
			if (_itemIdx >= rankerList.Count)
			{
				return;
			}

			_itemWnd.SetInfo(rankerList[_itemIdx]);

		}

		public void RefreshListData(List<GC2GS.GC2GS_Arena1OpponestInfo> _rankerList)
		{
			// Scrolls to the top before the item count changes.
			moveToTop();

			// Keeps the caller's list itself, not a copy, and later item refreshes read from it.
			rankerList = _rankerList;

		 	if (rankerList == null)
			{
				// A null list shows an empty grid.
				setInitItemCount(0);
				return;
			}
			else
			{
				setInitItemCount(rankerList.Count);
			}
		}
	}
}
