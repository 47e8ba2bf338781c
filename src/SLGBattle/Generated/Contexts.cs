// Entitas generated code: Contexts, the contexts' entity indices and their lookups, written as the Entitas code generator shapes it from the components in src/SLGBattle.
using System.Collections.Generic;
using Entitas;
using TrueSync;
using SLGGame.RefData;

public partial class Contexts : Entitas.IContexts {

    /// <summary>
    /// Creates one Contexts on the first read and returns that same object afterwards. Assigning
    /// null makes the next read build a fresh one.
    /// </summary>
    public static Contexts sharedInstance {
        get {
            if (_sharedInstance == null) {
                _sharedInstance = new Contexts();
            }

            return _sharedInstance;
        }
        set { _sharedInstance = value; }
    }

    static Contexts _sharedInstance;

    /// <summary>
    /// The constructor creates each context once. The setters allow swapping, but the entity
    /// indices are registered only on the logic context built there.
    /// </summary>
    public LogicContext logic { get; set; }
    public MetaContext meta { get; set; }
    public ViewContext view { get; set; }

    /// <summary>
    /// Builds a new array on every read, in the order logic, meta, view.
    /// </summary>
    public Entitas.IContext[] allContexts { get { return new Entitas.IContext [] { logic, meta, view }; } }

    /// <summary>
    /// The three contexts must exist before InitializeEntityIndices runs, because every index is
    /// built over a group taken from the logic context.
    /// </summary>
    public Contexts() {
        logic = new LogicContext();
        meta = new MetaContext();
        view = new ViewContext();

        InitializeEntityIndices();
    }

    /// <summary>
    /// Resets the contexts in allContexts order. The index setup from the constructor is not run
    /// again here.
    /// </summary>
    public void Reset() {
        var contexts = allContexts;
        for (int i = 0; i < contexts.Length; i++) {
            contexts[i].Reset();
        }
    }

    /// <summary>
    /// Each string is both the name an index is registered under and the key the ContextsExtensions
    /// lookups pass to GetEntityIndex.
    /// </summary>
    public const string ActorInstanceInstanceId = "ActorInstanceInstanceId";
    public const string ActorInstanceBattlegroundID = "ActorInstanceBattlegroundID";
    public const string ActorMark = "ActorMark";
    public const string ActorRangeType = "ActorRangeType";
    public const string ActorType = "ActorType";
    public const string AI = "AI";
    public const string Attacktarget = "Attacktarget";
    public const string Battle = "Battle";
    public const string BuffManage = "BuffManage";
    public const string BuffProperties = "BuffProperties";
    public const string BulletInstance = "BulletInstance";
    public const string Information = "Information";
    public const string Skill = "Skill";
    public const string Summoner = "Summoner";
    public const string SLGBattleCompEntityIndex = "SLGBattleCompEntityIndex";

