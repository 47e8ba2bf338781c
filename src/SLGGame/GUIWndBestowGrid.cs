/*
 * Grid window that lists guild members for the bestow screen: SetItemList copies a dictionary's
 * values into a list and sets the item count, and the base grid then creates a GUIWndBestowItem
 * for each cell and fills it by index from that list.
 */
using GarvaFen;
using System;
using System.Collections.Generic;

namespace SLGGame
{
	public class GUIWndBestowGrid : _AALUGUIBasicGridSubWnd<GUIMonoBestowItem, GUIMonoBestowGrid, GUIWndBestowItem>
	{
		public GUIWndBestowGrid(GUIMonoBestowGrid _gridMono) : base(_gridMono)
		{
		}

		protected override GUIWndBestowItem _createItemWnd(GUIMonoBestowItem _itemMono)
		{
			GUIWndBestowItem result = new GUIWndBestowItem(_itemMono);
			result.showWnd();
			return result;
		}

		protected override void _refreshItemwnd(GUIWndBestowItem _itemWnd, int _itemIdx)
		{
			// Indexes at or past the list length leave the cell unchanged instead of throwing.
			if (_itemIdx >= this.memberList.Count)
			{
				return;
			}
			_itemWnd.SetMemberInfo(this.memberList[_itemIdx]);
		}

		protected override void _onWndInitDone()
		{
			this.memberList = new List<GuildMemberInfo>();
		}

		protected override void _onShowWnd()
		{
		}

		protected override void _onHideWnd()
		{
		}

		protected override void _onReset()
		{
			if (this.memberList != null)
			{
				this.memberList.Clear();
			}
		}

		protected override void _onDiscard()
		{
			if (this.memberList != null)
			{
				this.memberList.Clear();
				this.memberList = null;
			}
		}

		public void SetItemList(Dictionary<long, GuildMemberInfo> _itemInfoList)
		{
			if (_itemInfoList == null)
			{
				return;
			}
			// Dictionary value order decides cell order; a null argument keeps the previous list
			// and count.
			this.memberList = new List<GuildMemberInfo>(_itemInfoList.Values);
			this.setItemCount(this.memberList.Count);
		}

		private List<GuildMemberInfo> memberList;
	}
}
