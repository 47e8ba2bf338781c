/*
 * Shows a scrolling grid of equipment entries and keeps one of them selected. setItemsList stores
 * the list and usage type and sets the item count. The base grid then calls _refreshItemwnd for
 * each index, which binds the data, redraws the selection frame by comparing each entry's sid with
 * clickEquipSid, and selects the first entry if nothing is selected yet. Clicks on item windows
 * reach OnClick through the delegate attached in _createItemWnd. While shown, the grid listens for
 * two messages: one replaces the selected window, and one removes entries by sid.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;
using Random = UnityEngine.Random;
using System.Linq;




namespace SLGGame
{
	public class GUIWndEquipInfoGrid : _AALUGUIBasicGridSubWnd<GUIMonoEquipInfoItem, GUIMonoEquipInfoGrid, GUIWndEquipInfoItem>
	{
		/// <summary>
		/// setItemsList keeps the caller's list object rather than a copy, so removals in
		/// OnUpdateEquipListRemove change the caller's list too.
		/// </summary>
		private List<EquipmentInfo> _m_lItemDataList;

		private GUIWndEquipInfoItem curClickItem;

		/// <summary>
		/// Sid of the selected entry, -1 until something is clicked. _refreshItemwnd sets frames by
		/// this sid rather than by curClickItem, because a window can be rebound to a different
		/// index on each refresh.
		/// </summary>
		private long clickEquipSid = -1;

		private EquipUsageType equipUsageType;

		public GUIWndEquipInfoGrid(GUIMonoEquipInfoGrid _gridMono)
			: base(_gridMono)
		{
		}


		protected override GUIWndEquipInfoItem _createItemWnd(GUIMonoEquipInfoItem _itemMono)
		{
			GUIWndEquipInfoItem _kItemWnd = new GUIWndEquipInfoItem(_itemMono);
			_kItemWnd._m_dClickItemDelegate += OnClick;
			return _kItemWnd;
		}

		protected override void _refreshItemwnd(GUIWndEquipInfoItem _itemWnd, int _itemIdx)
		{
			// Indices past the end of the data get null data and EquipUsageType.None.
			if (_itemIdx >= _m_lItemDataList.Count)
			{
				_itemWnd.SetDataInfo(null,EquipUsageType.None);
			}
			else
			{
				_itemWnd.SetDataInfo(_m_lItemDataList[_itemIdx],equipUsageType);
				if (curClickItem != null && _itemWnd.Info.sid == clickEquipSid)
				{
					_itemWnd.SetSelectFrame(true);
				}
				else
				{
					_itemWnd.SetSelectFrame(false);
				}

				// With nothing selected, this picks the window that shows the first entry. OnClick
				// accepts null and then leaves nothing selected, so the check runs again on later
				// refreshes.
				if(curClickItem == null && _m_lItemDataList.Count > 0)
				{
					OnClick(getFirstItemWnd(_item => _item.Info.sid == _m_lItemDataList[0].sid));
				}
			}

		}

		protected override void _onWndInitDone()
		{
			curClickItem = null;
		}

		protected override void _onShowWnd()
		{
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_HERO_EQUIP_DETAIL, OnUpdateEquipDetails);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_EQUIP_LIST_DEL, OnUpdateEquipListRemove);

		}

		protected override void _onHideWnd()
		{
      
		  SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_HERO_EQUIP_DETAIL, OnUpdateEquipDetails);
      SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_EQUIP_LIST_DEL, OnUpdateEquipListRemove);
    }

		protected override void _onReset()
		{

		}

		protected override void _onDiscard()
		{

		}

		void OnClick(GUIWndEquipInfoItem _info)
		{
			if(curClickItem != null)
			{
				curClickItem.SetSelectFrame(false);
			}
			curClickItem = _info;
			if (curClickItem != null)
			{
				curClickItem.SetSelectFrame(true);
				clickEquipSid = curClickItem.Info.sid;
			}
		}

		public void SetFirstItem()
		{
			GUIWndEquipInfoItem _info = getFirstItemWnd((_item) => _item.itemIdx == 0);
			if(_info != null)
			{
				OnClick(_info);
			}
		}

		public void Clear()
		{

			clickEquipSid = 0;
			curClickItem = null;
			moveToTop();
		}

		public void setItemsList(List<EquipmentInfo> _recordInfoList,EquipUsageType _equipUsageType)
		{
			if (_recordInfoList == null)
			{
				return;
			}
			_m_lItemDataList = _recordInfoList;
			equipUsageType = _equipUsageType;
			if (_m_lItemDataList == null)
			{
				setItemCount(0);
				return;
			}
			setItemCount(_m_lItemDataList.Count);
		}


		private void OnUpdateEquipDetails(System.Object _objs)
		{
			GUIWndEquipInfoItem _info = (GUIWndEquipInfoItem)_objs;
			curClickItem = _info;
		}

		void OnUpdateEquipListRemove(System.Object _objs)
		{
			List<long> sids = (List<long>)_objs;
			for (int i = 0; i < sids.Count; i++)
			{
				// Find returns null when no entry has the sid, and Remove(null) then removes
				// nothing. Example: entries with sids 5, 7 and 9 and a message of [7] leave 5 and
				// 9, and the count becomes 2.
				_m_lItemDataList.Remove(_m_lItemDataList.Find(x => x.sid == sids[i]));
			}
			setUpdateItemCount(_m_lItemDataList.Count);

		}
	}
}
