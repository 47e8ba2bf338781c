/*
 * Fills a scrolling grid with main city ids, one row per id, and remembers the row at index 0 so a
 * tutorial arrow can find its anchor. setItemsList stores the list, forgets the remembered row,
 * resizes the grid and scrolls to the top. _refreshItemwnd then fills each row by its index.
 */
namespace SLGGame
{
	using GarvaFen;
	using System;
	using System.Collections.Generic;
	using UnityEngine;

	/// <summary>
	/// 大地图城主竞选列表 Wnd
	/// </summary>
	public class GUIWndCityContentionWarGrid : _AALUGUIBasicGridSubWnd<GUIMonoCityContentionWarItem, GUIMonoCityContentionWarGrid, GUIWndCityContentionWarItem>
	{
		public GUIWndCityContentionWarGrid(GUIMonoCityContentionWarGrid _gridMono) : base(_gridMono)
		{

		}

		protected override GUIWndCityContentionWarItem _createItemWnd(GUIMonoCityContentionWarItem _itemMono)
		{
            return new GUIWndCityContentionWarItem(_itemMono);
        }

        protected override void _refreshItemwnd(GUIWndCityContentionWarItem _itemWnd , int _itemIdx)
        {
			// Rows past the end of the list get id 0, which the row's SetData treats as nothing to
			// show.
			if (_itemIdx >= _m_lItemDataList.Count)
			{
				_itemWnd.SetData(0);
				return;
			}

			_itemWnd.SetData(_m_lItemDataList[_itemIdx]);
			// The first row is the tutorial anchor, so it is captured here each time it is filled.
			if (_itemIdx == 0)
			{
				_m_vTutorialItem = _itemWnd;
			}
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

		private List<int> _m_lItemDataList;

		private GUIWndCityContentionWarItem _m_vTutorialItem;

		public void setItemsList(List<int> _recordInfoList)
		{
			// A null list is ignored, and the previous list and row count stay in place.
			if(null == _recordInfoList)
			{
				return;
			}
				
			_m_lItemDataList = _recordInfoList;
			// The old anchor row may now hold other data; it is set again when index 0 is
			// refreshed.
			_m_vTutorialItem = null;
			if(null == _m_lItemDataList)
			{
				setItemCount(0);
			}
			else
			{
				setItemCount(_m_lItemDataList.Count);
			}

			moveToRealTop();
		}

		/// <summary>
		/// 联盟城主讨伐界面 教学箭头位置
		/// </summary>
		/// <returns></returns>
		public GameObject GetTutorialPosGo()
		{
			if (_m_vTutorialItem != null)
			{
				return _m_vTutorialItem.GetTutorialPosGo();
			}
			return null;
		}
	}


}
