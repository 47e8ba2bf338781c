/*
 * Lists heroes as icon items in a grid and opens the hero detail window when one is clicked.
 * setItemsList keeps the hero list, clears heroList and sets the item count. The base grid then
 * calls _refreshItemwnd for each index, which passes the hero to the item's SetData and records
 * the window in heroList. Each GUIWndHeroIconListItem wraps a GUIWndHeroIconItem portrait plus
 * optional army-type and camp sprites, power text and a red dot. It reports clicks through
 * _m_dClickItemDelegate, which the grid wires to OnClick.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;
using Random = UnityEngine.Random;
using static SLGGame.HeroModule;

namespace SLGGame
{
	public class GUIWndHeroIconListGrid : _AALUGUIBasicGridSubWnd<GUIMonoHeroIconListItem, GUIMonoHeroIconListGrid, GUIWndHeroIconListItem>
	{
		private List<DataHero> _m_lItemDataList;
		/// <summary>
		/// Item windows that have shown a hero since the last setItemsList, each listed once. The
		/// list is created in _onWndInitDone, so setItemsList needs init to have finished.
		/// </summary>
		public List<GUIWndHeroIconListItem> heroList { get; private set; }
		public GUIWndHeroIconListGrid(GUIMonoHeroIconListGrid _gridMono)
			: base(_gridMono)
		{

		}

		protected override GUIWndHeroIconListItem _createItemWnd(GUIMonoHeroIconListItem _itemMono)
		{
			GUIWndHeroIconListItem _kItemWnd = new GUIWndHeroIconListItem(_itemMono);
			_kItemWnd._m_dClickItemDelegate += OnClick;
			return _kItemWnd;
		}

		protected override void _refreshItemwnd(GUIWndHeroIconListItem _itemWnd, int _itemIdx)
		{
			if (_itemIdx >= _m_lItemDataList.Count)
			{
				_itemWnd.SetData(null);
			}
			else
			{
				_itemWnd.SetData(_m_lItemDataList[_itemIdx]);
				// Removing and then adding keeps each window in the list once and moves it to the
				// end, so the order follows the latest refresh.
				heroList.Remove(_itemWnd);
				heroList.Add(_itemWnd);
			}

		}

		protected override void _onWndInitDone()
		{
			heroList = new List<GUIWndHeroIconListItem>();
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

		void OnClick(DataHero _data)
		{
			// The detail window receives the whole list along with the clicked hero.
			SLGBasicUIWnd<GUIWndHeroInfoNEW, GUIMonoHeroInfoNEW>.instance.OpenWnd(_data, _m_lItemDataList);
		}
	

		public void setItemsList(List<DataHero> _recordInfoList)
		{
			// A null list is ignored, and the previous list and count stay in place.
			if (_recordInfoList == null)
			{
				return;
			}
			_m_lItemDataList = _recordInfoList;
			heroList.Clear();
			if (_m_lItemDataList == null)
			{
				setItemCount(0);
				return;
			}
			setItemCount(_m_lItemDataList.Count);
		}
	}
	public class GUIWndHeroIconListItem : _ATALUGUIBasicGridItemWnd<GUIMonoHeroIconListItem>
	{
		/// <summary>
		/// Invoked with heroData, which is null if SetData has never received a hero.
		/// </summary>
		public Action<DataHero> _m_dClickItemDelegate;

		private WCGGuiWndSprite _m_wSptStyle;
		private WCGGuiWndSprite _m_wSptCamp;

		private GUIWndHeroIconItem wndHeroIconItem;
		private DataHero heroData;

		public GUIWndHeroIconListItem(GUIMonoHeroIconListItem _wnd)
		: base(_wnd)
		{

		}

		protected override void _onWndInitDone()
		{
			wndHeroIconItem = new GUIWndHeroIconItem(wnd.monoHeroIconItem);
			if (null != wnd.imgStyle)
			{
				_m_wSptStyle = new WCGGuiWndSprite(wnd.imgStyle);
			}
			if (null != wnd.imgCamp)
			{
				_m_wSptCamp = new WCGGuiWndSprite(wnd.imgCamp);
			}
			ALUGUICommon.combineBtnClick(wnd.btnSelect, OnClickItem);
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
			if (_m_wSptStyle != null)
			{
				_m_wSptStyle.discard();
				_m_wSptStyle = null;
			}
			if (_m_wSptCamp != null)
			{
				_m_wSptCamp.discard();
				_m_wSptCamp = null;
			}
			if (wndHeroIconItem != null)
			{
				wndHeroIconItem.discard();
				wndHeroIconItem = null;
			}
		}

		void OnClickItem(GameObject _go)
		{
			if (_m_dClickItemDelegate != null)
			{
				_m_dClickItemDelegate(heroData);
			}
		}

		public void SetData(DataHero _boHero)
		{
			// A null hero is ignored, so a window refreshed past the end of the data keeps showing
			// its previous hero.
			if (_boHero == null)
			{
				return;
			}
			heroData = _boHero;
			if (wndHeroIconItem != null)
			{
				wndHeroIconItem.SetItemInfo(_boHero);
			}


			if (_m_wSptStyle != null)
			{
				_m_wSptStyle.setTexture(BizHero.GetArmyTypeSprite(_boHero.ArmyType));
			}
			if (_m_wSptCamp != null)
			{
				_m_wSptCamp.setTexture(BizHero.GetCampTypeSprite(_boHero.ActorRefdata.ActorCampType));
			}
			ALUGUICommon.setLabelTxt(wnd.txtPower, _boHero.FightPower);
			ALUGUICommon.setGameObjEnable(wnd.goRedIcon, GetShowRed());
		}

		bool GetShowRed()
		{
			int _id = heroData.hero_id;
			// The red dot needs the hero to be in a battle team and at least one of the four
			// upgrade checks to pass; || stops at the first check that returns true.
			return BattleTeamMgr.instance.IsHeroInBattleTeam(_id) != -1
				&& (SLGBasicUIWnd<GUIWndHeroInfoNEW, GUIMonoHeroInfoNEW>.instance.CanRuneUp(_id)
				|| SLGBasicUIWnd<GUIWndHeroInfoNEW, GUIMonoHeroInfoNEW>.instance.IsCanAutoWear(_id)
				|| SLGBasicUIWnd<GUIWndHeroInfoNEW, GUIMonoHeroInfoNEW>.instance.CanUpgradeStar(_id, -1)
				|| SLGBasicUIWnd<GUIWndHeroInfoNEW, GUIMonoHeroInfoNEW>.instance.IsRecArtifact(_id));
		}
	}

}
