/*
 * Decides whether each game feature is unlocked, using rows of FunctionOpenDocTable and state held
 * by other managers, and plays a queued four-step animation when a feature opens. Init builds the
 * list of rows to watch and records features that are already open, so they are not animated
 * again. IsUnlock evaluates one row, and ShowUnlock pushes the results onto the main window.
 * ShowUnlock with a GameObject either disables that object or queues an entry through
 * AddUnlockTask. The nested DisplayUnlockTask then runs each frame, taking entries from unlockList
 * by curUnlockIndex and adding each finished type to unlockDisplayList, the shared record that
 * AddUnlockTask checks to skip repeats.
 */
using UnityEngine;
using UnityEngine.UI;
using SLGGame.RefData;
using GarvaFen;
using System.Collections.Generic;
using System;
namespace SLGGame{
	/// <summary>
	/// Unlock function manager.
	/// 功能解锁条件管理
	/// </summary>
    public class UnlockFunctionMgr : Singleton<UnlockFunctionMgr>
    {
        /// <summary>
        /// Effect object for the current animation step. ClearSfxMono returns it to the ManekiMgr
        /// cache under curSfxID before InitSfxMono pops the next one.
        /// </summary>
        private WCGSfxMono unlockSfxMono;
        /// <summary>
        /// RectTransform of unlockSfxMono with both anchors at zero, so the anchoredPosition set by
        /// RefreshUnlockSfx is measured from the bottom-left corner of the NOTICE layer. It is null
        /// until InitSfxMono first runs, so RefreshUnlockSfx and GetDelatVec need that call first.
        /// </summary>
        private RectTransform unlockRect;

        /// <summary>
        /// 点击按钮触发的解锁效果列表
        /// </summary>
        private List<int> unlockDisplayList = new List<int>();
        /// <summary>
        /// 根据游戏流程检查的解锁条件列表
        /// </summary>
        private List<FunctionOpenDoc> checkUnlockList;
        /// <summary>
        /// Queue read by DisplayUnlockTask. Entries stay in it after they play and are cleared only
        /// when AddUnlockTask starts a new run from idle.
        /// </summary>
        private List<DisplayUnlockObj> unlockList = new List<DisplayUnlockObj>();
        /// <summary>
        /// Types that are queued or playing, used to drop duplicate AddUnlockTask calls. The task
        /// removes a type when its animation finishes, or clears them all if the target object
        /// disappears.
        /// </summary>
        private List<EnumFunctionType> unlockTypeList = new List<EnumFunctionType>();
        /// <summary>
        /// Index of the entry playing in unlockList. -1 means no DisplayUnlockTask is running, and
        /// AddUnlockTask uses this to decide whether to start one.
        /// </summary>
        private int curUnlockIndex = -1; //解锁效果

        /// <summary>
        /// Scratch buffer refilled by IsUnlock on each SpecialActivity check; only its count is
        /// read here.
        /// </summary>
        private List<ActivityGroup> activityList = new List<ActivityGroup>();//所有参加的活动

        /// <summary>
        /// When true, and the main UI is not hidden, every feature counts as already displayed and
        /// ShowUnlock shows all buttons as open. ShowUnlock(true) flips it and saves it under
        /// UnlockAllState.
        /// </summary>
        public bool UnlockAll;
        private string UnlockAllState = "UnlockAlState";

        /// <summary>
        /// Set true by every DisplayUnlockTask constructor, and set false when the queue finishes
        /// or its target object is lost.
        /// </summary>
        public bool isUnlocking = false;
        /// <summary>
        /// Guide-task chapter at the last main-window refresh. ShowUnlock compares against it to
        /// tell whether a chapter unlock should play.
        /// </summary>
        public int curChapterLevel = 0;

        /// <summary>
        /// Cache key of unlockSfxMono, built by mergeInt from the same pair passed to popCacheGo.
        /// Zero means there is nothing to return to the cache.
        /// </summary>
        private long curSfxID;

        /// <summary>
        /// Gate for ShowUnlock(bool): set by Init, reset by Discard and ClearData.
        /// </summary>
        private bool isInit = false;

        /// <summary>
        /// Handle of the one-shot sound from step 1 of the animation. Any earlier positive handle
        /// is stopped before a new sound plays.
        /// </summary>
        public long sfxAudio = 0;

        /// <summary>
        /// Empties the queues and the unlock record and drops checkUnlockList, so the next Init
        /// rebuilds it from the table. Unlike ClearData, this keeps the display and queue lists
        /// allocated.
        /// </summary>
        public void Discard()
        {
            unlockDisplayList.Clear();
            checkUnlockList.Clear();
            checkUnlockList = null;
            unlockList.Clear();
            unlockTypeList.Clear();
            curUnlockIndex = -1;
            isInit = false;
        }

