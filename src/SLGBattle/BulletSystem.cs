/*
 * Moves projectiles that follow their target and resolves their impact each frame. The constructor
 * mirrors the BulletInstance group into a list through the group's add and remove events, and
 * Execute walks that list. For each bullet it first tests for a hit, then advances its position:
 * PARABOLA bullets along a gravity arc, LINE bullets along a straight lerp. Bullets are never
 * destroyed here directly; they get a zero-delay NeedDestroy component that DestroySystem acts on,
 * so they stay in the list for the rest of the frame. Battle Over and prepare Wait notifications
 * mark every tracked bullet the same way, and TearDown detaches both listeners and the group
 * handlers.
 */
using Entitas;
using TrueSync;
using System.Collections.Generic;
using SLGGame;
using SLGGame.RefData;

namespace SLGBattle
{
    public class BulletSystem : IExecuteSystem, IBattleStateListener, IInitializeSystem, ITearDownSystem, IPrepareStateListener
    {
        IGroup<LogicEntity> _m_bulletEntities;
        LogicContext _m_logicContext;
        MetaContext _m_Meta;
        Contexts _m_Context;
        /// <summary>
        /// Vertical acceleration for PARABOLA arcs; being negative, it lifts the path above the
        /// straight line between the two end heights (see UpdateBulletPosition).
        /// </summary>
        FP m_fGravity = -10f;
        List<LogicEntity> _m_TempList = new List<LogicEntity>();

        /// <summary>
        /// Mirror of the bullet group kept by GroupChanged and RemovedGroupChange; every per-frame
        /// and state-change loop in this class walks this list.
        /// </summary>
        List<LogicEntity> _m_attackerHeroEntitys = new List<LogicEntity>();
        public BulletSystem(Contexts _contexts)
        {
            _m_Context = _contexts;
            _m_Meta = _contexts.meta;
            _m_logicContext = _contexts.logic;
            _m_bulletEntities = _contexts.logic.GetGroup(LogicMatcher.BulletInstance);
            // Subscribing in the constructor means the list only tracks bullets added to the group
            // after this system is built.
            _m_bulletEntities.OnEntityAdded += GroupChanged;
            _m_bulletEntities.OnEntityRemoved += RemovedGroupChange;
        }

        void GroupChanged(IGroup<LogicEntity> group, LogicEntity entity, int index, IComponent component)
        {
            this._m_attackerHeroEntitys.Add(entity);
        }

        void RemovedGroupChange(IGroup<LogicEntity> group, LogicEntity entity, int index, IComponent component)
        {
            this._m_attackerHeroEntitys.Remove(entity);
        }

        public void Initialize()
        {
            _m_Context.logic.battleEntity.AddBattleStateListener(this);
            _m_logicContext.battleEntity.AddPrepareStateListener(this);
        }

        public void TearDown()
        {
            // Listener removal is skipped when the battle entity no longer carries the matching
            // state component.
            if (_m_Context.logic.battleEntity.hasBattleState)
            {
                _m_Context.logic.battleEntity.RemoveBattleStateListener(this);
            }

            if (_m_logicContext.battleEntity.hasPrepareState)
            {
                _m_logicContext.battleEntity.RemovePrepareStateListener(this);
            }
            // Unhooking the group stops the list from changing after teardown.
            _m_bulletEntities.OnEntityAdded -= GroupChanged;
            _m_bulletEntities.OnEntityRemoved -= RemovedGroupChange;
        }

        public void Execute()
        {
            // The hit test runs before the position update, so it works with EndPos as left by the
            // previous frame, before this frame re-aims it at the target.
            foreach (LogicEntity attacker in _m_attackerHeroEntitys)
            {
                UpdateHit(attacker);
                UpdateBulletPosition(attacker);
            }
        }

        public void OnBattleState(LogicEntity entity, BattleState BattleState, bool Victory)
        {
            if (BattleState == BattleState.Over)
            {
                // Marking rather than destroying keeps BulletInstance on the entity, so the group
                // and this list stay unchanged while being iterated.
                foreach (LogicEntity attacker in _m_attackerHeroEntitys)
                {
                    DestroyBulletEnity(attacker);
                }
            }
        }

        public void OnPrepareState(LogicEntity entity, PrepareState prepare)
        {
            if (prepare == PrepareState.Wait)
                foreach (LogicEntity attacker in _m_attackerHeroEntitys)
                {
                    DestroyBulletEnity(attacker);
                }
        }

        void DestroyBulletEnity(LogicEntity _bulletEntity)
        {
            // The guard matters because a bullet can be marked twice in one frame, once on hit and
            // once when its flight ends, and Entitas rejects adding a component the entity already
            // has. The zero delay lets DestroySystem finish it on its next pass.
            if (!_bulletEntity.hasNeedDestroy)
            {
                _bulletEntity.AddNeedDestroy(0);
            }

        }

