/*
 * Holds the client's copy of the player's own guild and of the guild lists around it. Send_
 * methods build each request with its writer and pass it to _send. Server replies arrive in the
 * Recv_ methods: full-list replies clear a collection and rebuild it, and incremental replies
 * patch single entries by key. After a change the code tells the UI through SlgMsgSend or one of
 * the public Action callbacks. memberInfo is the player's own entry inside memberList, and
 * guildOccupyCity holds the city ids found in guildWorldCityInfoDic, so the two are kept in step.
 */
using System;
using System.Collections.Generic;
using GC2GS;
using GC2GS.p010_GuildOp;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 公会管理：己方公会的信息、成员、申请与邀请、求助、城池、目标与礼物红点。
    /// 请求经 GCWriter_010_* 发往游戏服务器，回复由 GSSubDealer_010_* 交到各 Recv_ 方法，
    /// 更新数据后用 SlgMsgSend 通知界面。
    /// </summary>
    public class GuildMgr : Singleton<GuildMgr>
    {
        /// <summary>己方公会信息</summary>
        public GuildInternalInfo guildInfo;
        /// <summary>自己在公会中的成员信息</summary>
        public GuildMemberInfo memberInfo;
        /// <summary>公会成员（按 uid）</summary>
        public Dictionary<long, GuildMemberInfo> memberList;
        /// <summary>申请加入本公会的玩家（按 uid，会长、副会长处理）</summary>
        public Dictionary<long, GuildMemberBasicInfo> guildApplyMemberList;
        /// <summary>自己已申请的公会（按公会 id）</summary>
        public Dictionary<long, GuildInfo> guildApplyList;
        /// <summary>收到的公会邀请（按公会 id）</summary>
        public Dictionary<long, GuildInvitationInfo> guildInvitList;
        /// <summary>可加入的公会列表（加入界面分页显示）</summary>
        public List<GuildApplyInfo> guildJoinList;
        /// <summary>自己发出的求助（按 sid）</summary>
        public Dictionary<long, GC2GS_GuildHelp> guildHelpMyAcce;
        /// <summary>其他成员的求助（按 sid）</summary>
        public Dictionary<long, GC2GS_GuildHelp> guildHelpOtherAcce;
        /// <summary>今日已帮助次数</summary>
        public int guildHelpTimes;
        /// <summary>公会占领的城池（按 sid）</summary>
        public Dictionary<long, GuildCityInfo> guildWorldCityInfoDic;
        /// <summary>新占领、还没有查看过的城池 sid</summary>
        public List<long> occupyNewCityList;
        /// <summary>公会占领的城池 id（GrandMapCity）</summary>
        public List<int> guildOccupyCity;
        /// <summary>今日已访问城池次数</summary>
        public int visitCityTimes;
        /// <summary>发布招募的冷却秒数</summary>
        public int guildRecruitTime;
        /// <summary>刚领取的礼物物品（礼物界面显示后置空）</summary>
        public List<GC2GS_ItemInfo> receivedItems;
        /// <summary>可领取的购买礼物数</summary>
        public int guildGiftReachNum;
        /// <summary>可领取的普通礼物数</summary>
        public int guildGiftNormalReachNum;
        /// <summary>是否有推送的公会（推荐加入）</summary>
        public bool isPushGuild;
        /// <summary>
        /// Only Recv_010_076_GuildPushRes sets this, together with isPushGuild, and nothing in this
        /// class clears either one; it is null until the first push arrives.
        /// </summary>
        public GuildInfo pushGuildInfo;

        /// <summary>城池界面关闭点击遮挡</summary>
        public Action cityRaycastAction;
        /// <summary>
        /// Called with the whole city dictionary after a full city list, after a successful abandon
        /// or abandon-cancel, and after a city is removed; with no subscriber the null-conditional
        /// call does nothing.
        /// </summary>
        public Action<Dictionary<long, GuildCityInfo>> GetWorldCityInfoCallBack;
        /// <summary>
        /// Called with the live memberList, not a copy, whenever a member is added, updated or
        /// kicked, or after the full guild info reply.
        /// </summary>
        public Action<Dictionary<long, GuildMemberInfo>> GetGuildMemberInfoCB;
        /// <summary>
        /// Receives the science list from a Recv_010_053 reply; the manager keeps none of it, so
        /// the subscriber must hold whatever it needs.
        /// </summary>
        public Action<List<GC2GS_CityScience>> GetCityBuffDetail;

        /// <summary>公会目标（按目标 id）</summary>
        private Dictionary<int, GuildTask> _m_dGoalTasks;

        /// <summary>
        /// Every collection starts empty, and guildInfo and memberInfo start as blank objects, so
        /// queries such as IsPresident can run before any reply; receivedItems and pushGuildInfo
        /// stay null until their replies arrive.
        /// </summary>
        public GuildMgr()
        {
            guildInfo = new GuildInternalInfo();
            memberInfo = new GuildMemberInfo();
            memberList = new Dictionary<long, GuildMemberInfo>();
            guildApplyMemberList = new Dictionary<long, GuildMemberBasicInfo>();
            guildApplyList = new Dictionary<long, GuildInfo>();
            guildInvitList = new Dictionary<long, GuildInvitationInfo>();
            guildJoinList = new List<GuildApplyInfo>();
            guildHelpMyAcce = new Dictionary<long, GC2GS_GuildHelp>();
            guildHelpOtherAcce = new Dictionary<long, GC2GS_GuildHelp>();
            guildWorldCityInfoDic = new Dictionary<long, GuildCityInfo>();
            occupyNewCityList = new List<long>();
            guildOccupyCity = new List<int>();
            _m_dGoalTasks = new Dictionary<int, GuildTask>();
        }

        // ---- 查询 ----

        /// <summary>是否在公会中（玩家信息中的公会 id）</summary>
        public bool IsGuildMember()
        {
            // Membership is read from the character's guild id, not from guildInfo, so the answer
            // does not depend on whether a guild info reply has arrived.
            return Singleton<CharacterMgr>.instance.GuildId != 0;
        }

        public bool IsPresident()
        {
            // The guild id check comes first because nothing in this class resets memberInfo when
            // the player leaves, so its job field alone could still show an old role.
            return IsGuildMember() && memberInfo.guildJob == GuildJob.President;
        }

        public bool IsPresidentAndVice()
        {
            return IsGuildMember() && (memberInfo.guildJob == GuildJob.President || memberInfo.guildJob == GuildJob.VicePresident);
        }

        public bool IsMyself(long _uid)
        {
            return _uid == Singleton<CharacterMgr>.instance.PlayerId;
        }

        /// <summary>是否有达到而未领取的公会目标奖励</summary>
        /// <summary>公会目标（按目标 id 排序）</summary>
        public List<GuildTask> GetGoalTasks()
        {
            // Copies the values into a new list so callers can sort or keep it without touching
            // _m_dGoalTasks; the sort is ascending by refID, e.g. ids 5, 2, 9 come out as 2, 5, 9.
            List<GuildTask> _t_list = new List<GuildTask>(_m_dGoalTasks.Values);
            _t_list.Sort((a, b) => a.refID.CompareTo(b.refID));
            return _t_list;
        }

        /// <summary>
        /// A reward tier can be claimed when progress reaches its threshold and its index is
        /// missing from rewardState. Example: thresholds 100, 300, 600, progress 350 and
        /// rewardState holding only 0 make tier 1 reached and unclaimed, so the result is true;
        /// with no goals the result is false.
        /// </summary>
        public bool IsHaveDailyGoalReward()
        {
            foreach (GuildTask _t_task in _m_dGoalTasks.Values)
            {
                for (int i = 0; i < _t_task.refData.GuildGoalsRequireListLength; i++)
                {
                    if (_t_task.progress >= _t_task.refData.GuildGoalsRequireList(i) && !_t_task.rewardState.Contains(i))
                        return true;
                }
            }
            return false;
        }

        /// <summary>公会在加入列表中的下标，没有时为 -1</summary>
        public int GetJoinListIndex(long _guildId)
        {
            // FindIndex gives -1 when no entry matches; if the same guild was appended on two
            // pages, the earlier index is returned.
            return guildJoinList.FindIndex(x => x.guildSid == _guildId);
        }

        /// <summary>求助条目的名称：建筑、科技或器械</summary>
        public string GetGuildHelpName(AcceleratedConstruction _type, int _refId)
        {
            switch (_type)
            {
                case AcceleratedConstruction.Building:
                    // The building key comes from _refId divided by 100 and then taken modulo 100:
                    // 10305 / 100 = 103, 103 % 100 = 3, so building key 3 is looked up.
                    return SLGLanguageSqlite.instance.GetLanguage(BuildingInfoTable.BuildingInfosByKey(_refId / 100 % 100).BuildingName);
                case AcceleratedConstruction.Science:
                    // Science needs two table lookups: the doc row gives ScienceId, and the type
                    // doc row for that id holds the name key.
                    return SLGLanguageSqlite.instance.GetLanguage(ScienceTypeDocTable.ScienceTypeDocsByKey(ScienceDocTable.ScienceDocsByKey(_refId).ScienceId).ScienceName);
                default:
                    // Every other type, including any value not named above, is treated as an army
                    // apparatus id.
                    return SLGLanguageSqlite.instance.GetLanguage(ArmyApparatusTable.ArmyApparatussByKey(_refId).Appname);
            }
        }

        public string GetGuildApplyModeStr(GuildApplyMode _mode)
        {
            // The key is the prefix plus the enum value's name, so renaming a GuildApplyMode
            // member changes which language entry is read.
            return SLGLanguageSqlite.instance.GetLanguage("GuildApplyMode_" + _mode);
        }

        /// <summary>某服务器的公会成员，_withMyself 为 false 时不含自己</summary>
        public List<GuildMemberInfo> GetServerMember(int _serverId, bool _withMyself)
        {
            List<GuildMemberInfo> _t_list = new List<GuildMemberInfo>();
            foreach (GuildMemberInfo _t_member in memberList.Values)
            {
                // With _withMyself true every member on the server is kept; with false only the
                // player's own uid is dropped.
                if (_t_member.serverId == _serverId && (_withMyself || !IsMyself(_t_member.uid)))
                    _t_list.Add(_t_member);
            }
            return _t_list;
        }

        /// <summary>城池按城市等级从高到低、同级按 id 排列</summary>
        public void SortedGuildCity(ref Dictionary<long, GuildCityInfo> _dic)
        {
            List<GuildCityInfo> _t_list = new List<GuildCityInfo>(_dic.Values);
            // Higher level comes first, and on equal level the lower cityId comes first. Example:
            // (level 3, id 12), (5, 40), (5, 7) become (5, 7), (5, 40), (3, 12).
            _t_list.Sort((a, b) => a.level != b.level ? b.level.CompareTo(a.level) : a.cityId.CompareTo(b.cityId));
            // Entries are added to a fresh dictionary in sorted order and the ref parameter is
            // then pointed at it, so the caller's variable changes while the dictionary originally
            // passed in is left as it was.
            Dictionary<long, GuildCityInfo> _t_sorted = new Dictionary<long, GuildCityInfo>();
            foreach (GuildCityInfo _t_info in _t_list)
                _t_sorted[_t_info.sid] = _t_info;
            _dic = _t_sorted;
        }

        // ---- 请求 ----

        private static void _send(ALBasicProtocolPack._IALProtocolStructure _mes)
        {
            // Every Send_ method goes through this one call, so all requests share sendMesByLog on
            // the client listener instance.
            WCGGSClientListener.instance.sendMesByLog(_mes);
        }

        public void Send_GCWriter_010_001_GuildCreate(string _name, string _code, string _flagInfo, string _lang, string _annouce, int _applyMode)
        {
            _send(GCWriter_010_001_GuildCreate.make_010_001_GuildCreate(_name, _code, _flagInfo, _lang, _annouce, _applyMode));
        }

        /// <param name="_index">从第几个公会起</param>
        /// <param name="_isAppend">是否接在已有列表后（翻页），否则重新查询</param>
        public void Send_GCWriter_010_002_GuildList(int _index, string _name, string _lang, bool _isAppend)
        {
            // A fresh search empties guildJoinList here, before the request goes out, because
            // Recv_010_002_GuildListRes only appends; a page request keeps the list so the new
            // page lands after the entries already loaded.
            if (!_isAppend)
                guildJoinList.Clear();
            _send(GCWriter_010_002_GuildList.make_010_002_GuildList(_index, _name, _lang));
        }

        public void Send_GCWriter_010_003_GuildMemberApply(long _guildId) { _send(GCWriter_010_003_GuildMemberApply.make_010_003_GuildMemberApply(_guildId)); }
        public void Send_GCWriter_010_004_GuildMemberApplyList() { _send(GCWriter_010_004_GuildMemberApplyList.make_010_004_GuildMemberApplyList()); }
        public void Send_GCWriter_010_005_GuildMemberCancelApply(long _guildId) { _send(GCWriter_010_005_GuildMemberCancelApply.make_010_005_GuildMemberCancelApply(_guildId)); }
        public void Send_GCWriter_010_006_GuildMemberInvitationList() { _send(GCWriter_010_006_GuildMemberInvitationList.make_010_006_GuildMemberInvitationList()); }

        /// <summary>拒绝邀请：邀请随即从列表中去掉</summary>
        public void Send_GCWriter_010_007_GuildMemberRefuseInvitation(long _guildId)
        {
            _send(GCWriter_010_007_GuildMemberRefuseInvitation.make_010_007_GuildMemberRefuseInvitation(_guildId));
            // The invitation is removed locally right after sending, without waiting for a reply,
            // and GUILD_INVITE_REJECT is sent only when an entry was actually removed.
            if (guildInvitList.Remove(_guildId))
                SlgMsgSend.SendMsg(SlgMsgType.GUILD_INVITE_REJECT);
        }

        public void Send_GCWriter_010_008_GuildMemberJoin(long _guildId) { _send(GCWriter_010_008_GuildMemberJoin.make_010_008_GuildMemberJoin(_guildId)); }
        public void Send_GCWriter_010_009_GuildPresidentInvite(long _uid) { _send(GCWriter_010_009_GuildPresidentInvite.make_010_009_GuildPresidentInvite(_uid)); }
        public void Send_GCWriter_010_010_GuildMemberInfoList() { _send(GCWriter_010_010_GuildMemberInfoList.make_010_010_GuildMemberInfoList()); }
        public void Send_GCWriter_010_011_GuildPresidentApplyList() { _send(GCWriter_010_011_GuildPresidentApplyList.make_010_011_GuildPresidentApplyList()); }
        public void Send_GCWriter_010_012_GuildPresidentAgreeApply(long _uid) { _send(GCWriter_010_012_GuildPresidentAgreeApply.make_010_012_GuildPresidentAgreeApply(_uid)); }
        public void Send_GCWriter_010_013_GuildPresidentRefuseApply(long _uid) { _send(GCWriter_010_013_GuildPresidentRefuseApply.make_010_013_GuildPresidentRefuseApply(_uid)); }
        public void Send_GCWriter_010_014_GuildMemberLeave() { _send(GCWriter_010_014_GuildMemberLeave.make_010_014_GuildMemberLeave()); }
        public void Send_GCWriter_010_016_GuildApplyModeUpdate(int _applyMode) { _send(GCWriter_010_016_GuildApplyModeUpdate.make_010_016_GuildApplyModeUpdate(_applyMode)); }
        public void Send_GCWriter_010_017_GuildNameUpdate(string _name) { _send(GCWriter_010_017_GuildNameUpdate.make_010_017_GuildNameUpdate(_name)); }
        public void Send_GCWriter_010_018_GuildCodeUpdate(string _code) { _send(GCWriter_010_018_GuildCodeUpdate.make_010_018_GuildCodeUpdate(_code)); }
        public void Send_GCWriter_010_019_GuildFlagInfoUpdate(string _flagInfo) { _send(GCWriter_010_019_GuildFlagInfoUpdate.make_010_019_GuildFlagInfoUpdate(_flagInfo)); }
        public void Send_GCWriter_010_022_GuildJobUpdate(long _uid, int _job) { _send(GCWriter_010_022_GuildJobUpdate.make_010_022_GuildJobUpdate(_uid, _job)); }
        public void Send_GCWriter_010_020_GuildExternalAnnouceUpdate(string _annouce) { _send(GCWriter_010_020_GuildExternalAnnouceUpdate.make_010_020_GuildExternalAnnouceUpdate(_annouce)); }
        public void Send_GCWriter_010_026_GuildLangUpdate(string _lang) { _send(GCWriter_010_026_GuildLangUpdate.make_010_026_GuildLangUpdate(_lang)); }
        public void Send_GCWriter_010_032_GuildPresidentKick(long _uid) { _send(GCWriter_010_032_GuildPresidentKick.make_010_032_GuildPresidentKick(_uid)); }
        public void Send_GCWriter_010_033_GuildHelpList() { _send(GCWriter_010_033_GuildHelpList.make_010_033_GuildHelpList()); }
        public void Send_GCWriter_010_034_GuildHelpOther(long _sid) { _send(GCWriter_010_034_GuildHelpOther.make_010_034_GuildHelpOther(_sid)); }
        public void Send_GCWriter_010_035_GuildOneKeyHelp() { _send(GCWriter_010_035_GuildOneKeyHelp.make_010_035_GuildOneKeyHelp()); }

        /// <param name="_id">建筑 uid 或科技、器械 id</param>
        /// <param name="_type">队列类型（AcceleratedConstruction）</param>
        /// <param name="_refId">求助条目显示用的表 id</param>
        public void Send_GCWriter_010_038_GuildRequestHelp(long _id, int _type, int _refId) { _send(GCWriter_010_038_GuildRequestHelp.make_010_038_GuildRequestHelp(_id, _type, _refId)); }
        public void Send_GCWriter_010_041_GuildOwnCityList() { _send(GCWriter_010_041_GuildOwnCityList.make_010_041_GuildOwnCityList()); }
        /// <summary>
        /// The requests from here down are built by the shared GCWriter_010_GuildSocial writer
        /// rather than a writer for each message, and they are sent through the same _send.
        /// </summary>
        public void Send_GCWriter_010_021_GuildInternalAnnouceUpdate(string _annouce) { _send(GCWriter_010_GuildSocial.make_010_021_GuildInternalAnnouceUpdate(_annouce)); }
        public void Send_GCWriter_010_030_GuildPresidentOneKeyAgree() { _send(GCWriter_010_GuildSocial.make_010_030_GuildPresidentOneKeyAgree()); }
        public void Send_GCWriter_010_031_GuildPresidentOneKeyRefuse() { _send(GCWriter_010_GuildSocial.make_010_031_GuildPresidentOneKeyRefuse()); }
        public void Send_GCWriter_010_061_GuildGoalInfo() { _send(GCWriter_010_GuildSocial.make_010_061_GuildGoalInfo()); }
        public void Send_GCWriter_010_062_GuildGoalFetch() { _send(GCWriter_010_GuildSocial.make_010_062_GuildGoalFetch()); }
        public void Send_GCWriter_010_070_QueryGuildBuyItemGiftList() { _send(GCWriter_010_GuildSocial.make_010_070_QueryGuildBuyItemGiftList()); }
        public void Send_GCWriter_010_073_GetGuildBuyItemGiftOneKey() { _send(GCWriter_010_GuildSocial.make_010_073_GetGuildBuyItemGiftOneKey()); }
        public void Send_GCWriter_010_074_RemoveGuildBuyItemGiftOneKey() { _send(GCWriter_010_GuildSocial.make_010_074_RemoveGuildBuyItemGiftOneKey()); }
        public void Send_GCWriter_010_077_QueryGuildNormalGiftList() { _send(GCWriter_010_GuildSocial.make_010_077_QueryGuildNormalGiftList()); }
        public void Send_GCWriter_010_080_GetGuildNormalGiftOneKey() { _send(GCWriter_010_GuildSocial.make_010_080_GetGuildNormalGiftOneKey()); }
        public void Send_GCWriter_010_081_RemoveGuildNormalGiftOneKey() { _send(GCWriter_010_GuildSocial.make_010_081_RemoveGuildNormalGiftOneKey()); }
        public void Send_GCWriter_010_084_GetGuildGiftDailyReward() { _send(GCWriter_010_GuildSocial.make_010_084_GetGuildGiftDailyReward()); }
        public void Send_GCWriter_010_069_GuildInfo(long _guildId) { _send(GCWriter_010_069_GuildInfo.make_010_069_GuildInfo(_guildId)); }

        // ---- 回复 ----

        private void _setMember(GC2GS_GuildMemberInfo _data)
        {
            GuildMemberInfo _t_member;
            // An existing entry is updated in place rather than replaced, so every reference
            // already held to it, memberInfo included, sees the new data.
            if (!memberList.TryGetValue(_data.getMember().getUid(), out _t_member))
                memberList[_data.getMember().getUid()] = _t_member = new GuildMemberInfo();
            _t_member.SetData(_data);
            // memberInfo is pointed at the player's own entry in memberList, so later updates to
            // that entry and reads of memberInfo act on one object.
            if (IsMyself(_t_member.uid))
                memberInfo = _t_member;
        }

        private void _memberListChanged()
        {
            // The callback runs before the broadcast, and both receive the live dictionary.
            GetGuildMemberInfoCB?.Invoke(memberList);
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUILD_MEMBER_LIST);
        }

        /// <summary>己方公会的全部信息与成员（加入、创建公会或登录后）</summary>
        public void Recv_010_015_GuildInfoRes(GC2GS_010_015_GuildInfoRes _msg)
        {
            // guildInfo is rebuilt from a new object rather than patched, so no field from an
            // earlier guild carries over.
            guildInfo = new GuildInternalInfo();
            guildInfo.SetData(_msg.getGuildInfo());
            memberList.Clear();
            // memberInfo is reset before the loop; if the player's own uid is not among the
            // members, it stays a blank object.
            memberInfo = new GuildMemberInfo();
            foreach (GC2GS_GuildMemberInfo _t_data in _msg.getMemberList())
                _setMember(_t_data);
            // 已在公会中：申请与邀请都不再有效
            guildApplyList.Clear();
            guildInvitList.Clear();
            // GUILD_ENTER goes out only after the applied-guild and invitation lists are cleared,
            // and before the member-list notifications.
            SlgMsgSend.SendMsg(SlgMsgType.GUILD_ENTER);
            _memberListChanged();
            // 会长、副会长：等待处理的入会申请
            if (IsPresidentAndVice())
                Send_GCWriter_010_011_GuildPresidentApplyList();
        }

        /// <summary>可加入的公会一页：接在列表后（第一页请求时列表已清空），界面按是否翻页追加或重排</summary>
        public void Recv_010_002_GuildListRes(GC2GS_010_002_GuildListRes _msg)
        {
            // Each reply is one page appended in arrival order; only
            // Send_GCWriter_010_002_GuildList empties the list.
            foreach (GC2GS_GuildApplyStateList _t_data in _msg.getGuildList())
            {
                GuildApplyInfo _t_info = new GuildApplyInfo();
                _t_info.SetData(_t_data);
                guildJoinList.Add(_t_info);
            }
            // The flag tells the UI whether this page follows others: a start index of 0 gives
            // false, and any later index, e.g. 20, gives true.
            SlgMsgSend.SendMsg(SlgMsgType.GUILD_UPDATE_JOIN, new SlgMsgBool(_msg.getIndex() > 0));
        }

        /// <summary>自己已申请的公会（无公会界面打开时请求）</summary>
        public void Recv_010_004_GuildMemberApplyListRes(GC2GS_010_004_GuildMemberApplyListRes _msg)
        {
            // Full replacement: guilds missing from the reply disappear, and no UI message is sent
            // for this list.
            guildApplyList.Clear();
            foreach (GC2GS_GuildBase _t_data in _msg.getGuildList())
            {
                GuildInfo _t_info = new GuildInfo();
                _t_info.SetData(_t_data);
                guildApplyList[_t_info.guildSid] = _t_info;
            }
        }

        /// <summary>收到的公会邀请（无公会界面打开时请求）</summary>
        public void Recv_010_006_GuildMemberInviteListRes(GC2GS_010_006_GuildMemberInviteListRes _msg)
        {
            // Full replacement keyed by guildSid, so several invitations from one guild collapse
            // into the last one read.
            guildInvitList.Clear();
            foreach (GC2GS_GuildInvite _t_data in _msg.getInviteList())
            {
                GuildInvitationInfo _t_info = new GuildInvitationInfo();
                _t_info.SetData(_t_data);
                guildInvitList[_t_info.guildSid] = _t_info;
            }
            SlgMsgSend.SendMsg(SlgMsgType.GUILD_INVITE);
        }

        public void Recv_010_016_GuildApplyModeUpdateRes(GC2GS_010_016_GuildApplyModeUpdateRes _msg)
        {
            guildInfo.applyMode = (GuildApplyMode)_msg.getApplyMode();
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUILD_APPLY_MODE);
        }

        public void Recv_010_017_GuildNameUpdateRes(GC2GS_010_017_GuildNameUpdateRes _msg)
        {
            // A null name is stored as an empty string so readers never get null; the code, flag,
            // announcement and language handlers below follow the same rule.
            guildInfo.guildName = _msg.getName() ?? string.Empty;
        }

        public void Recv_010_018_GuildCodeUpdateRes(GC2GS_010_018_GuildCodeUpdateRes _msg)
        {
            guildInfo.guildCode = _msg.getCode() ?? string.Empty;
        }

        public void Recv_010_019_GuildFlagInfoUpdateRes(GC2GS_010_019_GuildFlagInfoUpdateRes _msg)
        {
            guildInfo.flagInfo = _msg.getFlagInfo() ?? string.Empty;
        }

        public void Recv_010_020_GuildExternalAnnouceUpdateRes(GC2GS_010_020_GuildExternalAnnouceUpdateRes _msg)
        {
            guildInfo.guildExternalAnnouce = _msg.getAnnouce() ?? string.Empty;
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUILD_EXTERAL_ANN);
        }

        public void Recv_010_021_GuildInternalAnnouceUpdateRes(GC2GS_010_021_GuildInternalAnnouceUpdateRes _msg)
        {
            guildInfo.guildInternalAnnouce = _msg.getAnnouce() ?? string.Empty;
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUILD_INTERAL_ANN);
        }

        /// <summary>成员信息（职位）变更；会长转让时新会长也写入公会信息</summary>
        public void Recv_010_022_GuildMemberInfoUpdateRes(GC2GS_010_022_GuildMemberInfoUpdateRes _msg)
        {
            _setMember(_msg.getMember());
            // _setMember has just inserted or updated this uid, so the indexer lookup always finds
            // it.
            GuildMemberInfo _t_member = memberList[_msg.getMember().getMember().getUid()];
            // When the updated member is now President, guildInfo's president uid and name are
            // copied from that member so both places agree after a transfer.
            if (_t_member.guildJob == GuildJob.President)
            {
                guildInfo.presidentUid = _t_member.uid;
                guildInfo.presidentName = _t_member.name;
            }
            _memberListChanged();
        }

        public void Recv_010_023_GuildLevelUpdateRes(GC2GS_010_023_GuildLevelUpdateRes _msg)
        {
            guildInfo.guildLevel = _msg.getGuildLevel();
            guildInfo.guildExperience = _msg.getGuildExperience();
        }

        public void Recv_010_024_GuildMemberInviteAddRes(GC2GS_010_024_GuildMemberInviteAddRes _msg)
        {
            GuildInvitationInfo _t_info = new GuildInvitationInfo();
            _t_info.SetData(_msg.getInvite());
            // Keyed by guildSid, so a second invitation from the same guild replaces the first
            // instead of adding another entry.
            guildInvitList[_t_info.guildSid] = _t_info;
            SlgMsgSend.SendMsg(SlgMsgType.GUILD_INVITE);
        }

        public void Recv_010_025_GuildMemberAddRes(GC2GS_010_025_GuildMemberAddRes _msg)
        {
            _setMember(_msg.getMember());
            // The new member is also removed from the pending applications, since an accepted
            // applicant arrives through this message; removing a uid that was never there is
            // harmless.
            guildApplyMemberList.Remove(_msg.getMember().getMember().getUid());
            // The member count is recomputed from the local list rather than read from the
            // message; a kick below does the same.
            guildInfo.guildMember = memberList.Count;
            _memberListChanged();
        }

        public void Recv_010_026_GuildLangUpdateRes(GC2GS_010_026_GuildLangUpdateRes _msg)
        {
            guildInfo.guildLang = _msg.getLang() ?? string.Empty;
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CREATE_GUILD_LANG, guildInfo.guildLang);
        }

        public void Recv_010_028_GuildPresidentApplyAddRes(GC2GS_010_028_GuildPresidentApplyAddRes _msg)
        {
            GuildMemberBasicInfo _t_info = new GuildMemberBasicInfo();
            _t_info.SetData(_msg.getMember());
            // Keyed by uid, so a repeat application from the same player overwrites the earlier
            // entry.
            guildApplyMemberList[_t_info.uid] = _t_info;
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUILD_APPLY_MEMBER_LIST);
        }

        /// <summary>等待处理的入会申请（会长、副会长，登录或打开申请页时）</summary>
        public void Recv_010_011_GuildPresidentApplyListRes(GC2GS_010_011_GuildPresidentApplyListRes _msg)
        {
            guildApplyMemberList.Clear();
            foreach (GC2GS_MemberBasicInfo _t_data in _msg.getMemberList())
            {
                GuildMemberBasicInfo _t_info = new GuildMemberBasicInfo();
                _t_info.SetData(_t_data);
                guildApplyMemberList[_t_info.uid] = _t_info;
            }
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUILD_APPLY_MEMBER_LIST);
        }

        public void Recv_010_029_GuildPresidentApplyDelRes(GC2GS_010_029_GuildPresidentApplyDelRes _msg)
        {
            // Removing a uid that is not present does nothing, but the update message is still
            // sent.
            guildApplyMemberList.Remove(_msg.getUid());
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUILD_APPLY_MEMBER_LIST);
        }

        /// <summary>一键同意：申请者都成为成员（各自随 025 加入成员列表）</summary>
        public void Recv_010_030_GuildPresidentOneKeyAgreeRes(GC2GS_010_030_GuildPresidentOneKeyAgreeRes _msg)
        {
            guildApplyMemberList.Clear();
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUILD_APPLY_MEMBER_LIST);
        }

        public void Recv_010_031_GuildPresidentOneKeyRefuseRes(GC2GS_010_031_GuildPresidentOneKeyRefuseRes _msg)
        {
            // Refused applicants leave no trace: the pending list is cleared and nothing is added
            // to memberList.
            guildApplyMemberList.Clear();
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUILD_APPLY_MEMBER_LIST);
        }

        public void Recv_010_032_GuildPresidentKickRes(GC2GS_010_032_GuildPresidentKickRes _msg)
        {
            memberList.Remove(_msg.getUid());
            guildInfo.guildMember = memberList.Count;
            _memberListChanged();
        }

        public void Recv_010_033_GuildHelpListRes(GC2GS_010_033_GuildHelpListRes _msg)
        {
            // Both help dictionaries are rebuilt from this reply and keyed by sid, so if a sid
            // appears twice the last entry wins.
            guildHelpTimes = _msg.getHelpTimes();
            guildHelpMyAcce.Clear();
            foreach (GC2GS_GuildHelp _t_help in _msg.getMyHelps())
                guildHelpMyAcce[_t_help.getSid()] = _t_help;
            guildHelpOtherAcce.Clear();
            foreach (GC2GS_GuildHelp _t_help in _msg.getOtherHelps())
                guildHelpOtherAcce[_t_help.getSid()] = _t_help;
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUILD_HELP_LIST);
        }

        public void Recv_010_034_GuildHelpOtherRes(GC2GS_010_034_GuildHelpOtherRes _msg)
        {
            guildHelpTimes = _msg.getHelpTimes();
            // The day's help count comes from the server, and the helped request leaves
            // guildHelpOtherAcce.
            guildHelpOtherAcce.Remove(_msg.getSid());
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUILD_HELP_LIST);
        }

        public void Recv_010_035_GuildOneKeyHelpRes(GC2GS_010_035_GuildOneKeyHelpRes _msg)
        {
            guildHelpTimes = _msg.getHelpTimes();
            // One-key help empties the other members' list completely; the player's own requests
            // in guildHelpMyAcce are kept.
            guildHelpOtherAcce.Clear();
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUILD_HELP_LIST);
        }

        public void Recv_010_036_GuildHelpUpdateRes(GC2GS_010_036_GuildHelpUpdateRes _msg)
        {
            // getIsMine picks the dictionary that receives the help, and the entry is added or
            // replaced by its sid.
            GC2GS_GuildHelp _t_help = _msg.getHelp();
            (_msg.getIsMine() ? guildHelpMyAcce : guildHelpOtherAcce)[_t_help.getSid()] = _t_help;
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUILD_HELP_LIST);
        }

        public void Recv_010_037_GuildHelpDelRes(GC2GS_010_037_GuildHelpDelRes _msg)
        {
            // The sid is removed from both dictionaries, since the message does not say which side
            // it came from.
            guildHelpMyAcce.Remove(_msg.getSid());
            guildHelpOtherAcce.Remove(_msg.getSid());
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUILD_HELP_LIST);
        }

        public void Recv_010_039_GuildMemberApplyRefusedRes(GC2GS_010_039_GuildMemberApplyRefusedRes _msg)
        {
            // Only the local list of applied guilds changes; no UI message is sent.
            guildApplyList.Remove(_msg.getGuildId());
        }
        public void Recv_010_040_GuildInfoUpdateRes(GC2GS_010_040_GuildInfoUpdateRes _msg)
        {
            // Patches the existing guildInfo in place, unlike Recv_010_015_GuildInfoRes, which
            // builds a new object.
            guildInfo.SetData(_msg.getGuildInfo());
        }

        private GuildCityInfo _setCity(GC2GS_GuildCityInfo _data)
        {
            GuildCityInfo _t_city;
            // Cities are reused in place by sid, and guildOccupyCity gains a cityId only once, so
            // it stays a list of distinct ids.
            if (!guildWorldCityInfoDic.TryGetValue(_data.getSid(), out _t_city))
                guildWorldCityInfoDic[_data.getSid()] = _t_city = new GuildCityInfo();
            _t_city.SetData(_data);
            if (!guildOccupyCity.Contains(_t_city.cityId))
                guildOccupyCity.Add(_t_city.cityId);
            return _t_city;
        }

        /// <summary>公会占领的全部城池与今日访问次数</summary>
        public void Recv_010_041_GuildOwnCityListRes(GC2GS_010_041_GuildOwnCityListRes _msg)
        {
            // Both city collections are cleared together so guildOccupyCity is rebuilt from the
            // same reply as the dictionary.
            guildWorldCityInfoDic.Clear();
            guildOccupyCity.Clear();
            foreach (GC2GS_GuildCityInfo _t_data in _msg.getCityList())
                _setCity(_t_data);
            // Unseen markers survive only for cities still owned. Example: occupyNewCityList {A,
            // B} with a reply owning B and C leaves {B}.
            occupyNewCityList.RemoveAll(x => !guildWorldCityInfoDic.ContainsKey(x));
            visitCityTimes = _msg.getVisitCityTimes();
            GetWorldCityInfoCallBack?.Invoke(guildWorldCityInfoDic);
        }

        private void _setAbandoning(long _citySid, bool _abandoning)
        {
            GuildCityInfo _t_city;
            if (guildWorldCityInfoDic.TryGetValue(_citySid, out _t_city))
                _t_city.isAbandoning = _abandoning;
            // The callback fires even when the sid is unknown, so subscribers are notified either
            // way.
            GetWorldCityInfoCallBack?.Invoke(guildWorldCityInfoDic);
        }

        public void Recv_010_042_GuildAbandonOwnCityRes(GC2GS_010_042_GuildAbandonOwnCityRes _msg)
        {
            // Only result code 0 marks the city; any other code leaves both the state and the
            // subscribers untouched.
            if (_msg.getResultCode() == 0)
                _setAbandoning(_msg.getCitySid(), true);
        }

        public void Recv__010_064_GuildAbandonCancelRes(GC2GS_010_064_GuildAbandonCancelRes _msg)
        {
            if (_msg.getResultCode() == 0)
                _setAbandoning(_msg.getCitySid(), false);
        }

        /// <summary>新占领城池：记为未查看</summary>
        public void Recv_010_046_GuildOwnCityAddRes(GC2GS_010_046_GuildOwnCityAddRes _msg)
        {
            GuildCityInfo _t_city = _setCity(_msg.getCity());
            // The sid is added only once, so a repeated add message does not duplicate the unseen
            // marker, while GUILD_ADD_NEW_CITY is still sent each time.
            if (!occupyNewCityList.Contains(_t_city.sid))
                occupyNewCityList.Add(_t_city.sid);
            SlgMsgSend.SendMsg(SlgMsgType.GUILD_ADD_NEW_CITY);
        }

        public void Recv_010_048_GuildOwnCityDelRes(GC2GS_010_048_GuildOwnCityDelRes _msg)
        {
            GuildCityInfo _t_city;
            if (guildWorldCityInfoDic.TryGetValue(_msg.getCitySid(), out _t_city))
            {
                guildWorldCityInfoDic.Remove(_t_city.sid);
                guildOccupyCity.Remove(_t_city.cityId);
            }
            // The unseen marker is removed even when the city was not in the dictionary.
            occupyNewCityList.Remove(_msg.getCitySid());
            GetWorldCityInfoCallBack?.Invoke(guildWorldCityInfoDic);
        }

        public void Recv_010_049_GuildCityLevelUpRes(GC2GS_010_049_GuildCityLevelUpRes _msg)
        {
            // A level-up goes through _setCity, which updates the entry in place or adds it if
            // this client did not have it yet.
            _setCity(_msg.getCity());
            SlgMsgSend.SendMsg(SlgMsgType.GUILD_UPDATE_CITY_UPGRADE);
        }

        public void Recv_010_051_GuildProsperityUpdateRes(GC2GS_010_051_GuildProsperityUpdateRes _msg)
        {
            guildInfo.guildProsperity = _msg.getGuildProsperity();
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_GUILD_PROSPERITY);
        }

        public void Recv_010_053_GuildCityScienceRes(GC2GS_010_053_GuildCityScienceRes _msg)
        {
            GetCityBuffDetail?.Invoke(_msg.getSciences());
        }

        public void Recv_010_054_GuildDonateRes(GC2GS_010_054_GuildDonateRes _msg)
        {
            if (_msg.getResultCode() != 0)
                return;
            // Only a successful result updates the donation totals; they are written to
            // memberInfo, which is the player's entry in memberList once _setMember has run for
            // it.
            memberInfo.donate = _msg.getDonate();
            memberInfo.todayDonate = _msg.getTodayDonate();
        }

        private void _setGoals(List<GC2GS_GuildGoalInfo> _goals)
        {
            // Each goal replaces the task stored under its refId and any goal not listed stays.
            // Recv_010_061 clears first for a full refresh, while Recv_010_062 merges only the
            // goals it receives.
            foreach (GC2GS_GuildGoalInfo _t_goal in _goals)
                _m_dGoalTasks[_t_goal.getRefId()] = new GuildTask(_t_goal);
        }

        public void Recv_010_061_GuildGoalInfoRes(GC2GS_010_061_GuildGoalInfoRes _msg)
        {
            _m_dGoalTasks.Clear();
            _setGoals(_msg.getGoalInfos());
            SlgMsgSend.SendMsg(SlgMsgType.GUILD_UPDATE_DAILYTASK);
        }

        /// <summary>领取目标奖励后，领过的目标的新进度</summary>
        public void Recv_010_062_GuildGoalInfoRes(List<GC2GS_GuildGoalInfo> _goals)
        {
            _setGoals(_goals);
            SlgMsgSend.SendMsg(SlgMsgType.GUILD_UPDATE_DAILYTASKREC);
        }

        /// <summary>查看其他公会的信息（排行榜）</summary>
        public void Recv_010_069_GuildQueryInfoRes(GC2GS_010_069_GuildQueryInfoRes _msg)
        {
            // The other guild's info is built into a new object and handed over with the message;
            // this manager does not store it.
            GuildInfo _t_info = new GuildInfo();
            _t_info.SetData(_msg.getGuildInfo());
            SlgMsgSend.SendMsg(SlgMsgType.GUILD_CHECK_INFO, _t_info);
        }

        /// <summary>推荐加入的公会</summary>
        public void Recv_010_076_GuildPushRes(GC2GS_010_076_GuildPushRes _msg)
        {
            pushGuildInfo = new GuildInfo();
            pushGuildInfo.SetData(_msg.getGuildInfo());
            // The flag and pushGuildInfo are set before the message goes out, so handlers can read
            // either one.
            isPushGuild = true;
            SlgMsgSend.SendMsg(SlgMsgType.GUILD_UPDATE_PUSH, pushGuildInfo);
        }

        // ---- 礼物：购买礼物（Rare）与普通礼物（Normal）各一套；列表随 GUILD_UPDATE_GIFT 交给礼物界面 ----

        private static int _reachCount(List<GC2GS_GuildGiftInfo> _gifts)
        {
            // Counts gifts whose state equals Reach, e.g. three gifts of which two are in Reach
            // give 2.
            return _gifts.FindAll(x => x.getState() == (int)GuildGiftState.Reach).Count;
        }

        /// <summary>领取一个礼物：记下得到的物品，通知显示该礼物的条目</summary>
        private bool _giftGot(int _resultCode, long _sid, List<GC2GS_ItemInfo> _items)
        {
            // Returns true only for result code 0; on failure receivedItems keeps its previous
            // contents and no message is sent.
            if (_resultCode != 0)
                return false;
            // Each successful claim overwrites receivedItems with the items from this claim alone.
            receivedItems = _items;
            SlgMsgSend.SendMsg(SlgMsgType.GUILD_GIFT_GET, _sid);
            return true;
        }

        public void Recv_010_070_QueryGuildBuyItemGiftListRes(GC2GS_010_070_QueryGuildBuyItemGiftListRes _msg)
        {
            guildGiftReachNum = _reachCount(_msg.getGifts());
            SlgMsgSend.SendMsg(SlgMsgType.GUILD_UPDATE_GIFT, _msg);
        }

        public void Recv_010_071_GetGuildBuyItemGiftRes(GC2GS_010_071_GetGuildBuyItemGiftRes _msg)
        {
            // The counter is lowered only after a successful claim and never goes below zero;
            // Recv_010_075 later replaces it with the server's count.
            if (_giftGot(_msg.getResultCode(), _msg.getSid(), _msg.getItems()) && guildGiftReachNum > 0)
                guildGiftReachNum--;
        }

        public void Recv_010_072_RemoveGuildBuyItemGiftRes(GC2GS_010_072_RemoveGuildBuyItemGiftRes _msg)
        {
            // Removal results are passed to the gift UI as the raw message, and no local counter
            // changes.
            SlgMsgSend.SendMsg(SlgMsgType.GUILD_UPDATE_GIFT, _msg);
        }

        public void Recv_010_073_GetGuildBuyItemGiftOneKeyRes(GC2GS_010_073_GetGuildBuyItemGiftOneKeyRes _msg)
        {
            if (_msg.getResultCode() != 0)
                return;
            receivedItems = _msg.getItems();
            // After a one-key claim no claimable purchase gifts are assumed to remain, so the
            // counter drops straight to zero.
            guildGiftReachNum = 0;
            SlgMsgSend.SendMsg(SlgMsgType.GUILD_UPDATE_GIFT, _msg);
        }

        public void Recv_010_074_RemoveGuildBuyItemGiftOneKeyRes(GC2GS_010_074_RemoveGuildBuyItemGiftOneKeyRes _msg)
        {
            SlgMsgSend.SendMsg(SlgMsgType.GUILD_UPDATE_GIFT, _msg);
        }

        public void Recv_010_075_JudgeGuildBuyItemGiftRedPointRes(GC2GS_010_075_JudgeGuildBuyItemGiftRedPointRes _msg)
        {
            // The server's count replaces any value this class decremented locally.
            guildGiftReachNum = _msg.getReachNum();
            SlgMsgSend.SendMsg(SlgMsgType.GUILD_UPDATE_RED);
        }

        public void Recv_010_077_QueryGuildNormalGiftListRes(GC2GS_010_077_QueryGuildNormalGiftListRes _msg)
        {
            // Normal gifts follow the same counting and claiming rules as purchase gifts but keep
            // their own counter, guildGiftNormalReachNum.
            guildGiftNormalReachNum = _reachCount(_msg.getGifts());
            SlgMsgSend.SendMsg(SlgMsgType.GUILD_UPDATE_GIFT, _msg);
        }

        public void Recv_010_078_GetGuildNormalGiftRes(GC2GS_010_078_GetGuildNormalGiftRes _msg)
        {
            if (_giftGot(_msg.getResultCode(), _msg.getSid(), _msg.getItems()) && guildGiftNormalReachNum > 0)
                guildGiftNormalReachNum--;
        }

        public void Recv_010_079_RemoveGuildNormalGiftRes(GC2GS_010_079_RemoveGuildNormalGiftRes _msg)
        {
            SlgMsgSend.SendMsg(SlgMsgType.GUILD_UPDATE_GIFT, _msg);
        }

        public void Recv_010_080_GetGuildNormalGiftOneKeyRes(GC2GS_010_080_GetGuildNormalGiftOneKeyRes _msg)
        {
            if (_msg.getResultCode() != 0)
                return;
            receivedItems = _msg.getItems();
            // As with purchase gifts, a successful one-key claim drops the normal-gift counter
            // straight to zero.
            guildGiftNormalReachNum = 0;
            SlgMsgSend.SendMsg(SlgMsgType.GUILD_UPDATE_GIFT, _msg);
        }

        public void Recv_010_081_RemoveGuildNormalGiftOneKeyRes(GC2GS_010_081_RemoveGuildNormalGiftOneKeyRes _msg)
        {
            SlgMsgSend.SendMsg(SlgMsgType.GUILD_UPDATE_GIFT, _msg);
        }

        public void Recv_010_082_JudgeGuildNormalGiftRedPointRes(GC2GS_010_082_JudgeGuildNormalGiftRedPointRes _msg)
        {
            guildGiftNormalReachNum = _msg.getReachNum();
            SlgMsgSend.SendMsg(SlgMsgType.GUILD_UPDATE_RED);
        }

        public void Recv_010_083_QueryGuildGiftInfoRes(GC2GS_010_083_QueryGuildGiftInfoRes _msg)
        {
            // The gift info reply is only passed on to the UI; nothing is stored here.
            SlgMsgSend.SendMsg(SlgMsgType.GUILD_UPDATE_GIFT, _msg);
        }

        public void Recv_010_084_GetGuildGiftDailyRewardRes(GC2GS_010_084_GetGuildGiftDailyRewardRes _msg)
        {
            if (_msg.getResultCode() != 0)
                return;
            // The daily reward sets receivedItems on success but changes neither reach counter.
            receivedItems = _msg.getItems();
            SlgMsgSend.SendMsg(SlgMsgType.GUILD_UPDATE_GIFT, _msg);
        }
    }
}
