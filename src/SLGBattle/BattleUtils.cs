using SLGGame.RefData;
using TrueSync;

namespace SLGBattle
{
    /// <summary>
    /// The battle's rules that the systems share: where a team stands on each battleground, the
    /// damage, dodge and crit formulas, and the wound and bullet entities. One per battle (the
    /// services hold it), so the sid and bullet counters start anew with each battle.
    /// </summary>
    public class BattleUtils
    {
        /// <summary>
        /// Height of the battle ground; every actor stands on it.
        /// </summary>
        public static readonly FP GROUND_HEIGHT = 0;

        /// <summary>
        /// Sids of the actors the battle makes itself (the soldiers of a hero) start here, above
        /// the sids the create infos give.
        /// </summary>
        private const uint ACTOR_SID_BEGIN = 1000000;

        /// <summary>
        /// The soldiers of a hero stand in rows of this many, this far apart.
        /// </summary>
        private const int GRID_ROW_COUNT = 5;
        private static readonly FP GRID_SPACE = (FP)1.5f;

        private uint _m_ActorSidSeed = ACTOR_SID_BEGIN;
        private int _m_BulletInstanceSeed = 0;

        /// <summary>
        /// A commander skill's id: its type and level, as the effect and astrology tables key
        /// them. Type 12 at level 3 is 1203.
        /// </summary>
        public static int GetPlayerSkillID(int _skillType, int _skillLvl)
        {
            return _skillType * 100 + _skillLvl;
        }

        /// <summary>
        /// Where an attacker stands to fight on a battleground: its birth position, moved along
        /// the battle line by the distance between the defenders' groups for each battleground
        /// after the first.
        /// </summary>
        public TSVector2 GetPreparePos(TSVector2 _birthPos, int _battlegroundID)
        {
            var groups = DMBattleConstant.EnemyBattlePos;
            FP distance = groups[1][0].y - groups[0][0].y;
            return new TSVector2(_birthPos.x, _birthPos.y + distance * (_battlegroundID - 1));
        }

        public uint GetNewActorSid()
        {
            return ++_m_ActorSidSeed;
        }

        /// <summary>
        /// Slot _index of _count soldiers behind their hero at _center: rows of five across the
        /// line, filled from the middle, each row further back (the attacker's back is -y, the
        /// defender's +y).
        /// </summary>
        public TSVector2 GetGridPos(int _count, int _index, TSVector2 _center, bool _isAttacker)
        {
            int row = _index / GRID_ROW_COUNT;
            int column = _index % GRID_ROW_COUNT;
            int inRow = System.Math.Min(GRID_ROW_COUNT, _count - row * GRID_ROW_COUNT);
            FP x = _center.x + (column - (inRow - 1) * (FP)0.5f) * GRID_SPACE;
            FP back = (row + 1) * GRID_SPACE;
            FP y = _isAttacker ? _center.y - back : _center.y + back;
            return new TSVector2(x, y);
        }

        /// <summary>
        /// A hit on an actor. It rides on the injured actor's entity when that has no wound yet
        /// this frame, else on an entity of its own, so no hit of a frame is lost.
        /// </summary>
        public void CreateWoundComponent(LogicContext _logic, int _skillID, Effect _effectData, int _damageValue, uint _attackInstanceId,
            uint _injuredInstanceId, int _attackRefID, BRIDAVEXSpecialHurtTipType _hurtTipType, BRIDAVEXDmgType _dmgType)
        {
            var entity = _logic.GetEntityWithActorInstanceInstanceId(_injuredInstanceId);
            if (entity == null || entity.hasWound)
                entity = _logic.CreateEntity();
            entity.AddWound(_skillID, _effectData, _damageValue, _attackInstanceId, _injuredInstanceId, _attackRefID, _hurtTipType, _dmgType);
        }

        /// <summary>
        /// Whether the target dodges: its dodge less the caster's precision is the chance (0.25
        /// dodges one roll in four); one roll of the battle's random numbers decides.
        /// </summary>
        public bool IsDodge(Contexts _contexts, FP _percisionValue, FP _dodgeValue, Effect _effectObj)
        {
            FP chance = _dodgeValue - _percisionValue;
            if (chance <= 0)
                return false;
            return _contexts.meta.service.I.rand() % 10000 < chance * 10000;
        }

