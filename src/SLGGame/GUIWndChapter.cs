/*
 * Drives the chapter-select window for the Normal and Elite dungeon types. _onWndInitDone wires
 * the buttons and reward boxes and builds one sub-chapter view per ChapterDocTable entry for each
 * type. The Open methods set adventureType and curChapterIndex, set initView and call showWnd.
 * _onShowWnd then reveals the reached chapters, positions the wrap grid, lays the current
 * chapter's levels into a shared level-item pool, and fills the star progress bar and reward
 * boxes. Paging by buttons or by dragging changes curChapterIndex and re-runs RefreshWnd, and the
 * index is saved on hide so a plain re-show returns to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using XLua;
using System.Collections.Generic;


#pragma warning disable 414, 649
namespace SLGGame
{
    /// <summary>
    /// [Hotfix] marks the class for XLua hotfix injection, and members tagged [DoNotToLua] are kept
    /// out of the Lua bindings.
    /// </summary>
    [Hotfix]
    public class GUIWndChapter : SLGBasicUIWnd<GUIWndChapter, GUIMonoChapter>
    {

        /// <summary>
        /// The star total the progress bar is measured against: 15, so the bar is full at 15 stars
        /// whatever the chapter's real stage count.
        /// </summary>
        private const int MAX_LEVEL_TOTAL_STARS = 0xF;
        /// <summary>
        /// One sub-chapter view per ChapterDocTable entry, at position i for chapter key i + 1, so
        /// curChapterIndex indexes it directly.
        /// </summary>
        private List<GUIWndSubChapter> _m_lNormalItemWndList = new List<GUIWndSubChapter>();
        /// <summary>
        /// Elite sub-chapter views, built by the same loop shape and indexed the same way as the
        /// normal list.
        /// </summary>
        private List<GUIWndSubChapter> _m_lEliteItemWndList = new List<GUIWndSubChapter>();
        /// <summary>
        /// Selects which sub-chapter list, stage list, reward list and background every refresh
        /// uses; starts as Normal.
        /// </summary>
        private SLGGame.RefData.EnumDungeonsType adventureType = SLGGame.RefData.EnumDungeonsType.Normal;
        /// <summary>
        /// Zero-based position of the shown chapter. It is used both as a list index and as the
        /// position passed to ChapterDocs, while chapter keys and SceneChapterId are one-based.
        /// </summary>
        private int curChapterIndex;
        /// <summary>
        /// Shared pool of level item views. It is created in _onWndInitDone, grown on demand by
        /// SetCurChapterLevelInfo and reparented under whichever chapter is current, so its
        /// contents follow the last chapter laid out.
        /// </summary>
        private List<GUIWndSubLevel> _m_lItemWndList;
        /// <summary>
        /// Data for the reward boxes, kept in step with wndRewardBoxList: entry i of each belongs
        /// to the same box.
        /// </summary>
        private List<RewardBox> rewardBoxList = new List<RewardBox>();
        private List<GUIWndRewardBoxItem> wndRewardBoxList = new List<GUIWndRewardBoxItem>();
        /// <summary>
        /// Set by the Open methods so that the next _onShowWnd keeps the chapter they chose instead
        /// of restoring recordChapterIndex; _onShowWnd clears it again.
        /// </summary>
        private bool initView;
        /// <summary>
        /// When true, a tab switch through RefreshWnd(type) jumps to a chapter with a claimable
        /// star reward instead of the latest chapter.
        /// </summary>
        private bool isShowRewardView;
        /// <summary>
        /// Chapter index saved on hide and discard and restored by a show that no Open method
        /// started.
        /// </summary>
        private int recordChapterIndex;
        

        /// <summary>
        /// Places the window on the NORMAL layer.
        /// </summary>
        [DoNotToLua]
        public GUIWndChapter() : 
                base(GarvaFen.EALUIWndLayer.NORMAL)
        {
        }

        /// <summary>
        /// Asset path, object name and resource core that the base class uses to load this window's
        /// view.
        /// </summary>
        protected override string _monoAssetPath
        {
            get
            {
                    return GUIMonoChapter.assetPath;
            }
        }

        protected override string _monoObjName
        {
            get
            {
                    return GUIMonoChapter.objName;
            }
        }

        protected override GarvaFen.ALResourceCore _resourceCore
        {
            get
            {
                    return SLGGameResModule.instance;
            }
        }

        /// <summary>
        /// Read-only access to the current zero-based chapter index.
        /// </summary>
        public int ChapterIndex
        {
            get
            {
                return curChapterIndex;
            }
        }

        
        /// <summary>
        /// Clones the level item prefab, wraps it and shows it. The caller then parents it under
        /// the current chapter in SetData.
        /// </summary>
        private GUIWndSubLevel addItemWnd()
        {
            GUIMonoSubLevel _GUIMonoSubLevel = UnityEngine.Object.Instantiate<GUIMonoSubLevel>(wnd.monoLevel);
            GUIWndSubLevel _GUIWndSubLevel = new GUIWndSubLevel(_GUIMonoSubLevel);
            _GUIWndSubLevel.showWnd();
            return _GUIWndSubLevel;
        }

        /// <summary>
        /// Runs once the view exists and must fill the chapter lists, because RefreshChapterView
        /// and SetCurChapterLevelInfo index into them without bounds checks.
        /// </summary>
        [DoNotToLua]
        protected override void _onWndInitDone()
        {
            _m_lItemWndList = new List<GUIWndSubLevel>();

            // Builds a data box and a view wrapper for each reward box in the prefab. Both lists
            // are cleared first so they stay the same length and in the same order.
            if(wnd.monoRewardBoxItemList != null)
            {
                wndRewardBoxList.Clear();
                rewardBoxList.Clear();

                for (int i = 0; i < wnd.monoRewardBoxItemList.Count; i++)
                {
                    GUIWndRewardBoxItem item = new GUIWndRewardBoxItem(wnd.monoRewardBoxItemList[i], i);
                    // Each box view reports clicks back here, and also carries its own index i,
                    // which later becomes the box index sent in the fetch request.
                    item._m_dClickItemDelegate = OnClickRewardBox;

                    wndRewardBoxList.Add(item);

                    RewardBox box = new RewardBox();
                    rewardBoxList.Add(box);
                }
            }
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnNormal, OnClickNormal);
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnElite, OnClickElite);
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnLeft, OnClickSwitchLeft);
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnRight, OnClickSwitchRight);
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnReward, OnClickReward);
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnViewReward, OnClickViewReward);
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnCancelViewReward, OnClickCancelViewReward);
            // Starts with the Normal mask on and the Elite mask off. RefreshBgSwitch later sets
            // both from adventureType.
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goNormalMask);
            GarvaFen.ALUGUICommon.setGameObjDisable(wnd.goEliteMask);
            // Sub-chapter views for every chapter of both types are created now, once, and only
            // shown or hidden afterwards.
            this.InitChapterView();
        }

        /// <summary>
        /// Decides which chapter to show, then refreshes in a fixed order: the reached chapters and
        /// grid, then the buttons, levels and stars, then the backgrounds. RefreshBgSwitch runs
        /// last so the reward overlay starts hidden for the levels just laid out.
        /// </summary>
        [DoNotToLua]
        protected override void _onShowWnd()
        {
            // initView means an Open method has just picked the chapter, so that choice wins once
            // and the flag is reset for the next show.
            if (this.initView)
            {
                this.initView = false;
            }
            else
            {
                // A show with no Open call, such as returning from another window, goes back to
                // the chapter that was current when the window was hidden.
                this.curChapterIndex = this.recordChapterIndex;
            }

            RefreshChapterView();
            RefreshWnd();
            RefreshBgSwitch();

            // Listens for chapter reward updates only while visible; _onHideWnd removes the same
            // handler.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_GET_CHAPTER_REWARDS, OnUpdateGetReward);
        }

        /// <summary>
        /// Unregisters the reward update handler and remembers the current chapter for the next
        /// plain show.
        /// </summary>
        [DoNotToLua]
        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_GET_CHAPTER_REWARDS, OnUpdateGetReward);

            // Saved here so that _onShowWnd's else branch can restore it.
            this.recordChapterIndex = this.curChapterIndex;
        }

        [DoNotToLua]
        protected override void _onReset()
        {

        }

        /// <summary>
        /// Discards every sub-window this class created, then nulls and clears each list. It also
        /// keeps the current chapter index for later.
        /// </summary>
        [DoNotToLua]
        protected override void _onDiscard()
        {
            for (int i = 0; i < _m_lNormalItemWndList.Count; i++)
            {
                _m_lNormalItemWndList[i].discard();
                _m_lNormalItemWndList[i] = null;
            }
            _m_lNormalItemWndList.Clear();

            for (int i = 0; i < _m_lEliteItemWndList.Count; i++)
            {
                _m_lEliteItemWndList[i].discard();
                _m_lEliteItemWndList[i] = null;
            }
            _m_lEliteItemWndList.Clear();

            // Pooled level items are discarded here. The pool is set to null afterwards, so it
            // only exists again after _onWndInitDone recreates it.
            for (int i = 0; i < _m_lItemWndList.Count; i++)
            {
                _m_lItemWndList[i].discard();
                _m_lItemWndList[i] = null;
            }
            _m_lItemWndList.Clear();

            for (int i = 0; i < wndRewardBoxList.Count; i++)
            {
                wndRewardBoxList[i].discard();
                wndRewardBoxList[i] = null;
            }

            wndRewardBoxList.Clear();
            _m_lItemWndList.Clear();
            _m_lItemWndList = null;

            this.recordChapterIndex = this.curChapterIndex;
        }

        #region 界面事件

        /// <summary>
        /// 关闭界面
        /// </summary>
        /// <param name="_go"></param>
        private void OnClickClose(UnityEngine.GameObject _go)
        {
            OnReturn();
        }

        /// <summary>
        /// 点击普通
        /// </summary>
        /// <param name="_go"></param>
        private void OnClickNormal(UnityEngine.GameObject _go)
        {
            RefreshWnd(SLGGame.RefData.EnumDungeonsType.Normal);
            RefreshBgSwitch();
        }

        /// <summary>
        /// 点击精英
        /// </summary>
        /// <param name="_go"></param>
        private void OnClickElite(UnityEngine.GameObject _go)
        {
            // SceneProgress returns -1 when no Elite chapter is reached yet. In that case only a
            // locked tip is shown and the window stays on its current type.
            int _openLevelID = Singleton<LevelMgr>.instance.SceneProgress(SLGGame.RefData.EnumDungeonsType.Elite);
            if (_openLevelID == -1)
            {
                // Tip text comes from the language table under the key "LevelLockedDungeon".
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("LevelLockedDungeon"));
                return;
            }
            RefreshWnd(SLGGame.RefData.EnumDungeonsType.Elite);
            RefreshBgSwitch();
        }

        /// <summary>
        /// 刷新背景切换
        /// </summary>
        private void RefreshBgSwitch()
        {
            // Exactly one of the two masks is on, matching adventureType, and each Elite
            // background follows the Elite case.
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goNormalMask, adventureType == SLGGame.RefData.EnumDungeonsType.Normal);
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goEliteMask, adventureType == SLGGame.RefData.EnumDungeonsType.Elite);
            for (int i = 0; i < wnd.goEliteChapterBgList.Count; i++)
            {
                GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goEliteChapterBgList[i], adventureType == SLGGame.RefData.EnumDungeonsType.Elite);
            }
            // Any switch of type or chapter resets the reward overlay to hidden and puts the
            // view/cancel buttons back into their view state.
            RefreshRewardShow(false);
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnViewReward);
            GarvaFen.ALUGUICommon.setGameObjDisable(wnd.btnCancelViewReward);
        }

        /// <summary>
        /// 刷新奖励展示
        /// </summary>
        /// <param name="_isShow"></param>
        private void RefreshRewardShow(bool _isShow)
        {
            for (int i = 0; i < _m_lItemWndList.Count; i++)
            {
                _m_lItemWndList[i].OnRewardShow(_isShow);
            }
        }

        /// <summary>
        /// 查看奖励事件
        /// </summary>
        /// <param name="_value"></param>
        private void OnViewRewardChange(bool _value)
        {
            // Toggles the reward display on the level list held by the current chapter's own
            // sub-chapter view, rather than on the shared pool that RefreshRewardShow walks. Any
            // type other than Normal or Elite leaves levelList null.
            List<GUIWndSubLevel> levelList = null;
            switch (adventureType)
            {
                case SLGGame.RefData.EnumDungeonsType.Normal:
                    levelList = _m_lNormalItemWndList[curChapterIndex].ItemWndList;
                    break;
                case SLGGame.RefData.EnumDungeonsType.Elite:
                    levelList = _m_lEliteItemWndList[curChapterIndex].ItemWndList;
                    break;
                default:
                    break;
            }
            for (int i = 0; i < levelList.Count; i++)
            {
                levelList[i].OnRewardShow(_value);
            }
        }

        /// <summary>
        /// 根据奖励打开界面
        /// </summary>
        public void OpenWndByReward()
        {
            // HasLevelStarReward moves curChapterIndex to the first chapter with a claimable box
            // when it finds one. Normal is checked before Elite, so a pending Normal reward always
            // wins.
            if (HasLevelStarReward(SLGGame.RefData.EnumDungeonsType.Normal))
            {
                adventureType = SLGGame.RefData.EnumDungeonsType.Normal;
            }
            else if (HasLevelStarReward(SLGGame.RefData.EnumDungeonsType.Elite))
            {
                adventureType = SLGGame.RefData.EnumDungeonsType.Elite;
            }
            else
            {
                adventureType = SLGGame.RefData.EnumDungeonsType.Normal;
                // With nothing to claim in either type, the window opens on the latest reached
                // Normal chapter.
                curChapterIndex = Singleton<LevelMgr>.instance.SceneProgress(adventureType);
            }
            // isShowRewardView stays true after this, so later tab clicks also look for claimable
            // rewards.
            initView = true;
            isShowRewardView = true;
            showWnd();

        }

        /// <summary>
        /// 打开最新章节
        /// </summary>
        /// <param name="_type"></param>
        public void OpenLatestWnd(SLGGame.RefData.EnumDungeonsType _type)
        {
            // Opens on the latest reached chapter of the given type, and turns off reward-seeking
            // for later tab switches.
            adventureType = _type;
            curChapterIndex = Singleton<LevelMgr>.instance.SceneProgress(adventureType);
            initView = true;
            isShowRewardView = false;
            showWnd();
        }

        /// <summary>
        /// Opens on the chapter holding the given level, using its own dungeon type.
        /// </summary>
        public void OpenWndByLevelID(int _levelId)
        {
            SLGGame.RefData.LevelDoc _doc = SLGGame.RefData.LevelDocTable.LevelDocsByKey(_levelId);
            adventureType = _doc.DungeonsType;
            // SceneChapterId is one-based. For example, a level in chapter 3 gives index 2.
            curChapterIndex = _doc.SceneChapterId - 1;
            initView = true;
            isShowRewardView = false;
            showWnd();
        }

        /// <summary>
        /// 刷新界面
        /// </summary>
        public void RefreshWnd(SLGGame.RefData.EnumDungeonsType _type)
        {
            // The type is set first because both chapter switchers and every refresh below read
            // adventureType.
            adventureType = _type;

            // In reward mode, SwitchRewardChapter may have already moved the index as a side
            // effect of HasLevelStarReward. Otherwise the index goes to the latest reached chapter
            // of the new type.
            if(isShowRewardView)
            {
                SwitchRewardChapter();
            }
            else
            {
                SwitchLastChapter();
            }

            RefreshChapterView();
            RefreshWnd();
        }

        /// <summary>
        /// 获取指定场景的指定关卡按钮的Go
        /// </summary>
        /// <param name="_type"></param>
        /// <param name="_chapter"></param>
        /// <param name="_index"></param>
        /// <returns></returns>
        public UnityEngine.GameObject GetEntrance(SLGGame.RefData.EnumDungeonsType _type, int _chapter, int _index)
        {
            // The button comes from the shared level pool, which holds the levels of whichever
            // chapter was last laid out. The result is null when _index is not below the pool
            // size.
            UnityEngine.GameObject go = null;

            if (_type == SLGGame.RefData.EnumDungeonsType.Normal && _m_lNormalItemWndList != null && _m_lItemWndList != null && _m_lItemWndList.Count > _index)
            {
                go = _m_lItemWndList[_index].wnd.btnGo;
            }

            if (_type == SLGGame.RefData.EnumDungeonsType.Elite && _m_lEliteItemWndList != null && _m_lItemWndList != null && _m_lItemWndList.Count > _index)
            {
                go = _m_lItemWndList[_index].wnd.btnGo;
            }

            return go;
        }

        /// <summary>
        /// 初始化区域界面
        /// </summary>
        private void InitChapterView()
        {
            // Both loops start from cleared lists, so i >= Count always holds and every pass
            // creates a new view. The view for chapter key i + 1 ends up at position i.
            GUIWndSubChapter _GUIWndSubChapter = null;
            _m_lNormalItemWndList.Clear();
            for (int i = 0; i < SLGGame.RefData.ChapterDocTable.Count; ++i)
            {
                // If creation yielded null, the continue skips the pass without adding anything,
                // and later positions would no longer line up with chapter keys.
                if (i >= _m_lNormalItemWndList.Count)
                {
                    _GUIWndSubChapter = addItemWnd(SLGGame.RefData.EnumDungeonsType.Normal);
                    if (_GUIWndSubChapter == null)
                    {
                        continue;
                    }
                    _m_lNormalItemWndList.Add(_GUIWndSubChapter);
                }
                _GUIWndSubChapter = _m_lNormalItemWndList[i];
                _GUIWndSubChapter.SetChapterData(SLGGame.RefData.ChapterDocTable.ChapterDocsByKey(i + 1), SLGGame.RefData.EnumDungeonsType.Normal);
                // The name "Chapter_" plus the one-based key makes each instance identifiable in
                // the scene.
                _GUIWndSubChapter.wnd.name = "Chapter_" + (i + 1);
            }

            _m_lEliteItemWndList.Clear();
            for (int i = 0; i < SLGGame.RefData.ChapterDocTable.Count; ++i)
            {
                if (i >= _m_lEliteItemWndList.Count)
                {
                    _GUIWndSubChapter = addItemWnd(SLGGame.RefData.EnumDungeonsType.Elite);
                    if (_GUIWndSubChapter == null)
                    {
                        continue;
                    }
                    _m_lEliteItemWndList.Add(_GUIWndSubChapter);
                }
                _GUIWndSubChapter = _m_lEliteItemWndList[i];
                _GUIWndSubChapter.SetChapterData(SLGGame.RefData.ChapterDocTable.ChapterDocsByKey(i + 1), SLGGame.RefData.EnumDungeonsType.Elite);
                _GUIWndSubChapter.wnd.name = "Chapter_" + (i + 1);
            }
        }

        /// <summary>
        /// 刷新章节界面
        /// </summary>
        private void RefreshChapterView()
        {
            // The progress index is the last reached chapter's position. Views 0 through index are
            // shown and the rest hidden: with index 2 and five chapters, views 0 to 2 show and 3
            // to 4 hide.
            int index = Singleton<LevelMgr>.instance.SceneProgress(adventureType);
            switch (adventureType)
            {
                case SLGGame.RefData.EnumDungeonsType.Normal:
                    // When SceneProgress is -1, this loop does nothing and the hide loop starts at
                    // 0, hiding every chapter of the type.
                    for (int i = 0; i <= index; i++)
                    {
                        _m_lNormalItemWndList[i].showWnd();
                    }
                    for (int j = index + 1; j < _m_lNormalItemWndList.Count; j++)
                    {
                        _m_lNormalItemWndList[j].hideWnd();
                    }
                    break;
                case SLGGame.RefData.EnumDungeonsType.Elite:
                    for (int i = 0; i <= index; i++)
                    {
                        _m_lEliteItemWndList[i].showWnd();
                    }
                    for (int j = index + 1; j < _m_lEliteItemWndList.Count; j++)
                    {
                        _m_lEliteItemWndList[j].hideWnd();
                    }
                    break;
            }
            // Only the parent of the active type stays enabled, so the other type's chapters are
            // hidden even though their views still exist.
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goNormalChapterParent, adventureType == SLGGame.RefData.EnumDungeonsType.Normal);
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goEliteChapterParent, adventureType == SLGGame.RefData.EnumDungeonsType.Elite);

            SetGrid();

        }

        /// <summary>
        /// 设置网格
        /// </summary>
        private void SetGrid()
        {
            // Marks the active grid dirty and points its wrap at curChapterIndex. The callbacks
            // are reassigned, not added, so repeated refreshes leave exactly one handler each.
            switch (adventureType)
            {
                case SLGGame.RefData.EnumDungeonsType.Normal:
                    wnd.normalGrid.SetDirty();
                    wnd.normalWrap.SetDirtyByIndex(curChapterIndex);
                    // The wrap reports index and offset changes from dragging. OnOffestChange
                    // turns these into chapter steps.
                    wnd.normalWrap.OnCurIndexChange = OnCurIndexChange;
                    wnd.normalWrap.OnOldIndexChange = OnOldIndexChange;
                    wnd.normalWrap.OnOffsetChange = OnOffestChange;
                    // Positions the wrap content on the current chapter after the dirty mark, so
                    // the layout is rebuilt before it is placed.
                    wnd.normalWrap.SetGridByIndex(curChapterIndex);
                    break;
                case SLGGame.RefData.EnumDungeonsType.Elite:
                    wnd.eliteGrid.SetDirty();
                    wnd.eliteWrap.SetDirtyByIndex(curChapterIndex);
                    wnd.eliteWrap.OnCurIndexChange = OnCurIndexChange;
                    wnd.eliteWrap.OnOldIndexChange = OnOldIndexChange;
                    wnd.eliteWrap.OnOffsetChange = OnOffestChange;
                    wnd.eliteWrap.SetGridByIndex(curChapterIndex);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 当前索引改变
        /// </summary>
        /// <param name="_index"></param>
        private void OnCurIndexChange(int _index)
        {
            // Turns the UI event system back on, ending the input block that OnOldIndexChange
            // started when the chapter began to change.
            GarvaFen.ALUGUICommon.setGameObjEnable(GarvaFen._AALMonoMain.instance.uiEventSystem.gameObject);
        }

        /// <summary>
        /// 上个索引改变
        /// </summary>
        /// <param name="_index"></param>
        private void OnOldIndexChange(int _index)
        {
            // Only acts when the wrap leaves a chapter other than the current one. It hides the
            // reward overlay and disables the UI event system until OnCurIndexChange turns it back
            // on.
            if (curChapterIndex != _index)
            {
                RefreshRewardShow(false);
                GarvaFen.ALUGUICommon.setGameObjDisable(wnd.btnCancelViewReward);
                GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnViewReward);

                GarvaFen.ALUGUICommon.setGameObjDisable(GarvaFen._AALMonoMain.instance.uiEventSystem.gameObject);
            }
        }

        /// <summary>
        /// 偏移改变
        /// </summary>
        /// <param name="_totalDelta"></param>
        private void OnOffestChange(float _totalDelta)
        {
            // A non-positive drag offset steps forward. The step is kept only if IsOpenScene
            // accepts the next chapter; otherwise it is undone. Either way RefreshWnd redraws the
            // buttons and levels.
            if (_totalDelta <= 0)
            {//左
                curChapterIndex++;
                if (!Singleton<LevelMgr>.instance.IsOpenScene(curChapterIndex, adventureType, true))
                {
                    curChapterIndex--;
                    RefreshWnd();
                }
                else
                {
                    RefreshWnd();
                }
            }
            else
            {
                // A positive offset steps back, but never below chapter 0.
                if (curChapterIndex > 0)
                {
                    curChapterIndex--;
                    RefreshWnd();
                }
            }
        }

        /// <summary>
        /// 切换到最新章节
        /// </summary>
        public void SwitchLastChapter()
        {
            // Jumps to the latest reached chapter of adventureType.
            curChapterIndex = Singleton<LevelMgr>.instance.SceneProgress(adventureType);
        }

        /// <summary>
        /// 切换到奖励章节
        /// </summary>
        private void SwitchRewardChapter()
        {
            // HasLevelStarReward already sets curChapterIndex when it finds a claimable reward.
            // Only when it finds none does this fall back to the latest reached chapter.
            if (!HasLevelStarReward(adventureType))
            {
                curChapterIndex = Singleton<LevelMgr>.instance.SceneProgress(adventureType);
            }
        }

        /// <summary>
        /// 关卡是否有星级奖励
        /// </summary>
        /// <param name="_adventureType"></param>
        /// <returns></returns>
        private bool HasLevelStarReward(SLGGame.RefData.EnumDungeonsType _adventureType)
        {
            // Scans every chapter status entry of the given type and stops at the first box in
            // WAIT_CLAIM. As a side effect it sets curChapterIndex to that chapter's id minus one,
            // so a caller that only wants the answer still moves the window.
            foreach (var item in Singleton<LevelMgr>.instance.levelStarStatusDic)
            {
                ChapterStruct _struct = item.Key;
                if (_struct.adventureType == _adventureType)
                {
                    for (int i = 0; i < item.Value.Count; i++)
                    {
                        if (item.Value[i] == (int)RewardBoxState.WAIT_CLAIM)
                        {
                            // Chapter ids are one-based. For example, a claimable box in chapter 4
                            // sets index 3.
                            curChapterIndex = item.Key.chapterId - 1;
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 刷新界面
        /// </summary>
        private void RefreshWnd()
        {
            // Both red dots start off and are turned on below only for a neighbour that has an
            // unclaimed box.
            GarvaFen.ALUGUICommon.setGameObjDisable(wnd.goLeftRed);
            GarvaFen.ALUGUICommon.setGameObjDisable(wnd.goRightRed);

            bool _isOpen = false;


            // The left button exists only past the first chapter, which keeps OnClickSwitchLeft
            // from going below 0.
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnLeft, curChapterIndex > 0);

            if (curChapterIndex > 0)
            {
                // ChapterDocs takes a position here, so curChapterIndex - 1 is the previous
                // chapter. Its Id and the current type form the key for the reward status lookup.
                SLGGame.RefData.ChapterDoc _leftDoc = SLGGame.RefData.ChapterDocTable.ChapterDocs(curChapterIndex - 1);

                ChapterStruct _leftStruct = new ChapterStruct();
                _leftStruct.chapterId = _leftDoc.Id;
                _leftStruct.adventureType = adventureType;
                GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goLeftRed, HasUnclaimedRewards(_leftStruct));
            }

            // If the table has no key equal to curChapterIndex + 1, the right button is hidden and
            // no next-chapter checks run.
            int nextChapterIndex = curChapterIndex + 1;
            if (!SLGGame.RefData.ChapterDocTable.ContainsKey(nextChapterIndex))
            {
                GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnRight, false);
            }
            else
            {
                // A next chapter that IsOpenScene rejects can still count as open when its first
                // stage is reachable by progress. For Normal that is NormalStages(0) and for Elite
                // HeroStages(0). This check only runs while nextChapterIndex is below the table
                // count.
                _isOpen = Singleton<LevelMgr>.instance.IsOpenScene(nextChapterIndex, adventureType, false);
                if (!_isOpen && nextChapterIndex < SLGGame.RefData.ChapterDocTable.Count)
                {
                    int _nextLevelID = 0;
                    switch (adventureType)
                    {
                        case SLGGame.RefData.EnumDungeonsType.Normal:
                            SLGGame.RefData.ChapterDoc _nextNormalDoc = SLGGame.RefData.ChapterDocTable.ChapterDocs(nextChapterIndex);
                            _nextLevelID = _nextNormalDoc.NormalStages(0);
                            break;
                        case SLGGame.RefData.EnumDungeonsType.Elite:
                            SLGGame.RefData.ChapterDoc _nextHeroDoc = SLGGame.RefData.ChapterDocTable.ChapterDocs(nextChapterIndex);
                            _nextLevelID = _nextHeroDoc.HeroStages(0);
                            break;
                        default:
                            break;
                    }
                    _isOpen = Singleton<LevelMgr>.instance.IsOpenLevelByProgress(SLGGame.RefData.LevelDocTable.LevelDocsByKey(_nextLevelID), false);
                }
                // The right button and its red dot both depend on the same _isOpen result.
                GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnRight, _isOpen);

                if (_isOpen)
                {
                    SLGGame.RefData.ChapterDoc _rightDoc = SLGGame.RefData.ChapterDocTable.ChapterDocs(curChapterIndex + 1);

                    ChapterStruct _rightStruct = new ChapterStruct();
                    _rightStruct.chapterId = _rightDoc.Id;
                    _rightStruct.adventureType = adventureType;
                    GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goRightRed, HasUnclaimedRewards(_rightStruct));
                }
            }

            // The reward button is enabled only from the latest reached chapter onward. Earlier
            // chapters rely on the reward boxes instead.
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnReward, curChapterIndex >= Singleton<LevelMgr>.instance.SceneProgress(adventureType));

            SetCurChapterLevelInfo();
            SetLevelStarsReward();
        }

        /// <summary>
        /// 设置当前章节关卡信息
        /// </summary>
        private void SetCurChapterLevelInfo()
        {
            // Lays the current chapter's stages into the pooled level items. The count is taken
            // from the stage list of the active type.
            SLGGame.RefData.ChapterDoc _chapterDoc = SLGGame.RefData.ChapterDocTable.ChapterDocs(curChapterIndex);

            GUIWndSubLevel _GUIWndSubLevel = null;
            int _chapterCount = 0;
            switch (adventureType)
            {
                case SLGGame.RefData.EnumDungeonsType.Normal:
                    _chapterCount = _chapterDoc.NormalStagesLength;
                    break;
                case SLGGame.RefData.EnumDungeonsType.Elite:
                    _chapterCount = _chapterDoc.HeroStagesLength;
                    break;
                default:
                    break;
            }

            int _levelID = 0;
            UnityEngine.GameObject _goParent = null;
            for (int i = 0; i < _chapterCount; i++)
            {
                switch (adventureType)
                {
                    case SLGGame.RefData.EnumDungeonsType.Normal:
                        _levelID = _chapterDoc.NormalStages(i);
                        // The parent is the goParent of this chapter's sub-chapter view, so the
                        // pooled items move into whichever chapter is current.
                        _goParent = _m_lNormalItemWndList[curChapterIndex].wnd.goParent;
                        break;
                    case SLGGame.RefData.EnumDungeonsType.Elite:
                        _levelID = _chapterDoc.HeroStages(i);
                        _goParent = _m_lEliteItemWndList[curChapterIndex].wnd.goParent;
                        break;
                    default:
                        break;
                }
                SLGGame.RefData.LevelDoc _levelDoc = SLGGame.RefData.LevelDocTable.LevelDocsByKey(_levelID);

                // The pool only grows. A chapter with more stages than any earlier one adds items,
                // and existing items are reused by position.
                if (i >= _m_lItemWndList.Count)
                {
                    _GUIWndSubLevel = addItemWnd();
                    if (_GUIWndSubLevel == null)
                    {
                        continue;
                    }
                    _m_lItemWndList.Add(_GUIWndSubLevel);
                }
                _GUIWndSubLevel = _m_lItemWndList[i];
                // SetData moves the item under the chapter's parent. SetLevelState then draws its
                // state, and the item is named "Level_" plus its level id.
                _GUIWndSubLevel.SetData(_levelDoc, _goParent.transform);
                _GUIWndSubLevel.SetLevelState();
                _GUIWndSubLevel.wnd.name = "Level_" + _levelID;
                _GUIWndSubLevel.showWnd();
            }
        }

        /// <summary>
        /// 点击左切换
        /// </summary>
        /// <param name="_go"></param>
        private void OnClickSwitchLeft(UnityEngine.GameObject _go)
        {
            // The button is only enabled when the index is above 0, so this stays non-negative.
            // SwitchingMap centres the view before the buttons are redrawn.
            curChapterIndex--;
            SwitchingMap(curChapterIndex);
            RefreshWnd();
        }

        /// <summary>
        /// 点击右切换
        /// </summary>
        /// <param name="_go"></param>
        private void OnClickSwitchRight(UnityEngine.GameObject _go)
        {
            // Steps forward first and checks the new index with IsOpenScene. On refusal it steps
            // back and only redraws. On success it redraws and then centres the map.
            curChapterIndex++;
            //检查即将要打开的章节是否没有开启
            if (!Singleton<LevelMgr>.instance.IsOpenScene(curChapterIndex, adventureType, true))
            {
                curChapterIndex--;
                RefreshWnd();
            }
            else
            {
                RefreshWnd();
                SwitchingMap(curChapterIndex);
            }
        }

        /// <summary>
        /// 点击查看
        /// </summary>
        /// <param name="_go"></param>
        private void OnClickViewReward(UnityEngine.GameObject _go)
        {
            RefreshRewardShow(true);
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnCancelViewReward);
            GarvaFen.ALUGUICommon.setGameObjDisable(wnd.btnViewReward);
        }

        /// <summary>
        /// 点击关闭查看
        /// </summary>
        /// <param name="_go"></param>
        private void OnClickCancelViewReward(UnityEngine.GameObject _go)
        {
            RefreshRewardShow(false);
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnViewReward);
            GarvaFen.ALUGUICommon.setGameObjDisable(wnd.btnCancelViewReward);
        }

        /// <summary>
        /// 点击奖励
        /// </summary>
        /// <param name="_go"></param>
        private void OnClickReward(UnityEngine.GameObject _go)
        {
            // The chapter data comes from the current type's sub-chapter view at curChapterIndex.
            // It is passed with the type to the dungeon reward window.
            SLGGame.RefData.ChapterDoc _doc = (adventureType == SLGGame.RefData.EnumDungeonsType.Normal ? _m_lNormalItemWndList[curChapterIndex].chapterRef
                : _m_lEliteItemWndList[curChapterIndex].chapterRef);
            // The third argument is always true from this window.
            SLGBasicUIWnd<GUIWndDungeonReward, GUIMonoDungeonReward>.instance.OpenWnd(_doc, adventureType, true);
        }

        /// <summary>
        /// 切换地图
        /// </summary>
        /// <param name="_index"></param>
        private void SwitchingMap(int _index)
        {
            // Centres the active wrap on the RectTransform of the sub-chapter view at _index. Any
            // other type does nothing.
            switch (adventureType)
            {
                case SLGGame.RefData.EnumDungeonsType.Normal:
                    wnd.normalWrap.CenterOn(_m_lNormalItemWndList[_index].wnd.GetComponent<UnityEngine.RectTransform>());
                    break;
                case SLGGame.RefData.EnumDungeonsType.Elite:
                    wnd.eliteWrap.CenterOn(_m_lEliteItemWndList[_index].wnd.GetComponent<UnityEngine.RectTransform>());
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Creates one sub-chapter view under the chapter container of the given type. For any
        /// other type the parent stays null.
        /// </summary>
        private GUIWndSubChapter addItemWnd(SLGGame.RefData.EnumDungeonsType _type)
        {
            UnityEngine.Transform parent = null;
            switch (_type)
            {
                case SLGGame.RefData.EnumDungeonsType.Normal:
                    parent = wnd.goNormalChapter.transform;
                    break;
                case SLGGame.RefData.EnumDungeonsType.Elite:
                    parent = wnd.goEliteChapter.transform;
                    break;
                default:
                    break;
            }
            // The clone is reparented, and its local position and scale are reset so it sits at
            // the container's origin at unit scale whatever the prefab held.
            GUIMonoSubChapter _GUIMonoSubChapter = UnityEngine.Object.Instantiate<GUIMonoSubChapter>(wnd.monoChapter);
            GUIWndSubChapter _GUIWndSubChapter = new GUIWndSubChapter(_GUIMonoSubChapter);
            _GUIWndSubChapter.wnd.transform.SetParent(parent);
            _GUIWndSubChapter.wnd.transform.localPosition = UnityEngine.Vector3.zero;
            _GUIWndSubChapter.wnd.transform.localScale = UnityEngine.Vector3.one;
            _GUIWndSubChapter.showWnd();
            return _GUIWndSubChapter;
        }

        /// <summary>
        /// Adds up the evaluate stars of every stage in the current chapter for the active type,
        /// then shows the sum against the fixed maximum. Stages with no progress record count as 0.
        /// </summary>
        private void SetLevelStarsReward()
        {
            int levelStars = 0;

            SLGGame.RefData.ChapterDoc _doc = SLGGame.RefData.ChapterDocTable.ChapterDocs(curChapterIndex);

            switch (adventureType)
            {
                case SLGGame.RefData.EnumDungeonsType.Normal:
                    for (int i = 0; i < _doc.NormalStagesLength; i++)
                    {
                        LevelProgressInfo info = Singleton<LevelMgr>.instance.GetLevelProgress(_doc.NormalStages(i));
                        // GetLevelProgress can return null for a stage that has no record, so such
                        // stages add no stars.
                        if(info != null)
                        {
                            levelStars += info.evaluate;
                        }
                    }
                    break;
                case SLGGame.RefData.EnumDungeonsType.Elite:
                    for (int i = 0; i < _doc.HeroStagesLength; i++)
                    {
                        LevelProgressInfo info = Singleton<LevelMgr>.instance.GetLevelProgress(_doc.HeroStages(i));
                        if(info != null)
                        {
                            levelStars += info.evaluate;
                        }
                    }
                    break;
                default:
                    break;
            }

            // Example: 9 stars gives a slider value of 9 / 15 = 0.6 and the label "9/15". The
            // float cast keeps the division from truncating to 0.
            wnd.sliderLevelStarsReward.value = (float)levelStars / MAX_LEVEL_TOTAL_STARS;
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtStarsProgress, StringUtil.StringBuild(levelStars, "/", MAX_LEVEL_TOTAL_STARS));
            RefreshStarsLevelReward();
        }

        /// <summary>
        /// Refills each reward box for the current chapter and type: reward id from the chapter,
        /// star condition from the general table, state from the chapter's status list. Also used
        /// by OnUpdateGetReward.
        /// </summary>
        private void RefreshStarsLevelReward()
        {
            SLGGame.RefData.ChapterDoc _doc = SLGGame.RefData.ChapterDocTable.ChapterDocs(curChapterIndex);
            for (int i = 0;i < wndRewardBoxList.Count; i++)
            {
                ChapterStruct _struct = new ChapterStruct();
                _struct.chapterId = _doc.Id;
                _struct.adventureType = adventureType;
                // Box i takes the i-th Normal or Hero reward of the chapter, so the chapter's
                // reward lists are read at every box position.
                rewardBoxList[i].rewardId = (adventureType == SLGGame.RefData.EnumDungeonsType.Normal ? _doc.ChapterNormalReward(i) : _doc.ChapterHeroReward(i));
                rewardBoxList[i].condition = SLGGame.RefData.GeneralTable.Instance.LevelStarReward(i);
                // A chapter with no status entry shows every box as WAIT_REACH. A present entry is
                // read at index i and cast to RewardBoxState, so its list is expected to hold a
                // value for each box.
                rewardBoxList[i].state = Singleton<LevelMgr>.instance.levelStarStatusDic.ContainsKey(_struct) ? (RewardBoxState)Singleton<LevelMgr>.instance.levelStarStatusDic[_struct][i] : RewardBoxState.WAIT_REACH;

                wndRewardBoxList[i].SetData(rewardBoxList[i]);
            }
        }

        /// <summary>
        /// The callback is set before the window opens, so reaching a box in the info window
        /// reports its index back to OnReachRewardBoxItem.
        /// </summary>
        private void OnClickRewardBox(GUIWndRewardBoxItem _item)
        {
            SLGBasicUIWnd<GUIWndChapterBagInfo,GUIMonoChapterBagInfo>.instance.reachItemDelegate = OnReachRewardBoxItem;
            SLGBasicUIWnd<GUIWndChapterBagInfo, GUIMonoChapterBagInfo>.instance.OpenWnd(_item.Box,_item.Index);
        }

        /// <summary>
        /// Sends the fetch request for the box. The arguments are the dungeon type cast to sbyte,
        /// the current chapter's Id and the box index.
        /// </summary>
        private void OnReachRewardBoxItem(int _boxIndex)
        {
            SLGGame.RefData.ChapterDoc _doc = SLGGame.RefData.ChapterDocTable.ChapterDocs(curChapterIndex);
            Singleton<LevelMgr>.instance.Send_GCWriter_016_003_LevelFetch((sbyte)adventureType, _doc.Id, _boxIndex);
        }

        /// <summary>
        /// Registered only while shown, for UPDATE_GET_CHAPTER_REWARDS. It redraws the reward boxes
        /// only, leaving the star bar and red dots as they were.
        /// </summary>
        private void OnUpdateGetReward(object _obj)
        {
            RefreshStarsLevelReward();
        }

        private void ShowGetChapterReward()
        {
            
        }

        /// <summary>
        /// Returns true when the chapter's status list has any box in WAIT_CLAIM. A chapter with no
        /// status entry returns false.
        /// </summary>
        private bool HasUnclaimedRewards(ChapterStruct _struct)
        {
            if(!Singleton<LevelMgr>.instance.levelStarStatusDic.ContainsKey(_struct))
            {
                return false;
            }

            List<int> list = Singleton<LevelMgr>.instance.levelStarStatusDic[_struct];
            for(int i = 0; i < list.Count; i++)
            {
                if(list[i] == (int)RewardBoxState.WAIT_CLAIM)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion
    }

}
