using System.Collections.Generic;
using Entitas;
using SLGGame;
using SLGGame.RefData;
using TrueSync;

namespace SLGBattle
{
    /// <summary>
    /// Runs one battle at a time in the shared contexts: its services, its systems in their order
    /// (time; the init systems while loading, after it the replay of a record; the logic; the
    /// recorder, which closes the record in the step the battle ends; the views when the battle
    /// has them) and one logic step per Update.
    /// </summary>
    public class BattleController
    {
        private readonly Contexts _m_Contexts;
        private Services _m_Services;
        private TimeSystem _m_TimeSystem;
        private InitSystems _m_InitSystems;
        private ReplaySytems _m_ReplaySystems;
        private RecorderSystems _m_RecorderSystems;
        private LogicSystems _m_LogicSystems;
        private ViewSystems _m_ViewSystems;
        private DestroyViewSystems _m_DestroyViewSystems;
        private bool _m_IsPause;

        public BattleController()
        {
            _m_Contexts = Contexts.sharedInstance;
        }

        public Contexts Contexts
        {
            get { return _m_Contexts; }
        }

        public Services Services
        {
            get { return _m_Services; }
        }

        /// <summary>
        /// A paused battle takes no steps (the pause window sets it).
        /// </summary>
        public bool IsPause
        {
            get { return _m_IsPause; }
            set { _m_IsPause = value; }
        }

        /// <summary>
        /// A skipped battle runs to its end in one Update.
        /// </summary>
        public bool IsSkip
        {
            get { return _m_LogicSystems != null && _m_Contexts.meta.isSkip; }
        }

        /// <summary>
        /// A level of the campaign: my team against the level's monster teams, one battleground
        /// each, in the level's order.
        /// </summary>
        public void CreateLevelBattle(int _stageID, int _teamID, bool _hasView, long _randSeed)
        {
            var level = LevelDocTable.LevelDocsByKey(_stageID);
            var actors = new List<ActorCreateInfo>();
            var attack = AddMyTeam(actors, _teamID);
            for (int i = 0; i < level.MonsterIdsListLength; i++)
                AddMonsterTeam(actors, level.MonsterIdsList(i), Comp.Defender, i + 1);
            BeginBattle(_stageID, _teamID, (int)EnumBattleType.LevelStageFight, level.MonsterIdsListLength, 0, actors, attack,
                new PlayrerBattleInfo { PlayerComp = Comp.Defender }, _hasView, _randSeed, null, false);
        }

        /// <summary>
        /// A lord's city of the city map: my team against the city's monster team (its RankId);
        /// the battle keeps the map's id as its addition info.
        /// </summary>
        public void CreateSeigniorBattle(int _myTeamIndex, CityMap _cityMap, bool _hasView, long _randSeed)
        {
            var actors = new List<ActorCreateInfo>();
            var attack = AddMyTeam(actors, _myTeamIndex);
            AddMonsterTeam(actors, _cityMap.RankId, Comp.Defender, 1);
            BeginBattle(0, _myTeamIndex, (int)EnumBattleType.PlayerCastleFight, 1, _cityMap.Id, actors, attack,
                new PlayrerBattleInfo { PlayerComp = Comp.Defender }, _hasView, _randSeed, null, false);
        }

        /// <summary>
        /// Two monster teams against each other (the tutorial's ally and enemy teams).
        /// </summary>
        public void CreateGuildBattle(int _myTeamID, int _enemyTeamID, bool _hasView, long _randSeed)
        {
            var actors = new List<ActorCreateInfo>();
            AddMonsterTeam(actors, _myTeamID, Comp.Attacker, 0);
            AddMonsterTeam(actors, _enemyTeamID, Comp.Defender, 1);
            BeginBattle(0, 0, (int)EnumBattleType.NormalFight, 1, 0, actors, new PlayrerBattleInfo { PlayerComp = Comp.Attacker },
                new PlayrerBattleInfo { PlayerComp = Comp.Defender }, _hasView, _randSeed, null, false);
        }

