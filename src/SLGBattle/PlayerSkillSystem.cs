/*
 * Per-frame player skill logic that runs only while the battle state is Doing. Entities with an
 * AstrologyBulletInstance component are mirrored into a list through group add and remove events.
 * Execute turns each one into a real skill bullet once the bullet table's delay has passed. It
 * then opens the attacker and defender global skill switches after AstrologyStartTime when there
 * is no city wall. Last, it counts down each side's release time in the shared fightGlobalSkill
 * component.
 */
using System.Collections.Generic;
using Entitas;
using TrueSync;
using SLGGame.RefData;

namespace SLGBattle
{
    public class PlayerSkillSystem : IExecuteSystem, IInitializeSystem,ITearDownSystem
    {
        private Contexts _m_Contexts;

        private LogicContext _m_Logic;

        private IGroup<LogicEntity> _m_skillEntityGroup;
        /// <summary>
        /// Bullet instances still waiting for their activation delay. The group handlers keep it in
        /// step with the group, and Execute also drops entries once their bullet is created.
        /// </summary>
        List<LogicEntity> _m_bulletEntitys;
        public PlayerSkillSystem(Contexts _contexts)
        {
            _m_Contexts = _contexts;
            _m_Logic = _contexts.logic;
            
           
            _m_bulletEntitys = new List<LogicEntity>();
           
            // Only entities that enter the group after these subscriptions reach the list.
            _m_skillEntityGroup = _m_Logic.GetGroup(LogicMatcher.AstrologyBulletInstance);
            _m_skillEntityGroup.OnEntityAdded += GroupChanged;
            _m_skillEntityGroup.OnEntityRemoved += RemovedGroupChange;
        }
        
        private void   GroupChanged(IGroup<LogicEntity> group, LogicEntity entity, int index,
            IComponent component)
        {
                _m_bulletEntitys.Add(entity);
               
        }

        private void RemovedGroupChange(IGroup<LogicEntity> group, LogicEntity entity, int index,
            IComponent component)
        {
            _m_bulletEntitys.Remove(entity);
        }

        public void Execute()
        {
            if (_m_Contexts.logic.battleState.BattleState != BattleState.Doing)
            {
                return;
            }
            // The group count gates the loop, but the loop walks the list. Iterating backwards
            // keeps the remaining indices valid when Remove drops the current entry.
            if (_m_skillEntityGroup.count != 0)
            {
                var nowTime = _m_Logic.time.Time;
                for (var i = _m_bulletEntitys.Count-1; i >=0 ; i--)
                {
                    var  skillEntity = _m_bulletEntitys[i];
                    var comp = skillEntity.astrologyBulletInstance;
                    var intervalTimr = nowTime - comp.CreateTime;
                    var bullet = BulletTable.BulletsByKey(comp.BulletRef);
                    // ActiveEffectDelayTime is scaled by 0.001 before it is compared with elapsed
                    // time. A delay of 1500 and a CreateTime of 2.0 fires once Time passes 3.5.
                    if (intervalTimr > bullet.ActiveEffectDelayTime * 0.001f)
                    {
                        
                       _m_Contexts.meta.service.I.BattleUtils.CreatePlayerSkillBulletComponent(_m_Contexts.logic,
                            comp.CasterInstanceId, comp.TargetInstanceId, comp.BulletRef,
                            comp.SkillRefId, comp.IsCastSkill, comp.BeginPos);
                        // The entity leaves only the list, not the group, so it is not converted
                        // again. A later group removal calls Remove on an entry that is already
                        // gone.
                        _m_bulletEntitys.Remove(skillEntity);
                       
                    }
                }
            }
            
           

            // The attacker switch opens once Time exceeds AstrologyStartTime, and only when the
            // battle has no city wall. The current Time is stored as the opening time.
            if (!_m_Logic.attackerGSSwitch.IsAttackerGSOpen && !_m_Logic.hasCityWall)
            {
                if (_m_Logic.time.Time > GeneralTable.Instance.AstrologyStartTime)
                {
                   
                    _m_Logic.ReplaceAttackerGSSwitch(  true , _m_Logic.time.Time);
                }
               
            }
            
            if (!_m_Logic.defenderGSSwitch.IsDefenderGSOpen && !_m_Logic.hasCityWall)
            {
                // The defender switch also waits until the current battleground equals
                // MaxBattleNum, that is, the last one.
                if (_m_Logic.time.Time > GeneralTable.Instance.AstrologyStartTime &&_m_Logic.battleGroundState.CurBattleGround == _m_Logic.battle.MaxBattleNum )
                {
                 
                    _m_Logic.ReplaceDefenderGSSwitch(  true , _m_Logic.time.Time);
                }
               
            }
            
            
            // Each frame subtracts DeltaTime. When the value reaches zero or below, the attacker's
            // release ends and the player skill state becomes over with skill ID 0, which lets
            // AddPlayerSkillCommand start a new skill.
            if (_m_Contexts.logic.fightGlobalSkill.IsAttackerGSkillInRelease && _m_Contexts.logic.fightGlobalSkill.AttackerInReleaseTime > 0)
            {
                _m_Contexts.logic.fightGlobalSkill.AttackerInReleaseTime -= _m_Contexts.logic.time.DeltaTime;

                if (_m_Contexts.logic.fightGlobalSkill.AttackerInReleaseTime <= 0)
                {
                    _m_Contexts.logic.ReplacePlayerSkillState(PlayerSkillState.PlayerSkillOver,0);
                    _m_Contexts.logic.fightGlobalSkill.IsAttackerGSkillInRelease = false;
                }
                
            }
        
            // This mirrors the attacker countdown but leaves the player skill state unchanged when
            // it ends.
            if (_m_Contexts.logic.fightGlobalSkill.IsDefenderGSkillInRelease && _m_Contexts.logic.fightGlobalSkill.DefenderInReleaseTime > 0)
            {
                _m_Contexts.logic.fightGlobalSkill.DefenderInReleaseTime -= _m_Contexts.logic.time.DeltaTime;

                if (_m_Contexts.logic.fightGlobalSkill.DefenderInReleaseTime <= 0)
                {
                    _m_Contexts.logic.fightGlobalSkill.IsDefenderGSkillInRelease = false;
                }
            }
        }

        public void Initialize()
        {
            
        }

        public void TearDown()
        {
            
        }
    }
}
