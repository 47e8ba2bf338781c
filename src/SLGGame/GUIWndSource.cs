/*
 * Shows one reward item's held count and a scrollable list of the places it can be obtained, and
 * each row in that list opens the matching game screen. Callers pass an ItemReward or a ref id to
 * OpenWnd, which stores the item and shows the window. Showing runs SetData, which fills the item
 * cell, the count label and the detail button, then rebuilds the rows. Row sub-windows are cloned
 * from a template only when more are needed and are reused across openings, with surplus rows
 * hidden rather than destroyed. Each row resolves its produce record and lock state when it is
 * filled, and on click either repeats the unlock check or navigates by produce type.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;
using DG.Tweening;
using SLGGame.RefData;

namespace SLGGame
{
    public class GUIWndSource : SLGBasicUIWnd<GUIWndSource, GUIMonoSource>
    {
        /// <summary>
        /// The reward being displayed, set by OpenWnd just before showWnd so that SetData and the
        /// click handlers read the current value.
        /// </summary>
        private ItemReward item;
        private GUIWndBackpackItem wndItem;
        /// <summary>
        /// Pooled rows, where index i displays produce entry i of the current item; the list only
        /// grows while the window lives and is cleared and nulled in _onDiscard.
        /// </summary>
        private List<GUIWndSubSourceItem> _m_lItemWndList;

        #region default
        public GUIWndSource()
            : base(GarvaFen.EALUIWndLayer.ADDITION)
        {
        }
        #endregion

        #region override
        protected override string _monoAssetPath
        {
            get { return GUIMonoSource.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoSource.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        // 构造子类初始化函数
        // --------------------------------
        protected override void _onWndInitDone()
        {
            // Created here so RefreshProduceItem can index the pool on the first show.
            _m_lItemWndList = new List<GUIWndSubSourceItem>();
            if (null != wnd.monoItem)
            {
                // Left null when the prefab has no item cell, which is why SetData checks it
                // before use.
                wndItem = new GUIWndBackpackItem(wnd.monoItem);
            }
       
            // 按键消息
            // --------------------------------
            wnd.btnClose.combineBtnClick(OnClickClose);
            wnd.btnCardDetail.combineBtnClick(OnClickCardDetail);
        }

        protected override void _onShowWnd()
        {
            SetData();
        }

        protected override void _onHideWnd()
        {

        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            _m_lItemWndList.Clear();
            _m_lItemWndList = null;
        }

        #endregion

        private void OnClickClose(GameObject _go)
        {
            this.hideWnd();
        }

        /// <summary>
        /// Hides this window first, then opens the hero preview only if it is not already showing;
        /// for a shard the shard table supplies the CardId to preview, and other item types open
        /// nothing.
        /// </summary>
        private void OnClickCardDetail(GameObject _go)
        {
            this.hideWnd();
            if (!GUIWndHeroInfoPreviewNEW.instance.isShow)
            {
                if (item.itemType == EnumItemType.HeroCard)
                {
                    GUIWndHeroInfoPreviewNEW.instance.OpenWnd(item.refId, null);
                }
                else if (item.itemType == EnumItemType.HeroCardShard)
                {
                    HeroCardShard refData = HeroCardShardTable.HeroCardShardsByKey(item.refId);
                    GUIWndHeroInfoPreviewNEW.instance.OpenWnd(refData.CardId, null);
                }
            }
        }

        /// <summary>
        /// A null item returns early, so the previous item and the window's visibility stay as they
        /// were.
        /// </summary>
        public void OpenWnd(ItemReward _item)
        {
            if (_item == null)
            {
                return;
            }
            item = _item;
            this.showWnd();
        }
        /// <summary>
        /// Wraps the bare ref id in a new ItemReward so both overloads share the same show path.
        /// </summary>
        public void OpenWnd(int refId)
        {
            ItemReward tempItem = new ItemReward(refId);
            OpenWnd(tempItem);
        }

        private void SetData()
        {
            if (wndItem != null)
            {
                wndItem.SetItemData(item, true, false, true);
            }
            // The detail button is visible only for hero cards and hero card shards, the two types
            // OnClickCardDetail handles.
            wnd.btnCardDetail.setGameObjEnable(IsCard());

            // Shard and chip types show held over needed, e.g. count 12 with NeedShard 30 gives
            // "12/30"; other types show the count alone.
            if (IsChip())
            {
                if (item.itemType == EnumItemType.HeroCardShard)
                {
                    HeroCardShard refData = HeroCardShardTable.HeroCardShardsByKey(item.refId);
                    wnd.txtItemHave.setLabelTxt(item.count + "/" + refData.NeedShard);
                }
                else if (item.itemType == EnumItemType.EquipChip)
                {
                    EquipChip refData = EquipChipTable.EquipChipsByKey(item.refId);
                    wnd.txtItemHave.setLabelTxt(item.count + "/" + refData.ChipCount);
                }
            }
            else
            {
                wnd.txtItemHave.setLabelTxt(item.count);
            }
            
            // The empty-source tip is shown only when the item lists no produce ids.
            wnd.goNullTips.setGameObjEnable(item.itemRef.ProduceIdListLength == 0);
            RefreshProduceItem();
        }
        private bool IsCard()
        {
            return item.itemType == EnumItemType.HeroCard || item.itemType == EnumItemType.HeroCardShard;
        }
        private bool IsChip()
        {
            return item.itemType == EnumItemType.HeroCardShard || item.itemType == EnumItemType.EquipChip;
        }
        
        private void RefreshProduceItem()
        {
            if (null != wnd.scrollRect)
            {
                // A normalized position of 1 is the top of a vertical scroll view.
                wnd.scrollRect.verticalNormalizedPosition = 1f; // 每次进来都在最前面
            }

            GUIWndSubSourceItem _item = null;
            GUIWndSubSourceItem _wndItem;
            // With 3 produce ids and 5 pooled rows, rows 0 to 2 are refilled and shown and rows 3
            // and 4 are hidden by the next loop; with 7 ids, two new rows are cloned first.
            for (int i = 0; i < item.itemRef.ProduceIdListLength; i++)
            {
                if (i >= _m_lItemWndList.Count)
                {
                    _item = addItemWnd();
                    if (_item == null)
                    {
                        continue;
                    }
                    _m_lItemWndList.Add(_item);
                }
                _wndItem = _m_lItemWndList[i];
                _wndItem.SetData(item.itemRef.ProduceIdList(i));
                _wndItem.showWnd();
            }
            for (int i = item.itemRef.ProduceIdListLength; i < _m_lItemWndList.Count; i++)
            {
                _m_lItemWndList[i].hideWnd();
            }
        }

        /// <summary>
        /// Clones the row template under the viewport and resets its local position and scale so
        /// the parent's layout places it at normal size; the row is shown at once.
        /// </summary>
        private GUIWndSubSourceItem addItemWnd()
        {
            GUIMonoSubSourceItem mItem = GameObject.Instantiate<GUIMonoSubSourceItem>(wnd.monoSourceItem);
            GUIWndSubSourceItem _item = new GUIWndSubSourceItem(mItem);
            _item.wnd.transform.SetParent(wnd.goViewPoint.transform);
            _item.wnd.transform.localPosition = Vector3.zero;
            _item.wnd.transform.localScale = Vector3.one;
            _item.showWnd();
            return _item;
        }
    }

    /// <summary>
    /// One clickable source row, holding its produce record, its icon sprite wrapper and whether
    /// the source is currently available.
    /// </summary>
    public class GUIWndSubSourceItem : _ATALBasicUISubWnd<GUIMonoSubSourceItem>
    {
        private ProduceDoc produceRef;
        WCGGuiWndSprite _m_wSptIcon;
        /// <summary>
        /// Decides both the lock overlay drawn in SetData and whether OnClick navigates.
        /// </summary>
        private bool isUnlock;
        public GUIWndSubSourceItem(GUIMonoSubSourceItem _wnd)
            : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null != wnd.imgIcon)
            {
                _m_wSptIcon = new WCGGuiWndSprite(wnd.imgIcon);
            }

            wnd.btnClick.combineBtnClick(OnClick);
        }
        protected override void _onShowWnd()
        {

        }

        protected override void _onHideWnd()
        {

        }

        /// <summary>
        /// Reset only releases the icon texture, while discard also frees the wrapper and drops the
        /// reference.
        /// </summary>
        protected override void _onReset()
        {
            if (_m_wSptIcon != null)
                _m_wSptIcon.discardTexture();
        }
        protected override void _onDiscard()
        {
            if (_m_wSptIcon != null)
                _m_wSptIcon.discard();

            _m_wSptIcon = null;
        }

        private void OnClick(GameObject _go)
        {
            // For a locked row the check is repeated with true, in place of the false used in
            // SetData, its result is ignored, and no navigation happens.
            if (!isUnlock)
            {
                Singleton<UnlockFunctionMgr>.instance.IsUnlock(produceRef.FunctionType, true);
                return;
            }
            switch (produceRef.ProduceType)
            {
                case EnumProduceType.HeroShop:
                    GUIWndShop.instance.OpenWindow(EnumShopType.HeroShop);
                    break;
                case EnumProduceType.GuildShop:
                    GUIWndShop.instance.OpenWindow(EnumShopType.GuildShop);
                    break;
                case EnumProduceType.MerchantMan:
                    GUIWndShop.instance.OpenWindow(EnumShopType.MerchantMan);
                    break;
                case EnumProduceType.Arena:
                    GUIWndArena.instance.showWnd(null);
                    break;
                case EnumProduceType.WorldMap:
                    GUIWndMain.instance.GoToMainCity(false, true, false, false);
                    break;
                case EnumProduceType.Summon:
                    GUIWndAltar.instance.OpenWnd();
                    break;
                case EnumProduceType.NormalLevel:
                case EnumProduceType.EliteLevel:
                    // For level sources the produce record's Id is the level key; a level that is
                    // not open shows the clearance tip instead of the level window.
                    LevelDoc refData1 = LevelDocTable.LevelDocsByKey(produceRef.Id);
                    if (!Singleton<LevelMgr>.instance.IsOpenLevel(refData1, false))
                    {
                        GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("LevelClearancePreTips"));
                        return;
                    }
                    GUIWndDungeonInfo.instance.OpenLevelWnd(refData1);
                    break;
                case EnumProduceType.RecentlyNormalLevel:
                    // Always opens the current open normal level; SetData forces these rows
                    // unlocked.
                    LevelDoc temp2 = LevelDocTable.LevelDocsByKey(Singleton<LevelMgr>.instance.GetCurrentOpenLevel(EnumDungeonsType.Normal));
                    GUIWndDungeonInfo.instance.OpenLevelWnd(temp2);
                    break;
                case EnumProduceType.WorldMapSearch:
                    // The tutorial trigger is cleared before moving to the main city and centring
                    // the map on the character's position, and the radar is queued to open on the
                    // next frame through the mono task manager rather than in this call.
                    Singleton<TutorialMgr>.instance.needTriggerTutorial = false;
                    GUIWndMain.instance.GoToMainCity(false, true, false, false);
                    Singleton<WorldMapMgr>.instance.GoToCoordinate(Singleton<CharacterMgr>.instance.Pos, false, true, false, 1);
                    ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(GUIWndRadar.instance.OpenWindow));
                    break;
                case EnumProduceType.RecycleBin:
                    GUIWndBuildingRecycle.instance.OpenWnd(RecycleType.HeroDecomposition);
                    break;
                case EnumProduceType.Diamond:
                    GUIWndRechargeShop.instance.showWnd(null);
                    break;
                case EnumProduceType.Guildplay:
                    GUIWndGuild.instance.OpenGuildWnd(GuildTogType.GuildInfo);
                    break;
                case EnumProduceType.SpaceTimeActivity:
                    DateTime currentTime = TimeUtil.GetCurrentTimeByClient();
                    // The activity is looked up under key 8 in activityDic; a missing entry or a
                    // client time outside its begin to end range shows the same error tip.
                    int activityType = 8;
                    ActivityGroup activity = null;
                    if (Singleton<ActivityMgr>.instance.activityDic.ContainsKey(activityType))
                    {
                        activity = Singleton<ActivityMgr>.instance.activityDic[activityType];
                        if (currentTime < activity.beginTime || currentTime > activity.endTime)
                        {
                            GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("ErrorSummon_1"));
                            return;
                        }
                        GUIWndActivityAltar.instance.OpenWnd(activity);
                    }
                    else
                    {
                        GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("ErrorSummon_1"));
                        return;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Lock state is first taken from the function-open record of the produce record's function
        /// type, cast to sbyte for the key; level sources then replace it with the level's open
        /// state and relabel the name with chapter id and level number, and recent-level sources
        /// are forced unlocked.
        /// </summary>
        public void SetData(int _produceId)
        {
            produceRef = RefData.ProduceDocTable.ProduceDocsByKey(_produceId);
            wnd.txtName.setLabelTxt(SLGLanguageSqlite.instance.GetLanguage(produceRef.Desc));
            FunctionOpenDoc funRef = FunctionOpenDocTable.FunctionOpenDocsByKey((sbyte)produceRef.FunctionType);
            isUnlock = Singleton<UnlockFunctionMgr>.instance.IsUnlock(funRef.FunctionType, false);

            switch (produceRef.ProduceType)
            {
                case EnumProduceType.NormalLevel:
                case EnumProduceType.EliteLevel:
                    LevelDoc refData1 = LevelDocTable.LevelDocsByKey(produceRef.Id);
                    isUnlock = Singleton<LevelMgr>.instance.IsOpenLevel(refData1, false);
                    wnd.txtName.setLabelTxt(SLGLanguageSqlite.instance.
                        getLanguage(produceRef.Desc, ChapterDocTable.ChapterDocsByKey(refData1.SceneChapterId).Id, refData1.LevelNum));
                    break;
                case EnumProduceType.RecentlyNormalLevel:
                    isUnlock = true;
                    break;
                default:
                    break;
            }
            // The overlay uses the final value after the level overrides, not the function-open
            // result.
            wnd.goLock.setGameObjEnable(!isUnlock);
        }

    }
}
