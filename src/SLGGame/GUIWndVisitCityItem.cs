/*
 * Renders one city row. SetData fills the name, level, position, guild ownership, hero-type visit
 * rewards and march time. The goto button opens a confirmation that hides the guild window and
 * moves the world map to the city. The row keeps the last non-null WorldCityInfo for that button,
 * so SetData must run before the button is used.
 */
using System;
using System.Collections.Generic;
using SLGGame.RefData;
using GarvaFen;
using SLGGame;
using UnityEngine;


namespace SLGGame
{
	public class GUIWndVisitCityItem : _ATALUGUIBasicGridItemWnd<GUIMonoVisitCityItem>
	{
		private WorldCityInfo info;
		/// <summary>
		/// One backpack item view per reward mono, created in _onWndInitDone and discarded in
		/// _onDiscard.
		/// </summary>
		List<GUIWndBackpackItem> wndCityVisitReward;

		public GUIWndVisitCityItem(GUIMonoVisitCityItem _wnd):base(_wnd)
		{
		}
		
		protected override void _onWndInitDone()
		{
			if (null!=wnd.monoCityVisitReward)
			{
				wndCityVisitReward = new List<GUIWndBackpackItem>();
				for (int i = 0; i < wnd.monoCityVisitReward.Count; i++)
				{
					GUIWndBackpackItem item = new GUIWndBackpackItem(wnd.monoCityVisitReward[i]);
					item._m_dClickItemDelegate = OnClickItem;
					wndCityVisitReward.Add(item);
				}
			}
			ALUGUICommon.combineBtnClick(wnd.btnGoto, OnClickCityGoto);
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

			if (null != wndCityVisitReward)
			{
				for (int i = 0; i < wndCityVisitReward.Count; i++)
				{
					wndCityVisitReward[i].discard();
				}
				wndCityVisitReward.Clear();
				wndCityVisitReward = null;
			}
		}

		private void OnClickCityGoto(GameObject _go)
		{
			// The confirmation text inserts the localized city name. The callback reads info only
			// when confirmed, so it uses whatever SetData stored last.
			GUIWndGeneralConfirm.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.getLanguage("ConfirmGotoWorldCity", SLGLanguageSqlite.instance.GetLanguage(info.refData.Name)), () => { GUIWndGuild.instance.hideWnd(); WorldMapMgr.instance.GoToCoordinate(new Vector2(info.refData.PosX, info.refData.PosY), false, true, false, (int) CoordinateType.City); }, null, true);
		}

		public void SetData(WorldCityInfo _info)
		{
			if (null==_info)
			{
				return;
			}
			info = _info;
			ALUGUICommon.setLabelTxt(wnd.txtCityName, SLGLanguageSqlite.instance.GetLanguage(_info.refData.Name));
			ALUGUICommon.setLabelTxt(wnd.txtCityLevel, _info.level);
			ALUGUICommon.setLabelTxt(wnd.txtCityPos, StringUtil.StringBuild("x:", _info.refData.PosX, ",y:" , _info.refData.PosY));
			ALUGUICommon.setGameObjEnable(wnd.goSelf, CharacterMgr.instance.GuildId == _info.ownGuildId);
			// Parsed as (GuildId == ownGuildId) == false, so exactly one of goSelf and goOther is
			// shown.
			ALUGUICommon.setGameObjEnable(wnd.goOther, CharacterMgr.instance.GuildId == _info.ownGuildId == false);
			// Only hero cards, hero card shards and heroes are kept, in reward order and then item
			// order. For example, two rewards with items [shard, other] and [hero] yield two ids.
			List<int> visitRewardItems = new List<int>();
			for (int i = 0; i < _info.refData.VisitRewardsLength; i++)
			{
				SLGGame.RefData.Reward rewardTable = RewardTable.RewardsByKey(_info.refData.VisitRewards(i));
				for (int j = 0; j < rewardTable.RewardItemLength; j++)
				{
					SLGGame.RefData.Item itemRef = ItemTable.ItemsByKey(rewardTable.RewardItem(j).Value.ItemList);
					if (itemRef.ItemType == EnumItemType.HeroCardShard || itemRef.ItemType == EnumItemType.HeroCard ||
					    itemRef.ItemType == EnumItemType.Hero)
					{
						visitRewardItems.Add(itemRef.Id);
					}
				}
			}

			// Ids beyond the number of reward views are not shown, and views beyond the number of
			// ids are hidden.
			for (int i = 0; i < wndCityVisitReward.Count; i++)
			{
				if (i < visitRewardItems.Count)
				{
					wndCityVisitReward[i].SetItemData(new ItemReward(visitRewardItems[i], 0), false, false, true);
					wndCityVisitReward[i].showWnd();
				}
				else
				{
					wndCityVisitReward[i].hideWnd();
				}
			}
			
			BattleTeamInfo battleTeamInfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(0);

			Vector2 cityPos = new Vector2(_info.refData.PosX, _info.refData.PosY);
			Vector2 dts = CharacterMgr.instance.Pos - cityPos;
			// March time uses battle team 0's speed and rounds up. A distance of 50 at speed 20
			// gives 2.5, shown as 3 seconds.
			int seconds = Mathf.CeilToInt(dts.magnitude / battleTeamInfo.MoveSpeed);
			ALUGUICommon.setLabelTxt(wnd.txtMarchTime, TimeUtil.ConvertSecondsToFormatStringHMS(seconds));
		}

		private void OnClickItem(GUIWndBackpackItem _item)
		{
			ItemToolTips.instance.ShowItemDetail(_item);
		}
		
		
    }
}
