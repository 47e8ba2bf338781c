// Stand-in for the game server's team soldiers and skills: the soldiers a team's heroes lead are
// set (004_003), each up to the hero's troops (its level's, its stars' added), from the barracks' ready soldiers
// and what the team held; two slots of a team exchange their heroes with their soldiers (008_007, as the team
// edit's drag sends them: from slot, to slot, team), each hero fitting its new slot; a team's auto-supply is
// switched (008_008) when the player's city has a barracks (BuildingInfo), switching it on filling its heroes'
// soldiers; a team's two war skills (008_010/011, slots 1 and 2: an astrology of AstrologyTypeDoc, one team at a
// time) are put on and down. Each answers its result code with the team, the changed teams following (008_009) and,
// when soldiers moved, the barracks' soldiers. A team's power goes with it (008_009), weighed from its heroes and their
// soldiers as the client weighs a hero (PowerCalculateWeightDoc), and again (008_012) when a hero of it levels or stars up.
using System;
using System.Collections.Generic;
using GC2GS;
using GC2GS.p004_ActorOp;
using GC2GS.p008_TeamOp;
using SLGGame.RefData;

namespace GameServerStandIn
{
    /// <summary>A team's settings besides its slots: its war skills (0 none) and whether it is supplied by itself.</summary>
    public class TeamSetting
    {
        public int warSkill1, warSkill2;
        public bool autoSupply;
    }

    public partial class GameServer
    {
        /// <summary>Each player's teams' settings (team id to its settings), by uid. Every access holds the lock on world.</summary>
        public readonly Dictionary<long, Dictionary<int, TeamSetting>> teamSettings = new Dictionary<long, Dictionary<int, TeamSetting>>();

        public TeamSetting teamSettingOf(Account _a, int _teamId)
        {
            Dictionary<int, TeamSetting> _d = _of(teamSettings, _a);
            TeamSetting _t;
            if (!_d.TryGetValue(_teamId, out _t))
                _d[_teamId] = _t = new TeamSetting();
            return _t;
        }

        /// <summary>The most soldiers the hero leads: its troops at its level and those its stars add.</summary>
        private static int _maxTroops(int _heroId, PlayerHero _hero)
        {
            float _stars = 0;
            for (int _star = 0; _star <= _hero.star; _star++)
                for (int i = 0; i < HeroStarTable.Count; i++)
                    if (HeroStarTable.HeroStars(i).Id == _heroId * 100 + _star)
                        _stars += HeroStarTable.HeroStars(i).Troops;
            return _troops(_heroId, _hero) + (int)_stars;
        }

        /// <summary>Soldiers to or from the barracks' ready ones.</summary>
        private void _ready(Account _a, int _soldier, int _num)
        {
            Dictionary<int, int> _ready = armyOf(_a).soldiers;
            int _have;
            _ready.TryGetValue(_soldier, out _have);
            _ready[_soldier] = _have + _num;
        }

        /// <summary>
        /// Sets the soldiers of the team's heroes: 1 no such team, 2 a hero not in it, 3 an unknown soldier, 4 more than
        /// the hero's troops, 5 more than the barracks and the team hold.
        /// </summary>
        private int _setSoldiers(Account _a, int _teamId, List<GC2GS_ActorSoldierInfo> _soldiers)
        {
            List<TeamSlot> _team;
            if (!teamsOf(_a).TryGetValue(_teamId, out _team))
                return 1;
            Dictionary<int, int> _free = new Dictionary<int, int>(armyOf(_a).soldiers);
            foreach (TeamSlot _slot in _team)
                if (_slot.quantity > 0)
                {
                    int _have;
                    _free.TryGetValue(_slot.armyType, out _have);
                    _free[_slot.armyType] = _have + _slot.quantity;
                }
            foreach (GC2GS_ActorSoldierInfo _s in _soldiers)
            {
                TeamSlot _slot = _team.Find(x => x.heroId != 0 && x.heroId == _s.getActorId());
                if (_slot == null)
                    return 2;
                if (!_soliderDoc(_s.getType()).HasValue)
                    return 3;
                if (_s.getQuanity() < 0 || _s.getQuanity() > _maxTroops(_slot.heroId, heroesOf(_a)[_slot.heroId]))
                    return 4;
                int _left;
                _free.TryGetValue(_s.getType(), out _left);
                if (_left < _s.getQuanity())
                    return 5;
                _free[_s.getType()] = _left - _s.getQuanity();
            }
            foreach (GC2GS_ActorSoldierInfo _s in _soldiers)
            {
                TeamSlot _slot = _team.Find(x => x.heroId == _s.getActorId());
                if (_slot.quantity > 0)
                    _ready(_a, _slot.armyType, _slot.quantity);
                _slot.armyType = _s.getType();
                _slot.quantity = _s.getQuanity();
                _ready(_a, _slot.armyType, -_slot.quantity);
            }
            return 0;
        }