    /// <summary>
    /// Registers every index on the logic context; meta and view get none. A primary index maps a
    /// key to at most one entity, a plain one to a set of entities.
    /// </summary>
    public void InitializeEntityIndices() {
        // The index passes c, the component being added, replaced or removed, which matters when
        // the entity has already lost it; with no c, the entity's current ActorInstance is read.
        // The key is InstanceId, unique per entity.
        logic.AddEntityIndex(new Entitas.PrimaryEntityIndex<LogicEntity, uint>(
            ActorInstanceInstanceId,
            logic.GetGroup(LogicMatcher.ActorInstance),
            (e, c) => ((global::SLGBattle.ActorInstanceComponent)(c ?? e.actorInstance)).InstanceId));
        // Uses the same ActorInstance group with a second key. Many actors can share one
        // BattlegroundID, so this index holds sets.
        logic.AddEntityIndex(new Entitas.EntityIndex<LogicEntity, int>(
            ActorInstanceBattlegroundID,
            logic.GetGroup(LogicMatcher.ActorInstance),
            (e, c) => ((global::SLGBattle.ActorInstanceComponent)(c ?? e.actorInstance)).BattlegroundID));
        logic.AddEntityIndex(new Entitas.EntityIndex<LogicEntity, int>(
            ActorMark,
            logic.GetGroup(LogicMatcher.ActorMark),
            (e, c) => ((global::SLGBattle.ActorMarkComponent)(c ?? e.actorMark)).Value));
        logic.AddEntityIndex(new Entitas.EntityIndex<LogicEntity, int>(
            ActorRangeType,
            logic.GetGroup(LogicMatcher.ActorRangeType),
            (e, c) => ((global::SLGBattle.ActorRangeTypeComponent)(c ?? e.actorRangeType)).Value));
        // Keyed by EnumActorType, so GetEntitiesWithActorType(EnumActorType.BUILDING) returns
        // every entity whose ActorType value is BUILDING.
        logic.AddEntityIndex(new Entitas.EntityIndex<LogicEntity, EnumActorType>(
            ActorType,
            logic.GetGroup(LogicMatcher.ActorType),
            (e, c) => ((global::SLGBattle.ActorTypeComponent)(c ?? e.actorType)).Value));
        // Primary index: a second AI component with an Id already present makes the index throw
        // when it is added.
        logic.AddEntityIndex(new Entitas.PrimaryEntityIndex<LogicEntity, int>(
            AI,
            logic.GetGroup(LogicMatcher.AI),
            (e, c) => ((global::SLGBattle.AIComponent)(c ?? e.aI)).Id));
        // Groups attackers by the target they hold, so one lookup finds every entity aiming at a
        // given InstanceId.
        logic.AddEntityIndex(new Entitas.EntityIndex<LogicEntity, uint>(
            Attacktarget,
            logic.GetGroup(LogicMatcher.Attacktarget),
            (e, c) => ((global::SLGBattle.AttacktargetComponent)(c ?? e.attacktarget)).AttackTargetId));
        logic.AddEntityIndex(new Entitas.PrimaryEntityIndex<LogicEntity, int>(
            Battle,
            logic.GetGroup(LogicMatcher.Battle),
            (e, c) => ((global::SLGBattle.BattleComponent)(c ?? e.battle)).Index));
        // BuffManage and BuffProperties each allow one entity per HeroInstanceId, so a hero has at
        // most one of each.
        logic.AddEntityIndex(new Entitas.PrimaryEntityIndex<LogicEntity, uint>(
            BuffManage,
            logic.GetGroup(LogicMatcher.BuffManage),
            (e, c) => ((global::SLGBattle.BuffManageComponent)(c ?? e.buffManage)).HeroInstanceId));
        logic.AddEntityIndex(new Entitas.PrimaryEntityIndex<LogicEntity, uint>(
            BuffProperties,
            logic.GetGroup(LogicMatcher.BuffProperties),
            (e, c) => ((global::SLGBattle.BuffPropertiesComponent)(c ?? e.buffProperties)).HeroInstanceId));
        logic.AddEntityIndex(new Entitas.PrimaryEntityIndex<LogicEntity, int>(
            BulletInstance,
            logic.GetGroup(LogicMatcher.BulletInstance),
            (e, c) => ((global::SLGBattle.BulletInstanceComponent)(c ?? e.bulletInstance)).InstanceId));
        logic.AddEntityIndex(new Entitas.EntityIndex<LogicEntity, uint>(
            Information,
            logic.GetGroup(LogicMatcher.Information),
            (e, c) => ((global::SLGBattle.InformationComponent)(c ?? e.information)).InstanceId));
        // Groups skill entities by caster. ActorDeadSystem uses it to find and mark every skill of
        // a dying actor.
        logic.AddEntityIndex(new Entitas.EntityIndex<LogicEntity, uint>(
            Skill,
            logic.GetGroup(LogicMatcher.Skill),
            (e, c) => ((global::SLGBattle.SkillComponent)(c ?? e.skill)).CasterInstanceId));
        // Groups summoned entities by OwnerId.
        logic.AddEntityIndex(new Entitas.EntityIndex<LogicEntity, uint>(
            Summoner,
            logic.GetGroup(LogicMatcher.Summoner),
            (e, c) => ((global::SLGBattle.SummonerComponent)(c ?? e.summoner)).OwnerId));
        // A custom index class. GetEntitiesWithActorInstanceComp fetches it by
        // SLGBattleCompEntityIndex, so the two names must match.
        logic.AddEntityIndex(new global::SLGBattle.CompEntityIndex(logic));
    }
}

public static partial class ContextsExtensions {

    /// <summary>
    /// Returns null when no entity holds that InstanceId. ActorDeadSystem checks for null before it
    /// touches a soldier.
    /// </summary>
    public static LogicEntity GetEntityWithActorInstanceInstanceId(this LogicContext context, uint InstanceId) {
        return ((Entitas.PrimaryEntityIndex<LogicEntity, uint>)context.GetEntityIndex(Contexts.ActorInstanceInstanceId)).GetEntity(InstanceId);
    }

    public static System.Collections.Generic.HashSet<LogicEntity> GetEntitiesWithActorInstanceBattlegroundID(this LogicContext context, int BattlegroundID) {
        return ((Entitas.EntityIndex<LogicEntity, int>)context.GetEntityIndex(Contexts.ActorInstanceBattlegroundID)).GetEntities(BattlegroundID);
    }