        /// <summary>
        /// My team's heroes on their slots of my battleground (0), each with its fight attributes
        /// and the soldiers it leads; the team's war skills and halos are the attacker's.
        /// </summary>
        private PlayrerBattleInfo AddMyTeam(List<ActorCreateInfo> _actors, int _teamID)
        {
            var team = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(_teamID);
            for (int slot = 0; slot < team.HeroList.Count && slot < DMBattleConstant.MyTeamToBattlePos.Length; slot++)
            {
                var hero = team.HeroList[slot];
                if (hero.HeroID == 0)
                    continue;
                var properties = new ActorProperties();
                foreach (var attribute in HeroModule.BizHero.GetHeroFightAttribute(hero.HeroID))
                    SetAttribute(properties, attribute.Key, attribute.Value);
                properties.MaxTroops = properties.Troops;
                properties.Troops = hero.ArmyQuanity;
                AddActor(_actors, hero.HeroID, hero.ArmyType, Comp.Attacker, 0, slot, DMBattleConstant.MyTeamToBattlePos[slot], properties);
            }
            var info = new PlayrerBattleInfo { PlayerComp = Comp.Attacker, SkillOne = team.WarSkillArrange1, SkillTwo = team.WarSkillArrange2 };
            if (team.TeamHaloList != null)
                info.HaloList.AddRange(team.TeamHaloList);
            return info;
        }

        /// <summary>
        /// A monster team's monsters on their slots of one battleground: the level table's values
        /// at the monster's level, full troops of its army's soldiers at that level.
        /// </summary>
        public static void AddMonsterTeam(List<ActorCreateInfo> _actors, int _monsterTeamID, Comp _comp, int _battlegroundID)
        {
            var team = MonsterTeamTable.MonsterTeamsByKey(_monsterTeamID);
            var positions = _comp == Comp.Attacker ? DMBattleConstant.MyTeamToBattlePos : DMBattleConstant.EnemyBattlePos[_battlegroundID - 1];
            for (int slot = 0; slot < team.MonsterIdLength && slot < positions.Length; slot++)
            {
                if (team.MonsterId(slot) == 0)
                    continue;
                var monster = MonsterTable.MonstersByKey(team.MonsterId(slot));
                AddActorAtLevel(_actors, monster.ActorId, monster.Level, -1, _comp, _battlegroundID, slot, positions[slot]);
            }
        }

        /// <summary>
        /// An actor on its slot of one battleground with the level table's values at _level, leading
        /// _troops of its army's soldiers (its full troops at that level when _troops is below 0); a
        /// map fight's sides are made of these (the game server's fights).
        /// </summary>
        public static void AddActorAtLevel(List<ActorCreateInfo> _actors, int _actorId, int _level, int _troops, Comp _comp, int _battlegroundID,
            int _slot, TSVector2 _birthPos)
        {
            var lvl = ActorLvlTable.ActorLvlsByKey(_actorId);
            int armyID = ActorTable.ActorsByKey(_actorId).ArmyType;
            var army = ActorLvlTable.ActorLvlsByKey(armyID);
            int growth = _level - 1;
            var properties = new ActorProperties();
            SetAttribute(properties, EnumAttribute.strength, lvl.Strength);
            SetAttribute(properties, EnumAttribute.intellect, lvl.Intellect);
            SetAttribute(properties, EnumAttribute.physique, lvl.Physique);
            SetAttribute(properties, EnumAttribute.politics, lvl.Politics);
            SetAttribute(properties, EnumAttribute.charm, lvl.Charm);
            SetAttribute(properties, EnumAttribute.troops, lvl.Troops + lvl.GrowTroops * growth);
            SetAttribute(properties, EnumAttribute.anger, lvl.Anger);
            SetAttribute(properties, EnumAttribute.heroPhyAtk, lvl.HeroPhyAtk + lvl.HeroGrowPhyAtk * growth);
            SetAttribute(properties, EnumAttribute.heroMagAtk, lvl.HeroMagAtk + lvl.HeroGrowMagAtk * growth);
            SetAttribute(properties, EnumAttribute.heroPhyDef, lvl.HeroPhyDef + lvl.HeroGrowPhyDef * growth);
            SetAttribute(properties, EnumAttribute.heroMagDef, lvl.HeroMagDef + lvl.HeroGrowMagDef * growth);
            SetAttribute(properties, EnumAttribute.soldierHp, army.SoldierHp + army.SoldierGrowHP * _level);
            SetAttribute(properties, EnumAttribute.soldierPhyAtk, army.SoldierPhyAtk + army.SoldierGrowPhyAtk * _level);
            SetAttribute(properties, EnumAttribute.soldierPhyDef, army.SoldierPhyDef + army.SoldierGrowPhyDef * _level);
            SetAttribute(properties, EnumAttribute.soldierMagAtk, army.SoldierMagAtk + army.SoldierGrowMagAtk * _level);
            SetAttribute(properties, EnumAttribute.soldierMagDef, army.SoldierMagDef + army.SoldierGrowMagDef * _level);
            SetAttribute(properties, EnumAttribute.moveSpeed, lvl.MoveSpeed);
            SetAttribute(properties, EnumAttribute.dodgeValue, lvl.DodgeValue);
            SetAttribute(properties, EnumAttribute.critValue, lvl.CritValue);
            SetAttribute(properties, EnumAttribute.percisionValue, lvl.PercisionValue);
            SetAttribute(properties, EnumAttribute.critResistValue, lvl.CritResistValue);
            SetAttribute(properties, EnumAttribute.critDamagePer, lvl.CritDamagePer);
            SetAttribute(properties, EnumAttribute.physDmgBounus, lvl.PhysDmgBounus);
            SetAttribute(properties, EnumAttribute.physDmgReduction, lvl.PhysDmgReduction);
            SetAttribute(properties, EnumAttribute.magicDmgBounus, lvl.MagicDmgBounus);
            SetAttribute(properties, EnumAttribute.magicDmgReduction, lvl.MagicDmgReduction);
            SetAttribute(properties, EnumAttribute.normalAtkDmgBounus, lvl.NormalAtkDmgBounus);
            SetAttribute(properties, EnumAttribute.normalAtkDmgReduction, lvl.NormalAtkDmgReduction);
            SetAttribute(properties, EnumAttribute.skillDmgBounus, lvl.SkillDmgBounus);
            SetAttribute(properties, EnumAttribute.skillDmgReduction, lvl.SkillDmgReduction);
            SetAttribute(properties, EnumAttribute.finalDmgBounus, lvl.FinalDmgBounus);
            SetAttribute(properties, EnumAttribute.finalDmgReduction, lvl.FinalDmgReduction);
            properties.MaxTroops = properties.Troops;
            if (_troops >= 0)
                properties.Troops = _troops;
            AddActor(_actors, _actorId, armyID, _comp, _battlegroundID, _slot, _birthPos, properties);
        }

