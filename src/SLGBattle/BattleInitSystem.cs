/*
 * Drives battle loading from the start up to the Doing state. Initialize resets the logic
 * context's battle-wide components to their defaults, marks the battle as Loading and creates a
 * Loading entity at progress 0, plus a loading progress view entity when the battle has a view.
 * Each Execute then requests the level once, builds the actor roster once the level stage has
 * finished, and switches the battle to Doing once loading reports done. The progress value itself
 * is moved by LoadLevelSystem (to 0.5) and LoadActorsSystem (0.5 to 1); this system only reads it.
 */
using System.Collections.Generic;
using Entitas;
using SLGGame;
using SLGGame.RefData;
using XLua;

namespace SLGBattle
{
    public class BattleInitSystem : IInitializeSystem, IExecuteSystem
    {
        private LogicContext _logic;
        private ViewContext _view;
        private Contexts _m_Contexts;

        /// <summary>
        /// Apparatus entries held back during the first pass of LoadActors, so they are admitted
        /// only after every hero has been counted, whatever the order of the input list.
        /// </summary>
        private List<ActorCreateInfo> _m_TempApparatusList;

        /// <summary>
        /// Number of heroes with Hp above 0 per BattlegroundID; an apparatus is kept only when its
        /// ground has an entry here above 0.
        /// </summary>
        private Dictionary<int, int> _m_TeampHeroCpunt;

        public BattleInitSystem(Contexts contexts)
        {
            _m_Contexts = contexts;
            _logic = contexts.logic;
            _view = contexts.view;
        }

        public void Initialize()
        {
            var battleEntity = _logic.battleEntity;
            // Without a battle entity the method logs and stops before any component or collection
            // below is created.
            if (battleEntity == null)
            {
                Services.Debug.LogError("无战场数据");
                return;
            }

            _m_TempApparatusList = new List<ActorCreateInfo>();
            _m_TeampHeroCpunt = new Dictionary<int, int>();
            _logic.ReplaceSkillReleaseSwitch(false);
            _logic.ReplaceAttackerGSSwitch(false, 0);
            _logic.ReplaceDefenderGSSwitch(false, 0);
            _logic.ReplaceBattleProces(BattleProces.None);
            _logic.ReplaceBattleState(BattleState.Loading, false);
            _logic.ReplaceBattleGroundState(1);
            _logic.ReplacePrepareState(PrepareState.Battle);
            _logic.ReplaceHeroSkillState(HeroSkillState.None, 0);
            _logic.ReplaceActorHierarchy(0, 0);
            _logic.ReplacePlayerSkillState(PlayerSkillState.None, 0);
            _logic.ReplaceEnemySkillState(PlayerSkillState.None, 0);
            _logic.ReplacePlayerSkillMessage(InitPlayerSkillInfo(_logic.battle.AttackInfo),
                InitPlayerSkillInfo(_logic.battle.DefenceInfo));
            _logic.ReplaceSkillDamageAllInfo(new Dictionary<uint, SkillDamageInfo>());
            _logic.ReplaceAutoFight(false);
            _logic.ReplaceFightGlobalSkill(false, 0, false, 0);
            _logic.ReplacePlayerSkillAttackShowNotice(0, 0);
            _logic.ReplacePlayerSkillDefenceShowNotice(0, 0);
            var playerSkillExhibition = new Dictionary<int, List<uint>>();
            playerSkillExhibition.Add(0, new List<uint>());
            playerSkillExhibition.Add(1, new List<uint>());
            _logic.ReplacePlayerSkillExhibition(playerSkillExhibition);
            // This Loading component at progress 0 is what LoadLevelSystem and LoadActorsSystem
            // advance and what IsDone reads when there is no view.
            var ent = _logic.CreateEntity();
            ent.AddLoading(0f, false);
            if (battleEntity.battle.HasView)
            {
                var viewEnt = _view.CreateEntity();
                viewEnt.AddLoadingProgressView(0f, false);
            }
        }

