/*
 * Shows one out-of-combat tutorial window at a time. showTutorial marks the game as in tutorial,
 * enters the scene if needed, and then discards any current tutorial before loading and showing
 * the new one. Because _onEnterScene calls setSceneInited at once, the init delegate can run
 * without waiting for any loading. The nested WCGGAddTutorialInfo owns one window's load state and
 * queues callbacks until the window finishes loading. Quitting discards the current tutorial and
 * also quits the movement mask scene.
 */
using System;
using UnityEngine;
using SLGGame;

public class WCGGGUIAddSceneOutCombatTutorial : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneOutCombatTutorial>
{
    WCGGGUIAddSceneOutCombatTutorial.WCGGAddTutorialInfo _m_tCurTutorialInfo = null;

    /// <summary>
    /// 当前教程信息
    /// </summary>
    public WCGGGUIAddSceneOutCombatTutorial.WCGGAddTutorialInfo currentTutorial
    {
        get
        {
            return _m_tCurTutorialInfo;
        }
    }

    public WCGGGUIWndOutCombatTutorial currentTutorialWnd
    {
        get
        {
            return _m_tCurTutorialInfo == null ? null : _m_tCurTutorialInfo.Wnd;
        }
    }

    protected override void _onEnterScene()
    {
        setSceneInited();
    }

    protected override void _onQuitScene()
    {
        if (_m_tCurTutorialInfo != null)
        {
            _m_tCurTutorialInfo.discard();
        }
        _m_tCurTutorialInfo = null;

        if (WCGGGUIAddSceneMovementMask.instance.isEntered)
        {
            WCGGGUIAddSceneMovementMask.instance.quitScene();
        }
    }

    protected override void _onSceneInited()
    {
    }

    public void showTutorial( WCGBattleTutorialLevelInfo _info)
    {
        if( _info == null){
            return;
        }
        Singleton<WCGGame>.instance.openIsInTutorial();    // 进入教程状态
        // When already entered, the tutorial is shown directly; otherwise showing is deferred to
        // the init delegate after enterScene.
        if (isEntered)
        {
            _showTutorial(_info);
        }
        else
        {
            enterScene();
            regInitDelegate(() =>
            {
                _showTutorial(_info);
            });
        }
    }

    private void _showTutorial(WCGBattleTutorialLevelInfo _info)
    {
        // Only one tutorial is kept, so the previous one is discarded rather than hidden. That
        // also runs any callbacks still queued on it.
        if (_m_tCurTutorialInfo != null)
        {
            _m_tCurTutorialInfo.discard();
        }

        WCGGAddTutorialInfo tLevelInfo = new WCGGAddTutorialInfo(_info);
        _m_tCurTutorialInfo = tLevelInfo;
        // The new info was just created, so load creates its window before starting the window
        // load. show runs once loading completes and does nothing while the window object is
        // missing.
        _m_tCurTutorialInfo.load(_m_tCurTutorialInfo.show);

        // The scene is quit when no window object was created.
        if (_m_tCurTutorialInfo == null || _m_tCurTutorialInfo.Wnd == null)
        {
            this.quitScene();
        }
    }


    public class WCGGAddTutorialInfo
    {
        WCGBattleTutorialLevelInfo _m_tTutorialResInfo;             // 资源信息
        WCGGGUIWndOutCombatTutorial _m_wnd;                           // 窗口
        bool _m_bIsStartLoad = false;
        bool _m_bIsDone = false;
        System.Action _m_dDoneDelegate = null;

        public WCGGAddTutorialInfo(WCGBattleTutorialLevelInfo _info)
        {
            _m_tTutorialResInfo = _info;
            _m_wnd = null;
            _m_bIsStartLoad = false;
            _m_bIsDone = false;
            _m_dDoneDelegate = null;
        }

        public bool IsShow
        {
            get
            {
                return _m_wnd == null ? false : _m_wnd.isShow;
            }
        }

        public WCGGGUIWndOutCombatTutorial Wnd
        {
            get
            {
                return _m_wnd;
            }
        }

        public WCGBattleTutorialLevelInfo tutorialResInfo
        {
            get
            {
                return _m_tTutorialResInfo;
            }
        }

        /// <summary>
        /// Three states. Once loading is done, the callback runs immediately. While loading is
        /// under way, it is queued. Otherwise the window is created, the callback queued and
        /// loading started. _m_bIsStartLoad keeps repeated calls from creating a second window.
        /// </summary>
        public void load(System.Action _doneDelegate)
        {
            if (_m_bIsDone)
            {
                if (_doneDelegate != null)
                {
                    _doneDelegate();
                }
                return;
            }

            if (_m_bIsStartLoad)
            {
                _m_dDoneDelegate += _doneDelegate;
                return;
            }

            _m_bIsStartLoad = true;
            _m_wnd = new WCGGGUIWndOutCombatTutorial(_m_tTutorialResInfo.assetPath, _m_tTutorialResInfo.wndObjName, _m_tTutorialResInfo.detailPath, _m_tTutorialResInfo.clickEvent);
            _m_dDoneDelegate += _doneDelegate;
            _m_wnd.load(_onWndLoaded);
        }

        protected void _onWndLoaded()
        {
            // The window is hidden right after loading, so it stays invisible unless a queued
            // callback such as show makes it visible. Queued callbacks run once and are then
            // cleared.
            _m_bIsDone = true;
            if (_m_wnd != null)
            {
                _m_wnd.hideWnd();
            }
            if (_m_dDoneDelegate != null)
            {
                _m_dDoneDelegate();
            }
            _m_dDoneDelegate = null;
        }

        public void hide()
        {
            if (_m_wnd == null || null == _m_wnd.wnd)
            {
                return;
            }

            _m_wnd.hideWnd();
        }

        public void show()
        {
            if (_m_wnd == null || null == _m_wnd.wnd)
            {
                return;
            }

            _m_wnd.showWnd();
        }

        public void discard()
        {
            // Pending callbacks are run before the window is discarded, so a caller waiting on
            // load is still called back, with the window not yet released.
            if (_m_dDoneDelegate != null)
            {
                _m_dDoneDelegate();
            }
            _m_dDoneDelegate = null;

            if (_m_wnd != null)
            {
                _m_wnd.discard();
            }
            _m_wnd = null;
        }
    }
}
