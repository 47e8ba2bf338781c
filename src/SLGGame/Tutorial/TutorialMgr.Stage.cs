/*
 * Adds stage switching and screen-area lookup to TutorialMgr. switchStage either changes only the
 * view of the current stage or enters the target stage. The hide and show methods work on the
 * battle tutorial scene or on the current out-of-combat tutorial, and showing can fall back to a
 * trigger request. Each of the three getUIRectWithLockFuncType overloads finds a UI object in its
 * own way: a main-window button, a path inside a named window, or a backpack grid item. All three
 * pass the object to _getScreenRect to get a screen-space bounding box. On any failure they set
 * Warning, return false and leave a zero Rect.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 教程管理: 关卡切换、教程界面的暂时隐藏与恢复、教程提示区域
    /// </summary>
    public partial class TutorialMgr
    {
        /// <summary>
        /// 切换到关卡(_stageType)的视图(_viewType)；已在该关卡时只切换视图
        /// </summary>
        public static void switchStage(SLGStageType _stageType, SLGUIViewType _viewType)
        {
            // If the player is already in the target stage, only the scene or view changes;
            // otherwise the whole stage is entered.
            bool _t_inStage = _ATWCGBasicGameStage.curWCGGameStageType == _stageType;
            switch (_stageType)
            {
                case SLGStageType.MAIN:
                    if (_t_inStage)
                        WCGGUISceneMain.instance.enterScene(_viewType);
                    else
                        WCGGStageMain.instance.enterStage(_viewType);
                    break;
                case SLGStageType.TUTORIAL:
                    if (_t_inStage)
                        GUISceneTutorial.instance.enterScene(_viewType);
                    else
                        GStageTutorial.instance.enterStage();
                    break;
                case SLGStageType.GUIDE:
                    // Already being in the guide stage does nothing. Otherwise a new
                    // GuideBattleStage is created on each switch, and _viewType is ignored in both
                    // cases.
                    if (!_t_inStage)
                        new GuideBattleStage().enterStage();
                    break;
                default:
                    // Any other stage is only logged and no switch takes place.
                    Debug.LogError("教程不能切换到关卡: " + _stageType);
                    break;
            }
        }

        /// <summary>
        /// 暂时隐藏进行中的教程界面(_isBattle: 战斗教程，否则为战斗外教程)
        /// </summary>
        public void HideTutorialWnd(bool _isBattle)
        {
            if (_isBattle)
            {
                WCGGGUIAddSceneTutorial.WCGGBattleAddTutorialLevelInfo _t_info = WCGGGUIAddSceneTutorial.instance.CurTutorialLevelInfo;
                // The window is hidden only when the level info, its wrapper and the loaded window
                // all exist. The battle branch returns without touching the out-of-combat
                // tutorial.
                if (null != _t_info && null != _t_info.Wnd && null != _t_info.Wnd.wnd)
                    _t_info.Wnd.hideWnd();
                return;
            }
            WCGGGUIAddSceneOutCombatTutorial.WCGGAddTutorialInfo _t_cur = WCGGGUIAddSceneOutCombatTutorial.instance.currentTutorial;
            if (null != _t_cur)
                _t_cur.hide();
        }

        /// <summary>
        /// 恢复被隐藏的教程界面；没有进行中的教程且_triggerIfNone时检查触发教程
        /// </summary>
        public void ShowTutorialWnd(bool _isBattle, bool _triggerIfNone)
        {
            if (_isBattle)
            {
                WCGGGUIAddSceneTutorial.WCGGBattleAddTutorialLevelInfo _t_info = WCGGGUIAddSceneTutorial.instance.CurTutorialLevelInfo;
                if (null != _t_info && null != _t_info.Wnd && null != _t_info.Wnd.wnd)
                {
                    _t_info.Wnd.showWnd();
                    // Returning here skips the trigger request, so a trigger is requested only
                    // when no tutorial window of the requested kind exists.
                    return;
                }
            }
            else
            {
                WCGGGUIAddSceneOutCombatTutorial.WCGGAddTutorialInfo _t_cur = WCGGGUIAddSceneOutCombatTutorial.instance.currentTutorial;
                if (null != _t_cur)
                {
                    _t_cur.show();
                    return;
                }
            }
            // This is reached for either kind, but ReqTriggerTutorial only starts out-of-combat
            // tutorials through WCGOutCombatTutorialMgr.
            if (_triggerIfNone)
                ReqTriggerTutorial();
        }

        /// <summary>
        /// 离开战斗时舍弃战斗教程
        /// </summary>
        public void Discard()
        {
            // The battle tutorial scene is quit only if it was entered. The pending-trigger flag
            // is cleared either way.
            if (WCGGGUIAddSceneTutorial.instance.isEntered)
                WCGGGUIAddSceneTutorial.instance.quitScene();
            needTriggerTutorial = false;
        }

        #region 教程提示区域
        /// <summary>
        /// 主界面上功能(_type)按钮的屏幕区域
        /// </summary>
        public bool getUIRectWithLockFuncType(SLGLockFuncType _type, out Rect _rect)
        {
            // The out parameter must be set on every path, so callers get a zero Rect whenever the
            // result is false.
            _rect = new Rect();
            GUIMonoMain _t_main = GUIWndMain.instance.wnd;
            if (null == _t_main)
            {
                Warning = "主界面未加载";
                return false;
            }
            GameObject _t_go = _getLockFuncGo(_t_main, _type);
            if (null == _t_go)
            {
                Warning = "主界面没有功能按钮: " + _type;
                return false;
            }
            // A transform that is not a RectTransform casts to null, and _getScreenRect then
            // returns false without setting Warning.
            return _getScreenRect(_t_go.transform as RectTransform, out _rect);
        }

        /// <summary>
        /// 界面(_uiName)中路径(_path)所指对象的屏幕区域
        /// </summary>
        public bool getUIRectWithLockFuncType(string _uiName, string _path, out Rect _rect)
        {
            _rect = new Rect();
            IUIController _t_ctrl = SlgUIType.GetWnd(_uiName);
            // A missing controller and a controller without a game object are both reported as
            // "not loaded".
            GameObject _t_root = null == _t_ctrl ? null : _t_ctrl.getGameObj();
            if (null == _t_root)
            {
                Warning = "界面未加载: " + _uiName;
                return false;
            }
            // An empty path targets the window root. Otherwise Transform.Find resolves a
            // slash-separated child path under the root.
            Transform _t_trans = string.IsNullOrEmpty(_path) ? _t_root.transform : _t_root.transform.Find(_path);
            if (null == _t_trans)
            {
                Warning = "界面" + _uiName + "中没有: " + _path;
                return false;
            }
            return _getScreenRect(_t_trans as RectTransform, out _rect);
        }

        /// <summary>
        /// 功能(_type)入口中子项的屏幕区域：背包页签(_itemType，0为任一页签)中的道具(_itemNo)
        /// </summary>
        public bool getUIRectWithLockFuncType(SLGLockFuncType _type, int _itemType, int _itemNo, out Rect _rect)
        {
            _rect = new Rect();
            if (SLGLockFuncType.BACKPACK != _type)
            {
                Warning = "功能没有子项区域: " + _type;
                return false;
            }
            GUIWndBackpackView _t_view = GUIWndBackpackView.instance;
            // The backpack must be loaded, shown and have its grid before any item can be located.
            if (null == _t_view.wnd || !_t_view.IsShow || null == _t_view.BackpackGrid)
            {
                Warning = "背包界面未打开";
                return false;
            }
            // An _itemType of 0 accepts whatever tab is open. Any other value is cast to
            // ItemTogType and must match the current tab, so 2 passes only while the tab is
            // (ItemTogType)2.
            if (0 != _itemType && _t_view.curItemType != (ItemTogType)_itemType)
            {
                Warning = "背包未在页签: " + (ItemTogType)_itemType;
                return false;
            }
            // _itemNo is passed unchanged to the grid's getIndexWndItem; if no item comes back,
            // the lookup fails.
            GUIWndBackpackItem _t_item = _t_view.BackpackGrid.getIndexWndItem(_itemNo);
            GameObject _t_go = null == _t_item ? null : _t_item.getGameObj();
            if (null == _t_go)
            {
                Warning = "背包中没有道具: " + _itemNo;
                return false;
            }
            return _getScreenRect(_t_go.transform as RectTransform, out _rect);
        }

        /// <summary>
        /// Maps each lockable function to its field on the main window. For chat the component's
        /// game object is used, with a null guard. NONE and unlisted values give null.
        /// </summary>
        private static GameObject _getLockFuncGo(GUIMonoMain _main, SLGLockFuncType _type)
        {
            switch (_type)
            {
                case SLGLockFuncType.HERO:
                    return _main.btnHeroInfo;
                case SLGLockFuncType.TEAM:
                    return _main.btnBattleTeam;
                case SLGLockFuncType.BACKPACK:
                    return _main.btnBackpack;
                case SLGLockFuncType.GUIDE_TASK:
                    return _main.goTask;
                case SLGLockFuncType.DUNGEON:
                    return _main.btnLevel;
                case SLGLockFuncType.ALTAR:
                    return _main.btnAdventure;
                case SLGLockFuncType.BUILDING_SHOP:
                    return _main.btnBuildingShop;
                case SLGLockFuncType.GUILD:
                    return _main.btnGuild;
                case SLGLockFuncType.WORLD_MAP:
                    return _main.btnWorldMapBtn;
                case SLGLockFuncType.MAIL:
                    return _main.btnMail;
                case SLGLockFuncType.CHAT:
                    return null == _main.monoMainChat ? null : _main.monoMainChat.gameObject;
                default:
                    return null;
            }
        }

        /// <summary>
        /// 界面对象四角换算到屏幕坐标的区域
        /// </summary>
        private static bool _getScreenRect(RectTransform _trans, out Rect _rect)
        {
            _rect = new Rect();
            if (null == _trans)
                return false;

            Vector3[] _t_corners = new Vector3[4];
            // GetWorldCorners fills the four corners of the rectangle in world space. Taking the
            // bounding box of those corners also covers a rotated or scaled element.
            _trans.GetWorldCorners(_t_corners);
            Camera _t_camera = null;
            // The UI camera is used only when the main mono is a WCGMainCameraMono. Otherwise the
            // camera stays null and the world corners are used as screen points.
            WCGMainCameraMono _t_main = _AALMonoMain.instance as WCGMainCameraMono;
            if (null != _t_main)
                _t_camera = _t_main.uiCamera;

            // The minimum starts at float.MaxValue and the maximum at float.MinValue, so the first
            // corner sets both.
            Vector2 _t_min = new Vector2(float.MaxValue, float.MaxValue);
            Vector2 _t_max = new Vector2(float.MinValue, float.MinValue);
            for (int i = 0; i < 4; i++)
            {
                //没有界面摄像机时(界面为屏幕空间)世界坐标即屏幕坐标
                Vector2 _t_p = null == _t_camera ? (Vector2)_t_corners[i] : (Vector2)_t_camera.WorldToScreenPoint(_t_corners[i]);
                _t_min = new Vector2(Mathf.Min(_t_min.x, _t_p.x), Mathf.Min(_t_min.y, _t_p.y));
                _t_max = new Vector2(Mathf.Max(_t_max.x, _t_p.x), Mathf.Max(_t_max.y, _t_p.y));
            }
            // The position is the minimum corner and the size is the span. Corners (100,50),
            // (100,150), (300,150) and (300,50) give Rect(100,50,200,100).
            _rect = new Rect(_t_min, _t_max - _t_min);
            return true;
        }
        #endregion
    }
}
