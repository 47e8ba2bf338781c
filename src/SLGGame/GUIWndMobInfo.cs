/*
 * Shows a popup with a world-map monster's details and the rewards it can drop. RefreshMobInfo
 * finds the monster by map coordinate, fills the name, level, description, power and icon, and
 * builds matching lists of item ids and drop counts. These come from a first-kill bonus, two
 * time-limited activities and the monster's reward table, and refreshWnd pairs them into entries
 * for the reward grid. The stored coordinate is later passed on by the attack button. The icon and
 * grid wrappers are created in _onWndInitDone and are skipped by every later step when they were
 * not created.
 */
using GarvaFen;
using SLGGame.RefData;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
	public class GUIWndMobInfo : SLGBasicUIWnd<GUIWndMobInfo, GUIMonoMobInfo>
	{
	    private WCGGuiWndSprite imgMobIcon = null;
	    private GUIWndItemReceiveGrid _m_wRewardGrid = null;
	    /// <summary>
	    /// Reused across refreshes: RefreshMobInfo clears it rather than allocating a new list.
	    /// </summary>
	    private List<int> itemIdList;

	    /// <summary>
	    /// Set by RefreshMobInfo before the monster lookup, so the attack button sends the last
	    /// requested position even when that lookup failed.
	    /// </summary>
	    private Vector2 coordinate;

	    /// <summary>
	    /// Written only while checking the activity windows; holds the client-side current time.
	    /// </summary>
	    private DateTime serverTime;

	    #region override UIWnd
		public GUIWndMobInfo()
			: base(EALUIWndLayer.ADDITION)
		{
		    itemIdList = new List<int>();
		}

		protected override string _monoAssetPath
		{
			get {return GUIMonoMobInfo.assetPath;}
		}

		protected override string _monoObjName
		{
			get{ return GUIMonoMobInfo.objName; }
		}

		protected override ALResourceCore _resourceCore
		{
			get{ return SLGGameResModule.instance; }
		}

		protected override void _onShowWnd()
		{
		}

		protected override void _onHideWnd()
		{
		}

		/// <summary>
		/// Only the reward grid is reset, because labels and the icon are overwritten on the next
		/// refresh.
		/// </summary>
		protected override void _onReset()
		{
			if (_m_wRewardGrid != null)
			{
				_m_wRewardGrid.resetWnd();
			}
		}

		/// <summary>
		/// Nulling the wrappers after discarding them makes the null checks in later refresh calls
		/// skip them.
		/// </summary>
		protected override void _onDiscard()
		{
			if (imgMobIcon != null)
			{
				imgMobIcon.discard();
			}
			imgMobIcon = null;

			if (_m_wRewardGrid != null)
			{
			    _m_wRewardGrid.discard();
			}
			_m_wRewardGrid = null;
		}

		/// <summary>
		/// Each widget wrapper is optional and is created only if the prefab supplies it; the two
		/// buttons are wired to their handlers here.
		/// </summary>
		protected override void _onWndInitDone()
		{
			if (wnd == null) {return;}

			if (wnd.imgIcon != null) {
			    imgMobIcon = new WCGGuiWndSprite(wnd.imgIcon);
			}
		    if (wnd.itemReceiveGrid != null)
		    {
		        _m_wRewardGrid = new GUIWndItemReceiveGrid(wnd.itemReceiveGrid);
		    }
			ALUGUICommon.combineBtnClick(wnd.btnClose, BtnCloseOnClick);
			ALUGUICommon.combineBtnClick(wnd.btnAttack, BtnAttackOnClick);
		}
	    #endregion

		#region WindowAPI
	    private void BtnCloseOnClick(UnityEngine.GameObject _go)
        {
            hideWnd();
        }

	    /// <summary>
	    /// Opens the expedition window aimed at the stored coordinate, without hiding this one.
	    /// </summary>
	    private void BtnAttackOnClick(GameObject _go)
	    {
        GUIWndTeamExpedition.instance.showWnd();
        GUIWndTeamExpedition.instance.InitGroundMapInfo(ViewMarchingType.None, coordinate, 0);}
	    #endregion

	    #region DataRefresh

	    /// <summary>
	    /// Pairs ids and counts by index, and an id with no matching count gets 1. For example, ids
	    /// [A,B,C] with counts [5,2] become (A,5),(B,2),(C,1), and any extra counts are ignored.
	    /// </summary>
	    private void refreshWnd(List<int> _itemIdList, List<int> _itemDropNum, int _firstDropNum)
	    {

            List<ItemReward> rewardList = new List<ItemReward>();
            int dropNum = 0;
            for (int i = 0; i < _itemIdList.Count; i++)
            {
                if (i < _itemDropNum.Count)
                {
                    dropNum = _itemDropNum[i];
                }
                else
                {
                    dropNum = 1;
                }

                rewardList.Add(new ItemReward(_itemIdList[i], dropNum));
            }

            if (_m_wRewardGrid != null)
            {
                _m_wRewardGrid.showWnd();
                _m_wRewardGrid.SetItemList(rewardList, true, true);
                // firstDropNum is 1 only when RefreshMobInfo put the first-kill item at index 0.
                _m_wRewardGrid.SetItemFirstDrop(_firstDropNum);
            }
        }

	    private void PlayClickSound(EnumMonsterType _type, EnumMonsterRank _rankType)
	    {
	        // The id is offset by the monster type, and elites add 3 more: a type value of 1 at
	        // elite rank gives 20096+1+3 = 20100.
	        int audioId = 20096 + (sbyte)_type;
	        if (_rankType == EnumMonsterRank.Elite)
	        {
	            //精英
                audioId += 3;
	        }
            PlayAudioMgr.instance.playOneShotClip(audioId);
	    }

        /// <summary>
        /// 刷新怪物信息
        /// </summary>
        /// <param name="_coordinate"> 怪物坐标</param>
        public void RefreshMobInfo(Vector2 _coordinate, bool _isCanAttack = true)
	    {
	        coordinate = _coordinate;
	        MonsterInfo info = null;
	         // A simulated monster at this exact coordinate takes priority over the regular
	         // monster dictionary.
	         if(WorldMapResource.instance.showSimulateMonster() && WorldMapResource.instance.simulateMonsterVec == _coordinate)
	        {
	            info = WorldMapResource.instance.simulateMonster;
	        }
	        else if (WorldMapResource.instance.MonsterDic.ContainsKey(_coordinate))
	        {
	            info = WorldMapResource.instance.MonsterDic[_coordinate];
	        }
	        else
	        {
	            // On a miss the method returns early, so the window keeps whatever the previous
	            // refresh showed.
	            Debug.LogError("坐标" + _coordinate + "怪物数据读不到！");
                return;
	        }

            ALUGUICommon.setGameObjEnable(wnd.btnAttack, _isCanAttack);
	        ALUGUICommon.setLabelTxt(wnd.txtName, SLGLanguageSqlite.instance.GetLanguage(info.MonsterRef.NameKey));
	        ALUGUICommon.setLabelTxt(wnd.txtLv, SLGLanguageSqlite.instance.getLanguage("Level", info.MonsterRef.Level));
	        ALUGUICommon.setLabelTxt(wnd.txtDes, SLGLanguageSqlite.instance.GetLanguage(info.MonsterRef.Des));
	        ALUGUICommon.setLabelTxt(wnd.txtPower, info.MonsterRef.RecommendPower);

	        if (imgMobIcon != null)
	        {
	            // Only the first icon entry is used.
	            StructCommonResource resource = info.MonsterRef.Icon(0).Value;
                imgMobIcon.setTexture(resource.MainId, info.MonsterRef.Icon(0).Value.SubId);
	        }

            itemIdList.Clear();
            List<int> itemDropNum = new List<int>();

	        Reward rewardTale = RewardTable.RewardsByKey(info.MonsterRef.RewardId);

	        int firstDropNum = 0;
	       
	        //首次掉落
	        if (Singleton<CharacterMgr>.instance.HitMonsterIdList.Contains(info.MonsterRef.Id) == false)
	        {
	            // Added first, so the bonus item sits at index 0 and lines up with its count at
	            // index 0.
	            firstDropNum = 1;
	            itemIdList.Add(info.MonsterRef.FirstItemId);
	            itemDropNum.Add(info.MonsterRef.FirstDropNum);
	        }

            // While activity 9 is running (strictly between its begin and end times), its exchange
            // item is added with a count of 1.
            if (Singleton<ActivityMgr>.instance.activityDic.ContainsKey(9))
            {
                ActivityGroup tagetActivity = Singleton<ActivityMgr>.instance.activityDic[9];

                serverTime = TimeUtil.GetCurrentTimeByClient();
                if (serverTime > tagetActivity.beginTime && serverTime < tagetActivity.endTime)
                {
                    ActivityFestivalExchangeDoc _doc = ActivityFestivalExchangeDocTable.ActivityFestivalExchangeDocsByKey(Singleton<ActivityMgr>.instance.exchangeRefId);

                    itemIdList.Add(_doc.ItemId);
                    itemDropNum.Add(1);
                }
            }

            // Activity 10 works the same way, adding its shop coin with a count of 1.
            if (Singleton<ActivityMgr>.instance.activityDic.ContainsKey(10))
            {
                ActivityGroup tagetActivity = Singleton<ActivityMgr>.instance.activityDic[10];

                serverTime=TimeUtil.GetCurrentTimeByClient();
                if (serverTime > tagetActivity.beginTime && serverTime < tagetActivity.endTime)
                {
                    ActivityFestivalShopDoc _doc = ActivityFestivalShopDocTable.ActivityFestivalShopDocsByKey(Singleton<ActivityMgr>.instance.activityShopRefId);

                    itemIdList.Add(_doc.CoinId);
                    itemDropNum.Add(1);
                }
            }

            // Reward ids and counts are appended in separate loops; refreshWnd pairs them by
            // position after the entries added above.
            for (int i = 0; i < rewardTale.RewardItemLength; i++)
	        {
	            itemIdList.Add(rewardTale.RewardItem(i).Value.ItemList);
	        }

	        for (int i = 0; i < rewardTale.RewardNumLength; i++)
	        {
	            itemDropNum.Add(rewardTale.RewardNum(i).Value.RewardNum);
	        }

	        refreshWnd(itemIdList, itemDropNum, firstDropNum);
            // The click sound plays only after a successful lookup, because a miss returns
            // earlier.
            PlayClickSound(info.MonsterRef.Type, info.MonsterRef.Rank);
        }

		#endregion

	}
}
