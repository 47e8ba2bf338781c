/*
 * Wraps one hero slot. SetItem shows the hero card for a hero id, or an empty slot for id 0. The
 * two buttons report the slot's fixed index to whichever delegates the owner has assigned.
 */
using System;
using UnityEngine;
using static SLGGame.HeroModule;
using GarvaFen;

namespace SLGGame
{
	
	public class GUIWndSubHeroItemSlot: _ATALBasicUISubWnd<GUIMonoSubHeroItemSlot>
	{
		private GUIWndHeroSelectNewItem item;
		public Action<int> _m_dClickItemDelegate = null;
		public Action<int> _m_dClickItemSignDelegate = null;
		public bool isShowRedIcon = false;

		/// <summary>
		/// 槽位ID
		/// </summary>
		private int slotIndex;
		/// <summary>
		/// The last id passed to SetItem, kept even when no hero data is found for it.
		/// </summary>
		private int heroId;

		public GUIWndSubHeroItemSlot(GUIMonoSubHeroItemSlot _wnd,int _index):base(_wnd)
		{
			slotIndex = _index;
		}

		public int HeroId { get { return heroId; } }

		protected override void _onWndInitDone()
		{
			if (null != wnd.monoItem)
			{
				item = new GUIWndHeroSelectNewItem(wnd.monoItem);
			}
			ALUGUICommon.combineBtnClick(wnd.btnClick, OnClickItem);
			ALUGUICommon.combineBtnClick(wnd.btnItemSign, OnClickItemSign);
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

		private void OnClickItem(GameObject _go)
		{
			if (null != _m_dClickItemDelegate)
			{
				_m_dClickItemDelegate(slotIndex);
			}
		}

		private void OnClickItemSign(GameObject _go)
		{
			if (null != _m_dClickItemSignDelegate)
			{
				_m_dClickItemSignDelegate(slotIndex);
			}
		}

		public void SetItem(int _heroId)
		{
			// Clear first hides the sign button and resets the card, so each branch below starts
			// from the same state and enables the button only when hero data exists.
			Clear();
			heroId = _heroId;
			if (_heroId == 0)
			{
				if (null != item)
				{
					item.hideWnd();
				}
				ALUGUICommon.setGameObjDisable(wnd.btnItemSign);
				return;
			}
			// When there is no card view, a nonzero id leaves the sign button disabled from Clear.
			if (null != item)
			{
				DataHero data = BizHero.GetDataHero(_heroId);
				if(null!=data)
				{
					item.SetData(data);
					item.showWnd();
					ALUGUICommon.setGameObjEnable(wnd.btnItemSign);
				} else
				{
					item.hideWnd();
					ALUGUICommon.setGameObjDisable(wnd.btnItemSign);
				}
			}
		}

		private void Clear()
		{
			ALUGUICommon.setGameObjDisable(wnd.btnItemSign);
			if (null != item)
			{
				item.resetWnd();
			}
		}
		
	}

}