        /// <summary>
        /// The damage of one hit before the effect's own rates: the caster's soldier attack of the
        /// damage type, scaled by its troops (as the force formula in SkillUtils.FormulaCalculate),
        /// less the share the target's defence takes (attack / (attack + defence)), then the
        /// caster's bonuses against the target's reductions (by damage type, by skill or normal
        /// attack, final), the target hero's strength, intellect and physique, and its frozen or
        /// petrified state.
        /// </summary>
        public FP CalculateHarmValue(Contexts _contexts, uint _casterID, uint _targetID, BRIDAVEXDmgType _dmgType, bool _isSkill)
        {
            var logic = _contexts.logic;
            var skillUtils = _contexts.meta.service.I.SkillUtils;
            var caster = logic.GetEntityWithActorInstanceInstanceId(_casterID);
            var target = logic.GetEntityWithActorInstanceInstanceId(_targetID);
            if (caster == null || target == null)
                return 0;

            bool isMagic = _dmgType == BRIDAVEXDmgType.MAGIC;
            FP atk = skillUtils.GetCurrentAttribute(logic, _casterID, isMagic ? EnumAttribute.soldierMagAtk : EnumAttribute.soldierPhyAtk);
            FP def = skillUtils.GetCurrentAttribute(logic, _targetID, isMagic ? EnumAttribute.soldierMagDef : EnumAttribute.soldierPhyDef);
            if (atk <= 0)
                return 0;

            FP troops = 0;
            FP soldierHp = skillUtils.GetCurrentAttribute(logic, _casterID, EnumAttribute.soldierHp);
            if (soldierHp > 0 && caster.hasActorHp)
                troops = caster.actorHp.Hp / soldierHp;
            var general = GeneralTable.Instance;
            FP force = TSMath.Pow(general.ForceSlopeParameter * troops + general.ForceDisplacementParameter, general.ForceIndexParameter);

            FP harm = atk * general.DamageCorrectionParameter * force * (atk / (atk + TSMath.Max(def, 0)));

            FP typeBonus = 1 + skillUtils.GetCurrentAttribute(logic, _casterID, isMagic ? EnumAttribute.magicDmgBounus : EnumAttribute.physDmgBounus)
                - skillUtils.GetCurrentAttribute(logic, _targetID, isMagic ? EnumAttribute.magicDmgReduction : EnumAttribute.physDmgReduction);
            FP kindBonus = _isSkill
                ? 1 + skillUtils.GetCurrentAttribute(logic, _casterID, EnumAttribute.skillDmgBounus) - skillUtils.GetCurrentAttribute(logic, _targetID, EnumAttribute.skillDmgReduction)
                : 1 + skillUtils.GetCurrentAttribute(logic, _casterID, EnumAttribute.normalAtkDmgBounus) - skillUtils.GetCurrentAttribute(logic, _targetID, EnumAttribute.normalAtkDmgReduction);
            FP finalBonus = 1 + skillUtils.GetCurrentAttribute(logic, _casterID, EnumAttribute.finalDmgBounus)
                - skillUtils.GetCurrentAttribute(logic, _targetID, EnumAttribute.finalDmgReduction);
            FP heroReduction = 1
                - (isMagic
                    ? skillUtils.GetCurrentAttribute(logic, _targetID, EnumAttribute.intellect) * general.IntellectDamageReductionCoefficient
                    : skillUtils.GetCurrentAttribute(logic, _targetID, EnumAttribute.strength) * general.StrengthDamageReductionCoefficient)
                - skillUtils.GetCurrentAttribute(logic, _targetID, EnumAttribute.physique) * general.PhysiqueDamageReductionCoefficient;
            FP stateReduction = 1;
            if (!isMagic && skillUtils.IsHeroInCondition(target, EnumBuffEffectType.frozen))
                stateReduction -= general.FrozenPhysDmgReduction * (FP)0.0001f;
            if (isMagic && skillUtils.IsHeroInCondition(target, EnumBuffEffectType.petrifaction))
                stateReduction -= general.PetrifactionMagicDmgReduction * (FP)0.0001f;

            return harm * TSMath.Max(typeBonus, 0) * TSMath.Max(kindBonus, 0) * TSMath.Max(finalBonus, 0)
                * TSMath.Max(heroReduction, 0) * TSMath.Max(stateReduction, 0);
        }

