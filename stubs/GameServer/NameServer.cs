// Stand-in for the game server's name check: a player's name, a guild's name or a
// guild's code (007_002, by the name type the client sends) is checked against the rules the client
// applies to that type (its format, its length between the General table's limits, counting a
// Chinese character as two) and against the names the stand-in holds (the other players' names, the
// guilds' names and codes); a rename (001_012) is refused by the same check.
using System;
using System.Text.RegularExpressions;
using GC2GS.p007_OtherOp;
using SLGGame;
using SLGGame.RefData;

namespace GameServerStandIn
{
    public partial class GameServer
    {
        /// <summary>
        /// The check's result (a CheckNameResEnum value): the format first, then the length, then
        /// whether another player or guild holds the name already.
        /// </summary>
        private CheckNameResEnum _checkName(CreateNameType _type, string _name, Account _self)
        {
            _name = _name ?? string.Empty;
            General _general = GeneralTable.Instance;
            int _min, _max;
            switch (_type)
            {
                case CreateNameType.RoleName:
                    _min = _general.MasterNameMin;
                    _max = _general.MasterNameMax;
                    break;
                case CreateNameType.GuildName:
                    _min = _general.GuildNameMin;
                    _max = _general.GuildNameMax;
                    break;
                default:
                    _min = _general.GuildCodeMin;
                    _max = _general.GuildCodeMax;
                    break;
            }
            bool _wrongFormat = _type == CreateNameType.GuildCode ? !Regex.IsMatch(_name, "^[!-~]+$") : Regex.IsMatch(_name, "\\s{2,}|\t");
            if (_wrongFormat)
                return CheckNameResEnum.NameWrongFormat;
            int _length = 0;
            foreach (char _c in _name)
                _length += _c >= '一' && _c <= '龥' ? 2 : 1;
            if (_length < _min)
                return CheckNameResEnum.NameLengthShort;
            if (_length > _max)
                return CheckNameResEnum.NameLengthLong;
            bool _held = false;
            if (_type == CreateNameType.RoleName)
            {
                foreach (Account _a in world.accountsByUid.Values)
                    _held |= _a != _self && string.Equals(_a.name, _name, StringComparison.OrdinalIgnoreCase);
            }
            else
                _held = _isTaken(_type == CreateNameType.GuildName ? (Func<Guild, string>)(g => g.name) : g => g.code, _name);
            return _held ? CheckNameResEnum.NameRepeat : CheckNameResEnum.Sussess;
        }

        private void registerNames()
        {
            on<GC2GS_007_002_CheckName>((s, m) =>
            {
                GC2GS_007_002_CheckNameRes _r = new GC2GS_007_002_CheckNameRes();
                _r.setType(m.getType());
                _r.setResult((int)_checkName((CreateNameType)m.getType(), m.getName(), s.account));
                s.sendMes(_r);
            });
        }
    }
}
