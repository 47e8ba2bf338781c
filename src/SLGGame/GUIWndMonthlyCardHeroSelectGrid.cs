/*
 * A selectable grid lists the heroes the player owns so one can be chosen for the monthly card.
 * RefreshListData fetches the hero data, sorts it, keeps the ids in that order and sets the item
 * count. The base grid then calls _refreshItemwnd for each slot, and each slot gets its id and
 * this grid. Items call SelectActor to move the single shared selection marker (wnd.selectGo) onto
 * themselves. On show, selectActorId is seeded from RechargeGiftMgr's MonthlyCardHeroCardId, where
 * 0 means nothing is chosen and the marker is hidden.
 */
using System;
using System.Collections.Generic;
using static SLGGame.HeroModule;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
	public class GUIWndMonthlyCardHeroSelectGrid : GarvaFen._AALUGUIBasicGridSubWnd<GUIMonoMonthlyCardHeroSelectGridItem,GUIMonoMonthlyCardHeroSelectGrid,GUIWndMonthlyCardHeroSelectGridItem>
	{
		//个人相关信息
		private List<int> actorIdList = new List<int> ();//当前person拥有的Hero
		private List<HeroModule.DataHero> boherolist = new List<DataHero>();
		/// <summary>
		/// Items compare their own id against this value to decide whether the marker belongs on
		/// them after a refresh.
		/// </summary>
		public int selectActorId;
		
		public GUIWndMonthlyCardHeroSelectGrid (GUIMonoMonthlyCardHeroSelectGrid _containerMono) : base (_containerMono)
		{
			
		}
		
		protected override SLGGame.GUIWndMonthlyCardHeroSelectGridItem _createItemWnd (SLGGame.GUIMonoMonthlyCardHeroSelectGridItem _itemMono)
		{
			var _w = new GUIWndMonthlyCardHeroSelectGridItem (_itemMono);
			return _w;
		}
		
		protected override void _onDiscard ()
		{
		}
		
		protected override void _onHideWnd ()
		{
		}
		
		protected override void _onReset ()
		{
		}
		
		protected override void _onShowWnd ()
		{
			selectActorId = SLGGame.Singleton<RechargeGiftMgr>.instance.MonthlyCardHeroCardId;
			// With no stored card hero the marker stays hidden until an item calls SelectActor.
			if (selectActorId == 0)
			{
				wnd.selectGo.SetActive(false);
			}
		}
		
		protected override void _onWndInitDone ()
		{
		}
		
		public override void showWnd ()
		{
			base.showWnd ();
		}
		
		protected override void _refreshItemwnd (SLGGame.GUIWndMonthlyCardHeroSelectGridItem _itemWnd, int _itemIdx)
		{
			if (actorIdList == null)
				return;
			// Indexes past the list end leave the item untouched rather than throwing.
			if (_itemIdx >= actorIdList.Count)
				return;
			_itemWnd.SetItemInfo (actorIdList [_itemIdx], this);
		}
		
		public void RefreshListData()
		{
			actorIdList.Clear ();
			boherolist.Clear();
			
			boherolist.AddRange(BizHero.GetDataHeroList());
			// Sorts by quality descending, then by id descending, so quality 5 id 101, quality 5
			// id 103 and quality 4 id 200 end up ordered 103, 101, 200.
			boherolist.Sort(delegate (DataHero info1, DataHero info2) 
			{
				if (info1.ActorRefdata.HeroQuality > info2.ActorRefdata.HeroQuality)//品质
				{
					return -1;
				}
				else if (info1.ActorRefdata.HeroQuality < info2.ActorRefdata.HeroQuality)
				{
					return 1;
				}
				else if (info1.ActorRefdata.Id > info2.ActorRefdata.Id)//ID
				{
					return -1;
				}
				else if (info1.ActorRefdata.Id < info2.ActorRefdata.Id)
				{
					return 1;
				}
				return 0;
			});
			
			for (int i = 0; i < boherolist.Count; i++)
			{
				actorIdList.Add(boherolist[i].ActorRefdata.Id);
			}
			// The ids are filled before the count is set, so the refresh callbacks it triggers
			// find their entries.
			setInitItemCount (actorIdList.Count);
		}
		
		public void SelectActor(Transform _tr, int _actorId)
		{
			selectActorId = _actorId;
			// The marker is reparented into the clicked item and placed at local offset (64, -64)
			// inside it.
			wnd.selectGo.transform.SetParent(_tr);
			wnd.selectGo.transform.localPosition = new Vector3(64, -64, 0);
			wnd.selectGo.SetActive(true);
		}
		
		/// <summary>
		/// Items call this to hide the marker when the cell holding it is reused for another hero.
		/// </summary>
		public void SetSelectGoActive(bool _active)
		{
			wnd.selectGo.SetActive(_active);
		}
	}
}
