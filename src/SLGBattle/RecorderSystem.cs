/*
 * Records a battle for replay. Initialize builds a header and an empty entry list, registers
 * itself as the recorder entity's listener, and stores both in the meta context's replay data, so
 * later entries land in that same list. OnRecord turns each reported command into a frame-stamped
 * JSON entry. As a reactive system on BattleState, it fills in the header and per-actor final
 * results once the state becomes Over.
 */
using System;
using System.Collections.Generic;
using Entitas;
using SLGGame.RefData;

namespace SLGBattle
{
    public class RecorderSystem : ReactiveSystem<LogicEntity>, IInitializeSystem, ITearDownSystem, IRecordListener
    {
        LogicContext _m_logic;
        MetaContext m_meta;
        /// <summary>
        /// Shared by reference with the BattleRecord built in Initialize. BattleOver completes its
        /// fields and assigns it to the replay record again.
        /// </summary>
        private RecordHead _m_battleHead;
        /// <summary>
        /// This is the same list passed as BattleRecord.Data. OnRecord appends to it, so the stored
        /// record grows without being reassigned.
        /// </summary>
        private List<RecordData> _m_recordDataList;
        /// <summary>
        /// Created on the first BattleOver and cleared on later ones before refilling, then
        /// published as FinalActors.
        /// </summary>
        private List<ActorFinalInfo> _m_ActorFinalInfoList;
        public RecorderSystem(Contexts contexts) : base(contexts.logic)
        {
            _m_logic = contexts.logic;
            m_meta = contexts.meta;
        }

        public void Initialize()
        {
            _m_battleHead = new RecordHead();
            _m_battleHead.DateTime = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString();
			_m_battleHead.LevelId = _m_logic.battle.LevleId;

			_m_battleHead.RandomSeed = m_meta.service.I.randSeed;
			// The header count is never below 1: a MaxBattleNum of 0 is recorded as 1.
			_m_battleHead.MaxBattleCount = SlgMathf.Max(1, _m_logic.battle.MaxBattleNum);

            _m_recordDataList = new List<RecordData>();
			m_meta.isRecorder = true;
            m_meta.recorderEntity.AddRecordListener(this);

            var battleReord = new BattleRecord
            {
                Head = _m_battleHead,
                Data = _m_recordDataList
            };

            // The record holds the header and list instances themselves. Entries added by OnRecord
            // and header fields set by BattleOver show up in it without adding it again.
            m_meta.recorderEntity.AddReplayData(battleReord);
        }

        public void TearDown()
        {
        }

        /// <summary>
        /// Stamps the command with the current frame, truncated to int. It names the command by its
        /// lookup index and stores the component as JSON, then destroys the meta entity that
        /// carried the notification. ReplaySystem matches the names "PlayerSkillCommand" and
        /// "CastSkillCommand", so these lookup names must match them.
        /// </summary>
        public void OnRecord(MetaEntity entity, LogicEntity commandEntity, int commandComponentIndex,
            IComponent commandComponent)
        {
            var recordData = new RecordData();
            recordData.FrameCount = (int) _m_logic.time.FrameCount;
            recordData.ComponentType = LogicComponentsLookup.componentNames[commandComponentIndex];
            recordData.ComponentInfo = Services.JsonService.ToJson(commandComponent);
            _m_recordDataList.Add(recordData);
            entity.Destroy();
        }

