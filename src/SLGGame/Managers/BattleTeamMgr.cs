/*
 * Keeps the client's copy of the battle teams, keyed by team index in a SortedDictionary, so every
 * scan below goes in index order. SetTeams merges server updates into that store, raises
 * onTeamMemberChg for each team, and tells the world map which teams changed marching status; the
 * query methods only read the store. Team operation requests keep one pending callback per team
 * id, which OnTeamOpRes consumes. The march-list request keeps a combined callback that
 * SetMyMarchList fires once and then clears.
 */
using System;
using System.Collections.Generic;
using GC2GS;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 出征队伍：各队伍的英雄、士兵、武备与行军状态（服务器整体下发），我的行军列表，以及队伍操作的请求与回调。
    /// 第 ArenaTeamIndex 支队伍是竞技场的防守队伍。
    /// </summary>
    public partial class BattleTeamMgr : Singleton<BattleTeamMgr>
    {
        /// <summary>竞技场防守队伍的序号</summary>
        public const int ArenaTeamIndex = 4;

        /// <summary>
        /// Sorted by index, so the foreach scans below return the lowest matching team index first.
        /// </summary>
        private SortedDictionary<int, BattleTeamInfo> _m_dTeams = new SortedDictionary<int, BattleTeamInfo>();
        /// <summary>
        /// Holds only the marches whose uid is the current player.
        /// </summary>
        private List<MyWorldMarchInfo> _m_lMyMarch = new List<MyWorldMarchInfo>();
        /// <summary>战斗中需要检查的属性（EnumAttribute），每场战斗前重置</summary>
        private List<int> _m_lNeedCheckEnumAttr = new List<int>();
        /// <summary>
        /// One pending callback per team; a newer request for the same team overwrites the older
        /// one.
        /// </summary>
        private Dictionary<int, Action> _m_dTeamCallBack = new Dictionary<int, Action>();
        /// <summary>
        /// Callbacks from every RequestGetMyMarchList call made before a reply are combined here.
        /// </summary>
        private Action _m_dMarchListCallBack;

        /// <summary>队伍成员变化（参数为队伍序号）</summary>
        public event Action<int> onTeamMemberChg;

        #region 队伍数据
        /// <summary>
        /// 服务器下发的队伍信息（只替换带来的队伍）
        /// </summary>
        public void SetTeams(List<GC2GS_BattleTeamInfo> _teams)
        {
            // Collects the teams whose status differs after the update, so the world map is told
            // once after the loop rather than once per team.
            List<int> _t_marchChanged = new List<int>();
            for (int i = 0; i < _teams.Count; i++)
            {
                GC2GS_BattleTeamInfo _t_src = _teams[i];
                BattleTeamInfo _t_team;
                // Teams not seen before are created, and teams absent from _teams are left
                // untouched.
                if (!_m_dTeams.TryGetValue(_t_src.getIndex(), out _t_team))
                {
                    _t_team = new BattleTeamInfo();
                    _t_team.index = _t_src.getIndex();
                    _m_dTeams[_t_team.index] = _t_team;
                }
                // Read before SetMarchingStatus so the comparison after the refresh can detect a
                // change.
                MarchingStatus _t_oldStatus = _t_team.MarchingStatu;
                _t_team.FightingPower = _t_src.getFightingPower();
                // The hero list is rebuilt from scratch from the message instead of being merged.
                _t_team.HeroList.Clear();
                for (int j = 0; j < _t_src.getHeroes().Count; j++)
                {
                    GC2GS_TeamHeroInfo _t_hero = _t_src.getHeroes()[j];
                    _t_team.HeroList.Add(new TeamHeroInfo(_t_hero.getHeroId(), _t_hero.getArmyType(), _t_hero.getArmyQuanity(), _t_hero.getSoldierStrengthenLv()));
                }
                _t_team.OrdnanceID = _t_src.getOrdnanceId();
                _t_team.SetMarchingStatus((MarchingStatus)_t_src.getMarchingStatus());
                // Wrapped in a new list, so the team does not share the message's list object.
                _t_team.TeamHaloList = new List<int>(_t_src.getHalos());
                _t_team.WarSkillArrange1 = _t_src.getWarSkill1();
                _t_team.WarSkillArrange2 = _t_src.getWarSkill2();
                _t_team.IsAutoBattleArmy = _t_src.getIsAutoBattleArmy();
                _t_team.RefreshTeamInfo();
                _t_team.RefreshTeamSpeed();
                if (_t_team.MarchingStatu != _t_oldStatus)
                    _t_marchChanged.Add(_t_team.index);
                // Raised for every team in the message, whether or not its members actually
                // changed.
                if (onTeamMemberChg != null)
                    onTeamMemberChg(_t_team.index);
            }
            // 队伍的行军状态变了：世界地图按新的行军列表重画行军
            if (_t_marchChanged.Count > 0)
                Singleton<WorldMapMgr>.instance.OnTeamMarchingChanged(_t_marchChanged);
        }

        public BattleTeamInfo GetBattleTeamInfo(int _index)
        {
            BattleTeamInfo _t_team;
            return _m_dTeams.TryGetValue(_index, out _t_team) ? _t_team : null;
        }

        public IEnumerable<BattleTeamInfo> GetAllTeams()
        {
            return _m_dTeams.Values;
        }

        /// <summary>
        /// 英雄所在的出征队伍（不算竞技场队伍），没有为 -1
        /// </summary>
        public int IsHeroInBattleTeam(int _heroId)
        {
            foreach (BattleTeamInfo _t_team in _m_dTeams.Values)
            {
                // The arena team is skipped, so a hero who is only in the arena team gives -1. If
                // a hero appears in several teams, the lowest index wins.
                if (_t_team.index != ArenaTeamIndex && _t_team.GetHeroIDIndex(_heroId) != -1)
                    return _t_team.index;
            }
            return -1;
        }

        public bool IsHeroInArenaTeam(int _heroId)
        {
            BattleTeamInfo _t_team = GetBattleTeamInfo(ArenaTeamIndex);
            return _t_team != null && _t_team.GetHeroIDIndex(_heroId) != -1;
        }

        /// <summary>
        /// 驻防城墙的队伍，没有为 -1
        /// </summary>
        public int GetGarrisonIndex()
        {
            foreach (BattleTeamInfo _t_team in _m_dTeams.Values)
            {
                // Returns the first garrison team in index order; GetGarrisonNum counts all of
                // them.
                if (_t_team.MarchingStatu == MarchingStatus.Garrison)
                    return _t_team.index;
            }
            return -1;
        }

        /// <summary>
        /// 驻防城墙的队伍数
        /// </summary>
        public int GetGarrisonNum()
        {
            int _t_num = 0;
            foreach (BattleTeamInfo _t_team in _m_dTeams.Values)
            {
                if (_t_team.MarchingStatu == MarchingStatus.Garrison)
                    _t_num++;
            }
            return _t_num;
        }

        /// <summary>
        /// 装备了某个战争技能（占星术）的队伍，没有为 -1
        /// </summary>
        public int GetSkillEquipTeam(int _skillId)
        {
            foreach (BattleTeamInfo _t_team in _m_dTeams.Values)
            {
                // Skill id 0 stands for an empty slot, so passing 0 never matches and always
                // returns -1.
                if (_skillId != 0 && (_t_team.WarSkillArrange1 == _skillId || _t_team.WarSkillArrange2 == _skillId))
                    return _t_team.index;
            }
            return -1;
        }

        /// <summary>
        /// 是否有队伍装备了战争技能
        /// </summary>
        public bool GetEquipAstrology()
        {
            foreach (BattleTeamInfo _t_team in _m_dTeams.Values)
            {
                if (_t_team.WarSkillArrange1 != 0 || _t_team.WarSkillArrange2 != 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 是否有队伍开启了自动补兵
        /// </summary>
        public bool GetExistAutoAddSoldier()
        {
            foreach (BattleTeamInfo _t_team in _m_dTeams.Values)
            {
                if (_t_team.IsAutoBattleArmy)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 第一支有英雄缺兵的空闲队伍，没有为 -1
        /// </summary>
        public int GetTeamCanAddSoldier()
        {
            foreach (BattleTeamInfo _t_team in _m_dTeams.Values)
            {
                // The arena team is excluded, and the team must also be free and have
                // SearchHeroHasSoldier return false.
                if (_t_team.index != ArenaTeamIndex && _t_team.IsMarchingFree() && !_t_team.SearchHeroHasSoldier())
                    return _t_team.index;
            }
            return -1;
        }

        /// <summary>
        /// 队伍是否需要提示（已解锁、空闲且有英雄缺兵）
        /// </summary>
        public bool GetTeamRedpoint(int _index)
        {
            BattleTeamInfo _t_team = GetBattleTeamInfo(_index);
            // All three checks must hold; a missing team gives false.
            return _t_team != null && _t_team.IsMarchLock() && _t_team.IsMarchingFree() && !_t_team.SearchHeroHasSoldier();
        }

        /// <summary>
        /// 队伍激活的光环：同阵营的英雄数达到光环要求的人数
        /// </summary>
        public void GetTeamHaloList(ref List<int> _halos, List<TeamHeroInfo> _heroes)
        {
            if (_halos == null)
                _halos = new List<int>();
            _halos.Clear();
            for (int i = 0; i < HaloDocTable.Count; i++)
            {
                HaloDoc _t_halo = HaloDocTable.HaloDocs(i);
                int _t_num = 0;
                for (int j = 0; j < _heroes.Count; j++)
                {
                    if (_heroes[j].HeroID != 0 && ActorTable.ActorsByKey(_heroes[j].HeroID).ActorCampType == _t_halo.HaloCamp)
                        _t_num++;
                }
                // Same rule as the HeroServerData overload. Example: HaloNum 2 with two heroes of
                // the halo's camp activates the halo.
                if (_t_num > 0 && _t_num >= _t_halo.HaloNum)
                    _halos.Add(_t_halo.Id);
            }
        }
        #endregion

        #region 士兵
        /// <summary>
        /// 一个士兵的负重
        /// </summary>
        public float GetSingleArmyWeight(int _soliderId)
        {
            return SoliderDocTable.SoliderDocsByKey(_soliderId).Weight;
        }

        /// <summary>
        /// 是否有比 _level 级更高的已解锁士兵
        /// </summary>
        public bool GetExistHighArmy(int _level)
        {
            for (int i = 0; i < SoliderDocTable.Count; i++)
            {
                SoliderDoc _t_doc = SoliderDocTable.SoliderDocs(i);
                // Rows with RequireId 0 have no science requirement and are skipped. For the rest,
                // the required science's current level must be strictly greater than _level, so an
                // equal level does not count.
                if (_t_doc.RequireId != 0 && Singleton<ScienceModel>.instance.GetScienceItemModelBySciencId(_t_doc.RequireId).Level > _level)
                    return true;
            }
            return false;
        }

        public List<int> GetNeedCheckEnumAttr()
        {
            // Returns the live list rather than a copy, so anything added to it stays visible to
            // later callers until ResetNeedCheckEnumAttr.
            return _m_lNeedCheckEnumAttr;
        }

        public void ResetNeedCheckEnumAttr()
        {
            _m_lNeedCheckEnumAttr.Clear();
        }
        #endregion

        #region 我的行军
        public void RequestGetMyMarchList(Action _callBack)
        {
            // += chains the callbacks, and each call also sends a request. With two pending
            // requests, the first reply runs both callbacks and the second reply runs none.
            _m_dMarchListCallBack += _callBack;
            WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_005_038_GetMarchedFutureList());
        }

        public void SetMyMarchList(List<GC2GS_MyWorldMarchInfo> _list)
        {
            _m_lMyMarch.Clear();
            for (int i = 0; i < _list.Count; i++)
            {
                // 列表里也有别的玩家向我来的行军
                if (_list[i].getUid() != Singleton<CharacterMgr>.instance.PlayerId)
                    continue;
                // Only the current player's own marches reach this point.
                MyWorldMarchInfo _t_info = new MyWorldMarchInfo();
                _t_info.SetMyWorldMarchInfo(_list[i]);
                _m_lMyMarch.Add(_t_info);
            }
            // The callback is taken and cleared before it is invoked, so a callback that requests
            // the list again registers for the next reply instead of running now.
            Action _t_callBack = _m_dMarchListCallBack;
            _m_dMarchListCallBack = null;
            if (_t_callBack != null)
                _t_callBack();
        }

        public List<MyWorldMarchInfo> GetGetMyMarchList()
        {
            return _m_lMyMarch;
        }

        /// <summary>
        /// 某队伍的行军（不在外的队伍为空的行军信息，其 SeverMarchInfo 为 null）
        /// </summary>
        public MyWorldMarchInfo GetMyMarchInfo(int _teamIndex)
        {
            for (int i = 0; i < _m_lMyMarch.Count; i++)
            {
                // Matches on the team id carried by the server march record.
                if (_m_lMyMarch[i].SeverMarchInfo.getTeamId() == _teamIndex)
                    return _m_lMyMarch[i];
            }
            // Returns a new instance on every miss and never returns null.
            return new MyWorldMarchInfo();
        }
        #endregion

        #region 队伍操作
        public void RequestTeamIntoBattle(int _teamId, int _slot, int _heroId, Action _callBack)
        {
            _request(_teamId, _callBack, Writer_008_Team.make_008_003_TeamIntoBattle(_teamId, _slot, _heroId));
        }

        public void RequestTeamOutBattle(int _teamId, int _slot, Action _callBack)
        {
            _request(_teamId, _callBack, Writer_008_Team.make_008_004_TeamOutBattle(_teamId, _slot));
        }

        /// <summary>
        /// 把 _teamId 队第 _fromSlot 位的英雄换到第 _toSlot 位（与那一位的英雄互换）
        /// </summary>
        public void RequestTeamExchange(int _fromSlot, int _toSlot, int _teamId)
        {
            // Sent directly without _request, so no callback is stored and any callback still
            // pending for this team stays in place.
            WCGGSClientListener.instance.sendMesByLog(Writer_008_Team.make_008_007_TeamExchange(_fromSlot, _toSlot, _teamId));
        }

        public void RequestTeamAutoAllocation(int _teamId, bool _isFill, Action _callBack)
        {
            _request(_teamId, _callBack, Writer_008_Team.make_008_008_TeamAutoAllocation(_teamId, _isFill));
        }

        public void RequestTeamProperty(int _teamId, Action _callBack)
        {
            _request(_teamId, _callBack, Writer_008_Team.make_008_013_TeamProperty(_teamId));
        }

        private void _request(int _teamId, Action _callBack, ALBasicProtocolPack._IALProtocolStructure _mes)
        {
            // A null callback removes any stored one, so an older request's callback for the same
            // team is not run by this reply.
            if (_callBack != null)
                _m_dTeamCallBack[_teamId] = _callBack;
            else
                _m_dTeamCallBack.Remove(_teamId);
            WCGGSClientListener.instance.sendMesByLog(_mes);
        }

        /// <summary>
        /// 队伍操作的结果：成功时调用该队伍请求带的回调
        /// </summary>
        public void OnTeamOpRes(int _resultCode, int _teamId)
        {
            Action _t_callBack;
            // Replies for a team with no stored callback are ignored.
            if (!_m_dTeamCallBack.TryGetValue(_teamId, out _t_callBack))
                return;
            // The callback is removed before the result is checked, so a failure drops it without
            // running it. Example: result 5 only clears it, while result 0 clears it and runs it.
            _m_dTeamCallBack.Remove(_teamId);
            if (_resultCode == 0 && _t_callBack != null)
                _t_callBack();
        }
        #endregion
    }
}
