// Entitas generated code: Contexts, the contexts' entity indices and their lookups, written as the Entitas code generator shapes it from the components in src/SLGBattle.
using System.Collections.Generic;
using Entitas;
using TrueSync;
using SLGGame.RefData;

public partial class Contexts : Entitas.IContexts {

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

    public LogicContext logic { get; set; }
    public MetaContext meta { get; set; }
    public ViewContext view { get; set; }

    public Entitas.IContext[] allContexts { get { return new Entitas.IContext [] { logic, meta, view }; } }

    public Contexts() {
        logic = new LogicContext();
        meta = new MetaContext();
        view = new ViewContext();

        InitializeEntityIndices();
    }

    public void Reset() {
        var contexts = allContexts;
        for (int i = 0; i < contexts.Length; i++) {
            contexts[i].Reset();
        }
    }

    public const string ActorMark = "ActorMark";
    public const string ActorRangeType = "ActorRangeType";
    public const string ActorType = "ActorType";
    public const string Attacktarget = "Attacktarget";
    public const string BulletInstance = "BulletInstance";
    public const string Information = "Information";
    public const string Summoner = "Summoner";

    public void InitializeEntityIndices() {
        logic.AddEntityIndex(new Entitas.EntityIndex<LogicEntity, int>(
            ActorMark,
            logic.GetGroup(LogicMatcher.ActorMark),
            (e, c) => ((global::SLGBattle.ActorMarkComponent)(c ?? e.actorMark)).Value));
        logic.AddEntityIndex(new Entitas.EntityIndex<LogicEntity, int>(
            ActorRangeType,
            logic.GetGroup(LogicMatcher.ActorRangeType),
            (e, c) => ((global::SLGBattle.ActorRangeTypeComponent)(c ?? e.actorRangeType)).Value));
        logic.AddEntityIndex(new Entitas.EntityIndex<LogicEntity, EnumActorType>(
            ActorType,
            logic.GetGroup(LogicMatcher.ActorType),
            (e, c) => ((global::SLGBattle.ActorTypeComponent)(c ?? e.actorType)).Value));
        logic.AddEntityIndex(new Entitas.EntityIndex<LogicEntity, uint>(
            Attacktarget,
            logic.GetGroup(LogicMatcher.Attacktarget),
            (e, c) => ((global::SLGBattle.AttacktargetComponent)(c ?? e.attacktarget)).AttackTargetId));
        logic.AddEntityIndex(new Entitas.PrimaryEntityIndex<LogicEntity, int>(
            BulletInstance,
            logic.GetGroup(LogicMatcher.BulletInstance),
            (e, c) => ((global::SLGBattle.BulletInstanceComponent)(c ?? e.bulletInstance)).InstanceId));
        logic.AddEntityIndex(new Entitas.EntityIndex<LogicEntity, uint>(
            Information,
            logic.GetGroup(LogicMatcher.Information),
            (e, c) => ((global::SLGBattle.InformationComponent)(c ?? e.information)).InstanceId));
        logic.AddEntityIndex(new Entitas.EntityIndex<LogicEntity, uint>(
            Summoner,
            logic.GetGroup(LogicMatcher.Summoner),
            (e, c) => ((global::SLGBattle.SummonerComponent)(c ?? e.summoner)).OwnerId));
    }
}

public static class ContextsExtensions {

    public static System.Collections.Generic.HashSet<LogicEntity> GetEntitiesWithActorMark(this LogicContext context, int Value) {
        return ((Entitas.EntityIndex<LogicEntity, int>)context.GetEntityIndex(Contexts.ActorMark)).GetEntities(Value);
    }

    public static System.Collections.Generic.HashSet<LogicEntity> GetEntitiesWithActorRangeType(this LogicContext context, int Value) {
        return ((Entitas.EntityIndex<LogicEntity, int>)context.GetEntityIndex(Contexts.ActorRangeType)).GetEntities(Value);
    }

    public static System.Collections.Generic.HashSet<LogicEntity> GetEntitiesWithActorType(this LogicContext context, EnumActorType Value) {
        return ((Entitas.EntityIndex<LogicEntity, EnumActorType>)context.GetEntityIndex(Contexts.ActorType)).GetEntities(Value);
    }

    public static System.Collections.Generic.HashSet<LogicEntity> GetEntitiesWithAttacktarget(this LogicContext context, uint AttackTargetId) {
        return ((Entitas.EntityIndex<LogicEntity, uint>)context.GetEntityIndex(Contexts.Attacktarget)).GetEntities(AttackTargetId);
    }

    public static LogicEntity GetEntityWithBulletInstance(this LogicContext context, int InstanceId) {
        return ((Entitas.PrimaryEntityIndex<LogicEntity, int>)context.GetEntityIndex(Contexts.BulletInstance)).GetEntity(InstanceId);
    }

    public static System.Collections.Generic.HashSet<LogicEntity> GetEntitiesWithInformation(this LogicContext context, uint InstanceId) {
        return ((Entitas.EntityIndex<LogicEntity, uint>)context.GetEntityIndex(Contexts.Information)).GetEntities(InstanceId);
    }

    public static System.Collections.Generic.HashSet<LogicEntity> GetEntitiesWithSummoner(this LogicContext context, uint OwnerId) {
        return ((Entitas.EntityIndex<LogicEntity, uint>)context.GetEntityIndex(Contexts.Summoner)).GetEntities(OwnerId);
    }
}
