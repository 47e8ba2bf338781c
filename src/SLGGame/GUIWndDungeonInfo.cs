/*
 * Shows the details of one dungeon level and launches fights or sweeps from it. OpenLevelWnd
 * stores the level's reference data and the player's progress, then shows the window. Showing
 * fills the labels, boss preview, star rating and reward grid, and registers message handlers that
 * redraw the attempt and energy counts; hiding unregisters them. The fight, sweep and multi-sweep
 * buttons each pass through IsCanChallenge, which checks the remaining daily attempts allowed by
 * the VIP level and the current energy. SetMultiSweepTimes computes the batch size that
 * OnClickMultiweep later sends.
 */
using UnityEngine;
using SLGGame.RefData;
using GarvaFen;
using SLGGame;
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIWndDungeonInfo : SLGBasicUIWnd<GUIWndDungeonInfo, GUIMonoDungeonInfo>
    {
        const int MAX_STARS = 3;       //最大评分3颗

        /// <summary>
        /// Player progress on this level. Null counts as zero attempts, hides the star row and the
        /// sweep button, and adds the first-clear rewards to the reward grid.
        /// </summary>
        LevelProgressInfo info;
        /// <summary>
        /// Set by OpenLevelWnd before showWnd, because every setup and click handler reads it
        /// without a null check.
        /// </summary>
        RefData.LevelDoc levelRef;
        GUIWndItemReceiveGrid wndItemGrid;
        /// <summary>
        /// Reused across shows and cleared at the start of SetReward, so rewards never pile up
        /// between openings.
        /// </summary>
        List<ItemReward> itemReward = new List<ItemReward>();
        /// <summary>
        /// Batch size for the multi-sweep button, recomputed by SetMultiSweepTimes and never below
        /// 1.
        /// </summary>
        int atLeastSweepTimes = 1;
        /// <summary>
        /// Filled later by the boss preview load callback, so it can still be null when the window
        /// is hidden or discarded.
        /// </summary>
        SpineActorMono actorMono;
        DateTime serverTime;

        public GUIWndDungeonInfo() : base(EALUIWndLayer.NORMAL) { }

        protected override string _monoAssetPath { get { return GUIMonoDungeonInfo.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoDungeonInfo.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }
        public LevelProgressInfo ProgressInfo
        {
            get { return info; }
        }

        /// <summary>
        /// Buttons are bound once here, not on each show. The item grid wrapper exists only when
        /// the view has a grid object, which is why later hooks check it for null.
        /// </summary>
        protected override void _onWndInitDone()
        {
            if (null != wnd.monoItemGrid)
            {
                wndItemGrid = new GUIWndItemReceiveGrid(wnd.monoItemGrid);
            }

            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnSweep, OnClickSweep);
            ALUGUICommon.combineBtnClick(wnd.btnMultiSweep, OnClickMultiweep);
            ALUGUICommon.combineBtnClick(wnd.btnFight, OnClickFight);
            ALUGUICommon.combineBtnClick(wnd.btnEnergy, OnClickEnergy);
			// 头像
            wnd.rawImgHeroShow.texture = Singleton<ActorExhibitionMgr>.instance.LoadTex;
        }

        protected override void _onShowWnd()
        {
            if (null != wndItemGrid)
            {
                wndItemGrid.showWnd();
            }

            // Labels and rewards are filled before the message handlers are registered, so the
            // first redraw always uses the progress that OpenLevelWnd fetched.
            SetWndView();
			SetHeroShow();
            SetLevelStars();
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_Energy, RefreshEnergy);  
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_LEVEL_CHALLENGE_TIMES, OnUpdateLevelTime);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_DAILY_REFRESH_VALUE_CHANGED, OnUpdateLevlChallengeTime);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_DAILY_REFRESH_RESET, OnUpdateLevelTime);
        }

        /// <summary>
        /// Unregisters exactly the four handlers added in _onShowWnd, so repeated show and hide
        /// cycles do not stack callbacks.
        /// </summary>
        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_Energy, RefreshEnergy);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_LEVEL_CHALLENGE_TIMES, OnUpdateLevelTime);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_DAILY_REFRESH_VALUE_CHANGED, OnUpdateLevlChallengeTime);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_DAILY_REFRESH_RESET, OnUpdateLevelTime);
            if (null != actorMono)
            {
                actorMono.Clear();
            }
        }
        protected override void _onReset()
        {
            if (wndItemGrid != null)
            {
                wndItemGrid.resetWnd();
            }
        }
        protected override void _onDiscard()
        {
            if (wndItemGrid != null)
            {
                wndItemGrid.discard();
            }

            if (null != actorMono)
            {
                actorMono.Clear();
            }
        }

        void OnClickClose(GameObject _go)
        {
            OnReturn();
        }

        /// <summary>
        /// Energy is checked here before IsCanChallenge, which checks it again. When energy is
        /// short, the energy item window opens only if GetMinResBundleId returns false, and the
        /// click stops either way.
        /// </summary>
        void OnClickFight(GameObject _go)
        {
            int energy = Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Energy);
            if (energy < levelRef.Energy)
            {
                if (Singleton<ItemMgr>.instance.GetMinResBundleId(EnumItemType.Energy))
                {
                }
                else
                {
                    GUIWndItemUse.instance.OpenWindow(EnumItemType.Energy);
                }
                return;
            }
            if (IsCanChallenge())
            {
                // The expedition window is shown before it is given the level id to fight.
                GUIWndTeamExpedition.instance.showWnd(null);
                GUIWndTeamExpedition.instance.InitToFightLevel(levelRef.Id);
            }
        }

        void OnClickEnergy(GameObject _go)
        {
            GUIWndItemUse.instance.OpenWindow(EnumItemType.Energy);
        }

        void OnClickSweep(GameObject _go)
        {
            if (IsCanChallenge())
            {
                // A single sweep. It is sent only after the attempt and energy checks pass.
                Singleton<LevelMgr>.instance.Send_GCWriter_016_002_LevelSweep(levelRef.Id, 1);
            }
        }

        void OnClickMultiweep(GameObject _go)
        {
            if (IsCanChallenge())
            {                
                Singleton<LevelMgr>.instance.Send_GCWriter_016_002_LevelSweep(levelRef.Id, atLeastSweepTimes);            
            }                    
        }
        
        /// <summary>
        /// Remaining attempts are the VIP daily maximum for the dungeon type minus attempts used.
        /// For example, a maximum of 5 with 5 used gives 0, so the player is told the limit is
        /// reached and false is returned. A dungeon type other than Normal or Elite leaves
        /// challengeTimes at 0 and takes the same path.
        /// </summary>
        bool IsCanChallenge()
        {
            int challengeTimes = 0;
            int useTimes = info == null ? 0 : info.attempts;
            switch (levelRef.DungeonsType)
            {
                case EnumDungeonsType.Normal:
                    Vip vipRef = Singleton<CharacterMgr>.instance.GetCurVIP();
                    challengeTimes = vipRef.VipLevelTimeMax - useTimes;
                    break;
                case EnumDungeonsType.Elite:
                    Vip vipRef1 = Singleton<CharacterMgr>.instance.GetCurVIP();
                    challengeTimes = vipRef1.VipEliteLevelTimeMax - useTimes;
                    break;
            }
            if (challengeTimes == 0)
            {
                // A player already at the top VIP level gets a plain tip. Any other player gets a
                // confirm dialog whose confirm action opens the VIP window.
                if (Singleton<CharacterMgr>.instance.IsVipMax())
                {
                    string LangKey = string.Empty;
                    switch (levelRef.DungeonsType)
                    {
                        case EnumDungeonsType.Normal:
                            LangKey = SLGLanguageSqlite.instance.GetLanguage("LevelNormalTimesLimit2");
                            break;
                        case EnumDungeonsType.Elite:
                            LangKey = SLGLanguageSqlite.instance.GetLanguage("LevelEliteTimesLimit2");
                            break;
                    }
                    GUIWndTipMessage.instance.showTextInfo(LangKey);
                }
                else
                {
                    string LangKey = string.Empty;
                    switch (levelRef.DungeonsType)
                    {
                        case EnumDungeonsType.Normal:
                            LangKey = SLGLanguageSqlite.instance.GetLanguage("LevelNormalTimesLimit1");
                            break;
                        case EnumDungeonsType.Elite:
                            LangKey = SLGLanguageSqlite.instance.GetLanguage("LevelEliteTimesLimit1");
                            break;
                    }
                    GUIWndGeneralConfirm.instance.OpenShowInfoWnd(LangKey, () =>
                     {
                         GUIWndVip.instance.showWnd(null);
                     });
                }
                return false;
            }

            // Runs only when attempts remain; the energy shortfall handling mirrors OnClickFight.
            int energy = Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Energy);
            if (energy < levelRef.Energy)
            {
                if (Singleton<ItemMgr>.instance.GetMinResBundleId(EnumItemType.Energy))
                {
                }
                else
                {
                    GUIWndItemUse.instance.OpenWindow(EnumItemType.Energy);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Entry point for opening the window: progress is fetched by level id before showing, so
        /// SetWndView sees current data.
        /// </summary>
        public void OpenLevelWnd(RefData.LevelDoc _levelRef)
        {
            levelRef = _levelRef;
            info = Singleton<LevelMgr>.instance.GetLevelProgress(_levelRef.Id);
            showWnd();
        }

        void SetWndView()
        {
            // The sweep button appears only when the level has been cleared with a rating of 3.
            ALUGUICommon.setGameObjEnable(wnd.goSweepBtn, info != null && info.evaluate == 3);
            ALUGUICommon.setLabelTxt(wnd.txtChapter, SLGLanguageSqlite.instance.GetLanguage(RefData.ChapterDocTable.ChapterDocsByKey(levelRef.SceneChapterId).Name));
            // Builds the "chapter-level" label from the chapter record id and the level number;
            // for example, chapter 2, level 5 gives "2-5".
            ALUGUICommon.setLabelTxt(wnd.txtLevelNum, StringUtil.StringBuild(RefData.ChapterDocTable.ChapterDocsByKey(levelRef.SceneChapterId).Id, "-", levelRef.LevelNum));
            ALUGUICommon.setLabelTxt(wnd.txtLevelName, SLGLanguageSqlite.instance.GetLanguage(levelRef.Name));
            ALUGUICommon.setLabelTxt(wnd.txtCost, levelRef.Energy);
            ALUGUICommon.setLabelTxt(wnd.txtRecommendedTroops, levelRef.RecommendedTroops);          
            ALUGUICommon.setLabelTxt(wnd.txtLevelDesc, SLGLanguageSqlite.instance.GetLanguage(levelRef.Intro));
            // The boss monster record gives the actor whose name is shown; SetHeroShow loads the
            // same actor's preview.
            RefData.Monster monsterRef = RefData.MonsterTable.MonstersByKey(levelRef.LevelBoss);
            ALUGUICommon.setLabelTxt(wnd.txtHeroName, SLGLanguageSqlite.instance.getLanguage(RefData.ActorTable.ActorsByKey(monsterRef.ActorId).Name));
            SetChallengeTimes();
            SetMultiSweepTimes();
            SetReward();

            // Each elite-only background is shown for Elite levels and hidden for all others.
            for (int i = 0; i < wnd.goEliteBgList.Count; i++)
            {
                ALUGUICommon.setGameObjEnable(wnd.goEliteBgList[i], levelRef.DungeonsType == EnumDungeonsType.Elite);
            }
        }

        /// <summary>
        /// Formats "remaining/maximum" into the localized limit text. For example, a maximum of 10
        /// with 3 attempts used gives "7/10".
        /// </summary>
        void SetChallengeTimes()
        {
            string dayTimes = string.Empty;
            Vip vipRef = Singleton<CharacterMgr>.instance.GetCurVIP();
            switch (levelRef.DungeonsType)
            {
                case EnumDungeonsType.Normal:
                    dayTimes = StringUtil.StringBuild(info == null ? vipRef.VipLevelTimeMax : vipRef.VipLevelTimeMax - info.attempts,
                        "/", vipRef.VipLevelTimeMax);
                    dayTimes = string.Format(SLGLanguageSqlite.instance.GetLanguage("LevelNormalTimesLimit"), dayTimes);
                    break;
                case EnumDungeonsType.Elite:
                    dayTimes = StringUtil.StringBuild(info == null ? vipRef.VipEliteLevelTimeMax : vipRef.VipEliteLevelTimeMax - info.attempts,
                    "/", vipRef.VipEliteLevelTimeMax);
                    dayTimes = string.Format(SLGLanguageSqlite.instance.GetLanguage("LevelEliteTimesLimit"), dayTimes);
                    break;
            }
            ALUGUICommon.setLabelTxt(wnd.txtDayTimes, dayTimes);
        }

        /// <summary>
        /// The multi-sweep count is the smallest of three values: remaining attempts, the number of
        /// runs the energy affords (integer division by the level cost), and the global SweepLimit.
        /// For example, 7 remaining, 50 energy at a cost of 6 (8 runs) and a limit of 10 give 7. It
        /// is then raised to at least 1, so the button always offers a number; IsCanChallenge still
        /// guards the send.
        /// </summary>
        void SetMultiSweepTimes()
        {
            int dayUnUsedTimes = 0;
            int dayUnUsedEnergy = 0;

            switch (levelRef.DungeonsType)
            {
                case EnumDungeonsType.Normal:
                    Vip vipRef = Singleton<CharacterMgr>.instance.GetCurVIP();
                    dayUnUsedTimes = vipRef.VipLevelTimeMax - (info == null ? 0 : info.attempts);
                    dayUnUsedEnergy = Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Energy) / levelRef.Energy;
                    atLeastSweepTimes = Mathf.Min(dayUnUsedTimes, dayUnUsedEnergy, GeneralTable.Instance.SweepLimit);
                    break;
                case EnumDungeonsType.Elite:
                    Vip vipRef1 = Singleton<CharacterMgr>.instance.GetCurVIP();
                    dayUnUsedTimes = vipRef1.VipEliteLevelTimeMax - (info == null ? 0 : info.attempts);
                    dayUnUsedEnergy = Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Energy) / levelRef.Energy;
                    atLeastSweepTimes = Mathf.Min(dayUnUsedTimes, dayUnUsedEnergy, GeneralTable.Instance.SweepLimit);
                    break;
            }

            atLeastSweepTimes = Mathf.Max(atLeastSweepTimes, 1);
            ALUGUICommon.setLabelTxt(wnd.txtMultiSweep, atLeastSweepTimes);
            // The energy cap comes from the VIP table row for the current VIP level, adjusted by
            // the passive effect formula and truncated to an int. The label reads "current / cap".
            Vip vipRef2 = VipTable.VipsByKey(Singleton<CharacterMgr>.instance.VipLevel);
            ALUGUICommon.setLabelTxt(wnd.txtEnergy, StringUtil.StringBuild(Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Energy), " / ",
                (int)Singleton<MainCityModel>.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.EnergyLimit, vipRef2.VipEnergyLimit)));
        }

        void SetHeroShow()
        {
            RefData.Monster monsterRef = RefData.MonsterTable.MonstersByKey(levelRef.LevelBoss);

            // The load completes through OnLoadHeroCallback, which keeps the actor so hide and
            // discard can clear it.
            Singleton<ActorExhibitionMgr>.instance.LoadSpineActor(monsterRef.ActorId, wnd.rawImgHeroShow.gameObject, true, OnLoadHeroCallback);


        }

        void OnLoadHeroCallback(SpineActorMono _mono)
        {
            actorMono = _mono;
        }

        /// <summary>
        /// The first evaluate stars are lit and the rest hidden. For example, an evaluate of 2 with
        /// three star objects lights the first two. The whole star row is hidden when there is no
        /// progress.
        /// </summary>
        void SetLevelStars()
        {
            if (null != wnd.goStars)
            {
                ALUGUICommon.setGameObjEnable(wnd.goStarsParent, info != null);
                if (info != null)
                {
                    for (int i = 0; i < wnd.goStars.Count; i++)
                    {
                        if (i < info.evaluate)
                        {
                            ALUGUICommon.setGameObjEnable(wnd.goStars[i], true);
                        }
                        else
                        {
                            ALUGUICommon.setGameObjEnable(wnd.goStars[i], false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the grid list in a fixed order: first-clear rewards (only when info is null),
        /// then one festival item for each of activity groups 9 and 10 whose window strictly
        /// contains the current time, then the level's normal reward items. Entries after the
        /// first-clear ones carry a count of 0.
        /// </summary>
        void SetReward()
        {
            itemReward.Clear();

            // 设置首通奖励    首通只会掉落一次
            if (info == null)
            {
                for (int i = 0; i < levelRef.FirstRewardLength; i++)
                {
                    var num = levelRef.FirstReward(i).Value;
                    ItemReward tItemReward = new ItemReward(num.ItemType, num.ItemNum);
                    itemReward.Add(tItemReward);
                }
            }
            if (Singleton<ActivityMgr>.instance.activityDic.ContainsKey(9))//活动节日兑换
            {
                ActivityGroup activityGroup = Singleton<ActivityMgr>.instance.activityDic[9];
                serverTime = TimeUtil.GetCurrentTimeByClient();
                if (serverTime > activityGroup.beginTime && serverTime < activityGroup.endTime)
                {
                    RefData.ActivityFestivalExchangeDoc exchangeDoc = RefData.ActivityFestivalExchangeDocTable.ActivityFestivalExchangeDocsByKey(Singleton<ActivityMgr>.instance.exchangeRefId);
                    ItemReward tItemReward = new ItemReward(exchangeDoc.ItemId, 0);
                    itemReward.Add(tItemReward);
                }

            }
            if (Singleton<ActivityMgr>.instance.activityDic.ContainsKey(10))//活动节日商店
            {
                ActivityGroup activityGroup1 = Singleton<ActivityMgr>.instance.activityDic[10];
                serverTime = TimeUtil.GetCurrentTimeByClient();
                if (serverTime > activityGroup1.beginTime && serverTime < activityGroup1.endTime)
                {
                    RefData.ActivityFestivalShopDoc shopdoc = RefData.ActivityFestivalShopDocTable.ActivityFestivalShopDocsByKey(Singleton<ActivityMgr>.instance.activityShopRefId);
                    ItemReward tItemReward = new ItemReward(shopdoc.CoinId, 0);
                    itemReward.Add(tItemReward);
                }

            }
            // 设置通关奖励

            var reward = RefData.RewardTable.RewardsByKey(levelRef.Reward);
            for (int i = 0; i < reward.RewardItemLength; ++i)
            {
                var itemInfo = reward.RewardItem(i).Value;
                ItemReward tItemReward = new ItemReward(itemInfo.ItemList, 0);
                itemReward.Add(tItemReward);
            }

            // The first-clear entries sit at the front of the list, so passing their count to
            // SetItemFirstDrop refers to the leading entries.
            wndItemGrid.SetItemList(itemReward, false);

            if (info == null)
            {
                wndItemGrid.SetItemFirstDrop(levelRef.FirstRewardLength);
            }
        }

        /// <summary>
        /// An energy change only affects the affordable run count and the energy label, so only the
        /// sweep section is redrawn.
        /// </summary>
        void RefreshEnergy(object _objs)
        {
            SetMultiSweepTimes();
        }

        /// <summary>
        /// Reacts only to daily refreshes of the Level type. It refetches progress before
        /// redrawing, because the counts are derived from the stored info.
        /// </summary>
        private void OnUpdateLevlChallengeTime(object _objs)
        {
            SlgMsgDailyRefresh info = (SlgMsgDailyRefresh)_objs;
            if (info != null && info.type == DailyRefreshValueType.Level)
            {
                this.info = Singleton<LevelMgr>.instance.GetLevelProgress(levelRef.Id);
                SetChallengeTimes();
                SetMultiSweepTimes();
            }
        }

        /// <summary>
        /// Refetches progress and redraws the attempt and sweep counts. The stars and rewards keep
        /// the values set when the window was shown.
        /// </summary>
        private void OnUpdateLevelTime(object _objs)
        {
            this.info = Singleton<LevelMgr>.instance.GetLevelProgress(levelRef.Id);
            SetChallengeTimes();
            SetMultiSweepTimes();
        }
    }
}