        //初始化状态
        //初始刷新一次
        public void Init()
        {
            // UnlockAll is reloaded from local storage on every Init, not only the first.
            UnlockAll = LocalSave.GetBool(UnlockAllState);
            // The watch list is built once per lifetime of checkUnlockList; later Init calls skip
            // straight to the recheck below.
            if (checkUnlockList == null)
            {
                checkUnlockList = new List<FunctionOpenDoc>();
                for (int i = 0; i < FunctionOpenDocTable.Count; i++)
                {
                    FunctionOpenDoc doc = FunctionOpenDocTable.FunctionOpenDocs(i);
                    // Rows with State 99 are checked only here: if already open they are recorded
                    // as displayed. They never enter the watch list, so ShowUnlock and
                    // PlayAllUnlock never touch them. Rows with State 0 are ignored entirely.
                    if(doc.State == 99)
                    {
                        if (IsUnlock(doc.FunctionType))
                        {
                            SetDisplay(doc.FunctionType);
                        }
                    }
                    else
                    {
                        if (doc.State != 0)
                        {
                            checkUnlockList.Add(doc);
                        }
                    }
                }
            }
            // Every watched feature already open at init is marked as displayed, so AddUnlockTask
            // will not animate it later. Only features that open after this point get the
            // animation.
            foreach (FunctionOpenDoc doc in checkUnlockList)
            {
                if (IsUnlock(doc.FunctionType))
                {
                    SetDisplay(doc.FunctionType);
                }
            }

            // Snapshot taken so the first ShowUnlock plays a chapter unlock only if the chapter
            // advances after init.
            curChapterLevel = Singleton<TaskNewMgr>.instance.curGuideTaskChapter;
            isInit = true;
        }

        /// <summary>
        /// Returns the raw LimitLevel of the row keyed by the type. Its meaning depends on the
        /// row's LimitType: a level, a building id, a tutorial id, an encoded chapter and so on.
        /// </summary>
        public int GetLimitLevel(EnumFunctionType _type)
        {
            FunctionOpenDoc doc = FunctionOpenDocTable.FunctionOpenDocsByKey((sbyte)_type);
            return doc.LimitLevel;
        }

