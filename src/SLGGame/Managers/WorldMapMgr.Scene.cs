/*
 * Enters the world map and moves the camera to grid coordinates. A GoToCoordinate call made before
 * the map is entered and loaded is kept as one pending target, with a later call overwriting it,
 * and that call triggers the switch to the map. OnEnter centres the first load on the pending
 * target. Once LoadMapAround finishes, it replays the target immediately, redraws own marches,
 * runs the load callbacks and sends SendLoadWorldCity. After each camera move, OnCameraMoveEnd
 * loads blocks around lastCenterCoordinate, refreshes the coordinate bar, and opens the target's
 * menu if a selection was requested. It then sends DONE_MOVE_WORLDMAPCAMERA and runs
 * afterMoveCamera once.
 */
using System;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 进入世界地图与镜头去某个坐标：还没进入（或还没加载完）时先切到世界地图，加载完后再去，
    /// 并向服务器要镜头所在区域的玩家主城；镜头移动结束后读入周围的地形块，要选中时打开目标格子的菜单，
    /// 发出 DONE_MOVE_WORLDMAPCAMERA（参数为目标格子），再调用一次 afterMoveCamera。
    /// 切换界面、世界地图的输入、菜单与提示、选中的行军由各自的部分（WorldMapMgr.View/Click/Tip/Marching）处理。
    /// </summary>
    public partial class WorldMapMgr
    {
        /// <summary>最近一次要去的格子（物件的左下角）</summary>
        public Vector2 selectCoordinate;
        /// <summary>镜头到达后选中目标格子</summary>
        public bool isSelectAfterMove;
        /// <summary>镜头到达后显示目标格子的提示</summary>
        public bool isShowFocusTip;

        /// <summary>
        /// Holds callbacks that wait for the map to finish loading. Several can be chained
        /// together, and OnQuit drops them all.
        /// </summary>
        private Action _m_dLoadedWorldMapCallBack;
        /// <summary>
        /// Set by GoToCoordinate while the map is not ready. It is cleared when OnEnter's load
        /// completes and the target is replayed.
        /// </summary>
        private bool _m_bHasPending;
        private Vector2 _m_vPendingCoordinate;
        private bool _m_bPendingSelect;
        private bool _m_bPendingFocusTip;
        private int _m_iPendingOccupy;
        /// <summary>
        /// Only one task monster query is tracked at a time; a new query replaces the previous
        /// callback.
        /// </summary>
        private Action<long> _m_dTaskCheckMonsterCallBack;

        /// <summary>
        /// 切到世界地图
        /// </summary>
        public void GoToWorldMap()
        {
            if (isEnter)
                return;
            _enterWorldMapView();
        }

        /// <summary>切到世界地图的界面（WorldMapMgr.View）</summary>
        partial void _enterWorldMapView();
        /// <summary>进入与离开世界地图时换输入处理（WorldMapMgr.View）</summary>
        partial void _onEnterWorldMap();
        partial void _onQuitWorldMap();
        /// <summary>镜头带选中到达后打开格子的菜单（WorldMapMgr.Click）</summary>
        partial void _selectAfterMove(Vector2 _coordinate);
        /// <summary>刷新主界面的坐标栏与回主城提示（WorldMapMgr.Tip）</summary>
        partial void _refreshPointAndFouceTip(Vector2 _centre, Vector3 _centreGround);
        /// <summary>镜头去别处时取消选中的行军（WorldMapMgr.Marching）</summary>
        partial void _cleanShowMarching();

        /// <summary>
        /// 世界地图界面显示时调用：加载镜头所在（没有时为自己主城）周围的地形块，镜头对准它，
        /// 之后去等待中的坐标，并调用等待地图加载的回调
        /// </summary>
        public void OnEnter()
        {
            if (isEnter)
                return;
            isEnter = true;
            _onEnterWorldMap();
            GrandMapLoadMgr.instance.PreLoadAtlasSprites();
            // A pending target takes priority. Otherwise the last centre is used, or the own city
            // when the last centre is still (0, 0).
            Vector2 _t_centre = _m_bHasPending ? GetOccupyCentre(_m_vPendingCoordinate, _m_iPendingOccupy)
                : (lastCenterCoordinate == Vector2.zero ? GetMyCityCentrePos() : lastCenterCoordinate);
            LoadMapAround(_t_centre, () =>
            {
                // Stops here if OnQuit ran while the blocks were still loading.
                if (!isEnter)
                    return;
                isInit = true;
                lastCenterCoordinate = _t_centre;
                WorldMapCameraControl.instance.setViewWorld(GetArrayToScreenCoordinates(_t_centre));
                if (_m_bHasPending)
                {
                    _m_bHasPending = false;
                    // The target is replayed with _isImmediately set to true, so the camera jumps
                    // there instead of moving.
                    GoToCoordinate(_m_vPendingCoordinate, _m_bPendingSelect, true, _m_bPendingFocusTip, _m_iPendingOccupy);
                }
                // Own marches are drawn only now, because _refreshMarchPaths does nothing before
                // isEnter is set.
                _refreshMarchPaths();
                Action _t_callBack = _m_dLoadedWorldMapCallBack;
                _m_dLoadedWorldMapCallBack = null;
                if (null != _t_callBack)
                    _t_callBack();
                SendLoadWorldCity(-1);
            });
        }

        /// <summary>
        /// 离开世界地图（回主城前调用）：取消选中的行军，收回行军路线，丢弃读入的地形块，不再处理世界地图的触摸
        /// </summary>
        public void OnQuit()
        {
            if (!isEnter)
                return;
            isEnter = false;
            isInit = false;
            _m_dLoadedWorldMapCallBack = null;
            // Cleared so that a callback queued for a camera move does not carry over into the
            // next visit.
            afterMoveCamera = null;
            _cleanShowMarching();
            // 地图上的行军路线都收回（再进入时按行军列表重画）
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_DELETEALL);
            ClearMapBlocks();
            _onQuitWorldMap();
        }

        /// <summary>
        /// 世界地图加载完后调用 _callBack（已加载完时立即调用）
        /// </summary>
        public void SetLoadedWorldMapCallBack(Action _callBack)
        {
            if (null == _callBack)
                return;
            // The map is already loaded, so the callback runs now; OnEnter will not run the
            // callbacks again.
            if (isEnter && isInit)
            {
                _callBack();
                return;
            }
            // Using += keeps earlier callbacks. OnEnter runs all of them once and then clears the
            // field.
            _m_dLoadedWorldMapCallBack += _callBack;
        }

        /// <summary>
        /// 镜头去格子 _coordinate（占 _occupy × _occupy 格的物件对准它的中心）。
        /// _isSelect：到达后选中该格子；_isImmediately：直接到达，不经过移动；_isFocusTip：到达后显示提示
        /// </summary>
        public void GoToCoordinate(Vector2 _coordinate, bool _isSelect = false, bool _isImmediately = false, bool _isFocusTip = false, int _occupy = 1)
        {
            // If the map is not entered or not loaded, only the newest target is remembered and
            // the map is switched in. OnEnter will call this method again.
            if (!isEnter || !isInit)
            {
                _m_bHasPending = true;
                _m_vPendingCoordinate = _coordinate;
                _m_bPendingSelect = _isSelect;
                _m_bPendingFocusTip = _isFocusTip;
                _m_iPendingOccupy = _occupy;
                GoToWorldMap();
                return;
            }
            selectCoordinate = _coordinate;
            isSelectAfterMove = _isSelect;
            isShowFocusTip = _isFocusTip;
            Vector2 _t_centre = GetOccupyCentre(_coordinate, _occupy);
            // Stored before the move, so OnCameraMoveEnd loads blocks around the target rather
            // than around the old centre.
            lastCenterCoordinate = _t_centre;
            _cleanShowMarching();
            WorldMapCameraControl.instance.MoveFocuUniform(GetArrayToScreenCoordinates(_t_centre), _isImmediately, false);
        }

        /// <summary>
        /// 镜头的一段移动结束（WorldMapCameraControl 调用）
        /// </summary>
        public void OnCameraMoveEnd()
        {
            if (!isEnter)
                return;
            LoadMapAround(lastCenterCoordinate, null);
            RefreshPointAndFouceTip(false);
            if (isSelectAfterMove)
            {
                // The flag is cleared before the menu opens, so a later move made without
                // selection does not reopen it.
                isSelectAfterMove = false;
                _selectAfterMove(selectCoordinate);
            }
            SlgMsgSend.SendMsg(SlgMsgType.DONE_MOVE_WORLDMAPCAMERA, selectCoordinate);
            // The callback is taken and cleared before it is called. A callback that sets
            // afterMoveCamera for its next move therefore keeps that new value.
            Action _t_after = afterMoveCamera;
            afterMoveCamera = null;
            if (null != _t_after)
                _t_after();
        }

        /// <summary>
        /// 镜头移动、拖动或缩放后刷新坐标栏与回主城提示；_isRefreshCentre 时屏幕中心的格子记为 lastCenterCoordinate
        /// </summary>
        public void RefreshPointAndFouceTip(bool _isRefreshCentre)
        {
            if (!isEnter)
                return;
            Vector3 _t_centreGround = WorldMapCameraControl.instance.GetCentreGround();
            // The ground point at the screen centre is converted to grid coordinates for the
            // coordinate bar and the tip.
            Vector2 _t_centre = GetArrayCoordinates(new Vector2(_t_centreGround.x, _t_centreGround.y));
            if (_isRefreshCentre)
                lastCenterCoordinate = _t_centre;
            _refreshPointAndFouceTip(_t_centre, _t_centreGround);
        }

        /// <summary>
        /// 问服务器任务 _taskId 要打的野怪在哪里；有时镜头去那里，返回的野怪 id 交给 _callBack（没有为 0）
        /// </summary>
        public void TaskCheckMonster(int _taskId, Action<long> _callBack)
        {
            _m_dTaskCheckMonsterCallBack = _callBack;
            WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_005_049_TaskCheckMonster(_taskId));
        }

        public void OnRecvTaskCheckMonster(long _monsterId, Vector2 _pos)
        {
            Action<long> _t_callBack = _m_dTaskCheckMonsterCallBack;
            _m_dTaskCheckMonsterCallBack = null;
            // An id of 0 means no monster was found. The camera stays where it is, but the
            // callback is still called with 0.
            if (_monsterId != 0)
                GoToCoordinate(_pos, true);
            if (null != _t_callBack)
                _t_callBack(_monsterId);
        }
    }
}