        /// <summary>
        /// The tables keep the percent attributes in ten-thousandths; the battle holds fractions.
        /// </summary>
        private static void SetAttribute(ActorProperties _properties, EnumAttribute _attribute, float _value)
        {
            FP value = _properties.IsPropertiesPercent(_attribute) ? (FP)_value / 10000 : (FP)_value;
            _properties.AddPropertiesVale(_attribute, value - _properties.GetPropertiesVale(_attribute));
        }

        /// <summary>
        /// One hero with its active skill, its hp the soldiers it leads; sids count from 1.
        /// </summary>
        private static void AddActor(List<ActorCreateInfo> _actors, int _actorRefId, int _armyRefID, Comp _comp, int _battlegroundID,
            int _teamIndex, TSVector2 _birthPos, ActorProperties _properties)
        {
            _properties.ActiveSkillID = ActorLvlTable.ActorLvlsByKey(_actorRefId).ActiveSkillId(0);
            _properties.Hp = _properties.Troops * _properties.SoldierHp;
            _actors.Add(new ActorCreateInfo
            {
                ActorSid = (uint)_actors.Count + 1,
                ActorRefId = _actorRefId,
                ArmyRefID = _armyRefID,
                Comp = _comp,
                BattlegroundID = _battlegroundID,
                TeamIndex = _teamIndex,
                BirthPos = _birthPos,
                ActorPropertie = _properties,
            });
        }

        /// <summary>
        /// The battle of a record, again: the same actors, players and seed, with the record's
        /// commands given on their frames. A fast load puts all actors in at once. The player
        /// watches a replay; one run without a view only checks its result.
        /// </summary>
        public void CreateBattleReplay(BattleRecord _data, bool _fastLoad, bool _hasView = true)
        {
            var head = _data.Head;
            BeginBattle(head.LevelId, 0, head.BattleType, head.MaxBattleCount, head.AdditionInfo, _data.InitActors, _data.MyBattleInfo,
                _data.EnemyBattleInfo, _hasView, head.RandomSeed, _data, _fastLoad);
        }