        //检查是否达到解锁条件
        public bool IsUnlock(EnumFunctionType _type, bool _pop = false) 
        {
            // Checks run in this order. A missing row means open. A hidden main UI closes
            // everything except tutorial-gated rows, and tutorial-gated rows are open when
            // tutorials are switched off. Then the LimitType test runs, then a time-window check
            // for activity types. _pop lets the tests show a tip message when the feature is
            // closed.
            bool isUnlock = true;
            if (!FunctionOpenDocTable.ContainsKey((sbyte)_type))
            {
                return true;
            }

            FunctionOpenDoc doc = FunctionOpenDocTable.FunctionOpenDocsByKey((sbyte)_type);

            if (Singleton<TutorialMgr>.instance.hideMainUI && (doc.LimitType != EnumLimitType.Tutorial))
            {
                return false;
            }
            else if (!Singleton<TutorialMgr>.instance.tutorialToggle && doc.LimitType == EnumLimitType.Tutorial)
            {
                // Recording the type here means AddUnlockTask will not animate a tutorial-gated
                // feature when tutorials are off.
                SetDisplay(_type);
                return true;
            }

            //特殊活动有很多个子活动
            if (_type == EnumFunctionType.SpecialActivity)
            {
                // SpecialActivity needs at least one non-daily activity in ActivityMgr before its
                // LimitType is even tested.
                activityList.Clear();

                foreach (var activityPair in Singleton<ActivityMgr>.instance.activityDic)
                {
                    if (activityPair.Value.refActivity.IsDailyActivity)
                        continue;
                    activityList.Add(activityPair.Value);

                }
                if (activityList.Count == 0)
                {
                    return false;
                }
            }
            else if (_type == EnumFunctionType.RoadTodConquest && !SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.HasRoadToConquestTask())
            {
                return false;
            }

            switch (doc.LimitType)
            {
                case EnumLimitType.Player:
                    // Player and Castle rows compare LimitLevel as a level and pass _pop through
                    // to the CharacterMgr check.
                    isUnlock = Singleton<CharacterMgr>.instance.CheckConsumeLevel(doc.LimitLevel, _pop);
                    break;
                case EnumLimitType.Castle:
                    isUnlock = Singleton<CharacterMgr>.instance.CheckConsumeCastleLevel(doc.LimitLevel, _pop);
                    break;
                case EnumLimitType.Building:
                    // For Building rows, LimitLevel holds a building reference id. The same id is
                    // used to look up the building name for the tip.
                    isUnlock = Singleton<CityBuildModel>.instance.IsHaveBuildingByRefdataId(doc.LimitLevel);
                    if (!isUnlock && _pop)
                    {
						SLGLanguageSqlite lang = SLGLanguageSqlite.instance;
                        BuildingInfo info = BuildingInfoTable.BuildingInfosByKey(doc.LimitLevel);
						string template = lang.GetLanguage(info.BuildingName);
                        SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("NeedBuildingConstruction", template));
                    }
                    break;
                case EnumLimitType.Tutorial:
                    //教程模式是Long型ID对应的解锁条件
                    isUnlock = Singleton<TutorialMgr>.instance.GetTutorialInfo(doc.LimitLevel);
                    break;
                case EnumLimitType.Chapter:
                    // LimitLevel packs a chapter and a reward flag. For 302: chapter 3, non-zero
                    // remainder, so it opens in chapter 3 once the guide reward is received, or in
                    // any later chapter. For 300: chapter 3, remainder zero, so in chapter 3 it is
                    // open only while that reward is not received; later chapters are always open.
                    int limitChapterlevel = doc.LimitLevel / 100;
                    bool isRecieved = doc.LimitLevel % 100 != 0;
                    isRecieved = isRecieved ? (Singleton<TaskNewMgr>.instance.recGuideTaskReward == TaskStatusType.Recieved) : (Singleton<TaskNewMgr>.instance.recGuideTaskReward != TaskStatusType.Recieved);
                    isUnlock = (Singleton<TaskNewMgr>.instance.curGuideTaskChapter == limitChapterlevel && isRecieved) || Singleton<TaskNewMgr>.instance.curGuideTaskChapter > limitChapterlevel;
                    break;
                case EnumLimitType.Terrain:
                    // Terrain rows count unlocked terrains and Power rows compare character power;
                    // both open when the value equals LimitLevel.
                    isUnlock = Singleton<CityMapModel>.instance.GetUnlockTerrainsNum() >= doc.LimitLevel;
                    break;
                case EnumLimitType.Power:
                    isUnlock = Singleton<CharacterMgr>.instance.Power >= doc.LimitLevel;
                    break;
                case EnumLimitType.Activity:
                    {
                        // Activity rows ignore their own LimitLevel and use the castle level from
                        // the row keyed 29. Failing that check returns at once, which skips the
                        // display record below.
                        FunctionOpenDoc doc2 = FunctionOpenDocTable.FunctionOpenDocsByKey((sbyte)29);
                        if (!Singleton<CharacterMgr>.instance.CheckConsumeCastleLevel(doc2.LimitLevel, _pop))
                        {
                            if (_pop)
                            {
                                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(
                                    SLGLanguageSqlite.instance.GetLanguage("ErrorSummon_1"));
                            }
                            return false;
                        }
                    }
                    break;
                default:
                    break;
            }

            //放到显示列表里
            if(isUnlock && doc.State == 2)
            {
                SetDisplay(_type);
            }

            // For these activity types, the LimitType result is replaced by the time-window check.
            // This happens after the display record above has already been made.
            switch (_type)
            {
                case EnumFunctionType.ActivityInfernal:
                case EnumFunctionType.ActivitySingle:
                case EnumFunctionType.ActivityHunt:
                case EnumFunctionType.ActivityResource:
                case EnumFunctionType.ActivityVisit:
                case EnumFunctionType.ActivityPubTask:
                case EnumFunctionType.ActivityMerit:
                case EnumFunctionType.ActivityAltar:
				case EnumFunctionType.ActivityFestivalExchange:
				case EnumFunctionType.ActivityFestivalShop:
                    isUnlock = IsUnlockActivity(_type,_pop);
                    break;
            }
            return isUnlock;
        }

