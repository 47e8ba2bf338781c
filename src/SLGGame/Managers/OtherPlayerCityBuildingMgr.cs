/*
 * Swaps the home city scene to another player's buildings and back. A caller first records the
 * viewed player and a return callback, then passes the server's look-over answer to the show
 * method. That method hides the local building views and bubbles, builds the other side's views
 * under a fresh root through its own factory, and opens the view window. The hide method destroys
 * that root, shows the local views and bubbles again, clears the player and fires the callback
 * once. The lock flag stays set between the two calls so city actions can check it.
 */
using System;
using System.Collections.Generic;
using GC2GS;
using GC2GS.p013_MainCityOp;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 查看其他玩家的主城：先记下对方的信息与返回时的回调，再请求对方的建筑；
    /// 返回后用对方的建筑（只建模型与视图，不登记进自己的城建数据）替换自己城内的建筑显示，
    /// 期间锁住城内的操作；关闭时移除对方的建筑，恢复自己的，并调用返回回调。
    /// </summary>
    public class OtherPlayerCityBuildingMgr : Singleton<OtherPlayerCityBuildingMgr>
    {
        /// <summary>正在查看的玩家</summary>
        public PlayerBaseInfo OtherPlayerInfo { get; private set; }
        /// <summary>查看其他玩家主城期间为 true：城内的解锁等操作不响应</summary>
        public bool IsLockOtherPlayerCityBuilding { get; private set; }
        /// <summary>
        /// 排行榜刷新时是否滚回顶部：从排行榜去查看玩家再返回时置为 false，下一次刷新保持位置并恢复为 true
        /// </summary>
        public bool needRefreshTop = true;

        /// <summary>
        /// Cleared before it is invoked in the hide method, so a second hide call has no callback
        /// to run.
        /// </summary>
        private Action _m_returnAction;
        /// <summary>
        /// Kept apart from the city manager's factory; only this one is discarded when the viewed
        /// buildings are cleared.
        /// </summary>
        private CityBuildingFactory _m_factory = new CityBuildingFactory();
        private GameObject _m_root;

        /// <summary>
        /// 记下要查看的玩家与关闭查看时的回调（在发出查看请求之前调用）
        /// </summary>
        public void SetOtherPlayerInfo(PlayerBaseInfo _info, Action _returnAction)
        {
            OtherPlayerInfo = _info;
            _m_returnAction = _returnAction;
        }

        /// <summary>
        /// 显示对方的建筑，隐藏自己的，打开查看界面
        /// </summary>
        public void ShowOtherPlayerCityBuilding(GC2GS_013_009_LookOverOtherCityRes _msg)
        {
            // Clearing first lets a second answer replace the previous view instead of stacking a
            // second root.
            _clearOtherBuilding();
            IsLockOtherPlayerCityBuilding = true;

            // The local build in progress is cancelled and the local views hidden before the other
            // buildings are created, so both sets are never shown together.
            Singleton<CityBuildMgr>.instance.CancleBuilding(false);
            Singleton<CityBuildMgr>.instance.buildingFactory.SetViewsActive(false);
            BuildingBubbleMgr.instance.HideBubble();

            // If the main city root is missing, the new root stays at the scene top level and is
            // still destroyed on clear.
            _m_root = new GameObject("OtherPlayerCity_Root");
            GameObject _t_cityRoot = WCGGUISceneMain.instance.MainCityRoot;
            if (_t_cityRoot != null)
                _m_root.transform.SetParent(_t_cityRoot.transform, false);

            List<GC2GS_BldgInfo> _t_bldgs = _msg.getBldgs();
            for (int i = 0; i < _t_bldgs.Count; i++)
            {
                GC2GS_BldgInfo _t_info = _t_bldgs[i];
                BuildingInfo _t_ref = BuildingInfoTable.BuildingInfosByKey(_t_info.getId());
                // Each model is built from the server entry plus its table row found by id, then
                // passed straight to the view factory; the models are not kept here.
                BaseBuildingModel _t_model = Singleton<CityBuildModel>.instance.CreateBuildingData(_t_info, _t_ref);
                _m_factory.CreateBuildingView(_t_model, _m_root.transform);
            }

            SLGBasicUIWnd<GUIWndOtherCity, GUIMonoOtherCity>.instance.showWnd();
        }

        /// <summary>
        /// 移除对方的建筑，恢复自己的显示，调用返回回调（只调用一次）
        /// </summary>
        public void HideOtherPlayerCityBuilding()
        {
            _clearOtherBuilding();
            IsLockOtherPlayerCityBuilding = false;

            Singleton<CityBuildMgr>.instance.buildingFactory.SetViewsActive(true);
            BuildingBubbleMgr.instance.ShowBubble();

            OtherPlayerInfo = null;
            // The callback is taken and cleared before it runs, so a callback that calls back into
            // this manager finds nothing pending.
            Action _t_action = _m_returnAction;
            _m_returnAction = null;
            if (_t_action != null)
                _t_action();
        }

        private void _clearOtherBuilding()
        {
            // This also runs when no root exists, so hide can be called without a prior show.
            _m_factory.Discard();
            if (_m_root != null)
            {
                UnityEngine.Object.Destroy(_m_root);
                _m_root = null;
            }
        }
    }
}
