// Stand-in for the game server's answers to the lord's requests: talent upgrades (the
// level, the prerequisites of MasterSkillDoc's RequireId2 and its Cost in talent points or ruse
// points, kept per player; the answer lists every learned talent), a talent tree reset (costs
// General's CostReset in diamonds, gives the spent points back), each followed by the city's passive effects
// (100_022, PassiveEffectServer.cs), and the portrait change (an icon of
// MasterIconDoc), and the push switches of the settings (every push of PushMessageSwitch open until
// the player closes it). Needs the ref data tables for the talents, icons and pushes.
using System.Collections.Generic;
using GC2GS;
using GC2GS.p013_MainCityOp;
using GC2GS.p029_JPushOp;
using GC2GS.p100_NoticeOp;
using SLGGame;
using SLGGame.RefData;

namespace GameServerStandIn
{
    public partial class GameServer
    {
        /// <summary>Each player's talent levels (talent id of MasterSkillTypeDoc -> level), by uid.</summary>
        public readonly Dictionary<long, Dictionary<int, int>> talents = new Dictionary<long, Dictionary<int, int>>();
        /// <summary>Each player's portrait (MasterIconDoc id) once changed, by uid.</summary>
        public readonly Dictionary<long, int> headIcons = new Dictionary<long, int>();
        /// <summary>The push types each player closed, by uid.</summary>
        public readonly Dictionary<long, HashSet<int>> pushClosed = new Dictionary<long, HashSet<int>>();

        private HashSet<int> _pushClosedOf(Account _a)
        {
            HashSet<int> _d;
            if (!pushClosed.TryGetValue(_a.uid, out _d))
                pushClosed[_a.uid] = _d = new HashSet<int>();
            return _d;
        }

        private Dictionary<int, int> _talentsOf(Account _a)
        {
            Dictionary<int, int> _d;
            if (!talents.TryGetValue(_a.uid, out _d))
                talents[_a.uid] = _d = new Dictionary<int, int>();
            return _d;
        }

        /// <summary>The MasterSkillDoc row of a talent at a level; null when the table has none.</summary>
        private static MasterSkillDoc? _talentDoc(int _scienceId, int _level)
        {
            for (int i = 0; i < MasterSkillDocTable.Count; i++)
            {
                MasterSkillDoc _doc = MasterSkillDocTable.MasterSkillDocs(i);
                if (_doc.ScienceId == _scienceId && _doc.ScienceLv == _level)
                    return _doc;
            }
            return null;
        }

        /// <summary>The item holding the points of a talent tree: TalentPoint for 1 (interior), RusePoint for 2.</summary>
        private static int _pointItem(int _talentType)
        {
            EnumItemType _type = _talentType == (int)EnumMasterSkillType.Talent ? EnumItemType.TalentPoint : EnumItemType.RusePoint;
            for (int i = 0; i < ItemTable.Count; i++)
                if (ItemTable.Items(i).ItemType == _type)
                    return ItemTable.Items(i).Id;
            return 0;
        }

        /// <summary>Sets a currency-like item's count and tells the client (as the user resources notice does).</summary>
        private void _setPoints(ServerSession _s, int _itemId, int _count)
        {
            Dictionary<int, int> _items = itemsOf(_s.account);
            if (_count > 0)
                _items[_itemId] = _count;
            else
                _items.Remove(_itemId);
            GC2GS_100_005_UserResNotice _n = new GC2GS_100_005_UserResNotice();
            _n.getItemList().Add(_itemInfo(_itemId, _count));
            _s.sendMes(_n);
        }

        /// <summary>The rows of every learned talent at its level.</summary>
        private static List<int> _talentIds(Dictionary<int, int> _levels)
        {
            List<int> _ids = new List<int>();
            foreach (KeyValuePair<int, int> _t in _levels)
            {
                MasterSkillDoc? _doc = _talentDoc(_t.Key, _t.Value);
                if (_doc.HasValue)
                    _ids.Add(_doc.Value.Id);
            }
            return _ids;
        }

        /// <summary>
        /// One talent level up: 1 unknown row or not the player's level, 2 at the level limit,
        /// 3 a prerequisite not reached, 4 too few points.
        /// </summary>
        private int _upTalent(ServerSession _s, int _talentId)
        {
            if (!MasterSkillDocTable.ContainsKey(_talentId))
                return 1;
            MasterSkillDoc _doc = MasterSkillDocTable.MasterSkillDocsByKey(_talentId);
            Dictionary<int, int> _levels = _talentsOf(_s.account);
            int _level;
            _levels.TryGetValue(_doc.ScienceId, out _level);
            if (_level != _doc.ScienceLv)
                return 1;
            MasterSkillTypeDoc _type = MasterSkillTypeDocTable.MasterSkillTypeDocsByKey(_doc.ScienceId);
            if (_level >= _type.ScienceLvLimt || !_talentDoc(_doc.ScienceId, _level + 1).HasValue)
                return 2;
            for (int i = 0; i < _doc.RequireId2Length; i++)
            {
                int _req = _doc.RequireId2(i);
                if (_req == 0 || !MasterSkillDocTable.ContainsKey(_req))
                    continue;
                MasterSkillDoc _reqDoc = MasterSkillDocTable.MasterSkillDocsByKey(_req);
                int _reqLevel;
                _levels.TryGetValue(_reqDoc.ScienceId, out _reqLevel);
                if (_reqLevel < _reqDoc.ScienceLv)
                    return 3;
            }
            int _item = _pointItem((int)_type.ScienceType);
            int _have;
            itemsOf(_s.account).TryGetValue(_item, out _have);
            if (_item == 0 || _have < _doc.Cost)
                return 4;
            if (_doc.Cost > 0)
                _setPoints(_s, _item, _have - _doc.Cost);
            _levels[_doc.ScienceId] = _level + 1;
            return 0;
        }