        //检查该活动是否在活动池中
        public bool IsUnlockActivity(EnumFunctionType _type, bool _pop = false)
        {
            // Reaching the end means the activity exists and is inside its window, so the result
            // there is always true.
            bool isUnlock = true;

            DateTime currentTime = TimeUtil.GetCurrentTimeByClient();
            // Types outside the switch keep id 0 and then pass only if activityDic holds the key
            // 0.
            int activityId = 0;
            ActivityGroup activityGroup = null;

            #region 获取解锁的类型
            switch (_type)
            {
                case EnumFunctionType.ActivityInfernal:
                    activityId = 1;
                    break;
                case EnumFunctionType.ActivitySingle:
                    activityId = 2;
                    break;
                case EnumFunctionType.ActivityHunt:
                    activityId = 3;
                    break;
                case EnumFunctionType.ActivityResource:
                    activityId = 4;
                    break;
                case EnumFunctionType.ActivityVisit:
                    activityId = 5;
                    break;
                case EnumFunctionType.ActivityPubTask:
                    activityId = 6;
                    break;
                case EnumFunctionType.ActivityMerit:
                    activityId = 7;
                    break;
                case EnumFunctionType.ActivityAltar:
                    activityId = 8;
                    break;
                case EnumFunctionType.ActivityFestivalExchange:
                    activityId = 9;
                    break;
				case EnumFunctionType.ActivityFestivalShop:
					activityId = 10;
					break;
			}
            #endregion

            //检查时间段
            if (Singleton<ActivityMgr>.instance.activityDic.ContainsKey(activityId))
            {
                activityGroup = Singleton<ActivityMgr>.instance.activityDic[activityId];
                // Both bounds are inclusive: a current time equal to beginTime or endTime still
                // counts as open.
                if (currentTime < activityGroup.beginTime || currentTime > activityGroup.endTime)
                {
                    if (_pop)
                    {
                        SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(
                            SLGLanguageSqlite.instance.GetLanguage("ErrorSummon_1"));
                    }
                    return false;
                }
            }
            else
            {
                if (_pop)
                {
                    SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(
                            SLGLanguageSqlite.instance.GetLanguage("ErrorSummon_1"));
                }
                return false;
            }
            
            return isUnlock;
        }

        //是否已经有解锁动画
        public bool GetHadDisplay(EnumFunctionType _type)
        {
            // UnlockAll makes every type count as displayed, except while the main UI is hidden.
            // This also stops AddUnlockTask from queuing animations unless _special is passed.
            if (UnlockAll && !Singleton<TutorialMgr>.instance.hideMainUI)
            {
                return true;
            }
            // The list is null after ClearData until SetDisplay recreates it. In that state, apart
            // from UnlockAll, nothing counts as displayed.
            if (unlockDisplayList != null)
            {
                return unlockDisplayList.Contains((int)_type);
            }
            return false;
        }

        //放入显示解锁动画的队列
        public void SetDisplay(EnumFunctionType _type)
        {
            // Recreated lazily after ClearData. Duplicates are ignored, so each type appears once.
            if (unlockDisplayList == null)
            {
                unlockDisplayList = new List<int>();
            }
            if (!unlockDisplayList.Contains((int)_type))
            {
                unlockDisplayList.Add((int)_type);
            }
        }

        /// <summary>
        /// Replays the watched rows in table order on the main window, removing each from the
        /// display record first. count limits how many rows are handled: with count 3, only the
        /// first three rows are processed and the rest are skipped; -1 handles them all.
        /// </summary>
        public void PlayAllUnlock(int count = -1)
        {
            bool _showItself = true;
            int curAdd = 0;
            foreach (FunctionOpenDoc doc in checkUnlockList)
            {
                // The button itself is shown only while the main UI is visible, and never for the
                // six types listed below.
                _showItself = !Singleton<TutorialMgr>.instance.hideMainUI;
                switch (doc.FunctionType)
                {
                    case EnumFunctionType.BuildingShop:
                    case EnumFunctionType.Dungeon:
                    case EnumFunctionType.Hero:
                    case EnumFunctionType.GuideTask:
                    case EnumFunctionType.Backpack:
                    case EnumFunctionType.Team:
                        _showItself = false;
                        break;

                }
                curAdd++;
                if (count == -1 || curAdd <= count)
                {
                    unlockDisplayList.Remove((int)doc.FunctionType);
                    SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.DisplayUnlock(doc.FunctionType, _showItself, true);
                }
            }
        }

        /// <summary>
        /// Returns the effect only when curSfxID is set, since the cache key must match what
        /// popCacheGo was given.
        /// </summary>
        private void ClearSfxMono()
        {
            if (null != this.unlockSfxMono && curSfxID != 0)
            {
                Singleton<ManekiMgr>.instance.AddToCache(curSfxID, unlockSfxMono);
                this.unlockSfxMono = null;
            }
        }