        void UpdateHit(LogicEntity _entity)
        {
            BulletInstanceComponent bullet = _entity.bulletInstance;
            FP totalTime = _m_logicContext.time.Time;

            // A missing caster or target skips the hit test only; UpdateBulletPosition still runs
            // and can still end the bullet when its flight time or distance is used up.
            LogicEntity caster = _m_logicContext.GetEntityWithActorInstanceInstanceId(bullet.CasterInstanceId);
            if (caster == null)
            {
                return;
            }

            LogicEntity injured = _m_logicContext.GetEntityWithActorInstanceInstanceId(bullet.InjuredInstanceId);
            if (injured == null)
            {
                return;
            }

            switch (bullet.BulletRef.BulletType)
            {
                case EnumBulletType.PARABOLA:
                    // Travel is Speed scaled by 0.01 times the time since creation: Speed 500
                    // after 1.5 time units gives 7.5. Adding both radii makes contact count when
                    // the surfaces meet, e.g. 7.5 + 0.5 + 1 = 9 reaches a path 9 long.
                    FP disA = (FP)(bullet.BulletRef.Speed * 0.01f) * (totalTime - bullet.CreateTime);
                    FP totalDisA = disA + bullet.InjuredRadius + bullet.CasterRadius;
                    FP dis = TSVector.Distance(bullet.EndPos, bullet.BeginPos);
                    if (totalDisA >= dis)
                    {
                        DestroyBulletEnity(_entity);


                        // NORMAL casters deal no bullet effect; the bullet has still been marked
                        // for destruction above.
                        if (caster.actorInstance.ActorRef.ActorType == EnumActorType.NORMAL)
                        {
                            return;
                        }
                        // Casts to 0 when the bullet's skill is the caster's level attack skill
                        // and to 1 for any other skill.
                        BRIDAVEXSpecialHurtTipType specialHeroType = (BRIDAVEXSpecialHurtTipType)(caster.actorInstance.ActorLvlRef.AttackSkillId == bullet.SkillRefId ? 0 : 1);

                        _m_Meta.service.I.SkillUtils.HandleDealBUlletEffect(_m_Context, bullet.SkillRefId, caster, injured,
                            bullet.BulletRef.ActiveEffectList(0), specialHeroType, bullet.IsCastSkill);
                    }

                    break;
                case EnumBulletType.LINE:
                    FP displacement = (FP)(bullet.BulletRef.Speed * 0.01f) * (totalTime - bullet.CreateTime);
                    // LINE adds the bullet's own radius here where PARABOLA adds the caster's.
                    FP totalDis = displacement + bullet.InjuredRadius + bullet.BulletRadius;
                    FP disInLine = TSVector.Distance(bullet.EndPos, bullet.BeginPos);
                    if (totalDis >= disInLine)
                    {
                        DestroyBulletEnity(_entity);

                        if (caster.actorInstance.ActorRef.ActorType == EnumActorType.NORMAL)
                        {
                            return;
                        }
                        BRIDAVEXSpecialHurtTipType specMType = (BRIDAVEXSpecialHurtTipType)(caster.actorInstance.ActorLvlRef.AttackSkillId == bullet.SkillRefId ? 0 : 1);
                        _m_Meta.service.I.SkillUtils.HandleDealBUlletEffect(_m_Context, bullet.SkillRefId, caster, injured,
                                                    bullet.BulletRef.ActiveEffectList(0), specMType, bullet.IsCastSkill);
                        // A hit effect entity is spawned only when a hit effect id is set and the
                        // battle has a view; the logic outcome does not depend on it.
                        if (bullet.BulletRef.HitSfxId != 0)
                        {

                            if (_m_logicContext.battle.HasView)
                            {
                                var skillEffectEntity = _m_logicContext.CreateEntity();
                                skillEffectEntity.AddSkillEffect(caster.actorInstance.InstanceId, injured.actorInstance.InstanceId, bullet.BulletRef.HitSfxId, false);
                            }
                        }

                    }

                    break;
                default:
                    break;

            }


        }