        /// <summary>
        /// Builds one side's two skill slots. A skill id of 0 is an empty slot with release time 0;
        /// any other id has its release time looked up in AstrologyTypeDocTable. For example
        /// SkillOne 0 and SkillTwo 5 give slot 1 as (0, SkillOneLvl, 0) and slot 2 as (5,
        /// SkillTwoLvl, release time of entry 5), both with the flag false.
        /// </summary>
        private PlayerBaseInfo InitPlayerSkillInfo(PlayrerBattleInfo _battleInfo)
        {
            var playerBaseInfo = new PlayerBaseInfo();
            var time_1 = 0;
            if (_battleInfo.SkillOne == 0)
            {
                time_1 = 0;
            }
            else
            {
                var astrologyTypeDoc = AstrologyTypeDocTable.AstrologyTypeDocsByKey(_battleInfo.SkillOne);
                time_1 = astrologyTypeDoc.SkillReleaseTime;
            }

            var info1 = new PlayerSkillInfo(_battleInfo.SkillOne, _battleInfo.SkillOneLvl, time_1, false);
            playerBaseInfo.SkillInfo1 = info1;
            int time_2 = 0;
            if (_battleInfo.SkillTwo == 0)
            {
                time_2 = 0;
            }
            else
            {
                var astrologyTypeDoc2 = AstrologyTypeDocTable.AstrologyTypeDocsByKey(_battleInfo.SkillTwo);
                time_2 = astrologyTypeDoc2.SkillReleaseTime;
            }

            var info2 = new PlayerSkillInfo(_battleInfo.SkillTwo, _battleInfo.SkillTwoLvl, time_2, false);
            playerBaseInfo.SkillInfo2 = info2;
            return playerBaseInfo;
        }

        /// <summary>
        /// Runs every frame but adds LoadLevel only while none exists, so the level is requested
        /// once; LoadLevelSystem reacts to it.
        /// </summary>
        public void LoadLevel()
        {
            if (!_logic.hasLoadLevel)
            {
                _logic.CreateEntity().AddLoadLevel(_logic.battle.LevleId);
            }
        }

        /// <summary>
        /// Without a view the level stage is finished when progress is exactly 0.5 as written by
        /// LoadLevelSystem; with a view, when the load level progress view reports done. Once
        /// actors are loaded this returns false, so the roster is built at most once.
        /// </summary>
        public bool NeedLoadActors()
        {
            var isLoadLevelViewDone = false;
            if (!_logic.battle.HasView)
            {
                isLoadLevelViewDone = _logic.loading.Progress.Equal(0.5f);
            }
            else
            {
                isLoadLevelViewDone = _view.hasLoadLevelProgressView && _view.loadLevelProgressView.IsDone;
            }

            return isLoadLevelViewDone && !_logic.isLoadActors;
        }

