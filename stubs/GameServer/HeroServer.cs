// Stand-in for the game server's heroes and teams. A new player starts with what the
// General table gives a new player: the heroes among its initial items (a hero's item id is its
// Actor id), the soldiers of its default barracks, and its teams (one for each unlock level of
// ArrayUnlockLevel, each with a hero slot for each unlock level of HeroUnlockLevel), its heroes in
// team 0 on the open slots of their attack type (HeroAttackType). A hero in a team leads soldiers of its army (Actor's
// ArmyType) taken from the barracks, as many as its troops at its level (ActorLvl's Troops and
// GrowTroops); leaving a team gives them back. At login the heroes go out as 004_001, the teams
// as 008_009 (with each team's marching status, WorldMapArrivalServer.cs), the learned talents as
// 013_003. A hero goes into a slot (008_003) or out of it (008_004), the changed teams following as
// 008_009; the team properties (008_013) answer for a team the player has. Needs the ref data tables for the heroes, their levels and General; without
// them a new player has no heroes and no teams.
using System;
using System.Collections.Generic;
using GC2GS;
using GC2GS.p004_ActorOp;
using GC2GS.p008_TeamOp;
using GC2GS.p013_MainCityOp;
using SLGGame.RefData;

namespace GameServerStandIn
{
    /// <summary>A hero slot of a team: its hero (0 when empty) and the soldiers it leads.</summary>
    public class TeamSlot
    {
        public int heroId;
        public int armyType;
        public int quantity;
    }

    public partial class GameServer
    {
        /// <summary>The player's heroes; a new player's are made as the tables give them.</summary>
        public Dictionary<int, PlayerHero> heroesOf(Account _a)
        {
            Dictionary<int, PlayerHero> _d;
            if (heroes.TryGetValue(_a.uid, out _d))
                return _d;
            heroes[_a.uid] = _d = new Dictionary<int, PlayerHero>();
            if (!GeneralTable.IsLoaded)
                return _d;
            General _general = GeneralTable.Instance;
            for (int i = 0; i < _general.PlayerInitialLength; i++)
            {
                int _id = _general.PlayerInitial(i).Value.ItemId;
                if (ActorTable.ContainsKey(_id) && ActorTable.ActorsByKey(_id).ActorType == EnumActorType.HERO)
                    _d[_id] = new PlayerHero();
            }
            Dictionary<int, int> _ready = armyOf(_a).soldiers;
            for (int i = 0; i < _general.DefaultBarrackssoldiersLength && i < _general.DefaultBarracksnumLength; i++)
            {
                int _have;
                _ready.TryGetValue(_general.DefaultBarrackssoldiers(i), out _have);
                _ready[_general.DefaultBarrackssoldiers(i)] = _have + _general.DefaultBarracksnum(i);
            }
            Dictionary<int, List<TeamSlot>> _teams = teamsOf(_a);
            if (_teams.Count > 0)
                foreach (int _id in _d.Keys)
                {
                    int _slot = _openSlot(_a, _teams[0], _id);
                    if (_slot >= 0)
                        _enter(_a, _teams[0][_slot], _id);
                }
            return _d;
        }

        /// <summary>The player's teams (team id to its slots), all empty at first.</summary>
        public Dictionary<int, List<TeamSlot>> teamsOf(Account _a)
        {
            Dictionary<int, List<TeamSlot>> _d;
            if (teams.TryGetValue(_a.uid, out _d))
                return _d;
            teams[_a.uid] = _d = new Dictionary<int, List<TeamSlot>>();
            for (int i = 0; GeneralTable.IsLoaded && i < GeneralTable.Instance.ArrayUnlockLevelLength; i++)
            {
                _d[i] = new List<TeamSlot>();
                for (int j = 0; j < GeneralTable.Instance.HeroUnlockLevelLength; j++)
                    _d[i].Add(new TeamSlot());
            }
            return _d;
        }

        /// <summary>Whether slot _slot is open to the hero: unlocked at the player's level and of its attack type.</summary>
        private static bool _fits(Account _a, int _slot, int _heroId)
        {
            return _a.level >= GeneralTable.Instance.HeroUnlockLevel(_slot)
                && (int)ActorTable.ActorsByKey(_heroId).HeroAttackType == GeneralTable.Instance.HeroAttackType(_slot);
        }

        /// <summary>The first empty slot open to the hero; -1 when none.</summary>
        private static int _openSlot(Account _a, List<TeamSlot> _team, int _heroId)
        {
            for (int i = 0; i < _team.Count; i++)
                if (_team[i].heroId == 0 && _fits(_a, i, _heroId))
                    return i;
            return -1;
        }

        /// <summary>The hero's troops at its level.</summary>
        private static int _troops(int _heroId, PlayerHero _hero)
        {
            ActorLvl _lvl = ActorLvlTable.ActorLvlsByKey(_heroId);
            return (int)(_lvl.Troops + _lvl.GrowTroops * (_hero.level - 1));
        }

        /// <summary>Puts the hero into an empty slot, leading soldiers of its army from the barracks.</summary>
        private void _enter(Account _a, TeamSlot _slot, int _heroId)
        {
            _slot.heroId = _heroId;
            _slot.armyType = ActorTable.ActorsByKey(_heroId).ArmyType;
            Dictionary<int, int> _ready = armyOf(_a).soldiers;
            int _have;
            _ready.TryGetValue(_slot.armyType, out _have);
            _slot.quantity = Math.Min(_have, _troops(_heroId, heroes[_a.uid][_heroId]));
            _ready[_slot.armyType] = _have - _slot.quantity;
        }