        /// <summary>
        /// Exchanges the heroes of two slots of a team, their soldiers with them: 1 no such team or slot, 2 no hero in the
        /// first slot, 3 a hero that does not fit its new slot.
        /// </summary>
        private int _exchange(Account _a, int _teamId, int _from, int _to)
        {
            List<TeamSlot> _team;
            if (!teamsOf(_a).TryGetValue(_teamId, out _team) || _from < 0 || _to < 0 || _from >= _team.Count || _to >= _team.Count || _from == _to)
                return 1;
            TeamSlot _moved = _team[_from], _other = _team[_to];
            if (_moved.heroId == 0)
                return 2;
            if (!_fits(_a, _to, _moved.heroId) || (_other.heroId != 0 && !_fits(_a, _from, _other.heroId)))
                return 3;
            _team[_from] = _other;
            _team[_to] = _moved;
            return 0;
        }

        /// <summary>Whether the player's city has a barracks.</summary>
        private bool _hasBarracks(Account _a)
        {
            foreach (CityBuilding _b in cityOf(_a).buildings)
                if (_buildingType(_b) == EnumBuildingType.Barracks)
                    return true;
            return false;
        }

        /// <summary>Fills each hero of the team up to its troops with ready soldiers of its army.</summary>
        private void _fill(Account _a, List<TeamSlot> _team)
        {
            foreach (TeamSlot _slot in _team)
            {
                if (_slot.heroId == 0)
                    continue;
                if (_slot.armyType == 0)
                    _slot.armyType = ActorTable.ActorsByKey(_slot.heroId).ArmyType;
                int _have;
                armyOf(_a).soldiers.TryGetValue(_slot.armyType, out _have);
                int _add = Math.Min(_have, _maxTroops(_slot.heroId, heroesOf(_a)[_slot.heroId]) - _slot.quantity);
                if (_add <= 0)
                    continue;
                _slot.quantity += _add;
                _ready(_a, _slot.armyType, -_add);
            }
        }

        /// <summary>
        /// Puts a war skill on a team's slot (1 or 2; 0 puts it down): 1 no such team, 2 no such slot, 3 not an astrology,
        /// 4 on another team, 5 nothing to put down.
        /// </summary>
        private int _warSkill(Account _a, int _teamId, int _slot, int _skill, bool _down)
        {
            if (!teamsOf(_a).ContainsKey(_teamId))
                return 1;
            if (_slot != 1 && _slot != 2)
                return 2;
            TeamSetting _t = teamSettingOf(_a, _teamId);
            if (_down)
            {
                if ((_slot == 1 ? _t.warSkill1 : _t.warSkill2) == 0)
                    return 5;
            }
            else
            {
                bool _known = false;
                for (int i = 0; i < AstrologyTypeDocTable.Count && !_known; i++)
                    _known = AstrologyTypeDocTable.AstrologyTypeDocs(i).Id == _skill;
                if (!_known)
                    return 3;
                foreach (KeyValuePair<int, TeamSetting> _other in _of(teamSettings, _a))
                    if (_other.Key != _teamId && (_other.Value.warSkill1 == _skill || _other.Value.warSkill2 == _skill))
                        return 4;
            }
            if (_slot == 1)
                _t.warSkill1 = _down ? 0 : _skill;
            else
                _t.warSkill2 = _down ? 0 : _skill;
            return 0;
        }

        /// <summary>The ActorLvl row of an actor; null when the table has none.</summary>
        private static ActorLvl? _actorLvl(int _id)
        {
            for (int i = 0; i < ActorLvlTable.Count; i++)
                if (ActorLvlTable.ActorLvls(i).Id == _id)
                    return ActorLvlTable.ActorLvls(i);
            return null;
        }

