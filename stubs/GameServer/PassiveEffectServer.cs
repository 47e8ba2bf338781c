// Stand-in for the game server's passive effects of the player's city: the levels the account studied
// name them: each science's level (ScienceDoc) and each talent's level (MasterSkillDoc) of SciencePlusType PassiveSkill,
// through the PassiveSkillDoc row of the level's id (its effect type, value type and value; a share, in ten-thousandths,
// goes out as a fraction, as MainCityModel keeps it). They go out whole (100_022) before the heroes at login, whose
// attributes read them, and again after each science level reached and each talent level learned or tree reset.
using System.Collections.Generic;
using GC2GS;
using GC2GS.p100_NoticeOp;
using SLGGame;
using SLGGame.RefData;

namespace GameServerStandIn
{
    public partial class GameServer
    {
        /// <summary>The effect a level row (its id) names, when it names a PassiveSkillDoc row; null otherwise.</summary>
        private static GC2GS_PassiveEffectInfo _passiveEffect(EnumSciencePlusType _plusType, int _id)
        {
            for (int i = 0; _plusType == EnumSciencePlusType.PassiveSkill && i < PassiveSkillDocTable.Count; i++)
            {
                PassiveSkillDoc _doc = PassiveSkillDocTable.PassiveSkillDocs(i);
                if (_doc.Id != _id)
                    continue;
                bool _percent = _doc.BuffValueType == EnumBuffValueType.Percent;
                GC2GS_PassiveEffectInfo _e = new GC2GS_PassiveEffectInfo();
                _e.setEffectType(_doc.SkillType);
                _e.setValueType((int)(_percent ? BuffValueType.Percent : BuffValueType.FixedValue));
                _e.setValue(_percent ? _doc.Value / 10000f : _doc.Value);
                return _e;
            }
            return null;
        }

        /// <summary>The effects of the sciences and talents the account studied, at their levels.</summary>
        private List<GC2GS_PassiveEffectInfo> _passiveEffects(Account _a)
        {
            List<GC2GS_PassiveEffectInfo> _effects = new List<GC2GS_PassiveEffectInfo>();
            Dictionary<int, int> _sciences = studiesOf(_a, TimerTypeEnum.Institute_Study).levels;
            for (int i = 0; i < ScienceDocTable.Count; i++)
            {
                ScienceDoc _doc = ScienceDocTable.ScienceDocs(i);
                int _level;
                if (_doc.ScienceLv > 0 && _sciences.TryGetValue(_doc.ScienceId, out _level) && _level == _doc.ScienceLv)
                    _effects.Add(_passiveEffect(_doc.SciencePlusType, _doc.Id));
            }
            foreach (KeyValuePair<int, int> _t in _talentsOf(_a))
            {
                MasterSkillDoc? _doc = _talentDoc(_t.Key, _t.Value);
                if (_doc.HasValue)
                    _effects.Add(_passiveEffect(_doc.Value.SciencePlusType, _doc.Value.Id));
            }
            _effects.RemoveAll(e => e == null);
            return _effects;
        }

        /// <summary>The city's passive effects as they are now (100_022).</summary>
        private void _sendPassiveEffects(ServerSession _s)
        {
            GC2GS_100_022_PassiveEffectInfosNoticeRes _n = new GC2GS_100_022_PassiveEffectInfosNoticeRes();
            _n.setEffects(_passiveEffects(_s.account));
            _s.sendMes(_n);
            // the caps of the energy and the tokens they raise (RestoreServer.cs)
            _sendRestoreTimers(_s);
        }
    }
}