        /// <summary>
        /// Swaps in the effect for animation step index, keyed by 114 + index (DisplayUnlockTask
        /// passes 1 to 4). It parents the effect to the NOTICE layer and resets its anchors, scale
        /// and position. Step 1 also restarts the unlock sound.
        /// </summary>
        public void InitSfxMono(int index = 1)
        {
            ClearSfxMono();
            if (null == this.unlockSfxMono)
            {
                unlockSfxMono = Singleton<ManekiMgr>.instance.popCacheGo(6000, 114 + index, 1);
                curSfxID = GarvaFen.ALCommon.mergeInt(6000, 114 + index);
                unlockSfxMono.transform.SetParent(Singleton<WCGGame>.instance.mainCamera.getLayerTransform(EALUIWndLayer.NOTICE));
                unlockRect = WCGCommon.AddMissingComponent<RectTransform>(unlockSfxMono);
                unlockRect.anchorMin = Vector2.zero;
                unlockRect.anchorMax = Vector2.zero;
                unlockRect.localScale = Vector3.one;
                unlockSfxMono.transform.localPosition = Vector3.zero;

                if(index == 1)
                {
                    if (sfxAudio > 0)
                    {
                        Singleton<PlayAudioMgr>.instance.stopClip(sfxAudio, false);
                        // -1 is not positive, so a later call will not try to stop this handle
                        // again. The handle is overwritten immediately anyway.
                        sfxAudio = -1;
                    }
                    sfxAudio = Singleton<PlayAudioMgr>.instance.playOneShotClip(20124, null, Vector3.zero);

                }

            }
        }

        /// <summary>
        /// Requires InitSfxMono to have run. The vector is an anchored position from the
        /// bottom-left of the NOTICE layer.
        /// </summary>
        public void RefreshUnlockSfx(Vector2 _vec)
        {
            unlockRect.anchoredPosition = _vec;
        }

        /// <summary>
        /// Offsets a point by half the effect's size. For example, (500, 300) with a 200 by 100
        /// effect gives (400, 250), so a corner-based position lands centred on the point.
        /// </summary>
        public Vector2 GetDelatVec(Vector2 _vec)
        {
            return _vec - unlockRect.rect.size / 2;
        }

        public void RefreshUnlockSfxState(bool _show)
        {
            if (null != this.unlockSfxMono)
            {
                GarvaFen.ALUGUICommon.setGameObjEnable(unlockSfxMono.gameObject, _show);
            }
        }