        private void BeginBattle(int _levelId, int _teamId, int _battleType, int _maxBattleNum, int _additionInfo,
            List<ActorCreateInfo> _actorCreateInfoList, PlayrerBattleInfo _attackInfo, PlayrerBattleInfo _defenceInfo, bool _hasView,
            long _randSeed, BattleRecord _replayData, bool _fastLoad)
        {
            DestroyBattle();
            RVO.Simulator.Instance.Clear();

            _m_Services = new Services(_m_Contexts, _randSeed);
            // The systems reach the services through the meta context from their constructors on.
            _m_Services.Initialize();
            _m_Contexts.logic.SetBattle(0, _additionInfo, _hasView, _levelId, _teamId, _maxBattleNum, _battleType, _actorCreateInfoList,
                _attackInfo, _defenceInfo);
            if (_replayData != null)
            {
                _m_Contexts.meta.isReplay = true;
                _m_Contexts.meta.isFastLoad = _fastLoad;
                _m_Contexts.meta.SetReplayData(_replayData);
            }

            _m_TimeSystem = new TimeSystem(_m_Contexts);
            _m_InitSystems = new InitSystems(_m_Contexts);
            _m_LogicSystems = new LogicSystems(_m_Contexts);
            _m_InitSystems.Initialize();
            _m_LogicSystems.Initialize();
            // Made after the init systems set the battle loading, so they see it run from Doing on.
            if (_replayData != null)
            {
                _m_ReplaySystems = new ReplaySytems(_m_Contexts);
                _m_ReplaySystems.Initialize();
            }
            else
            {
                _m_RecorderSystems = new RecorderSystems(_m_Contexts);
                _m_RecorderSystems.Initialize();
            }
            if (_hasView)
            {
                _m_ViewSystems = new ViewSystems(_m_Contexts);
                _m_DestroyViewSystems = new DestroyViewSystems(_m_Contexts);
                _m_ViewSystems.Initialize();
                _m_DestroyViewSystems.Initialize();
            }
        }

        /// <summary>
        /// One step of the battle; a quick run steps on until the battle is over.
        /// </summary>
        public void Update(bool _quickRun)
        {
            if (_m_LogicSystems == null)
                return;
            Step();
            while (_quickRun && _m_Contexts.logic.battleState.BattleState == BattleState.Doing)
                Step();
        }

        private void Step()
        {
            var loading = _m_Contexts.logic.battleState.BattleState == BattleState.Loading;
            _m_TimeSystem.Execute();
            // The init systems set the battle up; once it runs they have done so.
            if (loading)
                _m_InitSystems.Execute();
            else if (_m_ReplaySystems != null)
                _m_ReplaySystems.Execute();
            _m_LogicSystems.Execute();
            if (!loading && _m_RecorderSystems != null)
                _m_RecorderSystems.Execute();
            if (_m_ViewSystems != null)
            {
                _m_ViewSystems.Execute();
                _m_DestroyViewSystems.Execute();
            }

            if (loading)
                _m_InitSystems.Cleanup();
            _m_LogicSystems.Cleanup();
            if (_m_ViewSystems != null)
            {
                _m_ViewSystems.Cleanup();
                _m_DestroyViewSystems.Cleanup();
            }
        }

        /// <summary>
        /// Tears the battle's systems and services down and empties the contexts; a battle's
        /// record stays with whoever holds it.
        /// </summary>
        public void DestroyBattle()
        {
            if (_m_LogicSystems == null)
                return;
            if (_m_ViewSystems != null)
            {
                _m_DestroyViewSystems.TearDown();
                _m_ViewSystems.TearDown();
                _m_DestroyViewSystems.DeactivateReactiveSystems();
                _m_ViewSystems.DeactivateReactiveSystems();
            }
            var recordSystems = _m_ReplaySystems != null ? (Systems)_m_ReplaySystems : _m_RecorderSystems;
            recordSystems.TearDown();
            _m_LogicSystems.TearDown();
            _m_InitSystems.TearDown();
            recordSystems.DeactivateReactiveSystems();
            _m_LogicSystems.DeactivateReactiveSystems();
            _m_InitSystems.DeactivateReactiveSystems();
            _m_Services.TearDown();
            _m_Contexts.Reset();
            RVO.Simulator.Instance.Clear();

            _m_TimeSystem = null;
            _m_InitSystems = null;
            _m_ReplaySystems = null;
            _m_RecorderSystems = null;
            _m_LogicSystems = null;
            _m_ViewSystems = null;
            _m_DestroyViewSystems = null;
        }
    }
}
