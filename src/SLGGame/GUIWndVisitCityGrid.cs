/*
 * Grid of visitable cities that creates one GUIWndVisitCityItem per item mono. It fills each item
 * by index from the list given to SetItemList, which also sets the item count.
 */
using UnityEngine;
using System.Collections.Generic;
using SLGGame.RefData;
using GarvaFen;
using SLGGame;

namespace SLGGame
{
	public class GUIWndVisitCityGrid : _AALUGUIBasicGridSubWnd<GUIMonoVisitCityItem, GUIMonoVisitCityGrid, GUIWndVisitCityItem>
	{
		private List<WorldCityInfo> _m_lItemDataList;

		public GUIWndVisitCityGrid(GUIMonoVisitCityGrid _gridMono):base(_gridMono)
		{
		}

		protected override GUIWndVisitCityItem _createItemWnd(GUIMonoVisitCityItem _itemMono)
		{
			return new GUIWndVisitCityItem(_itemMono);
		}

		protected override void _refreshItemwnd(GUIWndVisitCityItem _itemWnd, int _itemIdx)
		{
			// Indices past the list get null, which GUIWndVisitCityItem.SetData ignores, leaving
			// that item's labels as they were.
			if (_itemIdx >= _m_lItemDataList.Count){
				_itemWnd.SetData(null);
				return;
			}
			_itemWnd.SetData(_m_lItemDataList[_itemIdx]);
		}
		
		protected override void _onWndInitDone()
		{
		}
		
		protected override void _onShowWnd()
		{
		}
		
		protected override void _onHideWnd()
		{
		}
		
		protected override void _onReset()
		{
		}
		
		protected override void _onDiscard()
		{
		}
		
		public void SetItemList(List<WorldCityInfo> _recordInfoList)
		{
			// A null list is ignored, so the grid keeps its previous data and count.
			if (_recordInfoList == null)
			{
				return;
			}
			_m_lItemDataList = _recordInfoList;
			if (_m_lItemDataList == null){
				setItemCount(0);
				return;
			}
			setItemCount(_m_lItemDataList.Count);
		}

    }
}
