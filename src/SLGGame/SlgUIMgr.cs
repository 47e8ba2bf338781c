/*
 * Singleton window manager that keeps a stack of open window names in a UIContext and a registry
 * of loaded window controllers keyed by UINameId. PushWindow shows a window and pushes NORMAL and
 * ADDITION windows onto the stack; before a NORMAL window goes on, the ADDITION windows above the
 * current NORMAL one are popped and that NORMAL window is hidden. PopWindow unwinds the stack down
 * to the named window and re-shows the NORMAL window left on top. After NORMAL-layer changes the
 * main camera is switched on or off from the topmost NORMAL window. The tutorial view type is also
 * updated. Registered controllers are discarded in bulk, after an idle time, or oldest-first once
 * more than ten idle ones are loaded.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using GarvaFen;
using Debug = UnityEngine.Debug;


namespace SLGGame
{
    public sealed class SlgUIMgr : _AALUIWndMgr
    {
        public bool debugMode = false;

        /// <summary>
        /// Stack of window names; Peek gives the top, and PushWindow, PopWindow, DoPop and
        /// UpdateMainCamera all read or change it.
        /// </summary>
        private UIContext _m_UIContext;

        /// <summary>
        /// Builds the registry, scratch list and context here, so the eagerly created instance can
        /// be used at once.
        /// </summary>
        private SlgUIMgr() : base(true)
        {
            _m_HasLoadUIDic = new Dictionary<int, IUIController>();
            unLoadList = new List<int>();
            _m_UIContext = new UIContext();
        }

        private static SlgUIMgr _g_instance = new SlgUIMgr();

        /// <summary>
        /// The static field is filled at type initialisation; the null check only recreates the
        /// instance if it has been cleared.
        /// </summary>
        public static SlgUIMgr instance
        {
            get
            {
                if (_g_instance == null)
                {
                    _g_instance = new SlgUIMgr();
                }

                return _g_instance;
            }
        }

        public UIContext UiContext
        {
            get { return _m_UIContext; }
        }

        /// <summary>
        /// Loaded controllers by UINameId. The discard paths drop an entry only when discard()
        /// leaves the controller with isLoaded false.
        /// </summary>
        private Dictionary<int, IUIController> _m_HasLoadUIDic;
        /// <summary>
        /// Reused scratch list of keys to discard. Keys are collected first because removing from
        /// the dictionary inside its own foreach would throw.
        /// </summary>
        private List<int> unLoadList;


        /// <summary>
        /// Inputs that are not _AALBasicLoadObj, or that are already queued, are ignored, so each
        /// object is queued at most once.
        /// </summary>
        public void AddInitUIObj(IUIController _uiObj)    //目前结构下，存储顺序是存储SLGBasicUI继承对象，通过GetWnd获取
        {
            var _controller = (_uiObj) as _AALBasicLoadObj;
            if (_controller != null && !_m_lLoadObjList.Contains(_controller))
            {
                _m_lLoadObjList.Add(_controller);
            }
        }

        /// <summary>
        /// The queue is cleared right after load is started, so the next batch begins empty.
        /// </summary>
        public void loadAllObj(Action _loadedDelegate)
        {
            load(_loadedDelegate);
            _m_lLoadObjList.Clear();
        }

        /// <summary>
        /// True only while discardAllObj runs; PopWindow checks it to skip re-showing the window
        /// beneath during a bulk discard.
        /// </summary>
        private bool _m_discardding;

        /// <summary>
        /// First pass hides every non-Common window and records its key; second pass discards them.
        /// The pending load list and the window stack are then emptied.
        /// </summary>
        public override void discardAllObj()
        {
            try
            {
                _m_discardding = true;
                unLoadList.Clear();
                foreach (var _ctrl in _m_HasLoadUIDic)
                {
                    if (_ctrl.Value.SceneType != GUISceneType.Common)
                    {
                        unLoadList.Add(_ctrl.Key);
                        _ctrl.Value.UIMgrHide(null);
                    }
                }

                for (int i = 0; i < unLoadList.Count; i++)
                {
                    var _uiCtrl = _m_HasLoadUIDic[unLoadList[i]];
                    _uiCtrl.discard();
                    // A controller that reports it is still loaded stays registered.
                    if (!_uiCtrl.isLoaded)
                    {
                        _m_HasLoadUIDic.Remove(unLoadList[i]);
                    }
                }

                _m_lLoadObjList.Clear();
                UiContext.Clear();
            }
            finally
            { 
                // Reset in finally, so an exception in a hide or discard cannot leave PopWindow
                // suppressed.
                _m_discardding = false;
            }
        }

        public void discardDeActiveObjByTime(int _time)           //单位 ：  秒
        {
            try
            {
                unLoadList.Clear();
                foreach (var _ctrl in _m_HasLoadUIDic)
                {
                    // Only closed, non-Common windows qualify; the main and loading windows are
                    // never unloaded here.
                    if (_ctrl.Value.SceneType != GUISceneType.Common && !_ctrl.Value.isOpened &&
                        _ctrl.Value.UIName != SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.UIName &&
                        _ctrl.Value.UIName != SLGBasicUIWnd<GUIWndLoading, GUIMonoLoading>.instance.UIName)
                    {
                        TimeSpan _timeSpan = System.DateTime.Now - _ctrl.Value.LastCloseTime;
                        // Strict comparison: with _time 60, a window closed 90 s ago is discarded,
                        // one closed exactly 60 s ago is kept.
                        if (_timeSpan.TotalSeconds > _time)
                        {
                            unLoadList.Add(_ctrl.Key);
                        }
                    }
                }

                for (int i = 0; i < unLoadList.Count; i++)
                {
                    var _uiCtrl = _m_HasLoadUIDic[unLoadList[i]];
                    _uiCtrl.discard();
                    if (!_uiCtrl.isLoaded)
                    {
                        _m_HasLoadUIDic.Remove(unLoadList[i]);
                        // Also dropped from the pending load list, so a later load does not bring
                        // it back.
                        _m_lLoadObjList.Remove(_uiCtrl as _AALBasicLoadObj);
                    }
                }
            }
            finally
            {
            }
        }

        /// <summary>
        /// Evicts the eligible window with the earliest LastCloseTime once more than ten are
        /// eligible. Example: 11 closed non-main windows means the one closed longest ago is
        /// discarded; with 10 nothing happens. At most one is evicted per call.
        /// </summary>
        private void discardUiByCeiling()
        {
            int _count = 0;
            int _key = 0;
            DateTime _time = System.DateTime.Now;
            foreach (var _ctrl in _m_HasLoadUIDic)
            {
                if (_ctrl.Value.SceneType != GUISceneType.Common && !_ctrl.Value.isOpened &&          //不在栈上
                    _ctrl.Value.UIName != SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.UIName)
                {
                    // Starts from now and keeps the strictly earlier time, so on a tie the first
                    // one enumerated wins.
                    if (_time > _ctrl.Value.LastCloseTime)
                    {
                        _time = _ctrl.Value.LastCloseTime;
                        _key = _ctrl.Key;
                    }

                    _count++;
                }
            }

            if (_count > 10)
            {
                _m_HasLoadUIDic[_key].discard();
                _m_HasLoadUIDic[_key] = null;
                _m_HasLoadUIDic.Remove(_key);
            }
        }

        /// <summary>
        /// Removes one name from the stack, hides its window and, for a NORMAL window, refreshes
        /// the camera.
        /// </summary>
        private void DoPop(string _uiName)
        {
            try
            {
                var curr = _m_UIContext.Peek();
                var _ctrl = SlgUIType.GetWnd(_uiName);

                // The main window stays on the stack unless a relogin is in progress.
                if (Singleton<WCGGame>.instance.Relogining || _ctrl != SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance)
                {
                    // A name below the top is deleted from the middle; only the top itself is
                    // popped.
                    if (curr != _uiName)
                    {
                        _m_UIContext.DeleteUINameFromContext(_uiName);
                    }
                    else
                    {
                        _m_UIContext.Pop();
                    }
                }

                // The stack is updated before this check, so a name with no controller is still
                // removed.
                if (_ctrl == null) return;
                _ctrl.UIMgrHide(null);
                if (_ctrl.wndLayer == EALUIWndLayer.NORMAL)
                {
                    UpdateMainCamera();
                }
            }
            catch (Exception e)
            {
                Debug.LogErrorFormat("----{0}出栈时异常，错误信息：{1}", _uiName, e.Message);
                Debug.LogException(e);
                // The camera is refreshed even on failure, so it follows whatever is left on the
                // stack.
                UpdateMainCamera();
            }
        }


        public void PopWindow(string _uiName, Action _delegate)
        {
            var _ctrl = SlgUIType.GetWnd(_uiName);
            // A window that is not on the stack is just hidden, with the callback.
            if (!_m_UIContext.Contains(_uiName))
            {
                if (_ctrl != null)
                {
                    _ctrl.UIMgrHide(_delegate);
                }

                return;
            }

            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_STAGE_VIEW, null);

            // Read before unwinding, because only closing a NORMAL window re-shows the one
            // beneath.
            var _isNormal = _ctrl.wndLayer == EALUIWndLayer.NORMAL;

            // Example: stack Main, Shop (NORMAL), Tip (ADDITION) and PopWindow("Shop"): Tip is
            // ADDITION and is popped, Shop matches and is popped, the loop stops and Main is shown
            // again.
            while (_m_UIContext.Count != 0)
            {
                var _activeUI = _m_UIContext.Peek();
                IUIController _activeUICtrl = SlgUIType.GetWnd(_activeUI);

                if (_activeUICtrl == null)
                {
                    break;
                }
                else if (_activeUICtrl == _ctrl)
                {
                    DoPop(_activeUI);
                    break;
                }
                else if (_activeUICtrl.wndLayer == EALUIWndLayer.ADDITION)
                {
                    DoPop(_activeUI);
                }
                else if (_activeUICtrl.wndLayer == EALUIWndLayer.NORMAL)
                {
                    // A different NORMAL window is on top, so the target is deleted from below it
                    // and the top window stays.
                    DoPop(_uiName);
                    break;
                }
            }

            if (!_m_discardding)
            {            
                // Re-shows the new top window, and switches the view type only if it differs from
                // the closed name.
                if (_isNormal && _m_UIContext.Count > 0)
                {
                    var curr = _m_UIContext.Peek();
                    var _ctrl2 = SlgUIType.GetWnd(curr);
                    if (_ctrl2 == null) return;
                    _ctrl2.UIMgrShow(null);
                    
                    if (_uiName != curr)
                    {
                        UpdateUIViewType(curr);
                    }
                }
            }
        }
        
        /// <summary>
        /// Before a NORMAL push, pops ADDITION windows off the top until a NORMAL window is
        /// reached. That window is hidden but left on the stack, so popping the new window can show
        /// it again.
        /// </summary>
        private void ProcessContextUIBeforPushNormal()
        {
            while (_m_UIContext.Count != 0)
            {
                var _activeUI = _m_UIContext.Peek();
                var _ctrl = SlgUIType.GetWnd(_activeUI);
                if (_ctrl.wndLayer == EALUIWndLayer.ADDITION)
                {
                    DoPop(_activeUI);
                }
                else if (_ctrl.wndLayer == EALUIWndLayer.NORMAL)
                {
                    _ctrl.UIMgrHide(null);
                    break;
                }
            }
        }

        /// <summary>
        /// Like the pre-push cleanup, but the NORMAL window reached stays visible.
        /// </summary>
        public void PopAdditionUI()
        {
            while (_m_UIContext.Count != 0)
            {
                var _activeUI = _m_UIContext.Peek();
                var _ctrl = SlgUIType.GetWnd(_activeUI);
                if (_ctrl.wndLayer == EALUIWndLayer.ADDITION)
                {
                    DoPop(_activeUI);
                }
                else if (_ctrl.wndLayer == EALUIWndLayer.NORMAL)
                {
                    break;
                }
            }
        }
        

        /// <summary>
        /// Outside the MAIN stage the camera is always enabled. In MAIN, the first NORMAL window
        /// from the context enumerator decides; if none is found the camera stays enabled.
        /// </summary>
        private void UpdateMainCamera()
        {
            bool _enable = true;

            if (_ATWCGBasicGameStage.curWCGGameStageType != SLGStageType.MAIN)
            {
                WCGCameraController.instance.SetMainCameraEnabled(_enable);
                return;
            }

            var iter = _m_UIContext.GetEnumerator;
            while (iter.MoveNext())
            {
                var _activeUI = iter.Current;
                var _ctrl = SlgUIType.GetWnd(_activeUI);
                if (_ctrl.wndLayer == EALUIWndLayer.NORMAL)
                {
                    // Only these windows leave the city view visible behind them; any other NORMAL
                    // window turns the camera off.
                    if (_ctrl == SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance ||
                        _ctrl == SLGBasicUIWnd<CityBuildGuiWndBuildingShop, CityBuildGuiMonoBuildingShop>.instance ||
                        _ctrl == SLGBasicUIWnd<GUIWndOtherCity, GUIMonoOtherCity>.instance ||
                        _ctrl == SLGBasicUIWnd<GUIWndBuildingUpLevel, GUIMonoBuildingUpLevel>.instance ||
                        _ctrl == SLGBasicUIWnd<GuiWndTerritoryLockChallenge, GuiMonoTerritoryLockChallenge>.instance)
                    {
                        _enable = true;
                    }
                    else
                    {
                        _enable = false;
                    }

                    break;
                }
            }

            WCGCameraController.instance.SetMainCameraEnabled(_enable);
        }

        public void PushWindow(string _uiName) { PushWindow(_uiName, null); }

        public void PushWindow(string _uiName, Action _delegate)
        {
            var _ctrl = SlgUIType.GetWnd(_uiName);

            if (_ctrl == null) return;
            // Pushing the window already on top only shows it again; the stack is left as it is.
            var curr = _m_UIContext.Peek();
            if (string.Compare(curr, _uiName) == 0)
            {
                _ctrl.UIMgrShow(_delegate);
                return;
            }

            //打开普通UI之前做终结其他的操作
            if (_ctrl.wndLayer == EALUIWndLayer.NORMAL)
            {
                ProcessContextUIBeforPushNormal();
            }

            //push当前的窗口到context里
            switch (_ctrl.wndLayer)
            {
                case EALUIWndLayer.NORMAL:
                case EALUIWndLayer.ADDITION:
                    _m_UIContext.Push(_uiName);
                    break;
            }

            try
            {
                //设置当前窗口到最上
                _ctrl.UIMgrShow(_delegate);
                UpdateUIViewType(_uiName);

                if (_ctrl.wndLayer == EALUIWndLayer.ADDITION || _ctrl.wndLayer == EALUIWndLayer.NOTICE)
                {
                    var _gameObj = _ctrl.getGameObj();
                    if (_gameObj != null)
                    {
                        // Moved to last sibling so that it draws above the other children of its
                        // parent.
                        _gameObj.transform.SetAsLastSibling();
                    }
                }

                if (_ctrl.wndLayer == EALUIWndLayer.NORMAL)
                {
                    // Only NORMAL windows can change what covers the scene, so only they refresh
                    // the camera.
                    UpdateMainCamera();
                }
            }
            catch (Exception e)
            {
                Debug.LogErrorFormat("----{0}开启时出错，错误信息：{1}", _uiName, e.Message);
                Debug.LogException(e);
                UpdateMainCamera();
            }
        }


        /// <summary>
        /// Looks the name up in the tutorial manager's view-type map and enters that view in the UI
        /// scene for the current stage. Unmapped names and NONE do nothing, and unlisted stages
        /// only log.
        /// </summary>
        public void UpdateUIViewType(string _name)
        {
            SLGUIViewType _type = SLGUIViewType.NONE;
            if (Singleton<TutorialMgr>.instance.UINameToViewType.ContainsKey(_name))
            {
                _type = (SLGUIViewType)Singleton<TutorialMgr>.instance.UINameToViewType[_name];
                if (_type != SLGUIViewType.NONE)
                {
                    if (_ATWCGBasicGameStage.curWCGGameStageType == SLGStageType.MAIN)
                    {
                        _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterScene(_type, true);
                    }
                    else if (_ATWCGBasicGameStage.curWCGGameStageType == SLGStageType.TUTORIAL)
                    {
                        _ATWCGBasicUIScene<GUISceneTutorial>.instance.enterScene(_type, true);
                    }
                    else if (_ATWCGBasicGameStage.curWCGGameStageType == SLGStageType.BATTLE ||
                             _ATWCGBasicGameStage.curWCGGameStageType == SLGStageType.ARENA ||
                             _ATWCGBasicGameStage.curWCGGameStageType == SLGStageType.GUIDE)
                    {
                        _ATWCGBasicUIScene<SLGBattle.View.SLGBattleScene>.instance.enterScene(_type, true);
                    }
                    else
                    {
                        Debug.Log("switchStage to " +
                                  _ATWCGBasicGameStage.curWCGGameStageType + ", _viewType:  " +
                                  _type);
                    }
                }
            }
        }

        /// <summary>
        /// Returns unless both the current stage and the initialised NORMAL-layer scene ask for
        /// tutorial checks. Otherwise it schedules a next-frame request, which is skipped while a
        /// tutorial is running or when the toggle is off.
        /// </summary>
        private void _tryTriggerTutorial()
        {
            if ((ALGameStageCore.instance.curGameStage as _ATWCGBasicGameStage) == null ||
                !((ALGameStageCore.instance.curGameStage as _ATWCGBasicGameStage).needCheckTutorial) ||
                !(ALSceneCore.instance.getCurScene(EALSceneLayer.NORMAL) is _AWCGBasicUIScene) ||
                !ALSceneCore.instance.getCurScene(EALSceneLayer.NORMAL).isInited ||
                !((_AWCGBasicUIScene)ALSceneCore.instance.getCurScene(EALSceneLayer.NORMAL)).needCheckTutorial)
                return;
            ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(() =>
            {
                if (Singleton<WCGGame>.instance.isInTutorial)
                {
                    return;
                }

                if (Singleton<TutorialMgr>.instance.tutorialToggle)
                {
                    Singleton<TutorialMgr>.instance.ReqTriggerTutorial();
                }
            }));
        }

        /// <summary>
        /// Adds nothing to the list the base class asks for.
        /// </summary>
        protected override void _getLoadObjList(List<_AALBasicLoadObj> _recList)
        {
        }


        /// <summary>
        /// Duplicate ids are ignored; each new registration can evict the oldest idle window.
        /// </summary>
        public void RegUIAsset(IUIController _param)
        {
            if (!_m_HasLoadUIDic.ContainsKey(_param.UINameId))
            {
                _m_HasLoadUIDic.Add(_param.UINameId, _param);
                discardUiByCeiling();
            }
        }

        public void UnRegUIAsset(IUIController _param)
        {
            if (_m_HasLoadUIDic.ContainsKey(_param.UINameId))
            {
                _m_HasLoadUIDic.Remove(_param.UINameId);
            }
        }
    }
}