        /// <summary>
        /// A hero's power in its slot, weighed as the client weighs a hero (HeroModule's CalculatePower): its attributes at its
        /// level (ActorLvl, with its growth) and stars (HeroStar; the shares in ten-thousandths, as the client holds them) and
        /// its soldiers' (their ActorLvl row, a soldier's times those it leads), each by its PowerCalculateWeightDoc row (a hero
        /// of the dwarf, raider or archer army by the physical weights, leaving the magic attacks out; the others by the magic
        /// ones, leaving the physical attacks out); the base ones summed, raised by General's PowerCalK × (PowerCalP + the others).
        /// </summary>
        private static long _heroPower(TeamSlot _slot, PlayerHero _h)
        {
            ActorLvl _l = ActorLvlTable.ActorLvlsByKey(_slot.heroId);
            int _grow = _h.level - 1;
            Dictionary<EnumAttribute, float> _attrs = new Dictionary<EnumAttribute, float>
            {
                { EnumAttribute.strength, _l.Strength }, { EnumAttribute.intellect, _l.Intellect }, { EnumAttribute.physique, _l.Physique },
                { EnumAttribute.politics, _l.Politics }, { EnumAttribute.charm, _l.Charm }, { EnumAttribute.troops, _maxTroops(_slot.heroId, _h) },
                { EnumAttribute.anger, _l.Anger }, { EnumAttribute.heroPhyAtk, _l.HeroPhyAtk + _l.HeroGrowPhyAtk * _grow },
                { EnumAttribute.heroMagAtk, _l.HeroMagAtk + _l.HeroGrowMagAtk * _grow }, { EnumAttribute.heroPhyDef, _l.HeroPhyDef + _l.HeroGrowPhyDef * _grow },
                { EnumAttribute.heroMagDef, _l.HeroMagDef + _l.HeroGrowMagDef * _grow }, { EnumAttribute.dodgeValue, _l.DodgeValue },
                { EnumAttribute.critValue, _l.CritValue }, { EnumAttribute.percisionValue, _l.PercisionValue }, { EnumAttribute.critResistValue, _l.CritResistValue },
            };
            for (int _star = 0; _star <= _h.star; _star++)
                for (int i = 0; i < HeroStarTable.Count; i++)
                {
                    HeroStar _s = HeroStarTable.HeroStars(i);
                    if (_s.Id != _slot.heroId * 100 + _star)
                        continue;
                    _attrs[EnumAttribute.anger] += _s.Anger;
                    _attrs[EnumAttribute.dodgeValue] += _s.DodgeValue;
                    _attrs[EnumAttribute.critValue] += _s.CritValue;
                    _attrs[EnumAttribute.percisionValue] += _s.PercisionValue;
                    _attrs[EnumAttribute.critResistValue] += _s.CritResistValue;
                }
            foreach (EnumAttribute _share in new[] { EnumAttribute.dodgeValue, EnumAttribute.critValue, EnumAttribute.percisionValue, EnumAttribute.critResistValue })
                _attrs[_share] /= 10000f;
            ActorLvl? _soldier = _slot.quantity > 0 ? _actorLvl(_slot.armyType) : null;
            if (_soldier.HasValue)
            {
                _attrs[EnumAttribute.soldierHp] = _soldier.Value.SoldierHp * _slot.quantity;
                _attrs[EnumAttribute.soldierPhyAtk] = _soldier.Value.SoldierPhyAtk * _slot.quantity;
                _attrs[EnumAttribute.soldierMagAtk] = _soldier.Value.SoldierMagAtk * _slot.quantity;
                _attrs[EnumAttribute.soldierPhyDef] = _soldier.Value.SoldierPhyDef * _slot.quantity;
                _attrs[EnumAttribute.soldierMagDef] = _soldier.Value.SoldierMagDef * _slot.quantity;
            }
            EnumArmyKindType _kind = ActorTable.ActorsByKey(_slot.heroId).ArmyKindtype;
            bool _physic = _kind == EnumArmyKindType.Dwarf || _kind == EnumArmyKindType.Raider || _kind == EnumArmyKindType.Archer;
            double _base = 0, _normal = 0;
            foreach (KeyValuePair<EnumAttribute, float> _a in _attrs)
            {
                if (_physic ? _a.Key == EnumAttribute.heroMagAtk || _a.Key == EnumAttribute.soldierMagAtk
                    : _a.Key == EnumAttribute.heroPhyAtk || _a.Key == EnumAttribute.soldierPhyAtk)
                    continue;
                for (int i = 0; i < PowerCalculateWeightDocTable.Count; i++)
                {
                    PowerCalculateWeightDoc _w = PowerCalculateWeightDocTable.PowerCalculateWeightDocs(i);
                    if (_w.Id != (int)_a.Key)
                        continue;
                    double _v = _a.Value * (_physic ? _w.PhysicWeight : _w.MagicWeight);
                    if (_w.CalculateType == 1)
                        _base += _v;
                    else
                        _normal += _v;
                    break;
                }
            }
            return (long)(_base * (1 + GeneralTable.Instance.PowerCalK * (GeneralTable.Instance.PowerCalP + _normal)));
        }

