/*
 * Holds the logged-in player's profile on the client. reqPlayerInfo asks the server for its time
 * and the user info, Init then overwrites every field from that reply, and the Set methods apply
 * later updates one field at a time, some of them sending an SlgMsgType message so listeners can
 * refresh. Counters, rank holder counts and buff deadlines live in int-keyed dictionaries whose
 * getters return 0 for a missing key. Buff durations are stored as Time.realtimeSinceStartup
 * deadlines and turned back into whole remaining seconds on read.
 */
using System.Collections.Generic;
using GC2GS.p001_BasicOp;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 玩家角色信息：登录后由 GetMyUserInfo 的返回整体填入，之后由各通知协议逐项更新。
    /// Buff 剩余时间按到期时刻保存（不受游戏时间缩放影响），读取时换算成剩余秒数。
    /// </summary>
    public partial class CharacterMgr : Singleton<CharacterMgr>
    {
        /// <summary>各被动效果类型（EnumPassiveEffectType）的到期时刻（Time.realtimeSinceStartup）</summary>
        private Dictionary<int, float> _m_dBuffEndTime = new Dictionary<int, float>();
        /// <summary>各计数器（CounterTypeEnum）的当前数量</summary>
        private Dictionary<int, int> _m_dCount = new Dictionary<int, int>();
        /// <summary>各军衔当前的持有人数</summary>
        private Dictionary<int, int> _m_dExploitRankCount = new Dictionary<int, int>();
        /// <summary>今日是否还要提示每日登录奖励</summary>
        private bool _m_bHintDailyLogIn;
        /// <summary>
        /// Init sets it from the server reply, and SetHintDailyLogIn can only clear it.
        /// </summary>
        public bool HintDailyLogIn { get { return _m_bHintDailyLogIn; } }

        public long PlayerId { get; private set; }
        public string PlayerName { get; private set; }
        public int PlayerLevel { get; private set; }
        /// <summary>最近一次升级前的等级（升级界面显示）</summary>
        public int OldPlayerLevel { get; private set; }
        public int PlayerExp { get; private set; }
        public int VipLevel { get; private set; }
        public int VipExp { get; private set; }
        /// <summary>头像（MasterIconDoc 的 id）</summary>
        public int HeadId { get; private set; }
        public long Power { get; private set; }
        /// <summary>巅峰战力</summary>
        public long TopPower { get; private set; }
        public long GuildId { get; private set; }
        public string GuildName { get; private set; }
        public string GuildCode { get; private set; }
        /// <summary>主城在世界地图上的坐标</summary>
        public Vector2 Pos { get; private set; }
        public int ServerId { get; private set; }
        public int CurServerId { get { return ServerId; } }
        /// <summary>已改名次数（0 为还没有取过名字）</summary>
        public int ReNameTimes { get; private set; }
        /// <summary>是否已领过第一次绑定账号的奖励</summary>
        public bool FirstBlind { get; private set; }
        /// <summary>连续登录天数</summary>
        public int ContinuousLandingNum { get; private set; }
        /// <summary>下次可以加入公会的时间（服务器时间戳，秒；0 为没有限制）</summary>
        public long NextGuildJoinTime { get; private set; }
        /// <summary>当前军衔（MilitaryRankDoc 的 id）</summary>
        public int ExploitId { get; private set; }
        /// <summary>功勋</summary>
        public int Perform { get; set; }
        /// <summary>可免费加速的秒数</summary>
        public int FreeTime { get; private set; }
        /// <summary>建筑升级队列数</summary>
        public int HoldUpgradeNum { get; private set; }
        /// <summary>科技研究队列数</summary>
        public int HoldScienceUpgradeNum { get; private set; }
        /// <summary>可同时生产的兵营数</summary>
        public int HoldArmsBuildingNum { get; private set; }
        /// <summary>已经打过的野怪 id</summary>
        public List<int> HitMonsterIdList { get; private set; }
        /// <summary>资源点、野怪是否第一次点开（调试开关）</summary>
        public bool isFirstMonster;
        public bool isFirstResource;

        /// <summary>
        /// Strings start empty and the hit list starts empty, so readers before Init never see
        /// null; Init and SetGuild keep this by turning null strings and lists from the server into
        /// empty ones.
        /// </summary>
        public CharacterMgr()
        {
            PlayerName = string.Empty;
            GuildName = string.Empty;
            GuildCode = string.Empty;
            HitMonsterIdList = new List<int>();
        }

        public WCGGSpriteIndex Icon
        {
            get
            {
                // The icon row is looked up from HeadId on every read, so a new HeadId shows at
                // once without any cached value to refresh.
                StructCommonResource _t_icon = MasterIconDocTable.MasterIconDocsByKey(HeadId).MasterIcon.Value;
                return new WCGGSpriteIndex { mainId = _t_icon.MainId, subId = _t_icon.SubId };
            }
        }

        /// <summary>
        /// 请求玩家信息
        /// </summary>
        public void reqPlayerInfo()
        {
            // The user-info reply is the one Init consumes; the server-time request is sent first
            // on the same listener.
            WCGGSClientListener.instance.sendMesByLog(GSWriter_001_PlayerOp.make_001_005_GetServerTime());
            WCGGSClientListener.instance.sendMesByLog(GSWriter_001_PlayerOp.make_001_002_GetMyUserInfo());
        }

        /// <summary>
        /// 玩家信息返回
        /// </summary>
        public void Init(GC2GS_001_002_GetMyUserInfoRes _msg)
        {
            PlayerId = _msg.getUid();
            PlayerName = _msg.getName() ?? string.Empty;
            // After login OldPlayerLevel equals PlayerLevel, so a level-up screen shows no change
            // until SetPlayerExp sees a different level.
            OldPlayerLevel = PlayerLevel = _msg.getLevel();
            PlayerExp = _msg.getExp();
            VipLevel = _msg.getVipLevel();
            VipExp = _msg.getVipExp();
            HeadId = _msg.getIcon();
            Power = _msg.getPower();
            TopPower = _msg.getTopPower();
            GuildId = _msg.getGuildId();
            GuildName = _msg.getGuildName() ?? string.Empty;
            GuildCode = _msg.getGuildCode() ?? string.Empty;
            Pos = new Vector2(_msg.getPosX(), _msg.getPosY());
            ServerId = _msg.getServerId();
            ReNameTimes = _msg.getRenameTimes();
            FirstBlind = _msg.getFirstBind();
            ContinuousLandingNum = _msg.getContinuousLoginDays();
            _m_bHintDailyLogIn = _msg.getHintDailyLogin();
            NextGuildJoinTime = _msg.getNextGuildJoinTime();
            ExploitId = _msg.getExploitId();
            Perform = _msg.getFeats();
            FreeTime = _msg.getFreeTime();
            HoldUpgradeNum = _msg.getBuildQueueNum();
            HoldScienceUpgradeNum = _msg.getScienceQueueNum();
            HoldArmsBuildingNum = _msg.getArmsBuildingNum();
            // A null list from the message becomes a new empty list, so callers can iterate
            // HitMonsterIdList without a null check.
            HitMonsterIdList = _msg.getHitMonsterIds() ?? new List<int>();
            // Clearing before the refill makes counter types missing from this reply read as 0
            // through GetCountNum; if a type appears twice in the reply, the later count wins.
            _m_dCount.Clear();
            if (_msg.getCounters() != null)
            {
                for (int i = 0; i < _msg.getCounters().Count; i++)
                    _m_dCount[_msg.getCounters()[i].getCounterType()] = _msg.getCounters()[i].getCount();
            }
        }

        /// <summary>
        /// 改名成功
        /// </summary>
        public void ChangePlayerName(string _name, int _renameTimes)
        {
            PlayerName = _name;
            ReNameTimes = _renameTimes;
        }

        public void SetFirstBlind(bool _firstBind)
        {
            FirstBlind = _firstBind;
        }

        /// <summary>
        /// 每日登录奖励已提示
        /// </summary>
        public void SetHintDailyLogIn()
        {
            _m_bHintDailyLogIn = false;
        }

        /// <summary>
        /// 经验变化；升级时记下原等级并发出升级消息
        /// </summary>
        public void SetPlayerExp(int _level, int _exp)
        {
            PlayerExp = _exp;
            // Any different level counts as a change, including a lower one. Both fields are set
            // before the message goes out, so listeners read the previous level in OldPlayerLevel;
            // for example 5 to 6 leaves OldPlayerLevel 5 and PlayerLevel 6, while the same level
            // updates only the experience.
            if (_level != PlayerLevel)
            {
                OldPlayerLevel = PlayerLevel;
                PlayerLevel = _level;
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_PLAYER_LEVELUP);
            }
        }

        /// <summary>
        /// VIP 等级或经验变化；等级变化时可免费加速的秒数随新等级（VIP 特权 vipFreeSpeedUpTime）
        /// </summary>
        public void SetVip(int _vipLevel, int _vipExp)
        {
            VipExp = _vipExp;
            // FreeTime is recomputed only when the level changes. If the new VIP row has no
            // vipFreeSpeedUpTime entry, FreeTime keeps its old value; if the entry appears more
            // than once, the last one wins. The cast drops any fraction, so 300.0 becomes 300.
            if (_vipLevel != VipLevel)
            {
                Vip _t_vip = VipTable.VipsByKey(_vipLevel);
                for (int i = 0; i < _t_vip.VipPrivilegeTypeLength; i++)
                {
                    if (_t_vip.VipPrivilegeType(i) == "vipFreeSpeedUpTime")
                        FreeTime = (int)_t_vip.VipPrivilegeValue(i);
                }
            }
            // Assigned after the comparison above, which needs the previous level.
            VipLevel = _vipLevel;
        }

        /// <summary>
        /// 加入或退出公会
        /// </summary>
        public void SetGuild(long _guildId, string _guildName, string _guildCode, long _nextGuildJoinTime)
        {
            GuildId = _guildId;
            // Null strings become empty, the same as in Init.
            GuildName = _guildName ?? string.Empty;
            GuildCode = _guildCode ?? string.Empty;
            NextGuildJoinTime = _nextGuildJoinTime;
        }

        /// <summary>
        /// 主城迁移
        /// </summary>
        public void SetPos(Vector2 _pos)
        {
            Pos = _pos;
        }

        public void SetPower(long _power)
        {
            Power = _power;
            // The message is sent after the field is set, so listeners read the new value.
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_PLAYER_POWER);
        }

        /// <summary>
        /// 巅峰战力
        /// </summary>
        public void PlayerTopPower(long _topPower)
        {
            TopPower = _topPower;
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_PLAYER_TOPPOWER);
        }

        /// <summary>
        /// 军衔及各军衔的持有人数
        /// </summary>
        public void SetExploit(int _exploitId, List<GC2GS.GC2GS_RecordInfo> _rankCounts)
        {
            ExploitId = _exploitId;
            // A null list updates only the player's rank and keeps the old holder counts; any
            // non-null list, even an empty one, replaces all of them.
            if (_rankCounts == null)
                return;
            _m_dExploitRankCount.Clear();
            for (int i = 0; i < _rankCounts.Count; i++)
                _m_dExploitRankCount[_rankCounts[i].getCounterType()] = _rankCounts[i].getCount();
        }

        public int GetExploitRankCount(int _exploitId)
        {
            int _t_count;
            // Ranks missing from the last list read as 0.
            return _m_dExploitRankCount.TryGetValue(_exploitId, out _t_count) ? _t_count : 0;
        }

        public Vip GetCurVIP()
        {
            return VipTable.VipsByKey(VipLevel);
        }

        public bool IsVipMax()
        {
            // Compares against the VipLv of the table's last row, so any level at or above that
            // value counts as the top.
            return VipLevel >= VipTable.Vips(VipTable.Count - 1).VipLv;
        }

        /// <summary>
        /// 玩家等级是否达到 _level；未达到且 _pop 时提示
        /// </summary>
        public bool CheckConsumeLevel(int _level, bool _pop)
        {
            // Unlike the castle check, this tip text does not include the required level.
            if (PlayerLevel >= _level)
                return true;
            if (_pop)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(
                    SLGLanguageSqlite.instance.GetLanguage("PlayerLevelLimit"));
            }
            return false;
        }

        #region 计数器
        public int GetCountNum(CounterTypeEnum _type)
        {
            int _t_num;
            // Counter types never received read as 0.
            return _m_dCount.TryGetValue((int)_type, out _t_num) ? _t_num : 0;
        }

        public void SetCountNum(int _type, int _num)
        {
            // Overwrites an existing count or adds a new type; nothing is sent to listeners.
            _m_dCount[_type] = _num;
        }
        #endregion

        #region Buff 时间
        /// <summary>
        /// 剩余秒数（没有或已到期为 0）
        /// </summary>
        public int GetBuffTime(int _passiveEffectType)
        {
            float _t_end;
            if (!_m_dBuffEndTime.TryGetValue(_passiveEffectType, out _t_end))
                return 0;
            // CeilToInt rounds a partial second up, and a passed deadline gives a negative
            // difference that Max turns into 0. For example, with an end time of 100.0 and a
            // current time of 97.5 the result is 3. Entries that have expired stay in the
            // dictionary until AddBuffTime removes them.
            return Mathf.Max(0, Mathf.CeilToInt(_t_end - Time.realtimeSinceStartup));
        }

        /// <summary>
        /// 计时器登记的 buff：州府护盾即免战保护
        /// </summary>
        public void InitBuffTime(int _remainSec, TimerTypeEnum _timerType)
        {
            // Only the city shield timer is mapped to a buff and other timer types are ignored. A
            // reset is used so the server's remaining seconds replace whatever was stored.
            if (_timerType == TimerTypeEnum.CityOpenShield)
                AddBuffTime(_remainSec, EnumPassiveEffectType.Protection_DontAttack, true);
        }

        /// <summary>
        /// _isReset 时以 _sec 为剩余时间，否则在剩余时间上加 _sec；之后通知该增益的时间已刷新（UPDATE_BUFF_TIME，增益类型）
        /// </summary>
        public void AddBuffTime(int _sec, EnumPassiveEffectType _type, bool _isReset)
        {
            int _t_type = (int)_type;
            // Adding starts from the rounded-up remaining seconds: 2.3 s left reads as 3, so
            // adding 10 gives 13 s. A negative _sec can shorten the buff.
            int _t_remain = _isReset ? _sec : GetBuffTime(_t_type) + _sec;
            // A total of zero or less removes the entry, so GetBuffTime then returns 0.
            if (_t_remain <= 0)
                _m_dBuffEndTime.Remove(_t_type);
            else
                _m_dBuffEndTime[_t_type] = Time.realtimeSinceStartup + _t_remain;
            // The message is sent even when the entry was just removed, carrying the effect type
            // as an int.
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_BUFF_TIME, new SlgMsgInt(_t_type));
        }
        #endregion
    }
}