        /// <summary>Takes the slot's hero out, its soldiers back to the barracks.</summary>
        private void _leave(Account _a, TeamSlot _slot)
        {
            if (_slot.quantity > 0)
            {
                Dictionary<int, int> _ready = armyOf(_a).soldiers;
                int _have;
                _ready.TryGetValue(_slot.armyType, out _have);
                _ready[_slot.armyType] = _have + _slot.quantity;
            }
            _slot.heroId = _slot.armyType = _slot.quantity = 0;
        }

        private GC2GS_BattleTeamInfo _teamInfo(Account _a, int _id, List<TeamSlot> _team)
        {
            GC2GS_BattleTeamInfo _t = new GC2GS_BattleTeamInfo();
            _t.setIndex(_id);
            _t.setMarchingStatus((int)_marchingStatusOf(_a, _id));
            TeamSetting _setting = teamSettingOf(_a, _id);
            _t.setWarSkill1(_setting.warSkill1);
            _t.setWarSkill2(_setting.warSkill2);
            _t.setIsAutoBattleArmy(_setting.autoSupply);
            _t.setFightingPower(_teamPower(_a, _team));
            foreach (TeamSlot _slot in _team)
            {
                GC2GS_TeamHeroInfo _h = new GC2GS_TeamHeroInfo();
                _h.setHeroId(_slot.heroId);
                _h.setArmyType(_slot.armyType);
                _h.setArmyQuanity(_slot.quantity);
                _t.getHeroes().Add(_h);
            }
            return _t;
        }

        /// <summary>The teams _ids as they are now (008_009).</summary>
        private void _sendTeams(ServerSession _s, IEnumerable<int> _ids)
        {
            Dictionary<int, List<TeamSlot>> _teams = teamsOf(_s.account);
            GC2GS_008_009_TeamInfoUpdate _u = new GC2GS_008_009_TeamInfoUpdate();
            foreach (int _id in _ids)
                _u.getTeams().Add(_teamInfo(_s.account, _id, _teams[_id]));
            _s.sendMes(_u);
        }

        /// <summary>The city's passive effects, the player's heroes, teams and learned talents, after the player info at login.</summary>
        private void _sendHeroes(ServerSession _s)
        {
            bool _new = !heroes.ContainsKey(_s.account.uid);
            // the city's passive effects first: the heroes' attributes read them
            _sendPassiveEffects(_s);
            _sendEquipment(_s);
            _sendActors(_s);
            _sendResItems(_s);
            // the new player's barracks gave its heroes their soldiers after the city went out
            if (_new)
                _sendSoldiers(_s);
            _sendTeams(_s, teamsOf(_s.account).Keys);
            GC2GS_013_003_UpTalentRes _t = new GC2GS_013_003_UpTalentRes();
            _t.setTalentIds(_talentIds(_talentsOf(_s.account)));
            _s.sendMes(_t);
        }

        private void registerHeroes()
        {
            on<GC2GS_008_003_TeamIntoBattle>((s, m) =>
            {
                GC2GS_008_003_TeamIntoBattleRes _r = new GC2GS_008_003_TeamIntoBattleRes();
                _r.setTeamId(m.getTeamId());
                Dictionary<int, List<TeamSlot>> _teams = teamsOf(s.account);
                List<TeamSlot> _team;
                if (!_teams.TryGetValue(m.getTeamId(), out _team) || m.getSlot() < 0 || m.getSlot() >= _team.Count
                    || !heroesOf(s.account).ContainsKey(m.getHeroId()) || !_fits(s.account, m.getSlot(), m.getHeroId()))
                {
                    _r.setResultCode(1);
                    s.sendMes(_r);
                    return;
                }
                // the hero leaves the team it was in, the slot's hero leaves the slot
                List<int> _changed = new List<int> { m.getTeamId() };
                foreach (KeyValuePair<int, List<TeamSlot>> _t in _teams)
                    foreach (TeamSlot _slot in _t.Value)
                        if (_slot.heroId == m.getHeroId())
                        {
                            _leave(s.account, _slot);
                            if (!_changed.Contains(_t.Key))
                                _changed.Add(_t.Key);
                        }
                _leave(s.account, _team[m.getSlot()]);
                _enter(s.account, _team[m.getSlot()], m.getHeroId());
                _sendTeams(s, _changed);
                s.sendMes(_r);
            });
            on<GC2GS_008_004_TeamOutBattle>((s, m) =>
            {
                GC2GS_008_004_TeamOutBattleRes _r = new GC2GS_008_004_TeamOutBattleRes();
                _r.setTeamId(m.getTeamId());
                List<TeamSlot> _team;
                if (!teamsOf(s.account).TryGetValue(m.getTeamId(), out _team) || m.getSlot() < 0 || m.getSlot() >= _team.Count
                    || _team[m.getSlot()].heroId == 0)
                {
                    _r.setResultCode(1);
                    s.sendMes(_r);
                    return;
                }
                _leave(s.account, _team[m.getSlot()]);
                _sendTeams(s, new[] { m.getTeamId() });
                s.sendMes(_r);
            });
            on<GC2GS_008_013_TeamProperty>((s, m) =>
            {
                GC2GS_008_013_TeamPropertyRes _r = new GC2GS_008_013_TeamPropertyRes();
                _r.setTeamId(m.getTeamId());
                if (!teamsOf(s.account).ContainsKey(m.getTeamId()))
                    _r.setResultCode(1);
                else
                    _sendTeams(s, new[] { m.getTeamId() });
                s.sendMes(_r);
            });
        }
    }
}