        /// <summary>
        /// Whether a hit is critical: the caster's crit less the target's crit resistance is the
        /// chance, one roll decides. A critical hit deals its crit damage share more (0.5 makes it
        /// 1.5 times) and shows as CRIT.
        /// </summary>
        public FP CritCalculation(Contexts _contexts, FP _critValue, FP _critDamagePer, FP _critResistValue, Effect _effectObj, FP _damage,
            ref BRIDAVEXSpecialHurtTipType _hurtType)
        {
            FP chance = _critValue - _critResistValue;
            if (chance <= 0)
                return _damage;
            if (_contexts.meta.service.I.rand() % 10000 >= chance * 10000)
                return _damage;
            _hurtType = BRIDAVEXSpecialHurtTipType.CRIT;
            return _damage * (1 + _critDamagePer);
        }

        /// <summary>
        /// A bullet from a caster's attack or skill: it leaves the caster at its bullet height and
        /// flies at the target's hit height; BulletSystem moves it and applies its effect.
        /// </summary>
        public void CreateBulletComponent(LogicContext _logic, LogicEntity _caster, LogicEntity _target, int _bulletRef, int _skillRefId, bool _isCastSkill)
        {
            var casterActor = _caster.actorInstance;
            var targetActor = _target.actorInstance;
            var beginPos = _caster.position.PosV3 + new TSVector(0, (FP)casterActor.ActorRef.BulletOffset.Y, 0);
            var endPos = _target.position.PosV3 + new TSVector(0, (FP)targetActor.ActorRef.HitOffset.Y, 0);
            AddBullet(_logic, BulletTable.BulletsByKey(_bulletRef), _skillRefId, casterActor, BattleExtensions.GetRadius(casterActor),
                targetActor, _isCastSkill, beginPos, endPos);
        }

        /// <summary>
        /// A commander skill's bullet (PlayerSkillSystem, once its delay passed): it starts at the
        /// given point in front of the team, not at the caster.
        /// </summary>
        public void CreatePlayerSkillBulletComponent(LogicContext _logic, uint _casterInstanceId, uint _targetInstanceId, int _bulletRef,
            int _skillRefId, bool _isCastSkill, TSVector _beginPos)
        {
            var caster = _logic.GetEntityWithActorInstanceInstanceId(_casterInstanceId);
            var target = _logic.GetEntityWithActorInstanceInstanceId(_targetInstanceId);
            if (caster == null || target == null || target.isActorDead)
                return;
            var targetActor = target.actorInstance;
            var endPos = target.position.PosV3 + new TSVector(0, (FP)targetActor.ActorRef.HitOffset.Y, 0);
            AddBullet(_logic, BulletTable.BulletsByKey(_bulletRef), _skillRefId, caster.actorInstance, 0, targetActor, _isCastSkill, _beginPos, endPos);
        }

        private void AddBullet(LogicContext _logic, Bullet _bullet, int _skillRefId, ActorInstanceComponent _caster, FP _casterRadius,
            ActorInstanceComponent _target, bool _isCastSkill, TSVector _beginPos, TSVector _endPos)
        {
            var entity = _logic.CreateEntity();
            entity.AddBulletInstance(++_m_BulletInstanceSeed, _bullet, _skillRefId, 0, _caster.ActorRef, _casterRadius, _caster.InstanceId,
                _target.ActorRef, BattleExtensions.GetRadius(_target), _target.InstanceId, _logic.time.Time, _beginPos, _endPos, _isCastSkill);
            entity.AddPosition(_beginPos.ToTSVector2(), _beginPos, _beginPos.ToTSVector2());
            var direction = _endPos - _beginPos;
            entity.AddDirection(direction.x, direction.y, direction.z);
        }
    }

    /// <summary>
    /// Distances and ranges between actors.
    /// </summary>
    public static class BattleExtensions
    {
        /// <summary>
        /// An actor's body radius: its table radius in hundredths (150 is 1.5).
        /// </summary>
        public static FP GetRadius(ActorInstanceComponent _actor)
        {
            return (FP)_actor.ActorRef.Radius * (FP)0.01f;
        }

        /// <summary>
        /// How far an actor's normal attack reaches the target: the attack's cast distance (in
        /// hundredths) and the actor's attack range, with both bodies' radii.
        /// </summary>
        public static FP GetAttackRange(this ActorInstanceComponent _actor, ActorInstanceComponent _target)
        {
            var attack = SkillLevelTable.SkillLevelsByKey(_actor.ActorLvlRef.AttackSkillId);
            return (FP)(attack.CastDistance * 0.01f) + _actor.Properties.AtkRange + GetRadius(_target) + GetRadius(_actor);
        }

        public static FP GetTargetDis(this LogicEntity _entity, LogicEntity _target)
        {
            return TSVector.Distance(_entity.position.PosV3, _target.position.PosV3);
        }
    }
}