        public void LoadActors()
        {
            if (NeedLoadActors())
            {
                if (_logic.isLoadActors == true)
                {
                    return;
                }

                // Set before the roster is built so later frames skip this work.
                _logic.isLoadActors = true;
                // SeverlCombatNumber in this record becomes the actor total that LoadActorsSystem
                // measures progress against.
                _logic.ReplaceRecordRealNumber(0, 0, new List<ActorCreateInfo>());
                for (var i = 0; i < _logic.battle.ActorCreateInfoList.Count; i++)
                {
                    var info = _logic.battle.ActorCreateInfoList[i];
                    var actor = ActorTable.ActorsByKey(info.ActorRefId);
                    switch (actor.ActorType)
                    {
                        // A hero with Hp 0 or less is left out and adds nothing to its ground's
                        // count. A living hero adds 1 to the server number and 1 plus its army's
                        // ArmyNum to the client number, the army being the ActorTable entry for
                        // ArmyRefID.
                        case EnumActorType.HERO:
                            if (_logic.battle.ActorCreateInfoList[i].ActorPropertie.Hp > 0)
                            {
                                if (_m_TeampHeroCpunt.ContainsKey(_logic.battle.ActorCreateInfoList[i].BattlegroundID))
                                {
                                    _m_TeampHeroCpunt[_logic.battle.ActorCreateInfoList[i].BattlegroundID] += 1;
                                }
                                else
                                {
                                    _m_TeampHeroCpunt.Add(_logic.battle.ActorCreateInfoList[i].BattlegroundID, 1);
                                }

                                _logic.recordRealNumber.ActorCreateInfoList.Add(_logic.battle.ActorCreateInfoList[i]);
                                _logic.recordRealNumber.SeverlCombatNumber += 1;
                                _logic.recordRealNumber.ClientCombatNumber += 1;
                                var heroActor =
                                    ActorTable.ActorsByKey(_logic.battle.ActorCreateInfoList[i].ArmyRefID);
                                _logic.recordRealNumber.ClientCombatNumber += heroActor.ArmyNum;
                            }

                            break;
                        case EnumActorType.APPARATUS:
                            _m_TempApparatusList.Add(_logic.battle.ActorCreateInfoList[i]);
                            break;
                        // Any other actor type is added unconditionally and adds 1 to each number.
                        default:
                            _logic.recordRealNumber.ActorCreateInfoList.Add(_logic.battle.ActorCreateInfoList[i]);
                            _logic.recordRealNumber.SeverlCombatNumber += 1;
                            _logic.recordRealNumber.ClientCombatNumber += 1;
                            break;
                    }
                }

                // Example: ground 1 has two living heroes whose armies have ArmyNum 10 and one
                // apparatus; ground 2 has one dead hero and one apparatus. The list holds the two
                // heroes and ground 1's apparatus, SeverlCombatNumber is 3 and ClientCombatNumber
                // is 2 × (1 + 10) + 1 = 23.
                for (int _i = 0; _i < _m_TempApparatusList.Count; _i++)
                {
                    if (_m_TeampHeroCpunt.ContainsKey(_m_TempApparatusList[_i].BattlegroundID))
                    {
                        if (_m_TeampHeroCpunt[_m_TempApparatusList[_i].BattlegroundID] > 0)
                        {
                            _logic.recordRealNumber.ActorCreateInfoList.Add(_m_TempApparatusList[_i]);
                            _logic.recordRealNumber.SeverlCombatNumber += 1;
                            _logic.recordRealNumber.ClientCombatNumber += 1;
                        }
                    }
                }

                // Only without a view does this method issue a create command per roster entry;
                // with a view it issues none here.
                if (!_logic.battleEntity.battle.HasView)
                {
                    for (int _i = 0; _i < _logic.recordRealNumber.ActorCreateInfoList.Count; _i++)
                    {
                        CreateActorCommandSystem.AddCommand(_m_Contexts,
                            _logic.recordRealNumber.ActorCreateInfoList[_i]);
                    }
                }
            }
        }

        /// <summary>
        /// Without a view the logic Loading flag decides, which LoadActorsSystem sets when progress
        /// reaches 1; with a view the loading progress view's own flag decides.
        /// </summary>
        public bool IsDone()
        {
            var isDone = false;
            if (!_logic.battle.HasView)
            {
                isDone = _logic.loading.IsDone;
            }
            else
            {
                isDone = _view.loadingProgressView.ViewIsDone;
            }

            return isDone;
        }

        /// <summary>
        /// Once done, the battle moves to Doing with the actors-loaded process step, and both are
        /// replaced again on every later frame while IsDone stays true.
        /// </summary>
        private void UpdateLoadingState()
        {
            if (IsDone())
            {
                _logic.ReplaceBattleState(BattleState.Doing, false);
                _logic.ReplaceBattleProces(BattleProces.ActorLoadingCompleted);
            }
        }

        /// <summary>
        /// LoadActors waits on the level stage that LoadLevel starts, and the state change waits on
        /// both.
        /// </summary>
        public void Execute()
        {
            LoadLevel();
            LoadActors();
            UpdateLoadingState();
        }
    }
}
