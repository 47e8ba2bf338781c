/*
 * Keeps a pool of shop row sub-windows, creating rows when the goods list grows and hiding extras
 * when it shrinks. It stores the last list it was given, so SetInfoChange can refresh just the
 * dynamic fields of those rows.
 */
using GarvaFen;
using SLGGame.RefData;
using System.Collections.Generic;

namespace SLGGame
{
	
	public class GUIWndActivityShopContainer : _ATALUGUISubWndBasicContainer<GUIMonoActivityShopItem, GUIMonoActivityShopContainer, GUIWndActivityShopItem>
	{
		/// <summary>
		/// Row pool, created in _onWndInitDone and emptied in discard; row i displays goods entry
		/// i.
		/// </summary>
		private List<GUIWndActivityShopItem> _m_lItemWndList;

		/// <summary>
		/// Same list object the caller passed in, so the caller's later edits to it are visible
		/// here.
		/// </summary>
		private List<FestivalShopDoc> itemInfoList;

		public GUIWndActivityShopContainer(GUIMonoActivityShopContainer _containerMono) : base(_containerMono)
		{
		}

		protected override GUIWndActivityShopItem _createItemWnd(GUIMonoActivityShopItem _itemMono)
		{
			return new GUIWndActivityShopItem(_itemMono);
		}

		protected override void _onWndInitDone()
		{
			this._m_lItemWndList = new List<GUIWndActivityShopItem>();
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

		/// <summary>
		/// Discards every pooled row, then drops the pool.
		/// </summary>
		protected override void _onDiscard()
		{
			if (this._m_lItemWndList != null)
			{
				for (int i = 0; i < this._m_lItemWndList.Count; i++)
				{
					this._m_lItemWndList[i].discard();
				}
				this._m_lItemWndList.Clear();
				this._m_lItemWndList = null;
			}
		}
		
		public void SetItemList(List<FestivalShopDoc> _itemInfoList, StructCommonResource? _iconStruct, int _coinRefId)
		{
			// A null list returns early and leaves the current rows as they are.
			if(_itemInfoList == null)
			{
				return;
			}

			itemInfoList = _itemInfoList;

			GUIWndActivityShopItem guiwnd = null;
			for (int i = 0; i < _itemInfoList.Count; i++)
			{
				// Rows are created only when the pool is shorter than the goods list; existing
				// rows are reused.
				if (i >= this._m_lItemWndList.Count)
				{
					guiwnd = this.addItemWnd();
					if (guiwnd == null) { continue; }    
					this._m_lItemWndList.Add(guiwnd);  
				}
				guiwnd = this._m_lItemWndList[i];
				// The position i is passed as the row's index, which it uses for its buy count and
				// its purchase request.
				guiwnd.SetData(_itemInfoList[i], i, _iconStruct, _coinRefId);
				guiwnd.showWnd();
			}
			// Example: with 5 pooled rows and 3 goods, rows 3 and 4 are hidden but kept for later
			// reuse.
			for (int j = _itemInfoList.Count; j < this._m_lItemWndList.Count; j++)
			{
				this._m_lItemWndList[j].hideWnd();
			}
		}

		/// <summary>
		/// Iterates the stored list's count, so SetItemList must have run first; before that,
		/// itemInfoList is unset.
		/// </summary>
		public void SetInfoChange()
		{
			for (int i = 0; i < itemInfoList.Count; i++)
			{
				this._m_lItemWndList[i].SetItemDynamic();
			}
		}
	}
}
