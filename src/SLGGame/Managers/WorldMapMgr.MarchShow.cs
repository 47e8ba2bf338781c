/*
 * Brings the map's path objects in line with the own march list. Each own march that is marching
 * or heading back to the city gets exactly one path object. An existing path only receives
 * UPDATE_MARCH_STAGECHG when its shown stage differs; a missing one is created through
 * MarchingPathCacheMgr and initialised. Any shown team not found on the road in this pass is sent
 * UPDATE_MARCH_DELETE.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 地图上自己的行军路线：行军列表里出征或返回中的每支队伍有一条路线（MarchingPathCacheMgr 取出收回的或新建，
    /// InitInfo）；阶段变了的路线收到 UPDATE_MARCH_STAGECHG，列表里不再在路上的收到 UPDATE_MARCH_DELETE 后收回。
    /// </summary>
    public partial class WorldMapMgr
    {
        partial void _refreshMarchPaths()
        {
            // Nothing is drawn outside the world map. OnQuit removes all paths, and OnEnter calls
            // this again once loading has finished.
            if (!isEnter)
                return;
            long _t_myId = CharacterMgr.instance.PlayerId;
            HashSet<int> _t_onRoad = new HashSet<int>();
            List<MyWorldMarchInfo> _t_list = BattleTeamMgr.instance.GetGetMyMarchList();
            for (int i = 0; i < _t_list.Count; i++)
            {
                GC2GS.GC2GS_MyWorldMarchInfo _t_info = _t_list[i].SeverMarchInfo;
                // Entries without server data, or whose uid belongs to another player, are
                // skipped.
                if (null == _t_info || _t_info.getUid() != _t_myId)
                    continue;
                MarchingStatus _t_stage = (MarchingStatus)_t_info.getStageType();
                if (_t_stage != MarchingStatus.Marching && _t_stage != MarchingStatus.BackCity)
                    continue;
                int _t_teamId = _t_info.getTeamId();
                // The team is recorded before its path is created. A team whose path object could
                // not be created is therefore still not sent a delete below.
                _t_onRoad.Add(_t_teamId);

                GameObject _t_go = MarchingPathCacheMgr.instance.GetDicMarchingPathGoCacheItem(_t_myId, _t_teamId);
                if (null != _t_go)
                {
                    MarchingPathMono _t_shown = _t_go.GetComponent<MarchingPathMono>();
                    // A path whose stage already matches is left untouched, so it keeps its
                    // current progress.
                    if (null != _t_shown && null != _t_shown.MarchPathInfo && _t_shown.MarchPathInfo.stageType != (int)_t_stage)
                        SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_STAGECHG, new MarchInfo(_t_info));
                    continue;
                }
                _t_go = MarchingPathCacheMgr.instance.createItem(_t_myId, _t_teamId);
                if (null == _t_go)
                    continue;
                _t_go.GetComponent<MarchingPathMono>().InitInfo(new MarchInfo(_t_info));
            }

            List<int> _t_shownTeams = MarchingPathCacheMgr.instance.GetShowTeamIds(_t_myId);
            for (int i = 0; i < _t_shownTeams.Count; i++)
            {
                if (_t_onRoad.Contains(_t_shownTeams[i]))
                    continue;
                // Only uid and teamId are filled in; every other field keeps its default value.
                MarchInfo _t_gone = new MarchInfo();
                _t_gone.uid = _t_myId;
                _t_gone.teamId = _t_shownTeams[i];
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_MARCH_DELETE, _t_gone);
            }
        }
    }
}