        /// <summary>
        /// Resets one talent tree: 1 too few diamonds for General's CostReset; the points spent on
        /// the tree's talents come back.
        /// </summary>
        private int _resetTalent(ServerSession _s, int _talentType)
        {
            int _cost = GeneralTable.Instance.CostReset;
            if (_s.account.diamondFree < _cost)
                return 1;
            Dictionary<int, int> _levels = _talentsOf(_s.account);
            int _refund = 0;
            foreach (int _id in new List<int>(_levels.Keys))
            {
                if ((int)MasterSkillTypeDocTable.MasterSkillTypeDocsByKey(_id).ScienceType != _talentType)
                    continue;
                for (int _l = 0; _l < _levels[_id]; _l++)
                {
                    MasterSkillDoc? _doc = _talentDoc(_id, _l);
                    if (_doc.HasValue)
                        _refund += _doc.Value.Cost;
                }
                _levels.Remove(_id);
            }
            if (_cost > 0)
            {
                _s.account.diamondFree -= _cost;
                for (int i = 0; i < ItemTable.Count; i++)
                    if (ItemTable.Items(i).ItemType == EnumItemType.Diamond_S)
                    {
                        GC2GS_100_005_UserResNotice _res = new GC2GS_100_005_UserResNotice();
                        _res.getItemList().Add(_itemInfo(ItemTable.Items(i).Id, _s.account.diamondFree));
                        _s.sendMes(_res);
                        break;
                    }
            }
            int _item = _pointItem(_talentType);
            if (_refund > 0 && _item != 0)
            {
                int _have;
                itemsOf(_s.account).TryGetValue(_item, out _have);
                _setPoints(_s, _item, _have + _refund);
            }
            return 0;
        }

        private void registerLord()
        {
            on<GC2GS_013_003_UpTalent>((s, m) =>
            {
                GC2GS_013_003_UpTalentRes _r = new GC2GS_013_003_UpTalentRes();
                _r.setResultCode(_upTalent(s, m.getTalentId()));
                _r.setTalentIds(_talentIds(_talentsOf(s.account)));
                if (_r.getResultCode() == 0)
                    _sendPassiveEffects(s);
                s.sendMes(_r);
            });
            on<GC2GS_013_004_ResetTalent>((s, m) =>
            {
                GC2GS_013_004_ResetTalentRes _r = new GC2GS_013_004_ResetTalentRes();
                _r.setResultCode(_resetTalent(s, m.getTalentType()));
                _r.setTalentType(m.getTalentType());
                if (_r.getResultCode() == 0)
                    _sendPassiveEffects(s);
                s.sendMes(_r);
            });
            on<GC2GS_013_005_ChangeIcon>((s, m) =>
            {
                // an icon missing from MasterIconDoc answers 1
                GC2GS_013_005_ChangeIconRes _r = new GC2GS_013_005_ChangeIconRes();
                bool _known = false;
                for (int i = 0; i < MasterIconDocTable.Count && !_known; i++)
                    _known = MasterIconDocTable.MasterIconDocs(i).Id == m.getIconId();
                if (!_known)
                {
                    _r.setResultCode(1);
                }
                else
                {
                    headIcons[s.account.uid] = m.getIconId();
                    _r.setIconId(m.getIconId());
                }
                s.sendMes(_r);
            });
            on<GC2GS_029_001_JPushSwitchLoad>((s, m) =>
            {
                GC2GS_029_001_JPushSwitchLoadRes _r = new GC2GS_029_001_JPushSwitchLoadRes();
                HashSet<int> _closed = _pushClosedOf(s.account);
                for (int i = 0; i < PushMessageSwitchTable.Count; i++)
                {
                    int _type = (int)PushMessageSwitchTable.PushMessageSwitchs(i).Type;
                    if (!_closed.Contains(_type) && !_r.getOpenTypes().Contains(_type))
                        _r.getOpenTypes().Add(_type);
                }
                s.sendMes(_r);
            });
            on<GC2GS_029_002_JPushSwitchSetting>((s, m) =>
            {
                GC2GS_029_002_JPushSwitchSettingRes _r = new GC2GS_029_002_JPushSwitchSettingRes();
                if (m.getIsOpen())
                    _pushClosedOf(s.account).Remove(m.getType());
                else
                    _pushClosedOf(s.account).Add(m.getType());
                _r.setType(m.getType());
                _r.setIsOpen(m.getIsOpen());
                s.sendMes(_r);
            });
        }
    }
}
