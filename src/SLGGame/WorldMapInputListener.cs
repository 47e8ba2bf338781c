/*
 * Routes world-map touch input into camera movement, pinch zoom and click dispatch, for the main
 * world map or the minimap depending on whether the minimap window is shown. OnPress keeps the
 * finger counts, picks the touch that may become a click, and sends the click when every finger is
 * lifted. A second finger cancels the click and sets doubleClick, which blocks drag handling until
 * all fingers are up. Update runs the pinch zoom while two presses are held and toggles the
 * task-bar effect. The drag callbacks record the start point, feed positions to the camera
 * control, and raise the frame rate to 60 while dragging.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using XLua;

namespace SLGGame
{
    public class WorldMapInputListener : _AWCGInput
    {
        /// <summary>
        /// Number of OP_BTN and ASSIST_BTN touches that have started, 0 to 2, rebuilt from scratch
        /// on each OnPress; used while the minimap is hidden.
        /// </summary>
        private int pressCount = 0;
        /// <summary>
        /// Raised on each press event and lowered on each release, clamped to 0..2; used instead of
        /// pressCount while the minimap is shown.
        /// </summary>
        private int uiPressCount = 0;
        private bool _m_bIsLongPressTrigger = false;   //是否长按触发(避免连续调用执行)

        /// <summary>
        /// Touch that began the single-finger press; its position is the click point used on
        /// release.
        /// </summary>
        MouseOrTouch touchBegin = null;
        bool _isClick = false;     // 是否是点击操作
        bool doubleClick = false;  // 双击操作

        /// <summary>
        /// Minimap visibility taken when the first finger lands, so a world-map click needs the
        /// minimap hidden both at press and at release.
        /// </summary>
        bool isMiniMap = false;
        /// <summary>
        /// Frame rate saved by RefreshFrame before raising it to 60, and put back when the drag
        /// ends.
        /// </summary>
        int oldFrame;
        bool frameRaised = false;
        bool showTip = false;
        public WorldMapInputListener():base()
        {
            
        }

        /// <summary>
        /// Runs every frame: adds the frame time to the main window's passTime, shows or hides the
        /// task-bar effect, and with two presses held scales the camera or the minimap.
        /// </summary>
        public override void Update()
        {
            SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.passTime += Time.deltaTime;
            // With the main camera off and no minimap open, the effect is hidden and pinch
            // handling is skipped for this frame.
            if (!WCGCameraController.instance.MainCameraEnable && !SLGBasicUIWnd<GUIWndMiniMap, GUIMonoMiniMap>.instance.isShow) 
            {
                SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.ShowMainTaskBarSfx(false);
                return;
            }
            if (pressCount > 0) //说明正在操作。把其他的特效消除。
            {
                SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.ShowMainTaskBarSfx(false);
            }
            else
            {
                // With no finger down, the effect comes back once passTime is above 4 seconds.
                if (SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.passTime > 4) //4秒后重新弹出中继届面 
                {
                    SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.ShowMainTaskBarSfx(true);
                }
            }

            if (GetRealPressCount() == 2)
            {
                if (Singleton<WCGGame>.instance.isInTutorial)
                    return;

                MouseOrTouch touch1 = WCGInputListener.instance.GetTouch(GarvaFen.EALGUIOpButtonType.OP_BTN);
                MouseOrTouch touch2 = WCGInputListener.instance.GetTouch(GarvaFen.EALGUIOpButtonType.ASSIST_BTN);
                if (!SLGBasicUIWnd<GUIWndMiniMap, GUIMonoMiniMap>.instance.isShow)
                {
                    if (!WCGCameraController.instance.MainCameraEnable)
                    {
                        return;
                    }

                    // Pinch zoom between the two tracked touches; any open world-map menu is
                    // closed and the point and focus tips are refreshed.
                    WorldMapCameraControl.instance.ScaleCamera(touch1, touch2);
                    SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero, WorldMapMenuResType.None);
                    WorldMapMgr.instance.RefreshPointAndFouceTip(true);
                }
                else
                {
                    WorldMapCameraControl.instance.ScaleMiniMap(touch1, touch2);
                }

            }
        }

        /// <summary>
        /// 拖动帧数
        /// 拖动时放到60，拖动完了放回默认值。
        /// </summary>
        /// <param name="_isMove"></param>
        private void RefreshFrame(bool _isMove)
        {
            // The rate to restore is saved only on the first raise, and restored only once.
            if (_isMove)
            {
                if (!frameRaised)
                {
                    oldFrame = Application.targetFrameRate;
                    frameRaised = true;
                }
                Application.targetFrameRate = 60;
            }
            else if (frameRaised)
            {
                Application.targetFrameRate = oldFrame;
                frameRaised = false;
            }
        }

        /// <summary>
        /// Ignored during the tutorial, or when the main camera is off and the minimap is not
        /// entered.
        /// </summary>
        public override void OnPress(GameObject _go, bool _press)
        {
            if (Singleton<WCGGame>.instance.isInTutorial)
                return;

            if (!WCGCameraController.instance.MainCameraEnable&&!MiniWorldMapMgr.instance.IsEnter)   //如果切换基地了，直接返回不再响应
            {
                return;
            }

            uiPressCount = _press ? uiPressCount + 1 : uiPressCount - 1;
            uiPressCount = Mathf.Clamp(uiPressCount, 0, 2);
            // Counted again from the touches' pressStarted flags: first finger down gives 1,
            // second gives 2, lifting one gives 1 again.
            pressCount = 0;
            MouseOrTouch touch1 = WCGInputListener.instance.GetTouch(GarvaFen.EALGUIOpButtonType.OP_BTN);
            MouseOrTouch touch2 = WCGInputListener.instance.GetTouch(GarvaFen.EALGUIOpButtonType.ASSIST_BTN);

            if (touch1.pressStarted) { pressCount++; }
            if (touch2.pressStarted) { pressCount++; }

            int count = GetRealPressCount();
            if (_press)
            {
                // Each press, not release, is reported to the camera control.
                WorldMapCameraControl.instance.addDragOpSerialize();
            }
            else
            {
                _m_bIsLongPressTrigger = false;
            }

            // This branch also runs when one of two fingers lifts (2 to 1); _isClick turns true
            // again, but doubleClick stays set, so no click fires at release.
            if (count == 1) //第一次触碰
            {
                _isClick = true;
                touchBegin = touch1.pressStarted ? touch1 : touch2;
                isMiniMap = SLGBasicUIWnd<GUIWndMiniMap, GUIMonoMiniMap>.instance.isShow;
                if (!isMiniMap)
                {
                    Singleton<WorldMapMgr>.instance.isMoving = true;
                }
            }
            else if (count == 0) // 放开手指
            {
                // A click fires only if no drag cleared _isClick and no second finger was added
                // during this press.
                if (_isClick && doubleClick == false)
                {
                    Vector2 pos = touchBegin.pos;
                    if (!SLGBasicUIWnd<GUIWndMiniMap, GUIMonoMiniMap>.instance.isShow && !isMiniMap)
                    {
                        // The click position is recorded in the camera control before the world
                        // map handles the click.
                        WorldMapCameraControl.instance.RecordBegin(pos, !SLGBasicUIWnd<GUIWndMiniMap, GUIMonoMiniMap>.instance.isShow);
                        WorldMapMgr.instance.OnClick();
                    }
                    else if (MiniWorldMapMgr.instance.IsEnter)
                    {
                        WorldMapCameraControl.instance.RecordBegin(pos, !SLGBasicUIWnd<GUIWndMiniMap, GUIMonoMiniMap>.instance.isShow);
                        MiniWorldMapMgr.instance.OnClick();
                    }
                }
                // Both flags reset once all fingers are up, so the next press starts fresh.
                doubleClick = false;
                Singleton<WorldMapMgr>.instance.isMoving = false;
            }
            else if (count == 2) // 再按下一个
            {
                // A second finger turns the gesture into a pinch: the pending click is dropped and
                // drags are ignored.
                _isClick = false;
                doubleClick = true;
            }
        }
        /// <summary>
        /// 得到点击次数
        /// </summary>
        /// <returns></returns>
        private int GetRealPressCount()
        {
            // While the minimap is shown, counts come from press events; otherwise from the
            // touches' started state.
            return SLGBasicUIWnd<GUIWndMiniMap, GUIMonoMiniMap>.instance.isShow ? uiPressCount : pressCount;
        }

        /// <summary>
        /// Starting a drag cancels the pending click, raises the frame rate, records the start
        /// point, stops the marching display and closes the world-map menu.
        /// </summary>
        public override void OnDragStart(GameObject _go, MouseOrTouch _touchInfo)
        {
            if (Singleton<WCGGame>.instance.isInTutorial)
                return;

            if (doubleClick)
                return;
            _isClick = false;
            RefreshFrame(true);
            WorldMapCameraControl.instance.RecordBegin(_touchInfo.pos, !SLGBasicUIWnd<GUIWndMiniMap, GUIMonoMiniMap>.instance.isShow);
            WorldMapMgr.instance.StopShowMarching();
            SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero, WorldMapMenuResType.None);
        }

        public override void OnDragOver(GameObject _overGo, GameObject _dragGo)
        { }

        public override void OnDragOut(GameObject _outGo, GameObject _dragGo)
        { }

        public override void OnDrag(GameObject _go, Vector2 _delta, MouseOrTouch _touchInfo)
        {
            if (Singleton<WCGGame>.instance.isInTutorial)
                return;

            if (doubleClick)
                return;
            // Two presses mean a pinch, which Update handles, so single-finger panning stops here.
            if (GetRealPressCount() >= 2)
            {
                return;
            }
            WorldMapCameraControl.instance.ChangeMousePos(_touchInfo.pos);
        }
        public override void OnDragEnd(GameObject _go)
        {
            if (Singleton<WCGGame>.instance.isInTutorial)
                return;

            // Every exit path calls RefreshFrame(false), so the frame rate raised at drag start is
            // restored even when the drag turned into a pinch.
            if (GetRealPressCount() >= 2)
            {
                RefreshFrame(false);
                return;
            }
            if (doubleClick)
            {
                RefreshFrame(false);
                return;
            }
            // Camera drag-end handling runs only for the main world map, not the minimap.
            if (!SLGBasicUIWnd<GUIWndMiniMap, GUIMonoMiniMap>.instance.isShow)
            {
                WorldMapCameraControl.instance.onDragEnd();
            }
            RefreshFrame(false);
        }
        public override void OnDrop(GameObject _dropGo, GameObject _dragGo)
        {}

        public override void OnClick(GameObject _go)
        {
            if (GetRealPressCount() >= 2)
            {
                return;
            }
        }

        public override void OnDoubleClick(GameObject _go)
        {}

        public override void OnContinuePress(GameObject _go, float _time)
        {
            // Set once per press and cleared in OnPress on release.
            if (!_m_bIsLongPressTrigger)
            {
                _m_bIsLongPressTrigger = true;
            }
        }
        public override void OnHold(GameObject _go)
        {
            if (GetRealPressCount() >= 2)
            {
                return;
            }
        }

    }
}