        void UpdateBulletPosition(LogicEntity _entity)
        {
            BulletInstanceComponent bullet = _entity.bulletInstance;

            switch (bullet.BulletRef.BulletType)
            {
                case EnumBulletType.PARABOLA:
                    LogicEntity injuredEntity = _m_logicContext.GetEntityWithActorInstanceInstanceId(bullet.InjuredInstanceId);
                    if (injuredEntity != null)
                    {
                        // Only x and z follow the target; EndPos keeps its height, which becomes
                        // the arc's landing height.
                        bullet.EndPos.Set(injuredEntity.position.PosV3.x, bullet.EndPos.y, injuredEntity.position.PosV3.z);
                    }

                    TSVector fixedPos = bullet.EndPos;

                    TSVector dirParabola = fixedPos - bullet.BeginPos;
                    FP TotalTimeP = _m_logicContext.time.Time;
                    FP fabSpendTime = TotalTimeP - bullet.CreateTime;
                    FP speed = (FP)(bullet.BulletRef.Speed * 0.01f);

                    // The height difference is set aside so that flight time comes from horizontal
                    // distance only.
                    FP waitY = dirParabola.y;
                    dirParabola.y = 0;
                    FP lengthP = dirParabola.magnitude;
                    // Zero horizontal distance or zero flight time would divide by zero below, so
                    // the bullet is left where it is for that frame.
                    if (FP.Zero == lengthP)
                    {
                        return;
                    }

                    dirParabola = dirParabola / lengthP;
                    // Flight time T is horizontal length over speed; length 10 at speed 5 gives T
                    // = 2.
                    FP waitTotalAmTime = lengthP / speed;
                    if (FP.Zero == waitTotalAmTime)
                    {
                        return;
                    }

                    // Height offset is dy*t/T + 0.5*g*t*(t-T): 0 at t = 0 and dy at t = T, and
                    // positive in between because g and t-T are both negative; with T = 2, t = 1,
                    // g = -10 and dy = 0 the bullet is 5 above the straight line.
                    FP curYSpeed = waitY * fabSpendTime / waitTotalAmTime + 0.5f * m_fGravity * fabSpendTime * (fabSpendTime - waitTotalAmTime);
                    TSVector beginPos = _entity.position.PosV3;
                    // The horizontal start is pushed out by the caster radius plus 0.01, so the
                    // projectile appears at the caster's edge.
                    TSVector newNowP = bullet.BeginPos + dirParabola * (speed * fabSpendTime + bullet.CasterRadius + 0.01f);
                    newNowP.y += curYSpeed;
                    // If the bullet did not move, the direction would be a zero vector, so only
                    // the position is replaced and the old facing is kept.
                    if (newNowP == beginPos)
                        SetBulletPos(_entity, newNowP);
                    else
                        SetBulletPosAndRotation(_entity, newNowP, newNowP - beginPos);

                    // The arc ends by time, not by contact; this may mark a bullet the hit test
                    // already marked.
                    if (fabSpendTime >= waitTotalAmTime)
                    {
                        DestroyBulletEnity(_entity);
                    }

                    break;
                case EnumBulletType.LINE:
                    LogicEntity injuredEntity2 = _m_logicContext.GetEntityWithActorInstanceInstanceId(bullet.InjuredInstanceId);
                    if (injuredEntity2 != null)
                    {
                        bullet.EndPos.Set(injuredEntity2.position.PosV3.x, bullet.EndPos.y, injuredEntity2.position.PosV3.z);
                    }

                    FP speed2 = (FP)(bullet.BulletRef.Speed * 0.01f);
                    TSVector endPos = bullet.EndPos;
                    FP displacementL = speed2 * (_m_logicContext.time.Time - bullet.CreateTime);
                    FP dista = TSVector.Distance(endPos, bullet.BeginPos);
                    // Lerp fraction is (CasterRadius + travelled) / path length: radius 1,
                    // travelled 4, length 10 gives 0.5, the midpoint. Because EndPos follows the
                    // target, the fraction is recomputed each frame against the current length.
                    TSVector finalPos = TSVector.Lerp(bullet.BeginPos, endPos, (bullet.CasterRadius + displacementL) / dista);
                    SetBulletPosAndRotation(_entity, finalPos, endPos - finalPos);
                    // Flight ends once travel plus the target radius covers the path; the bullet
                    // radius used by the hit test is not added here.
                    if (displacementL + bullet.InjuredRadius >= dista)
                    {
                        DestroyBulletEnity(_entity);
                    }
                    break;
            }
        }

        void SetBulletPos(LogicEntity _bullet, TSVector _pos)
        {
            // The 2D position is derived from the same 3D point so both stay consistent; the third
            // argument is always a zero vector.
            _bullet.ReplacePosition(_pos.ToTSVector2(), _pos, new TSVector2(0, 0));
        }

        void SetBulletPosAndRotation(LogicEntity _bullet, TSVector _pos, TSVector __dir)
        {
            _bullet.ReplacePosition(_pos.ToTSVector2(), _pos, new TSVector2(0, 0));
            _bullet.ReplaceDirection(__dir.x, __dir.y, __dir.z);
        }
    }
}