        /// <summary>
        /// StartListen and EndListen are meant as a pair. While registered, each UPDATE_STAGE_VIEW
        /// message may refresh the main window's unlock state.
        /// </summary>
        public void StartListen()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_STAGE_VIEW, new MsgCallBack(UpdateWindow));
        }

        public void EndListen()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_STAGE_VIEW, new MsgCallBack(UpdateWindow));
        }

        private void UpdateWindow(object _obj)
        {
            // Refreshes only when the main window's UI name is the top of the UI context stack.
            if (string.Compare(SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.UIName, SlgUIMgr.instance.UiContext.Peek()) == 0)
            {
                ShowUnlock(false);
            }
        }

        /// <summary>
        /// Refreshes the main window: plays a chapter unlock if the chapter grew, then sets each
        /// watched feature's button to open or closed. Does nothing before Init. Passing true first
        /// toggles and saves UnlockAll.
        /// </summary>
        public void ShowUnlock(bool _showAll = false)
        {
            if (!isInit)
            {
                return;
            }
            if (_showAll)
            {
                UnlockAll = !UnlockAll;
                Debug.Log("当前解锁状态为： " + UnlockAll);
                LocalSave.SetBool(UnlockAllState, UnlockAll);
            }

            // Any exception during the refresh is swallowed, so a failure leaves the main window
            // partly updated with no report.
            try
            {
                if (null != SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance &&
                    null != SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.wnd &&
                   SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.wnd.gameObject.activeSelf)
                {
                    // The comparison happens before the snapshot is updated, so one chapter
                    // advance plays once.
                    SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.DisplayChapterUnlock(curChapterLevel < Singleton<TaskNewMgr>.instance.curGuideTaskChapter);
                    curChapterLevel = Singleton<TaskNewMgr>.instance.curGuideTaskChapter;

                    SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.RefreshAnimMainSample(true, false);

                    bool isUnlock = false;
                    bool toShow = false;
                    foreach (FunctionOpenDoc doc in checkUnlockList)
                    {
                        toShow = !Singleton<TutorialMgr>.instance.hideMainUI;
                        if (UnlockAll && !Singleton<TutorialMgr>.instance.hideMainUI)
                        {
                            SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.DisplayUnlock(doc.FunctionType, toShow, true);
                        }
                        else
                        {
                            isUnlock = GetHadDisplay(doc.FunctionType);
                            // Other types are re-tested on every refresh. SpecialActivity and
                            // RoadTodConquest are re-tested only if not yet recorded; once
                            // recorded, they stay shown as open even if their activity or task is
                            // gone.
                            if (!(doc.FunctionType == EnumFunctionType.SpecialActivity || doc.FunctionType == EnumFunctionType.RoadTodConquest) || !isUnlock)
                            {
                                isUnlock = IsUnlock(doc.FunctionType);
                            }

                            SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.DisplayUnlock(doc.FunctionType, toShow, isUnlock);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles a single button. If the feature is closed, the button is greyed or disabled now.
        /// If open, an animation is queued that restores the button on step 4. When the type is
        /// already recorded as displayed, AddUnlockTask returns early and the restore action is not
        /// run from here.
        /// </summary>
        public void ShowUnlock(EnumFunctionType _type, GameObject _go)
        {
            bool isUnlock = IsUnlock(_type);
            bool isButton = false;
            bool isGrayImage = false;
            switch (_type)
            {
                // Manual is greyed and un-greyed through its Image; all other types are enabled or
                // disabled as GameObjects.
                case EnumFunctionType.Manual:
                    isGrayImage = true;
                    break;
                default:
                    break;
            }
            if (isUnlock)
            {
                Action show = new Action(delegate
                {
                    if (isGrayImage)
                    {
                        var img = _go.GetComponent<Image>();
                        if (null != img)
                        {
                            SLGGameCommonInfo.disgrayImage(img);
                        }
                    }
                    else if (isButton)
                    {
						GarvaFen.ALUGUICommon.setButtonEnable(_go);
					}
                    else
                    {
						GarvaFen.ALUGUICommon.setGameObjEnable(_go);
					}
                });

                Rect rect = GarvaFen._AALMonoMain.instance.uiRootRectTrans.rect;

                // Animation start point is the centre of the UI root rect, e.g. (960, 540) for a
                // 1920 by 1080 root.
                Vector3 to = rect.size / 2;

                Vector3 btnPos = TransitionUtil.GetScreenPoint(_go.transform.position, true);

                RectTransform tran = _go.GetComponent<RectTransform>();

                if (null != tran)
                {
                    // Moves the point from the pivot to the rect centre. A 100-wide button with
                    // pivot x 0 gets +50; with pivot x 0.5 it gets 0.
                    btnPos = new Vector3(btnPos.x + (0.5f - tran.pivot.x) * tran.rect.width, btnPos.y + (0.5f - tran.pivot.y) * tran.rect.height, btnPos.z);
                }

                // Start is the screen centre and end is the button, so the effect flies toward the
                // button in step 3.
                AddUnlockTask(_type, _go, to, btnPos, show);
            }
            else
            {
                if (isGrayImage)
                {
                    var img = _go.GetComponent<Image>();
                    if (null != img)
                    {
                        SLGGameCommonInfo.grayImage(img);
                    }
                }
                else if (isButton)
                {
					GarvaFen.ALUGUICommon.setButtonDisable(_go);
				}
                else
                {
					GarvaFen.ALUGUICommon.setGameObjDisable(_go);
				}
            }
        }
        
        /// <summary>
        /// Drops the unlock record and the queue but keeps checkUnlockList, so the next Init reuses
        /// the watch list and re-records already-open features.
        /// </summary>
        public void ClearData()
        {
            if (unlockDisplayList != null)
            {
                unlockDisplayList.Clear();
                unlockDisplayList = null;
            }
            if (unlockList != null)
            {
                unlockList.Clear();
                unlockList = null;
            }
            curUnlockIndex = -1;
            isInit = false;
        }

        /// <summary>
        /// Queues one animation. It is skipped when the type is already recorded as displayed
        /// (unless _special) or already queued. When idle, old finished entries are cleared and a
        /// new DisplayUnlockTask starts. When a run is in progress, the entry is appended and
        /// picked up after the current one.
        /// </summary>
        public void AddUnlockTask(EnumFunctionType _type, GameObject _go, Vector3 _from, Vector3 _to, Action _finishAction, bool _special = false)
        {
            if (!_special && GetHadDisplay(_type))
            {
                return;
            }
            if (unlockTypeList.Contains(_type))
            {
                return;
            }
            unlockTypeList.Add(_type);
            if (unlockList == null)
            {
                unlockList = new List<DisplayUnlockObj>();
            }
            bool start = curUnlockIndex == -1;
            if (start)
            {
                unlockList.Clear();
            }
            unlockList.Add(new DisplayUnlockObj(_type, _go, _from, _to, _finishAction));
            if (start)
            {
                ALMonoTaskMgr.instance.addMonoTask(new DisplayUnlockTask());
            }
        }

        /// <summary>
        /// Frame-driven player for the queue, timed with unscaled time so Time.timeScale does not
        /// affect it. Each entry goes through four steps: step 1 lasts 1.5 s with the unlock window
        /// shown; step 2 lasts 0.5 s with that window hidden; step 3 lasts limitTime while the
        /// effect moves from start to end; step 4 lasts 0.5 s after enabling the target and running
        /// its finish action. The task re-adds itself as a next-frame task until the queue empties.
        /// </summary>
        protected class DisplayUnlockTask : _IALBaseMonoTask
        {
            private DisplayUnlockObj unlockObj;

            private bool hasTask;
            /// <summary>
            /// Records whether deal hid the tutorial window, so it is shown again only in that
            /// case.
            /// </summary>
            private bool hadHideTutorial = false;

            /// <summary>
            /// step runs from 1 to 4. stepLimitTime is the current step's duration, and limitTime
            /// is the step-3 flight time derived from minSpeed.
            /// </summary>
            private int step;
            private float minSpeed;
            private float limitTime;
            private float stepLimitTime;

            public DisplayUnlockTask()
            {
                hasTask = false;
                _m_fProcessTime = 0f;
                // Only a task started from idle takes the queue. A task built while another is
                // running sets nothing up and does nothing in deal, though it still sets
                // isUnlocking.
                if (Singleton<UnlockFunctionMgr>.instance.unlockList != null && Singleton<UnlockFunctionMgr>.instance.unlockList.Count > 0 && Singleton<UnlockFunctionMgr>.instance.curUnlockIndex == -1)
                {
                    step = 1;
                    stepLimitTime = 1.5f;
                    Singleton<UnlockFunctionMgr>.instance.curUnlockIndex = 0;
                    unlockObj = Singleton<UnlockFunctionMgr>.instance.unlockList[0];
                    hasTask = true;
                    // minSpeed is chosen so covering the start point's distance from the origin
                    // takes 0.5 s. With the start at (960, 540) it is about 2203 units per second,
                    // so a 1101-unit flight lasts about 0.5 s.
                    minSpeed = Mathf.Sqrt(unlockObj.from.x * unlockObj.from.x + unlockObj.from.y * unlockObj.from.y) / 0.5f;
                    limitTime = Singleton<WorldMapResource>.instance.GetDistance(unlockObj.from, unlockObj.to) / minSpeed;

                    Singleton<UnlockFunctionMgr>.instance.InitSfxMono(step);

                    SlgUIMgr.instance.PopAdditionUI();
                    SLGBasicUIWnd<GUIWndBtnUnLock, GUIMonoBtnUnLock>.instance.showWnd();
                    SLGBasicUIWnd<GUIWndBtnUnLock, GUIMonoBtnUnLock>.instance.RefreshFunc(unlockObj.type);
                    // The blank mask deal() shows, loaded here: no window may have opened it yet.
                    SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.load(null);
                }
                Singleton<UnlockFunctionMgr>.instance.isUnlocking = true;
            }

            /// <summary>
            /// Seconds elapsed in the current step, reset at each step change and for each new
            /// entry.
            /// </summary>
            private float _m_fProcessTime = 0f;

            public void deal()
            {
                // Unity's overloaded null check also treats a destroyed target as null, which
                // sends control to the reset branch below.
                if (hasTask && unlockObj != null && null != unlockObj.go)
                {
                    if (Singleton<WCGGame>.instance.isInTutorial && !hadHideTutorial)
                    {
                        hadHideTutorial = true;
                        Singleton<TutorialMgr>.instance.HideTutorialWnd(false);
                    }
                    // The mask is re-enabled every frame while an entry plays. It is turned off
                    // when the queue ends or is dropped.
                    GarvaFen.ALUGUICommon.setGameObjEnable(SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.wnd.gameObject, true);
                    _m_fProcessTime += Time.unscaledDeltaTime;
                    Singleton<UnlockFunctionMgr>.instance.RefreshUnlockSfxState(true);
                    if (_m_fProcessTime < stepLimitTime)
                    {
                        if (step == 3)
                        {
                            // Lerp clamps its factor to 1, so the effect stops exactly at the end
                            // point if a frame overshoots.
                            Singleton<UnlockFunctionMgr>.instance.RefreshUnlockSfx(Vector3.Lerp(unlockObj.from, unlockObj.to, _m_fProcessTime / limitTime));
                        }
                        ALMonoTaskMgr.instance.addNextFrameTask(this);
                    }
                    else
                    {
                        if (step < 4)
                        {
                            step++;
                            _m_fProcessTime = 0;
                            if (step == 3)
                            {
                                stepLimitTime = limitTime;
                            }
                            else
                            {
                                stepLimitTime = 0.5f;
                            }

                            Singleton<UnlockFunctionMgr>.instance.InitSfxMono(step);

                            if (step == 2)
                            {
                                // The unlock window stays visible for step 1 only.
                                SLGBasicUIWnd<GUIWndBtnUnLock, GUIMonoBtnUnLock>.instance.hideWnd();
                            }
                            else if (step == 4)
                            {
                                // At the start of step 4 the target is enabled and finishAction
                                // runs once, then is cleared. The effect is pinned to the end
                                // point.
                                GarvaFen.ALUGUICommon.setGameObjEnable(unlockObj.go);
                                if (unlockObj.finishAction != null)
                                {
                                    unlockObj.finishAction();
                                    unlockObj.finishAction = null;
                                }

                                Singleton<UnlockFunctionMgr>.instance.RefreshUnlockSfx(unlockObj.to);
                            }
                            ALMonoTaskMgr.instance.addNextFrameTask(this);
                        }
                        else
                        {
                            Singleton<UnlockFunctionMgr>.instance.RefreshUnlockSfx(unlockObj.to);

                            Singleton<UnlockFunctionMgr>.instance.RefreshUnlockSfxState(false);
                            // Finishing an entry advances the cursor, records the type as
                            // displayed and frees it for requeuing. Entries appended meanwhile are
                            // found by the count check that follows.
                            Singleton<UnlockFunctionMgr>.instance.curUnlockIndex++;
                            Singleton<UnlockFunctionMgr>.instance.SetDisplay(unlockObj.type);
                            Singleton<UnlockFunctionMgr>.instance.unlockTypeList.Remove(unlockObj.type);
                            if (Singleton<UnlockFunctionMgr>.instance.unlockList != null && Singleton<UnlockFunctionMgr>.instance.unlockList.Count > Singleton<UnlockFunctionMgr>.instance.curUnlockIndex)
                            {
                                step = 1;
                                stepLimitTime = 1.5f;
                                unlockObj = Singleton<UnlockFunctionMgr>.instance.unlockList[Singleton<UnlockFunctionMgr>.instance.curUnlockIndex];
                                hasTask = true;
                                _m_fProcessTime = 0f;
                                minSpeed = Mathf.Sqrt(unlockObj.from.x * unlockObj.from.x + unlockObj.from.y * unlockObj.from.y) / 0.5f;
                                limitTime = Singleton<WorldMapResource>.instance.GetDistance(unlockObj.from, unlockObj.to) / minSpeed;

                                Singleton<UnlockFunctionMgr>.instance.InitSfxMono(step);

                                SLGBasicUIWnd<GUIWndBtnUnLock, GUIMonoBtnUnLock>.instance.showWnd();
                                SLGBasicUIWnd<GUIWndBtnUnLock, GUIMonoBtnUnLock>.instance.RefreshFunc(unlockObj.type);
                                ALMonoTaskMgr.instance.addNextFrameTask(this);
                            }
                            else
                            {
                                GarvaFen.ALUGUICommon.setGameObjEnable(SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.wnd.gameObject, false);

                                if (hadHideTutorial)
                                {
                                    Singleton<TutorialMgr>.instance.ShowTutorialWnd(false, true);
                                }

                                // Back to idle: the next AddUnlockTask clears the played entries
                                // and starts a fresh task.
                                Singleton<UnlockFunctionMgr>.instance.curUnlockIndex = -1;
                                hasTask = false;                                
                                Singleton<UnlockFunctionMgr>.instance.isUnlocking = false;
                            }
                        }
                    }
                }
                else if (hasTask)
                {
                    // The target object is gone: drop the queue and restore the idle state.
                    hasTask = false;
                    // Unlike normal completion, this leaves unlockList untouched and does not
                    // record the type as displayed, so a later request for the same type can queue
                    // it again.
                    Singleton<UnlockFunctionMgr>.instance.RefreshUnlockSfxState(false);
                    SLGBasicUIWnd<GUIWndBtnUnLock, GUIMonoBtnUnLock>.instance.hideWnd();
                    GarvaFen.ALUGUICommon.setGameObjEnable(SLGBasicUIWnd<GUIWndBlankMask, GUIMonoBlankMask>.instance.wnd.gameObject, false);
                    if (hadHideTutorial)
                    {
                        Singleton<TutorialMgr>.instance.ShowTutorialWnd(false, true);
                    }
                    Singleton<UnlockFunctionMgr>.instance.unlockTypeList.Clear();
                    Singleton<UnlockFunctionMgr>.instance.curUnlockIndex = -1;
                    Singleton<UnlockFunctionMgr>.instance.isUnlocking = false;
                }
            }
        }

        /// <summary>
        /// One queued animation: the target object, start and end points, and an action run once at
        /// step 4.
        /// </summary>
        private class DisplayUnlockObj
        {
            public EnumFunctionType type;
            public GameObject go;
            public Vector3 from;
            public Vector3 to;
            public Action finishAction;

            public DisplayUnlockObj(EnumFunctionType _type, GameObject _go, Vector3 _from, Vector3 _to, Action _finishAction = null)
            {
                type = _type;
                go = _go;
                from = _from;
                to = _to;
                finishAction = _finishAction;
            }
        }
    }
}
