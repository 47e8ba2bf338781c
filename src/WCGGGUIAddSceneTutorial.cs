/*
 * Shows battle tutorial windows and keeps every loaded one in a dictionary keyed by makeIndexName,
 * so a tutorial loaded once is reused. load preloads a window without showing it. showTutorial
 * hides the previous current tutorial, makes the requested one current and shows it after loading.
 * The nested WCGGBattleAddTutorialLevelInfo tracks one window's load state and queues callbacks
 * until loading finishes. Quitting discards every cached window, clears the cache and quits the
 * movement mask scene.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using SLGGame;

public class WCGGGUIAddSceneTutorial : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneTutorial>
{
    /// <summary>
    /// Keyed by "assetPath/wndObjName", so two info objects with the same path and object name
    /// share one cached window.
    /// </summary>
    Dictionary<string, WCGGBattleAddTutorialLevelInfo> _m_dTutorialLevelDic;
    WCGGBattleAddTutorialLevelInfo _m_tCurTutorialLevelInfo = null;

    public WCGGGUIAddSceneTutorial()
    {
        _m_dTutorialLevelDic = new Dictionary<string, WCGGBattleAddTutorialLevelInfo>();
    }

    /// <summary>
    /// 当前教程信息
    /// </summary>
    public WCGGBattleAddTutorialLevelInfo CurTutorialLevelInfo
    {
        get
        {
            return _m_tCurTutorialLevelInfo;
        }
    }


    public WCGGGUIWndTutorial CurtutorialWnd
    {
        get
        {
            return _m_tCurTutorialLevelInfo == null ? null : _m_tCurTutorialLevelInfo.Wnd;
        }
    }

    protected override void _onEnterScene()
    {
        setSceneInited();
    }

    protected override void _onQuitScene()
    {
        foreach (WCGGBattleAddTutorialLevelInfo tInfo in _m_dTutorialLevelDic.Values)
        {
            if (tInfo == null)
            {
                continue;
            }
            tInfo.discard();
        }
        _m_dTutorialLevelDic.Clear();

        if (WCGGGUIAddSceneMovementMask.instance.isEntered)
        {
            WCGGGUIAddSceneMovementMask.instance.quitScene();
        }
    }

    protected override void _onSceneInited()
    {
    }

    /// <summary>
    /// Preloading goes through the cache: an existing entry only gets the callback added, or run at
    /// once if already loaded, and a new entry is created and loaded otherwise.
    /// </summary>
    public void load(WCGBattleTutorialLevelInfo _info, System.Action _doneDelegate)
    {
        if (_info == null)
        {
            return;
        }

        string tKey = _info.makeIndexName();
        if (_m_dTutorialLevelDic.ContainsKey(tKey))
        {
            _m_dTutorialLevelDic[tKey].load(_doneDelegate);
        }
        else
        {
            WCGGBattleAddTutorialLevelInfo tLevelInfo = new WCGGBattleAddTutorialLevelInfo(_info);
            _m_dTutorialLevelDic.Add(tKey, tLevelInfo);
            tLevelInfo.load(_doneDelegate);
        }
    }

    public void showTutorial(WCGBattleTutorialLevelInfo _info)
    {
        if (_info == null)
        {
            return;
        }

        // The comparison is by reference, so a different info object with the same key still hides
        // the current entry first. The same cached entry is then shown again below.
        if (_m_tCurTutorialLevelInfo != null && _m_tCurTutorialLevelInfo.tutorialInfo != _info)
        {
            _m_tCurTutorialLevelInfo.hide();
        }

        string tKey = _info.makeIndexName();
        if (_m_dTutorialLevelDic.ContainsKey(tKey))
        {
            WCGGBattleAddTutorialLevelInfo tLevelInfo = _m_dTutorialLevelDic[tKey];
            // A null cache entry leaves the current tutorial unchanged.
            if (tLevelInfo == null)
            {
                return;
            }

            // An already visible window is hidden first. Since a loaded entry runs the callback at
            // once, the following load call shows it again straight away.
            if (tLevelInfo.IsShow)
            {
                tLevelInfo.hide();
            }
            _m_dTutorialLevelDic[tKey].load(tLevelInfo.show);
            _m_tCurTutorialLevelInfo = _m_dTutorialLevelDic[tKey];
        }
        else
        {
            WCGGBattleAddTutorialLevelInfo tLevelInfo = new WCGGBattleAddTutorialLevelInfo(_info);
            _m_dTutorialLevelDic.Add(tKey, tLevelInfo);
            tLevelInfo.load(tLevelInfo.show);
            _m_tCurTutorialLevelInfo = tLevelInfo;
        }
    }

    /// <summary>
    /// Load state for one cached tutorial window. It is shared by preloading through load and by
    /// showing through showTutorial.
    /// </summary>
    public class WCGGBattleAddTutorialLevelInfo
    {
        WCGBattleTutorialLevelInfo _m_tTutorialInfo;             // 资源信息
        WCGGGUIWndTutorial _m_wnd;                           // 窗口
        bool _m_bIsStartLoad = false;
        bool _m_bIsDone = false;
        System.Action _m_dDoneDelegate = null;

        public WCGGBattleAddTutorialLevelInfo(WCGBattleTutorialLevelInfo _info)
        {
            _m_tTutorialInfo = _info;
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

        public WCGGGUIWndTutorial Wnd
        {
            get
            {
                return _m_wnd;
            }
        }

        public WCGBattleTutorialLevelInfo tutorialInfo
        {
            get
            {
                return _m_tTutorialInfo;
            }
        }

        /// <summary>
        /// If loading is done, the callback runs now. If loading has started, the callback is
        /// queued. Otherwise the window is created, the callback queued and loading begun. A cached
        /// entry therefore never creates its window twice.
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
            _m_wnd = new WCGGGUIWndTutorial(_m_tTutorialInfo.assetPath, _m_tTutorialInfo.wndObjName, _m_tTutorialInfo.detailPath, _m_tTutorialInfo.clickEvent);
            _m_dDoneDelegate += _doneDelegate;
            _m_wnd.load(_onWndLoaded);
        }

        protected void _onWndLoaded()
        {
            // The window starts hidden after loading, so a plain preload does not make it visible;
            // only a queued show does.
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
            // Queued callbacks run once before the window is discarded, so preload or show callers
            // waiting on this entry are still called back.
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