        /// <summary>
        /// Runs for collected BattleState changes. Doing does nothing and Over finalises the
        /// record. Any other state throws ArgumentOutOfRangeException.
        /// </summary>
        protected override void Execute(List<LogicEntity> entities)
        {
            switch (_m_logic.battleState.BattleState)
            {
                case BattleState.Doing:
                    break;
                case BattleState.Over:
                    BattleOver();
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        protected override bool Filter(LogicEntity entity)
        {
            // Every collected entity passes, so any BattleState change reaches Execute.
            return true;
        }

        protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
        {
            // Collects entities whose BattleState component is added or replaced.
            return context.CreateCollector(LogicMatcher.BattleState);
        }
        
        private void BattleOver()
        {
            // The frame count is cast to ushort and wraps above 65535: frame 70000 is stored as
            // 4464.
            _m_battleHead.TotalFrameCount = (ushort) _m_logic.time.FrameCount;
            _m_battleHead.Victory = _m_logic.battleState.Victory;
            _m_battleHead.BattleType = _m_logic.battle.BattleType;
			_m_battleHead.AdditionInfo = _m_logic.battle.AdditionInfo;

            // Starting actors and final results are both built from ActorCreateInfoList.
            m_meta.replayData.RecordData.InitActors = _m_logic.battle.ActorCreateInfoList;
            m_meta.replayData.RecordData.Head = _m_battleHead;
            if (_m_ActorFinalInfoList == null)
            {
                _m_ActorFinalInfoList = new List<ActorFinalInfo>();
            }
            else
            {
                _m_ActorFinalInfoList.Clear();
            }

            // A single CityWallInfo is used. With several BUILDING actors the last one's values
            // win, and with none it keeps its defaults.
            CityWallInfo cityWallInfo = new CityWallInfo();
            Dictionary<uint, SkillDamageInfo> dicSkillDamageAllInfo = _m_logic.skillDamageAllInfo.DicSkillDamageAllInfo;

            // Each actor is classified by its ActorTable type. Types other than APPARATUS, HERO
            // and BUILDING add nothing.
            for (int i = 0; i < _m_logic.battle.ActorCreateInfoList.Count; i++)
            {
                var actorCreateInfo = _m_logic.battle.ActorCreateInfoList[i];
                var actor = ActorTable.ActorsByKey(actorCreateInfo.ActorRefId);
                switch (actor.ActorType)
                {
                    case EnumActorType.APPARATUS:
                    {
                        var actorFinalInfo = new ActorFinalInfo();
                        actorFinalInfo.ActorSid = _m_logic.battle.ActorCreateInfoList[i].ActorSid;
                        actorFinalInfo.ActorRefId = _m_logic.battle.ActorCreateInfoList[i].ActorRefId;
                        actorFinalInfo.TeamIndex = _m_logic.battle.ActorCreateInfoList[i].TeamIndex;
                        actorFinalInfo.Comp = _m_logic.battle.ActorCreateInfoList[i].Comp;
                        actorFinalInfo.BattlegroundID = _m_logic.battle.ActorCreateInfoList[i].BattlegroundID;
                       // Apparatus actors get only ExportDamage, truncated to int. It is set only
                       // when the damage dictionary has their sid.
                       if(dicSkillDamageAllInfo.ContainsKey(actorFinalInfo.ActorSid)){
                            actorFinalInfo.ExportDamage = (int)dicSkillDamageAllInfo[actorFinalInfo.ActorSid].TotalDamage;
                        }
                        _m_ActorFinalInfoList.Add(actorFinalInfo);
                        break;
                    }

                    case EnumActorType.HERO:
                    {
                        var actorFinalInfo = new ActorFinalInfo();
                        actorFinalInfo.ActorSid = _m_logic.battle.ActorCreateInfoList[i].ActorSid;
                        actorFinalInfo.ActorRefId = _m_logic.battle.ActorCreateInfoList[i].ActorRefId;
                        actorFinalInfo.BattlegroundID = _m_logic.battle.ActorCreateInfoList[i].BattlegroundID;
                        actorFinalInfo.Comp = _m_logic.battle.ActorCreateInfoList[i].Comp;
                        actorFinalInfo.TeamIndex = _m_logic.battle.ActorCreateInfoList[i].TeamIndex;

                        if(dicSkillDamageAllInfo.ContainsKey(actorFinalInfo.ActorSid)){
                            actorFinalInfo.TotalHealShield = (int)dicSkillDamageAllInfo[actorFinalInfo.ActorSid].TotalHealShield;
                            actorFinalInfo.BearDamage = (int)dicSkillDamageAllInfo[actorFinalInfo.ActorSid].TotalBeHurt;
                            actorFinalInfo.ExportDamage = (int)dicSkillDamageAllInfo[actorFinalInfo.ActorSid].TotalDamage;
                            actorFinalInfo.SkillExportDamage = (int)dicSkillDamageAllInfo[actorFinalInfo.ActorSid].TotalSkillDamage;
                            actorFinalInfo.TotalHeal = (int)dicSkillDamageAllInfo[actorFinalInfo.ActorSid].TotalHeal;
                            actorFinalInfo.TotalMagicBeHurt = (int)dicSkillDamageAllInfo[actorFinalInfo.ActorSid].TotalMagicBeHurt;
                        }
						
                        // The live entity is needed to turn remaining Hp into a soldier count.
                        LogicEntity entity =  _m_logic.GetEntityWithActorInstanceInstanceId(_m_logic.battle.ActorCreateInfoList[i].ActorSid);
                        // A missing or dead entity, or a zero SoldierHp, counts every troop as
                        // killed. The zero check also keeps the division below from dividing by
                        // zero.
                        if (entity == null || entity.isActorDead ||
                            _m_logic.battle.ActorCreateInfoList[i].ActorPropertie.SoldierHp == 0)
                        {
                            actorFinalInfo.RemainingSoldier = 0;
                            actorFinalInfo.BekilledSoldier = (int) _m_logic.battle.ActorCreateInfoList[i].ActorPropertie
                                .MaxTroops;
                        }
                        else if (actorFinalInfo.BearDamage == 0) {
                            actorFinalInfo.RemainingSoldier = (int)_m_logic.battle.ActorCreateInfoList[i].ActorPropertie.MaxTroops;
                            actorFinalInfo.BekilledSoldier = 0;
                        }else {
                            // Survivors are Hp divided by SoldierHp, truncated. With Hp 950,
                            // SoldierHp 100 and MaxTroops 20, 9 remain and 11 are killed.
                            actorFinalInfo.RemainingSoldier =
                                (int) (entity.actorHp.Hp / _m_logic.battle.ActorCreateInfoList[i].ActorPropertie
                                    .SoldierHp);
                            actorFinalInfo.BekilledSoldier = (int) (_m_logic.battle.ActorCreateInfoList[i]
                                                                        .ActorPropertie.MaxTroops -
                                                                    actorFinalInfo.RemainingSoldier);
                        }
                        
                        _m_ActorFinalInfoList.Add(actorFinalInfo);
                        break;
                    }

                    case EnumActorType.BUILDING:
                    {
                            cityWallInfo.ActorRefId = _m_logic.battle.ActorCreateInfoList[i].ActorRefId;
                            cityWallInfo.ActorSid = _m_logic.battle.ActorCreateInfoList[i].ActorSid;
                        
                            var entity =_m_logic.GetEntityWithActorInstanceInstanceId(_m_logic.battle.ActorCreateInfoList[i].ActorSid);
                        // A missing or dead wall records 0. A live wall without ActorHp keeps
                        // RemainHP at its default.
                        if (entity == null || entity.isActorDead)
                        {
                            cityWallInfo.RemainHP = 0;
                        }
                        else if (entity.hasActorHp)
                        {
                            cityWallInfo.RemainHP = entity.actorHp.Hp;
                        }
                        break;
                    }
                }
            }

            // Results are published on the replay record together with both sides' battle info.
            m_meta.replayData.RecordData.FinalActors = _m_ActorFinalInfoList;
            m_meta.replayData.RecordData.CityWall = cityWallInfo;
            m_meta.replayData.RecordData.EnemyBattleInfo = _m_logic.battle.DefenceInfo;
            m_meta.replayData.RecordData.MyBattleInfo = _m_logic.battle.AttackInfo;
        }
        
        private void BattleReportProcessCallback(bool _succeed)
        {
            if (_succeed)
            {
            }
        }
    }
}
