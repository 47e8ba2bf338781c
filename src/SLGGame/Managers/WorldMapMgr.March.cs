/*
 * Sends a team's march requests to the server and handles the replies. The requests cover
 * gathering, hitting a monster, attacking or garrisoning a player castle, and attacking or
 * garrisoning a royal city grid, plus cancel and speed-up. Cancel and speed-up each keep one
 * pending callback in a field. The reply handler takes that callback out and clears it before it
 * checks the result code, so every reply drops it and only a zero code calls it. A successful
 * start, or a change in march state, asks BattleTeamMgr for a fresh own march list. When that list
 * arrives, the map paths are redrawn through _refreshMarchPaths before any message is sent.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 世界地图上队伍的行军请求（采集、打野怪、攻打或驻防玩家主城、攻打或驻防王城格子）与撤回、加速。
    /// 服务器返回成功（结果码 0）时：出征的请求刷新自己的行军列表并发出 UPDATE_MARCH_START；
    /// 撤回发出 UPDATE_MARCH_MYCANCELCHG，加速按新的行军列表改行军的速度，两者再调用请求带的回调一次。
    /// 队伍的行军状态（服务器的队伍信息）变了时按新的行军列表重画行军。
    /// </summary>
    public partial class WorldMapMgr
    {
        /// <summary>
        /// Holds the callback of the latest cancel request. A second request sent before the reply
        /// replaces it, so only the last caller is called back.
        /// </summary>
        private Action _m_dMarchCancleCallBack;
        /// <summary>
        /// Holds the callback of the latest speed-up request, with the same single-slot rule as the
        /// cancel callback.
        /// </summary>
        private Action _m_dMarchAccelerateCallBack;

        #region 出征
        /// <summary>
        /// 队伍去资源点 _pos（服务器资源点 id 为 _resId）采集
        /// </summary>
        public void RequestMarchCollection(DLMapPos _pos, int _teamId, int _resId)
        {
            // This only sends the request; the result arrives later in OnRecvMarchStart. The team
            // id goes first here, ahead of the position and the resource id.
            WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_005_003_MarchCollection(_teamId, _pos, _resId));
        }

        /// <summary>
        /// 队伍去打 _pos 的野怪
        /// </summary>
        public void RequestMarchMonster(DLMapPos _pos, int _teamId)
        {
            WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_005_011_MarchMonster(_teamId, _pos));
        }

        /// <summary>
        /// 队伍去攻打玩家 _uid 在 _pos 的主城
        /// </summary>
        public void RequestMarchHitCastleRes(long _uid, Vector2 _pos, int _teamId)
        {
            WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_005_017_MarchHitCastle(_teamId, _uid, _pos));
        }

        /// <summary>
        /// 队伍去驻防盟友 _uid 在 _pos 的主城
        /// </summary>
        public void RequestMarchGarrison(long _uid, Vector2 _pos, int _teamId)
        {
            WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_005_018_MarchGarrison(_teamId, _uid, _pos));
        }

        /// <summary>
        /// 队伍去驻防王城 _cityId 的格子 _gridId（自己公会占领的）
        /// </summary>
        public void RequestWorldCityMarchGarrison(int _teamId, int _cityId, int _gridId)
        {
            WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_005_025_CityGridGarrison(_teamId, _cityId, _gridId));
        }

        /// <summary>
        /// 队伍去攻打王城 _cityId 的格子 _gridId
        /// </summary>
        public void RequestMarchWorldCityHitCastleRes(int _teamId, int _cityId, int _gridId)
        {
            WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_005_024_CityGridAttack(_teamId, _cityId, _gridId));
        }

        /// <summary>
        /// 出征请求的返回：成功时刷新自己的行军列表，之后发出 UPDATE_MARCH_START（参数为队伍 id）
        /// </summary>
        public void OnRecvMarchStart(int _resultCode, int _teamId)
        {
            // A non-zero code ends here: the list is not refreshed and no message is sent.
            if (_resultCode != 0)
                return;
            // The path refresh and UPDATE_MARCH_START wait for the new list, so listeners get the
            // message after the new march is already drawn.
            BattleTeamMgr.instance.RequestGetMyMarchList(() =>
            {
                _refreshMarchPaths();
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_START, _teamId);
            });
        }

        /// <summary>按自己的行军列表刷新地图上的行军路线（WorldMapMgr.MarchShow）</summary>
        partial void _refreshMarchPaths();
        #endregion

        #region 撤回与加速
        /// <summary>
        /// 撤回队伍 _teamId 的行军（驻防、采集中的队伍返回主城）
        /// </summary>
        public void RequestMarchCancle(int _teamId, Action _callBack = null)
        {
            // The callback is stored before sending, so OnRecvMarchCancle can find it when the
            // reply comes back.
            _m_dMarchCancleCallBack = _callBack;
            WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_005_008_MarchCancle(_teamId));
        }

        public void OnRecvMarchCancle(int _resultCode, int _teamId)
        {
            // The callback is taken and cleared before the result check. A failed reply therefore
            // drops it, and it is never called for that request.
            Action _t_callBack = _m_dMarchCancleCallBack;
            _m_dMarchCancleCallBack = null;
            if (_resultCode != 0)
                return;
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_MYCANCELCHG, _teamId);
            if (_t_callBack != null)
                _t_callBack();
        }

        /// <summary>
        /// 队伍的行军状态变了（服务器的队伍信息）：取新的行军列表，重画地图上的行军，
        /// 再为每支队伍发出 UPDATE_MARCH_MYSTAGECHG
        /// </summary>
        public void OnTeamMarchingChanged(List<int> _teamIds)
        {
            // Everything below runs inside the list reply, so each team's MarchingStatu read in
            // the loop is the updated one.
            BattleTeamMgr.instance.RequestGetMyMarchList(() =>
            {
                _refreshMarchPaths();
                for (int i = 0; i < _teamIds.Count; i++)
                {
                    BattleTeamInfo _t_team = BattleTeamMgr.instance.GetBattleTeamInfo(_teamIds[i]);
                    SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_MYSTAGECHG, new SlgMsgMarchMyStageChg(_teamIds[i], (int)_t_team.MarchingStatu, 0));
                }
            });
        }

        /// <summary>
        /// 用加速道具给队伍 _teamId 的行军加速
        /// </summary>
        public void RequestMarchAccelerate(int _teamId, Action _callBack)
        {
            // This replaces any callback from an earlier speed-up request that has not been
            // answered yet.
            _m_dMarchAccelerateCallBack = _callBack;
            WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_005_009_MarchAccelerate(_teamId));
        }

        /// <summary>
        /// 加速成功：取新的行军列表，地图上的行军按新速度走（UPDATE_MARCH_SPEEDCHG），
        /// 行军信息按新的剩余时间倒数（UPDATE_MARCH_MYSPEEDCHG），再调用请求带的回调
        /// </summary>
        public void OnRecvMarchAccelerate(int _resultCode, int _teamId)
        {
            // The callback is taken and cleared in the same way as in the cancel reply, so a
            // non-zero code drops it without calling it.
            Action _t_callBack = _m_dMarchAccelerateCallBack;
            _m_dMarchAccelerateCallBack = null;
            if (_resultCode != 0)
                return;
            // Only the two speed messages wait for the new list. The callback below runs right
            // after this list request is sent, before the list arrives.
            BattleTeamMgr.instance.RequestGetMyMarchList(() =>
            {
                GC2GS.GC2GS_MyWorldMarchInfo _t_server = BattleTeamMgr.instance.GetMyMarchInfo(_teamId).SeverMarchInfo;
                // If the team has no server march info, no speed messages are sent.
                if (null == _t_server)
                    return;
                MarchInfo _t_info = new MarchInfo(_t_server);
                // Both messages carry this one remaining time, so the moving path and the info
                // panel count down from the same value.
                int _t_overTime = _t_info.GetNeetTime();
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_SPEEDCHG, new SlgMsgSpeedChange(_t_info.uid, _t_info.teamId, _t_info.stageSpeed, _t_overTime,
                    (int)_t_info.stageStartX, (int)_t_info.stageStartY));
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_MYSPEEDCHG, new SlgMsgMarchMySpeedChg(_t_info, _t_overTime));
            });
            if (_t_callBack != null)
                _t_callBack();
        }
        #endregion
    }
}