        /// <summary>A team's power: its heroes' (_heroPower).</summary>
        private long _teamPower(Account _a, List<TeamSlot> _team)
        {
            long _power = 0;
            foreach (TeamSlot _slot in _team)
                if (_slot.heroId != 0)
                    _power += _heroPower(_slot, heroesOf(_a)[_slot.heroId]);
            return _power;
        }

        /// <summary>The power of each team the hero is in (008_012), after the hero grew.</summary>
        private void _sendTeamPowers(ServerSession _s, int _heroId)
        {
            foreach (KeyValuePair<int, List<TeamSlot>> _t in teamsOf(_s.account))
                if (_t.Value.Exists(x => x.heroId == _heroId))
                {
                    GC2GS_008_012_TeamFightPowerRes _r = new GC2GS_008_012_TeamFightPowerRes();
                    _r.setTeamId(_t.Key);
                    _r.setFightingPower(_teamPower(_s.account, _t.Value));
                    _s.sendMes(_r);
                }
        }

        private void registerTeams()
        {
            on<GC2GS_004_003_ActorSoldiers>((s, m) =>
            {
                GC2GS_004_003_ActorSoldiersRes _r = new GC2GS_004_003_ActorSoldiersRes();
                _r.setTeamId(m.getTeamId());
                _r.setResultCode(_setSoldiers(s.account, m.getTeamId(), m.getSoldiers()));
                if (_r.getResultCode() == 0)
                {
                    _sendTeams(s, new[] { m.getTeamId() });
                    _sendSoldiers(s);
                }
                s.sendMes(_r);
            });
            on<GC2GS_008_007_TeamExchange>((s, m) =>
            {
                GC2GS_008_007_TeamExchangeRes _r = new GC2GS_008_007_TeamExchangeRes();
                _r.setTeamId(m.getTeamId());
                _r.setResultCode(_exchange(s.account, m.getTeamId(), m.getFromSlot(), m.getToSlot()));
                if (_r.getResultCode() == 0)
                    _sendTeams(s, new[] { m.getTeamId() });
                s.sendMes(_r);
            });
            on<GC2GS_008_008_TeamAutoAllocation>((s, m) =>
            {
                // 1 no such team, 2 no barracks in the city
                GC2GS_008_008_TeamAutoAllocationRes _r = new GC2GS_008_008_TeamAutoAllocationRes();
                _r.setTeamId(m.getTeamId());
                List<TeamSlot> _team;
                if (!teamsOf(s.account).TryGetValue(m.getTeamId(), out _team))
                    _r.setResultCode(1);
                else if (!_hasBarracks(s.account))
                    _r.setResultCode(2);
                else
                    teamSettingOf(s.account, m.getTeamId()).autoSupply = m.getIsFill();
                // the answer before the team's new data: the team edit's answer reads its mark as it was before the switch
                s.sendMes(_r);
                if (_r.getResultCode() == 0)
                {
                    if (m.getIsFill())
                    {
                        _fill(s.account, _team);
                        _sendSoldiers(s);
                    }
                    _sendTeams(s, new[] { m.getTeamId() });
                }
            });
            on<GC2GS_008_010_TeamPutOnSkill>((s, m) =>
            {
                GC2GS_008_010_TeamPutOnSkillRes _r = new GC2GS_008_010_TeamPutOnSkillRes();
                _r.setTeamId(m.getTeamId());
                _r.setResultCode(_warSkill(s.account, m.getTeamId(), m.getSlot(), m.getSkillId(), false));
                if (_r.getResultCode() == 0)
                    _sendTeams(s, new[] { m.getTeamId() });
                s.sendMes(_r);
            });
            on<GC2GS_008_011_TeamPutDownSkill>((s, m) =>
            {
                GC2GS_008_011_TeamPutDownSkillRes _r = new GC2GS_008_011_TeamPutDownSkillRes();
                _r.setTeamId(m.getTeamId());
                _r.setResultCode(_warSkill(s.account, m.getTeamId(), m.getSlot(), 0, true));
                if (_r.getResultCode() == 0)
                    _sendTeams(s, new[] { m.getTeamId() });
                s.sendMes(_r);
            });
        }
    }
}