    public static System.Collections.Generic.HashSet<LogicEntity> GetEntitiesWithActorMark(this LogicContext context, int Value) {
        return ((Entitas.EntityIndex<LogicEntity, int>)context.GetEntityIndex(Contexts.ActorMark)).GetEntities(Value);
    }

    public static System.Collections.Generic.HashSet<LogicEntity> GetEntitiesWithActorRangeType(this LogicContext context, int Value) {
        return ((Entitas.EntityIndex<LogicEntity, int>)context.GetEntityIndex(Contexts.ActorRangeType)).GetEntities(Value);
    }

    public static System.Collections.Generic.HashSet<LogicEntity> GetEntitiesWithActorType(this LogicContext context, EnumActorType Value) {
        return ((Entitas.EntityIndex<LogicEntity, EnumActorType>)context.GetEntityIndex(Contexts.ActorType)).GetEntities(Value);
    }

    /// <summary>
    /// Each extension casts the named index back to the exact type registered; the cast fails if an
    /// index of another type is registered under that name.
    /// </summary>
    public static LogicEntity GetEntityWithAI(this LogicContext context, int Id) {
        return ((Entitas.PrimaryEntityIndex<LogicEntity, int>)context.GetEntityIndex(Contexts.AI)).GetEntity(Id);
    }

    public static System.Collections.Generic.HashSet<LogicEntity> GetEntitiesWithAttacktarget(this LogicContext context, uint AttackTargetId) {
        return ((Entitas.EntityIndex<LogicEntity, uint>)context.GetEntityIndex(Contexts.Attacktarget)).GetEntities(AttackTargetId);
    }

    /// <summary>
    /// Battle entities are unique per Index, so one lookup yields the battle entity or null.
    /// </summary>
    public static LogicEntity GetEntityWithBattle(this LogicContext context, int Index) {
        return ((Entitas.PrimaryEntityIndex<LogicEntity, int>)context.GetEntityIndex(Contexts.Battle)).GetEntity(Index);
    }

    /// <summary>
    /// Finds the single BuffManage entity of one hero. BuffManageEventSystem reports each addition
    /// or replacement of that component.
    /// </summary>
    public static LogicEntity GetEntityWithBuffManage(this LogicContext context, uint HeroInstanceId) {
        return ((Entitas.PrimaryEntityIndex<LogicEntity, uint>)context.GetEntityIndex(Contexts.BuffManage)).GetEntity(HeroInstanceId);
    }

    public static LogicEntity GetEntityWithBuffProperties(this LogicContext context, uint HeroInstanceId) {
        return ((Entitas.PrimaryEntityIndex<LogicEntity, uint>)context.GetEntityIndex(Contexts.BuffProperties)).GetEntity(HeroInstanceId);
    }

    public static LogicEntity GetEntityWithBulletInstance(this LogicContext context, int InstanceId) {
        return ((Entitas.PrimaryEntityIndex<LogicEntity, int>)context.GetEntityIndex(Contexts.BulletInstance)).GetEntity(InstanceId);
    }

    public static System.Collections.Generic.HashSet<LogicEntity> GetEntitiesWithInformation(this LogicContext context, uint InstanceId) {
        return ((Entitas.EntityIndex<LogicEntity, uint>)context.GetEntityIndex(Contexts.Information)).GetEntities(InstanceId);
    }

    /// <summary>
    /// Returns the skill entities whose CasterInstanceId equals the argument. A caster with no
    /// skills yields an empty set, so ActorDeadSystem's loop then does nothing.
    /// </summary>
    public static System.Collections.Generic.HashSet<LogicEntity> GetEntitiesWithSkill(this LogicContext context, uint CasterInstanceId) {
        return ((Entitas.EntityIndex<LogicEntity, uint>)context.GetEntityIndex(Contexts.Skill)).GetEntities(CasterInstanceId);
    }

    public static System.Collections.Generic.HashSet<LogicEntity> GetEntitiesWithSummoner(this LogicContext context, uint OwnerId) {
        return ((Entitas.EntityIndex<LogicEntity, uint>)context.GetEntityIndex(Contexts.Summoner)).GetEntities(OwnerId);
    }

    /// <summary>
    /// Delegates to CompEntityIndex.GetEntitiesWithActorInstanceComp; the key is a Comp value
    /// rather than a field of a single component.
    /// </summary>
    public static HashSet<LogicEntity> GetEntitiesWithActorInstanceComp(this LogicContext context, global::SLGBattle.Comp comp) {
        return ((global::SLGBattle.CompEntityIndex)(context.GetEntityIndex(Contexts.SLGBattleCompEntityIndex))).GetEntitiesWithActorInstanceComp(comp);
    }
}
