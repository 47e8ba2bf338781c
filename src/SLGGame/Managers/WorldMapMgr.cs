/*
 * Holds the world map's shared state flags and handles the wall garrison requests. Each request
 * stores its callback in a field, and the wall request also stores its team id. The matching
 * OnRecv handler takes the callback, clears it and calls it once. A successful wall garrison sets
 * WallGarrisonTeamId from the stored id, and a withdrawal sets it back to 0. The allied garrison
 * list is replaced as a whole, and repatriation picks a team by its index in that list.
 */
using System;
using System.Collections.Generic;
using GC2GS;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 世界地图：进入与加载状态、镜头所在的坐标、行军的显示，以及城墙驻防与盟友驻防的请求和返回。
    /// 请求带的回调在服务器返回时调用一次。
    /// </summary>
    public partial class WorldMapMgr : Singleton<WorldMapMgr>
    {
        /// <summary>已进入世界地图</summary>
        public bool isEnter;
        /// <summary>世界地图已加载完毕</summary>
        public bool isInit;
        /// <summary>正在拖动地图</summary>
        public bool isMoving;
        /// <summary>上次刷新地图时屏幕中心的地图坐标</summary>
        public Vector2 lastCenterCoordinate;
        /// <summary>野怪刷新倒计时（秒）</summary>
        public int MonsterRefreshTime;

        /// <summary>驻防在我城墙上的盟友队伍</summary>
        public List<GC2GS_GarrisonUserInfo> MyGarrisonList = new List<GC2GS_GarrisonUserInfo>();
        /// <summary>驻防在城墙上的我的队伍（0 为没有）</summary>
        public int WallGarrisonTeamId { get; private set; }

        /// <summary>
        /// Holds the team id of the latest wall request; it is copied into WallGarrisonTeamId when
        /// the reply arrives.
        /// </summary>
        private int _m_iRequestWallTeamId;
        private Action _m_dGarrisonWallCallBack;
        private Action _m_dWithdrawGarrisonWallCallBack;
        private Action _m_dGetGarrisonListCallBack;
        private Action<int> _m_dTeamRepatriatedCallBack;

        /// <summary>
        /// 驻防在我城墙上的盟友队伍数
        /// </summary>
        public int OtherPlayerGarrisonCount
        {
            // This reads the cached list, so the count only changes when OnRecvGarrisonList runs.
            get { return MyGarrisonList.Count; }
        }

        #region 城墙驻防
        /// <summary>
        /// 请求让队伍驻防城墙
        /// </summary>
        public void RequestGarrisonWall(int _teamId, Action _callBack)
        {
            _m_iRequestWallTeamId = _teamId;
            _m_dGarrisonWallCallBack = _callBack;
            WCGGSClientListener.instance.sendMesByLog(Writer_013_MainCity.make_013_006_GarrisonWall(_teamId));
        }

        /// <summary>
        /// 驻防城墙成功
        /// </summary>
        public void OnRecvGarrisonWall()
        {
            // The reply carries no team id, so the id from the latest request is used.
            WallGarrisonTeamId = _m_iRequestWallTeamId;
            Action _t_callBack = _m_dGarrisonWallCallBack;
            _m_dGarrisonWallCallBack = null;
            if (_t_callBack != null)
                _t_callBack();
        }

        /// <summary>
        /// 请求撤回驻防城墙的队伍
        /// </summary>
        public void RequestWithdrawGarrisonWall(int _teamId, Action _callBack)
        {
            _m_dWithdrawGarrisonWallCallBack = _callBack;
            WCGGSClientListener.instance.sendMesByLog(Writer_013_MainCity.make_013_007_WithdrawGarrisonWall());
        }

        /// <summary>
        /// 撤回驻防成功
        /// </summary>
        public void OnRecvWithdrawGarrisonWall()
        {
            // Withdrawal always resets the wall team to 0, meaning no team.
            WallGarrisonTeamId = 0;
            Action _t_callBack = _m_dWithdrawGarrisonWallCallBack;
            _m_dWithdrawGarrisonWallCallBack = null;
            if (_t_callBack != null)
                _t_callBack();
        }
        #endregion

        #region 盟友驻防
        /// <summary>
        /// 请求驻防在我城墙上的盟友队伍
        /// </summary>
        public void RequestGetGarrisonList(Action _callBack)
        {
            _m_dGetGarrisonListCallBack = _callBack;
            WCGGSClientListener.instance.sendMesByLog(Writer_012_GarrisonTeam.make_012_001_GetGarrisonList());
        }

        public void OnRecvGarrisonList(List<GC2GS_GarrisonUserInfo> _list)
        {
            // A null list becomes an empty one, so OtherPlayerGarrisonCount and the index checks
            // keep working.
            MyGarrisonList = _list ?? new List<GC2GS_GarrisonUserInfo>();
            Action _t_callBack = _m_dGetGarrisonListCallBack;
            _m_dGetGarrisonListCallBack = null;
            if (_t_callBack != null)
                _t_callBack();
        }

        /// <summary>
        /// 遣返驻防在我城墙上的第 _index 支盟友队伍
        /// </summary>
        public void RequestTeamRepatriatedRes(int _index, Action<int> _callBack)
        {
            // An out-of-range index sends nothing and leaves the stored callback unchanged, so
            // _callBack is never called.
            if (_index < 0 || _index >= MyGarrisonList.Count)
                return;
            _m_dTeamRepatriatedCallBack = _callBack;
            GC2GS_GarrisonUserInfo _t_info = MyGarrisonList[_index];
            WCGGSClientListener.instance.sendMesByLog(Writer_012_GarrisonTeam.make_012_003_TeamRepatriated(_t_info.getUid(), _t_info.getTeamId()));
        }

        public void OnRecvTeamRepatriated(int _resultCode)
        {
            Action<int> _t_callBack = _m_dTeamRepatriatedCallBack;
            _m_dTeamRepatriatedCallBack = null;
            // The result code is passed on as it is, whether zero or not.
            if (_t_callBack != null)
                _t_callBack(_resultCode);
        }
        #endregion
    }
}
