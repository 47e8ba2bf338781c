// Entitas generated code: event listener interfaces and event systems, written as the Entitas code generator shapes it from the components in src/SLGBattle.
using System.Collections.Generic;
using Entitas;
using TrueSync;
using SLGGame.RefData;

/// <summary>
/// Subscribers to actor deaths implement this. The call carries only the entity, because ActorDead
/// is a flag with no fields to pass.
/// </summary>
public interface IActorDeadListener {
    void OnActorDead(LogicEntity entity);
}

/// <summary>
/// Any logic entity holding this component subscribes to every actor's death, not just its own. Its
/// list holds the callbacks in the order they are called.
/// </summary>
[Logic]
public sealed class ActorDeadListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IActorDeadListener> value;
}

/// <summary>
/// Relays ActorDead additions to subscribers. Each run calls OnActorDead once per newly dead
/// entity, for every listener of every subscriber entity.
/// </summary>
public sealed class ActorDeadEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    /// <summary>
    /// Holds all subscriber entities. The context keeps the group current, so a subscriber added
    /// mid-battle is called from the next run.
    /// </summary>
    readonly Entitas.IGroup<LogicEntity> _listeners;
    /// <summary>
    /// Reused for GetEntities, so each run fills the same list instead of allocating an array.
    /// </summary>
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IActorDeadListener> _listenerBuffer;

    public ActorDeadEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.ActorDeadListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IActorDeadListener>();
    }

    /// <summary>
    /// Fires when the flag turns on. Setting isActorDead to true while it is already true changes
    /// nothing, so a death is reported once until the flag is cleared and set again.
    /// </summary>
    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.ActorDead)
        );
    }

    /// <summary>
    /// Rechecked at run time: if the flag was cleared after collection, the entity is dropped from
    /// this run.
    /// </summary>
    protected override bool Filter(LogicEntity entity) {
        return entity.isActorDead;
    }

    /// <summary>
    /// For 2 dead actors and 3 subscriber entities with 2 listeners each, OnActorDead runs 2 × 3 ×
    /// 2 = 12 times, grouped by dead actor first.
    /// </summary>
    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // The calls go through a copy of the list, so a listener that adds or removes
                // listeners on that entity during its call does not break the loop; the change
                // applies from the next event.
                _listenerBuffer.AddRange(listenerEntity.actorDeadListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnActorDead(e);
                }
            }
        }
    }
}

/// <summary>
/// Receives the entity plus the HeroInstanceId and Layer of its ActorHierarchy as separate
/// arguments.
/// </summary>
public interface IActorHierarchyListener {
    void OnActorHierarchy(LogicEntity entity, uint HeroInstanceId, int Layer);
}

/// <summary>
/// Any entity holding this list subscribes to hierarchy changes on all logic entities.
/// </summary>
[Logic]
public sealed class ActorHierarchyListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IActorHierarchyListener> value;
}

/// <summary>
/// Notifies subscriber entities when ActorHierarchy is added to or replaced on any logic entity.
/// </summary>
public sealed class ActorHierarchyEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly Entitas.IGroup<LogicEntity> _listeners;
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IActorHierarchyListener> _listenerBuffer;

    public ActorHierarchyEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.ActorHierarchyListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IActorHierarchyListener>();
    }

    /// <summary>
    /// Added also fires on ReplaceActorHierarchy. An entity replaced twice before a run sits in the
    /// collector once, so listeners see only the latest values.
    /// </summary>
    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.ActorHierarchy)
        );
    }

    /// <summary>
    /// An entity that lost ActorHierarchy after collection is skipped, since Execute reads
    /// e.actorHierarchy.
    /// </summary>
    protected override bool Filter(LogicEntity entity) {
        return entity.hasActorHierarchy;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            // Read once per entity at run time, so every listener in that run gets the same
            // HeroInstanceId and Layer.
            var component = e.actorHierarchy;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.actorHierarchyListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnActorHierarchy(e, component.HeroInstanceId, component.Layer);
                }
            }
        }
    }
}

/// <summary>
/// Hp arrives as TrueSync FP, the fixed-point type this battle logic uses for its values.
/// </summary>
public interface IActorHpListener {
    void OnActorHp(LogicEntity entity, FP Hp);
}

/// <summary>
/// Holding this list subscribes an entity to Hp changes of every logic entity, not only its own.
/// </summary>
[Logic]
public sealed class ActorHpListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IActorHpListener> value;
}

/// <summary>
/// Reports each addition or replacement of ActorHp to all subscriber entities, passing the value
/// held when this system runs.
/// </summary>
public sealed class ActorHpEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly Entitas.IGroup<LogicEntity> _listeners;
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IActorHpListener> _listenerBuffer;

    public ActorHpEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.ActorHpListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IActorHpListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.ActorHp)
        );
    }

    /// <summary>
    /// An entity whose ActorHp was removed after being collected is skipped, because Execute reads
    /// e.actorHp.
    /// </summary>
    protected override bool Filter(LogicEntity entity) {
        return entity.hasActorHp;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            var component = e.actorHp;
            // The subscriber group is fetched again for each collected entity. A subscriber added
            // during one call is therefore also called for later entities of the same run.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.actorHpListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnActorHp(e, component.Hp);
                }
            }
        }
    }
}

/// <summary>
/// Receives the actor's Sp as FP from the ActorSp component.
/// </summary>
public interface IActorSpListener {
    void OnActorSp(LogicEntity entity, FP Sp);
}

/// <summary>
/// Subscribes its holder to Sp changes on all logic entities; listeners are called in list order.
/// </summary>
[Logic]
public sealed class ActorSpListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IActorSpListener> value;
}

/// <summary>
/// Relays each addition or replacement of ActorSp on any logic entity to all ActorSpListener
/// holders, once per run.
/// </summary>
public sealed class ActorSpEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly Entitas.IGroup<LogicEntity> _listeners;
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IActorSpListener> _listenerBuffer;

    public ActorSpEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.ActorSpListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IActorSpListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.ActorSp)
        );
    }

    /// <summary>
    /// Requires ActorSp to be present at run time, because Execute reads e.actorSp before calling
    /// listeners.
    /// </summary>
    protected override bool Filter(LogicEntity entity) {
        return entity.hasActorSp;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            // e.actorSp is read once per entity rather than once per listener.
            var component = e.actorSp;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.actorSpListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnActorSp(e, component.Sp);
                }
            }
        }
    }
}

/// <summary>
/// Receives the entity's new ESLGActorState. ActorDeadSystem's ReplaceActorState(DEATH) arrives
/// here as DEATH.
/// </summary>
public interface IActorStateListener {
    void OnActorState(LogicEntity entity, SLGGame.ESLGActorState ActorState);
}

/// <summary>
/// Unlike most listener components here, this one is read from the entity whose state changed, so
/// it subscribes to that entity alone.
/// </summary>
[Logic]
public sealed class ActorStateListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IActorStateListener> value;
}

/// <summary>
/// Entity-scoped relay with no subscriber group: each entity's own ActorStateListener list is
/// called when its ActorState is added or replaced.
/// </summary>
public sealed class ActorStateEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly System.Collections.Generic.List<IActorStateListener> _listenerBuffer;

    public ActorStateEventSystem(Contexts contexts) : base(contexts.logic) {
        _listenerBuffer = new System.Collections.Generic.List<IActorStateListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.ActorState)
        );
    }

    /// <summary>
    /// Both checks are needed: entities with a state but no listeners, or whose state was removed
    /// before the run, are dropped.
    /// </summary>
    protected override bool Filter(LogicEntity entity) {
        return entity.hasActorState && entity.hasActorStateListener;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            var component = e.actorState;
            _listenerBuffer.Clear();
            // Copied so that listeners may unsubscribe themselves inside OnActorState without
            // breaking the loop.
            _listenerBuffer.AddRange(e.actorStateListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnActorState(e, component.ActorState);
            }
        }
    }
}

/// <summary>
/// Receives HeroInstanceId and a SLGGame.RefData.Buff taken from the AddHeroStatus component.
/// </summary>
public interface IAddHeroStatusListener {
    void OnAddHeroStatus(LogicEntity entity, uint HeroInstanceId, SLGGame.RefData.Buff BuffInfo);
}

/// <summary>
/// Holding this list subscribes an entity to AddHeroStatus changes on every logic entity.
/// </summary>
[Logic]
public sealed class AddHeroStatusListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IAddHeroStatusListener> value;
}

/// <summary>
/// Relays each addition or replacement of AddHeroStatus on any entity to all AddHeroStatusListener
/// subscribers, passing first the entity that carries the component.
/// </summary>
public sealed class AddHeroStatusEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly Entitas.IGroup<LogicEntity> _listeners;
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAddHeroStatusListener> _listenerBuffer;

    public AddHeroStatusEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.AddHeroStatusListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAddHeroStatusListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.AddHeroStatus)
        );
    }

    /// <summary>
    /// An entity that lost AddHeroStatus before the run is not reported.
    /// </summary>
    protected override bool Filter(LogicEntity entity) {
        return entity.hasAddHeroStatus;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            var component = e.addHeroStatus;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.addHeroStatusListener.value);
                foreach (var listener in _listenerBuffer) {
                    // For three entities collected in one run, each listener gets three calls, in
                    // the order the batch lists them.
                    listener.OnAddHeroStatus(e, component.HeroInstanceId, component.BuffInfo);
                }
            }
        }
    }
}

/// <summary>
/// Receives HeroInstanceId and the FP AngerVale from the AngerSkillChg component.
/// </summary>
public interface IAngerSkillChgListener {
    void OnAngerSkillChg(LogicEntity entity, uint HeroInstanceId, FP AngerVale);
}

/// <summary>
/// Subscribes its holder to AngerSkillChg changes on all logic entities.
/// </summary>
[Logic]
public sealed class AngerSkillChgListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IAngerSkillChgListener> value;
}

/// <summary>
/// Registered at priority 1 in EventSystems, so in each run it calls its listeners only after every
/// priority 0 event system has finished.
/// </summary>
public sealed class AngerSkillChgEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly Entitas.IGroup<LogicEntity> _listeners;
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAngerSkillChgListener> _listenerBuffer;

    public AngerSkillChgEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.AngerSkillChgListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAngerSkillChgListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.AngerSkillChg)
        );
    }

    /// <summary>
    /// Checks that AngerSkillChg is still present; Execute reads e.angerSkillChg and needs the
    /// component.
    /// </summary>
    protected override bool Filter(LogicEntity entity) {
        return entity.hasAngerSkillChg;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            // The same HeroInstanceId and AngerVale go to every listener of every subscriber for
            // this entity.
            var component = e.angerSkillChg;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.angerSkillChgListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAngerSkillChg(e, component.HeroInstanceId, component.AngerVale);
                }
            }
        }
    }
}

/// <summary>
/// Receives the IsAttackerGSOpen flag and the FP AttackerOpenTime together, so one call describes
/// one switch.
/// </summary>
public interface IAttackerGSSwitchListener {
    void OnAttackerGSSwitch(LogicEntity entity, bool IsAttackerGSOpen, FP AttackerOpenTime);
}

/// <summary>
/// Subscribes its holder to AttackerGSSwitch changes on all logic entities.
/// </summary>
[Logic]
public sealed class AttackerGSSwitchListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IAttackerGSSwitchListener> value;
}

/// <summary>
/// Notifies AttackerGSSwitchListener holders on every addition or replacement of AttackerGSSwitch.
/// This includes a replacement that leaves IsAttackerGSOpen unchanged.
/// </summary>
public sealed class AttackerGSSwitchEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly Entitas.IGroup<LogicEntity> _listeners;
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IAttackerGSSwitchListener> _listenerBuffer;

    public AttackerGSSwitchEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.AttackerGSSwitchListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IAttackerGSSwitchListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.AttackerGSSwitch)
        );
    }

    /// <summary>
    /// Drops entities whose AttackerGSSwitch was removed after collection.
    /// </summary>
    protected override bool Filter(LogicEntity entity) {
        return entity.hasAttackerGSSwitch;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            var component = e.attackerGSSwitch;
            // The group is fetched again for each collected entity, so the subscribers can differ
            // between entities of the same batch.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.attackerGSSwitchListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnAttackerGSSwitch(e, component.IsAttackerGSOpen, component.AttackerOpenTime);
                }
            }
        }
    }
}

/// <summary>
/// Receives the CurBattleGround int from the BattleGroundState component.
/// </summary>
public interface IBattleGroundStateListener {
    void OnBattleGroundState(LogicEntity entity, int CurBattleGround);
}

/// <summary>
/// Subscribes its holder to BattleGroundState changes on all logic entities.
/// </summary>
[Logic]
public sealed class BattleGroundStateListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IBattleGroundStateListener> value;
}

/// <summary>
/// Relays each addition or replacement of BattleGroundState. Two replacements before one run yield
/// a single call per listener, with the second CurBattleGround.
/// </summary>
public sealed class BattleGroundStateEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly Entitas.IGroup<LogicEntity> _listeners;
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IBattleGroundStateListener> _listenerBuffer;

    public BattleGroundStateEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.BattleGroundStateListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IBattleGroundStateListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.BattleGroundState)
        );
    }

    /// <summary>
    /// Skips entities that lost BattleGroundState after collection.
    /// </summary>
    protected override bool Filter(LogicEntity entity) {
        return entity.hasBattleGroundState;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            // Read after collection, so the value reflects the component at run time, not at the
            // moment it was set.
            var component = e.battleGroundState;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.battleGroundStateListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnBattleGroundState(e, component.CurBattleGround);
                }
            }
        }
    }
}

/// <summary>
/// Receives the SLGBattle.BattleProces value under the name BattleProceType.
/// </summary>
public interface IBattleProcesListener {
    void OnBattleProces(LogicEntity entity, global::SLGBattle.BattleProces BattleProceType);
}

/// <summary>
/// Subscribes its holder to BattleProces changes on all logic entities.
/// </summary>
[Logic]
public sealed class BattleProcesListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IBattleProcesListener> value;
}

/// <summary>
/// Reports each addition or replacement of the BattleProces component to every BattleProcesListener
/// holder.
/// </summary>
public sealed class BattleProcesEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly Entitas.IGroup<LogicEntity> _listeners;
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IBattleProcesListener> _listenerBuffer;

    public BattleProcesEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.BattleProcesListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IBattleProcesListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.BattleProces)
        );
    }

    /// <summary>
    /// Skips entities that lost BattleProces before the run.
    /// </summary>
    protected override bool Filter(LogicEntity entity) {
        return entity.hasBattleProces;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            var component = e.battleProces;
            // Listener callbacks run synchronously inside this system, so work they do delays the
            // systems added after it in EventSystems.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.battleProcesListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnBattleProces(e, component.BattleProceType);
                }
            }
        }
    }
}

/// <summary>
/// Receives a BattleState value and the Victory flag in one call, so listeners get both fields of
/// the component together.
/// </summary>
public interface IBattleStateListener {
    void OnBattleState(LogicEntity entity, global::SLGBattle.BattleState BattleState, bool Victory);
}

/// <summary>
/// Subscribes its holder to BattleState changes on all logic entities.
/// </summary>
[Logic]
public sealed class BattleStateListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IBattleStateListener> value;
}

/// <summary>
/// Relays each addition or replacement of BattleState to all subscribers.
/// </summary>
public sealed class BattleStateEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly Entitas.IGroup<LogicEntity> _listeners;
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IBattleStateListener> _listenerBuffer;

    public BattleStateEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.BattleStateListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IBattleStateListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.BattleState)
        );
    }

    /// <summary>
    /// Requires BattleState to be present at run time.
    /// </summary>
    protected override bool Filter(LogicEntity entity) {
        return entity.hasBattleState;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            var component = e.battleState;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.battleStateListener.value);
                foreach (var listener in _listenerBuffer) {
                    // Victory is read from the same component as BattleState, so the pair stays
                    // consistent within one call.
                    listener.OnBattleState(e, component.BattleState, component.Victory);
                }
            }
        }
    }
}

/// <summary>
/// Carries nine values from BuffAddNotice: caster and injured instance ids, SkillID, BuffID as
/// long, the Effect, FP start and duration times, and IsCastSkill.
/// </summary>
public interface IBuffAddNoticeListener {
    void OnBuffAddNotice(LogicEntity entity, uint CastInstanceId, uint InjuredInstanceId, int SkillID, long BuffID, Effect EffectInfo, FP StartTime, FP DurationTime, bool IsCastSkill);
}

/// <summary>
/// Subscribes its holder to BuffAddNotice changes on all logic entities.
/// </summary>
[Logic]
public sealed class BuffAddNoticeListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IBuffAddNoticeListener> value;
}

/// <summary>
/// Priority 1: EventSystems adds it after all priority 0 systems, so in a run its listeners hear
/// about a buff addition after, for example, BuffManage changes made in the same run.
/// </summary>
public sealed class BuffAddNoticeEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly Entitas.IGroup<LogicEntity> _listeners;
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IBuffAddNoticeListener> _listenerBuffer;

    public BuffAddNoticeEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.BuffAddNoticeListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IBuffAddNoticeListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.BuffAddNotice)
        );
    }

    /// <summary>
    /// Entities that lost BuffAddNotice after collection are dropped.
    /// </summary>
    protected override bool Filter(LogicEntity entity) {
        return entity.hasBuffAddNotice;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            // The component's fields are read at dispatch. If several BuffAddNotice replacements
            // hit one entity before the run, only the last is delivered.
            var component = e.buffAddNotice;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.buffAddNoticeListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnBuffAddNotice(e, component.CastInstanceId, component.InjuredInstanceId, component.SkillID, component.BuffID, component.EffectInfo, component.StartTime, component.DurationTime, component.IsCastSkill);
                }
            }
        }
    }
}

/// <summary>
/// Receives HeroInstanceId and the long BuffID held in BuffDisappearNotice.
/// </summary>
public interface IBuffDisappearNoticeListener {
    void OnBuffDisappearNotice(LogicEntity entity, uint HeroInstanceId, long BuffID);
}

/// <summary>
/// Subscribes its holder to BuffDisappearNotice changes on all logic entities.
/// </summary>
[Logic]
public sealed class BuffDisappearNoticeListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IBuffDisappearNoticeListener> value;
}

/// <summary>
/// Relays each addition or replacement of BuffDisappearNotice to every BuffDisappearNoticeListener
/// holder.
/// </summary>
public sealed class BuffDisappearNoticeEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly Entitas.IGroup<LogicEntity> _listeners;
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IBuffDisappearNoticeListener> _listenerBuffer;

    public BuffDisappearNoticeEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.BuffDisappearNoticeListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IBuffDisappearNoticeListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.BuffDisappearNotice)
        );
    }

    /// <summary>
    /// Skips entities whose BuffDisappearNotice was removed after collection.
    /// </summary>
    protected override bool Filter(LogicEntity entity) {
        return entity.hasBuffDisappearNotice;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            var component = e.buffDisappearNotice;
            // With no subscriber entity the group is empty, so the collected notice is cleared
            // without any call.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.buffDisappearNoticeListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnBuffDisappearNotice(e, component.HeroInstanceId, component.BuffID);
                }
            }
        }
    }
}

/// <summary>
/// Receives the hero id and the BuffDic dictionary object held by the component. A listener that
/// edits it edits the component's data.
/// </summary>
public interface IBuffManageListener {
    void OnBuffManage(LogicEntity entity, uint HeroInstanceId, Dictionary<long, global::SLGBattle.BuffInfo> BuffDic);
}

/// <summary>
/// Subscribes its holder to BuffManage changes on all logic entities.
/// </summary>
[Logic]
public sealed class BuffManageListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IBuffManageListener> value;
}

/// <summary>
/// Reports every addition or replacement of BuffManage. The Contexts primary index keys BuffManage
/// by HeroInstanceId, so each call concerns a hero's single buff entity.
/// </summary>
public sealed class BuffManageEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly Entitas.IGroup<LogicEntity> _listeners;
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IBuffManageListener> _listenerBuffer;

    public BuffManageEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.BuffManageListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IBuffManageListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        // Changing entries inside BuffDic without replacing the component fires nothing; only
        // AddBuffManage or ReplaceBuffManage reach this trigger.
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.BuffManage)
        );
    }

    protected override bool Filter(LogicEntity entity) {
        return entity.hasBuffManage;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            var component = e.buffManage;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.buffManageListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnBuffManage(e, component.HeroInstanceId, component.BuffDic);
                }
            }
        }
    }
}

/// <summary>
/// Receives only the entity that lost CityWall; the wall's former data is not passed.
/// </summary>
public interface ICityWallRemovedListener {
    void OnCityWallRemoved(LogicEntity entity);
}

/// <summary>
/// Subscribes its holder to CityWall removals anywhere in the logic context.
/// </summary>
[Logic]
public sealed class CityWallRemovedListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<ICityWallRemovedListener> value;
}

/// <summary>
/// Reacts to removal rather than addition: it fires when CityWall leaves an entity, as when
/// ActorDeadSystem calls RemoveCityWall on the logic context after a building dies.
/// </summary>
public sealed class CityWallRemovedEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly Entitas.IGroup<LogicEntity> _listeners;
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<ICityWallRemovedListener> _listenerBuffer;

    public CityWallRemovedEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.CityWallRemovedListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<ICityWallRemovedListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        // Removed collects the entity at the moment CityWall goes away. An entity given a new
        // CityWall before the run is then filtered out.
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Removed(LogicMatcher.CityWall)
        );
    }

    protected override bool Filter(LogicEntity entity) {
        // Inverted check: only entities still without CityWall at run time are reported.
        return !entity.hasCityWall;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            // The listeners called are those of every CityWallRemovedListener holder, not of the
            // wall entity itself.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.cityWallRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnCityWallRemoved(e);
                }
            }
        }
    }
}

/// <summary>
/// Defender counterpart of IAttackerGSSwitchListener: the IsDefenderGSOpen flag and the FP
/// DefenderOpenTime.
/// </summary>
public interface IDefenderGSSwitchListener {
    void OnDefenderGSSwitch(LogicEntity entity, bool IsDefenderGSOpen, FP DefenderOpenTime);
}

/// <summary>
/// Subscribes its holder to DefenderGSSwitch changes on all logic entities.
/// </summary>
[Logic]
public sealed class DefenderGSSwitchListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IDefenderGSSwitchListener> value;
}

/// <summary>
/// Relays each addition or replacement of DefenderGSSwitch independently of the attacker system, so
/// the two switches reach listeners through separate calls.
/// </summary>
public sealed class DefenderGSSwitchEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly Entitas.IGroup<LogicEntity> _listeners;
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IDefenderGSSwitchListener> _listenerBuffer;

    public DefenderGSSwitchEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.DefenderGSSwitchListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IDefenderGSSwitchListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.DefenderGSSwitch)
        );
    }

    /// <summary>
    /// Skips entities that lost DefenderGSSwitch after collection.
    /// </summary>
    protected override bool Filter(LogicEntity entity) {
        return entity.hasDefenderGSSwitch;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            var component = e.defenderGSSwitch;
            // Each subscriber entity's listeners are called in that entity's list order before the
            // next subscriber is reached.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.defenderGSSwitchListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnDefenderGSSwitch(e, component.IsDefenderGSOpen, component.DefenderOpenTime);
                }
            }
        }
    }
}

/// <summary>
/// Carries eleven values from DelaySkillEffect: ids and times, the target id list, the serialized
/// effect info list, the Effect object, hit and cast flags, and the hurt tip type.
/// </summary>
public interface IDelaySkillEffectListener {
    void OnDelaySkillEffect(LogicEntity entity, int SkillID, uint CasterID, FP CastTime, FP EffectDelayTime, List<uint> TargetInstanceList, List<WCGEffectSerializeInfo> EffectInfoList, SLGGame.RefData.Effect EffectObj, bool IsHited, bool IsCastSkill, global::SLGBattle.BRIDAVEXSpecialHurtTipType HurtTipType);
}

/// <summary>
/// Subscribes its holder to DelaySkillEffect changes on all logic entities.
/// </summary>
[Logic]
public sealed class DelaySkillEffectListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IDelaySkillEffectListener> value;
}

/// <summary>
/// Relays each addition or replacement of DelaySkillEffect to every DelaySkillEffectListener
/// holder.
/// </summary>
public sealed class DelaySkillEffectEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly Entitas.IGroup<LogicEntity> _listeners;
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IDelaySkillEffectListener> _listenerBuffer;

    public DelaySkillEffectEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.DelaySkillEffectListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IDelaySkillEffectListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.DelaySkillEffect)
        );
    }

    /// <summary>
    /// Skips entities whose DelaySkillEffect was removed before the run.
    /// </summary>
    protected override bool Filter(LogicEntity entity) {
        return entity.hasDelaySkillEffect;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            var component = e.delaySkillEffect;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.delaySkillEffectListener.value);
                foreach (var listener in _listenerBuffer) {
                    // TargetInstanceList and EffectInfoList are the component's own List objects
                    // and are shared by every listener, so a listener that alters one changes what
                    // later listeners and the component see.
                    listener.OnDelaySkillEffect(e, component.SkillID, component.CasterID, component.CastTime, component.EffectDelayTime, component.TargetInstanceList, component.EffectInfoList, component.EffectObj, component.IsHited, component.IsCastSkill, component.HurtTipType);
                }
            }
        }
    }
}

/// <summary>
/// Receives the direction as three FP values, x, y and z, rather than as a vector.
/// </summary>
public interface IDirectionListener {
    void OnDirection(LogicEntity entity, FP x, FP y, FP z);
}

/// <summary>
/// Subscribes its holder to Direction changes on all logic entities.
/// </summary>
[Logic]
public sealed class DirectionListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IDirectionListener> value;
}

/// <summary>
/// Relays each addition or replacement of Direction. Replacements made every frame reduce to one
/// call per entity per run, with the latest x, y and z.
/// </summary>
public sealed class DirectionEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly Entitas.IGroup<LogicEntity> _listeners;
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IDirectionListener> _listenerBuffer;

    public DirectionEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.DirectionListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IDirectionListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.Direction)
        );
    }

    /// <summary>
    /// Entities whose Direction was removed before the run are skipped.
    /// </summary>
    protected override bool Filter(LogicEntity entity) {
        return entity.hasDirection;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            var component = e.direction;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.directionListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnDirection(e, component.x, component.y, component.z);
                }
            }
        }
    }
}

/// <summary>
/// Receives AttackerId and DodgersId as uint ids from DodgeNotice.
/// </summary>
public interface IDodgeNoticeListener {
    void OnDodgeNotice(LogicEntity entity, uint AttackerId, uint DodgersId);
}

/// <summary>
/// Subscribes its holder to DodgeNotice changes on all logic entities.
/// </summary>
[Logic]
public sealed class DodgeNoticeListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IDodgeNoticeListener> value;
}

/// <summary>
/// Relays each addition or replacement of DodgeNotice to all subscribers. Several dodges written to
/// one entity before a run collapse into one call with the last ids.
/// </summary>
public sealed class DodgeNoticeEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly Entitas.IGroup<LogicEntity> _listeners;
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IDodgeNoticeListener> _listenerBuffer;

    public DodgeNoticeEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.DodgeNoticeListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IDodgeNoticeListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.DodgeNotice)
        );
    }

    protected override bool Filter(LogicEntity entity) {
        return entity.hasDodgeNotice;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            // The entity passed is the one carrying the notice, which need not be the attacker or
            // the dodger.
            var component = e.dodgeNotice;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.dodgeNoticeListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnDodgeNotice(e, component.AttackerId, component.DodgersId);
                }
            }
        }
    }
}

/// <summary>
/// Receives HeroInstanceId, a long SfxID and the IsSfxShow flag.
/// </summary>
public interface IDotChgListener {
    void OnDotChg(LogicEntity entity, uint HeroInstanceId, long SfxID, bool IsSfxShow);
}

/// <summary>
/// Subscribes its holder to DotChg changes on all logic entities.
/// </summary>
[Logic]
public sealed class DotChgListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IDotChgListener> value;
}

/// <summary>
/// Relays each addition or replacement of DotChg to all DotChgListener holders.
/// </summary>
public sealed class DotChgEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly Entitas.IGroup<LogicEntity> _listeners;
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IDotChgListener> _listenerBuffer;

    public DotChgEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.DotChgListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IDotChgListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.DotChg)
        );
    }

    /// <summary>
    /// Skips entities whose DotChg was removed after collection.
    /// </summary>
    protected override bool Filter(LogicEntity entity) {
        return entity.hasDotChg;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            var component = e.dotChg;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.dotChgListener.value);
                foreach (var listener in _listenerBuffer) {
                    // Listeners get IsSfxShow as stored, so replacements with true and with false
                    // both produce a call.
                    listener.OnDotChg(e, component.HeroInstanceId, component.SfxID, component.IsSfxShow);
                }
            }
        }
    }
}

/// <summary>
/// Has the same argument types as IPlayerSkillStateListener, a PlayerSkillState plus SkillID, but
/// is fed by the separate EnemySkillState component.
/// </summary>
public interface IEnemySkillStateListener {
    void OnEnemySkillState(LogicEntity entity, global::SLGBattle.PlayerSkillState PlayerSkillStatus, int SkillID);
}

/// <summary>
/// Subscribes its holder to EnemySkillState changes on all logic entities.
/// </summary>
[Logic]
public sealed class EnemySkillStateListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IEnemySkillStateListener> value;
}

/// <summary>
/// Relays EnemySkillState additions and replacements. A PlayerSkillState listener does not hear
/// these, because it watches a different component.
/// </summary>
public sealed class EnemySkillStateEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly Entitas.IGroup<LogicEntity> _listeners;
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IEnemySkillStateListener> _listenerBuffer;

    public EnemySkillStateEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.EnemySkillStateListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IEnemySkillStateListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.EnemySkillState)
        );
    }

    protected override bool Filter(LogicEntity entity) {
        // Skips entities that lost EnemySkillState before the run.
        return entity.hasEnemySkillState;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            var component = e.enemySkillState;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.enemySkillStateListener.value);
                foreach (var listener in _listenerBuffer) {
                    // Both arguments come from one component read, so the status and SkillID in a
                    // call belong together.
                    listener.OnEnemySkillState(e, component.PlayerSkillStatus, component.SkillID);
                }
            }
        }
    }
}

/// <summary>
/// Receives the FP HealValue, SkillID, attacker and injured instance ids, the hurt tip type and
/// IsCastSkill.
/// </summary>
public interface IHealListener {
    void OnHeal(LogicEntity entity, FP HealValue, int SkillID, uint AttackInstanceId, uint InjuredInstanceId, global::SLGBattle.BRIDAVEXSpecialHurtTipType HurtTipType, bool IsCastSkill);
}

/// <summary>
/// Subscribes its holder to Heal changes on all logic entities.
/// </summary>
[Logic]
public sealed class HealListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IHealListener> value;
}

/// <summary>
/// Relays each addition or replacement of Heal. If one entity receives two Heal replacements before
/// a run, listeners see one call with the second HealValue, not a sum.
/// </summary>
public sealed class HealEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly Entitas.IGroup<LogicEntity> _listeners;
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IHealListener> _listenerBuffer;

    public HealEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.HealListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IHealListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.Heal)
        );
    }

    /// <summary>
    /// Skips entities whose Heal component was removed after collection.
    /// </summary>
    protected override bool Filter(LogicEntity entity) {
        return entity.hasHeal;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            var component = e.heal;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.healListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnHeal(e, component.HealValue, component.SkillID, component.AttackInstanceId, component.InjuredInstanceId, component.HurtTipType, component.IsCastSkill);
                }
            }
        }
    }
}

/// <summary>
/// Receives HeroSkillStatus and HeroInstanceID from the HeroSkillState component.
/// </summary>
public interface IHeroSkillStateListener {
    void OnHeroSkillState(LogicEntity entity, global::SLGBattle.HeroSkillState HeroSkillStatus, uint HeroInstanceID);
}

/// <summary>
/// Subscribes its holder to HeroSkillState changes on all logic entities.
/// </summary>
[Logic]
public sealed class HeroSkillStateListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IHeroSkillStateListener> value;
}

/// <summary>
/// Relays each addition or replacement of HeroSkillState to all HeroSkillStateListener holders.
/// </summary>
public sealed class HeroSkillStateEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly Entitas.IGroup<LogicEntity> _listeners;
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IHeroSkillStateListener> _listenerBuffer;

    public HeroSkillStateEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.HeroSkillStateListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IHeroSkillStateListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.HeroSkillState)
        );
    }

    /// <summary>
    /// Skips entities whose HeroSkillState was removed before the run.
    /// </summary>
    protected override bool Filter(LogicEntity entity) {
        return entity.hasHeroSkillState;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            var component = e.heroSkillState;
            // A subscriber that removes its own HeroSkillStateListener during a call is no longer
            // in the group when the next collected entity is dispatched.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.heroSkillStateListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnHeroSkillState(e, component.HeroSkillStatus, component.HeroInstanceID);
                }
            }
        }
    }
}

/// <summary>
/// Receives only ImmunityHeroID from the ImmuneNotice component.
/// </summary>
public interface IImmuneNoticeListener {
    void OnImmuneNotice(LogicEntity entity, uint ImmunityHeroID);
}

/// <summary>
/// Subscribes its holder to ImmuneNotice changes on all logic entities.
/// </summary>
[Logic]
public sealed class ImmuneNoticeListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IImmuneNoticeListener> value;
}

/// <summary>
/// Priority 1 like BuffAddNotice, so an immunity notice is delivered after the priority 0 events
/// raised in the same run.
/// </summary>
public sealed class ImmuneNoticeEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly Entitas.IGroup<LogicEntity> _listeners;
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IImmuneNoticeListener> _listenerBuffer;

    public ImmuneNoticeEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.ImmuneNoticeListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IImmuneNoticeListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.ImmuneNotice)
        );
    }

    /// <summary>
    /// Skips entities whose ImmuneNotice was removed after collection.
    /// </summary>
    protected override bool Filter(LogicEntity entity) {
        return entity.hasImmuneNotice;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            var component = e.immuneNotice;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.immuneNoticeListener.value);
                foreach (var listener in _listenerBuffer) {
                    // For one collected entity each listener is called once, however many times
                    // ImmuneNotice was replaced before the run.
                    listener.OnImmuneNotice(e, component.ImmunityHeroID);
                }
            }
        }
    }
}

/// <summary>
/// Receives InstanceId and three hit point figures as float, unlike the FP used by the Hp and Sp
/// events.
/// </summary>
public interface IInformationListener {
    void OnInformation(LogicEntity entity, uint InstanceId, float RemainingHP, float WoundedHP, float BekilledHP);
}

/// <summary>
/// Subscribes its holder to Information changes on all logic entities.
/// </summary>
[Logic]
public sealed class InformationListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IInformationListener> value;
}

/// <summary>
/// Relays each addition or replacement of Information. The Contexts index groups Information
/// entities by InstanceId, so several entities may carry the same id.
/// </summary>
public sealed class InformationEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly Entitas.IGroup<LogicEntity> _listeners;
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IInformationListener> _listenerBuffer;

    public InformationEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.InformationListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IInformationListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.Information)
        );
    }

    /// <summary>
    /// Skips entities whose Information was removed before the run.
    /// </summary>
    protected override bool Filter(LogicEntity entity) {
        return entity.hasInformation;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            var component = e.information;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.informationListener.value);
                foreach (var listener in _listenerBuffer) {
                    // All four values are read from one component per collected entity.
                    listener.OnInformation(e, component.InstanceId, component.RemainingHP, component.WoundedHP, component.BekilledHP);
                }
            }
        }
    }
}

/// <summary>
/// Receives only the entity, because MoveComplete is a flag.
/// </summary>
public interface IMoveCompleteListener {
    void OnMoveComplete(LogicEntity entity);
}

/// <summary>
/// Read from the entity whose move completed, so it subscribes to that entity alone.
/// </summary>
[Logic]
public sealed class MoveCompleteListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IMoveCompleteListener> value;
}

/// <summary>
/// Entity-scoped relay for the MoveComplete flag: it fires when isMoveComplete turns true on an
/// entity that also holds MoveCompleteListener.
/// </summary>
public sealed class MoveCompleteEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly System.Collections.Generic.List<IMoveCompleteListener> _listenerBuffer;

    public MoveCompleteEventSystem(Contexts contexts) : base(contexts.logic) {
        _listenerBuffer = new System.Collections.Generic.List<IMoveCompleteListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.MoveComplete)
        );
    }

    /// <summary>
    /// Setting isMoveComplete to false, as ActorDeadSystem does, removes the flag and triggers
    /// nothing. An entity already flagged must be cleared before a new completion can be reported.
    /// </summary>
    protected override bool Filter(LogicEntity entity) {
        return entity.isMoveComplete && entity.hasMoveCompleteListener;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // Copied so that a listener can remove itself from the entity's list inside
            // OnMoveComplete.
            _listenerBuffer.AddRange(e.moveCompleteListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnMoveComplete(e);
            }
        }
    }
}

/// <summary>
/// Receives the long PlayerID and the SkillID from PlayerSkillAttackShowNotice.
/// </summary>
public interface IPlayerSkillAttackShowNoticeListener {
    void OnPlayerSkillAttackShowNotice(LogicEntity entity, long PlayerID, int SkillID);
}

/// <summary>
/// Subscribes its holder to attack show notices on all logic entities.
/// </summary>
[Logic]
public sealed class PlayerSkillAttackShowNoticeListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IPlayerSkillAttackShowNoticeListener> value;
}

/// <summary>
/// Relays each addition or replacement of PlayerSkillAttackShowNotice. The defence notice has its
/// own component and system with the same arguments.
/// </summary>
public sealed class PlayerSkillAttackShowNoticeEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly Entitas.IGroup<LogicEntity> _listeners;
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IPlayerSkillAttackShowNoticeListener> _listenerBuffer;

    public PlayerSkillAttackShowNoticeEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.PlayerSkillAttackShowNoticeListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IPlayerSkillAttackShowNoticeListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.PlayerSkillAttackShowNotice)
        );
    }

    /// <summary>
    /// Skips entities that lost the notice before the run.
    /// </summary>
    protected override bool Filter(LogicEntity entity) {
        return entity.hasPlayerSkillAttackShowNotice;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            var component = e.playerSkillAttackShowNotice;
            // The subscribers are read from the group again for each collected entity.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.playerSkillAttackShowNoticeListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnPlayerSkillAttackShowNotice(e, component.PlayerID, component.SkillID);
                }
            }
        }
    }
}

/// <summary>
/// Same arguments as the attack notice, PlayerID and SkillID, taken from the defence component.
/// </summary>
public interface IPlayerSkillDefenceShowNoticeListener {
    void OnPlayerSkillDefenceShowNotice(LogicEntity entity, long PlayerID, int SkillID);
}

/// <summary>
/// Subscribes its holder to defence show notices on all logic entities.
/// </summary>
[Logic]
public sealed class PlayerSkillDefenceShowNoticeListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IPlayerSkillDefenceShowNoticeListener> value;
}

/// <summary>
/// Relays PlayerSkillDefenceShowNotice additions and replacements. EventSystems adds it right after
/// the attack system, so an attack notice and a defence notice raised before the same run reach
/// listeners attack first.
/// </summary>
public sealed class PlayerSkillDefenceShowNoticeEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly Entitas.IGroup<LogicEntity> _listeners;
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IPlayerSkillDefenceShowNoticeListener> _listenerBuffer;

    public PlayerSkillDefenceShowNoticeEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.PlayerSkillDefenceShowNoticeListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IPlayerSkillDefenceShowNoticeListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.PlayerSkillDefenceShowNotice)
        );
    }

    /// <summary>
    /// Skips entities that lost the notice before the run.
    /// </summary>
    protected override bool Filter(LogicEntity entity) {
        return entity.hasPlayerSkillDefenceShowNotice;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            var component = e.playerSkillDefenceShowNotice;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.playerSkillDefenceShowNoticeListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnPlayerSkillDefenceShowNotice(e, component.PlayerID, component.SkillID);
                }
            }
        }
    }
}

/// <summary>
/// Receives the Dictionary from int keys to lists of uint ids held by the component.
/// </summary>
public interface IPlayerSkillExhibitionListener {
    void OnPlayerSkillExhibition(LogicEntity entity, Dictionary<int, List<uint>> SkillExhibition);
}

/// <summary>
/// Subscribes its holder to PlayerSkillExhibition changes on all logic entities.
/// </summary>
[Logic]
public sealed class PlayerSkillExhibitionListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IPlayerSkillExhibitionListener> value;
}

/// <summary>
/// Relays each addition or replacement of PlayerSkillExhibition to all subscribers.
/// </summary>
public sealed class PlayerSkillExhibitionEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly Entitas.IGroup<LogicEntity> _listeners;
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IPlayerSkillExhibitionListener> _listenerBuffer;

    public PlayerSkillExhibitionEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.PlayerSkillExhibitionListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IPlayerSkillExhibitionListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.PlayerSkillExhibition)
        );
    }

    /// <summary>
    /// Skips entities whose PlayerSkillExhibition was removed after collection.
    /// </summary>
    protected override bool Filter(LogicEntity entity) {
        return entity.hasPlayerSkillExhibition;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            var component = e.playerSkillExhibition;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.playerSkillExhibitionListener.value);
                foreach (var listener in _listenerBuffer) {
                    // The dictionary and its inner lists are the component's own objects, shared
                    // by every listener, so edits made in one call are visible to the next.
                    listener.OnPlayerSkillExhibition(e, component.SkillExhibition);
                }
            }
        }
    }
}

/// <summary>
/// Receives PlayerSkillStatus and SkillID from the PlayerSkillState component.
/// </summary>
public interface IPlayerSkillStateListener {
    void OnPlayerSkillState(LogicEntity entity, global::SLGBattle.PlayerSkillState PlayerSkillStatus, int SkillID);
}

/// <summary>
/// Subscribes its holder to PlayerSkillState changes on all logic entities.
/// </summary>
[Logic]
public sealed class PlayerSkillStateListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IPlayerSkillStateListener> value;
}

/// <summary>
/// Relays each addition or replacement of PlayerSkillState. EnemySkillState changes go to a
/// different system and listener.
/// </summary>
public sealed class PlayerSkillStateEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly Entitas.IGroup<LogicEntity> _listeners;
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IPlayerSkillStateListener> _listenerBuffer;

    public PlayerSkillStateEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.PlayerSkillStateListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IPlayerSkillStateListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.PlayerSkillState)
        );
    }

    /// <summary>
    /// Requires PlayerSkillState to be present when the run happens.
    /// </summary>
    protected override bool Filter(LogicEntity entity) {
        return entity.hasPlayerSkillState;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            var component = e.playerSkillState;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.playerSkillStateListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnPlayerSkillState(e, component.PlayerSkillStatus, component.SkillID);
                }
            }
        }
    }
}

/// <summary>
/// Receives the TSVector2 value, a TSVector PosV3 and the TSVector2 OldValue, all from one Position
/// component.
/// </summary>
public interface IPositionListener {
    void OnPosition(LogicEntity entity, TSVector2 value, TSVector PosV3, TSVector2 OldValue);
}

/// <summary>
/// Subscribes its holder to Position changes on all logic entities.
/// </summary>
[Logic]
public sealed class PositionListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IPositionListener> value;
}

/// <summary>
/// Relays each addition or replacement of Position. Even with replacements every frame, listeners
/// get at most one call per entity per run, carrying the newest three values.
/// </summary>
public sealed class PositionEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly Entitas.IGroup<LogicEntity> _listeners;
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IPositionListener> _listenerBuffer;

    public PositionEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.PositionListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IPositionListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.Position)
        );
    }

    /// <summary>
    /// Skips entities whose Position was removed after collection.
    /// </summary>
    protected override bool Filter(LogicEntity entity) {
        return entity.hasPosition;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            var component = e.position;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.positionListener.value);
                foreach (var listener in _listenerBuffer) {
                    // OldValue is whatever the component holds at dispatch. Values that a later
                    // replacement overwrote before this run never reach listeners.
                    listener.OnPosition(e, component.value, component.PosV3, component.OldValue);
                }
            }
        }
    }
}

/// <summary>
/// Receives the PrepareState value named Prepare.
/// </summary>
public interface IPrepareStateListener {
    void OnPrepareState(LogicEntity entity, global::SLGBattle.PrepareState Prepare);
}

/// <summary>
/// Subscribes its holder to PrepareState changes on all logic entities.
/// </summary>
[Logic]
public sealed class PrepareStateListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IPrepareStateListener> value;
}

/// <summary>
/// Relays each addition or replacement of PrepareState to all PrepareStateListener holders.
/// </summary>
public sealed class PrepareStateEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly Entitas.IGroup<LogicEntity> _listeners;
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IPrepareStateListener> _listenerBuffer;

    public PrepareStateEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.PrepareStateListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IPrepareStateListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.PrepareState)
        );
    }

    /// <summary>
    /// Skips entities whose PrepareState was removed before the run.
    /// </summary>
    protected override bool Filter(LogicEntity entity) {
        return entity.hasPrepareState;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            var component = e.prepareState;
            // With no subscriber the loop body never runs and the change is dropped.
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.prepareStateListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnPrepareState(e, component.Prepare);
                }
            }
        }
    }
}

/// <summary>
/// Receives two int counts, SeverlCombatNumber and ClientCombatNumber, and the ActorCreateInfo
/// list.
/// </summary>
public interface IRecordRealNumberListener {
    void OnRecordRealNumber(LogicEntity entity, int SeverlCombatNumber, int ClientCombatNumber, List<global::SLGBattle.ActorCreateInfo> ActorCreateInfoList);
}

/// <summary>
/// Subscribes its holder to RecordRealNumber changes on all logic entities.
/// </summary>
[Logic]
public sealed class RecordRealNumberListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IRecordRealNumberListener> value;
}

/// <summary>
/// Relays each addition or replacement of RecordRealNumber to all subscribers.
/// </summary>
public sealed class RecordRealNumberEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly Entitas.IGroup<LogicEntity> _listeners;
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IRecordRealNumberListener> _listenerBuffer;

    public RecordRealNumberEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.RecordRealNumberListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IRecordRealNumberListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.RecordRealNumber)
        );
    }

    /// <summary>
    /// Skips entities whose RecordRealNumber was removed after collection.
    /// </summary>
    protected override bool Filter(LogicEntity entity) {
        return entity.hasRecordRealNumber;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            var component = e.recordRealNumber;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.recordRealNumberListener.value);
                foreach (var listener in _listenerBuffer) {
                    // ActorCreateInfoList is the component's own List object, passed to every
                    // listener unchanged.
                    listener.OnRecordRealNumber(e, component.SeverlCombatNumber, component.ClientCombatNumber, component.ActorCreateInfoList);
                }
            }
        }
    }
}

/// <summary>
/// Receives HeroInstanceId and HasShield.
/// </summary>
public interface IShieldChgListener {
    void OnShieldChg(LogicEntity entity, uint HeroInstanceId, bool HasShield);
}

/// <summary>
/// Subscribes its holder to ShieldChg changes on all logic entities.
/// </summary>
[Logic]
public sealed class ShieldChgListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IShieldChgListener> value;
}

/// <summary>
/// Relays each addition or replacement of ShieldChg. A shield gained and lost before one run is
/// reported once, with the final HasShield.
/// </summary>
public sealed class ShieldChgEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly Entitas.IGroup<LogicEntity> _listeners;
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IShieldChgListener> _listenerBuffer;

    public ShieldChgEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.ShieldChgListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IShieldChgListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.ShieldChg)
        );
    }

    /// <summary>
    /// Skips entities whose ShieldChg was removed before the run.
    /// </summary>
    protected override bool Filter(LogicEntity entity) {
        return entity.hasShieldChg;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            var component = e.shieldChg;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.shieldChgListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnShieldChg(e, component.HeroInstanceId, component.HasShield);
                }
            }
        }
    }
}

/// <summary>
/// Receives CasterID, EffectTargetID, a long SfxID and IsCastSkill.
/// </summary>
public interface ISkillEffectListener {
    void OnSkillEffect(LogicEntity entity, uint CasterID, uint EffectTargetID, long SfxID, bool IsCastSkill);
}

/// <summary>
/// Subscribes its holder to SkillEffect changes on all logic entities.
/// </summary>
[Logic]
public sealed class SkillEffectListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<ISkillEffectListener> value;
}

/// <summary>
/// Priority 1 system: it runs after the priority 0 systems in EventSystems and is the last of the
/// four priority 1 systems.
/// </summary>
public sealed class SkillEffectEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly Entitas.IGroup<LogicEntity> _listeners;
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<ISkillEffectListener> _listenerBuffer;

    public SkillEffectEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.SkillEffectListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<ISkillEffectListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.SkillEffect)
        );
    }

    /// <summary>
    /// Skips entities whose SkillEffect was removed after collection.
    /// </summary>
    protected override bool Filter(LogicEntity entity) {
        return entity.hasSkillEffect;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            var component = e.skillEffect;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.skillEffectListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnSkillEffect(e, component.CasterID, component.EffectTargetID, component.SfxID, component.IsCastSkill);
                }
            }
        }
    }
}

/// <summary>
/// Receives only the IsCanCastSkill flag.
/// </summary>
public interface ISkillReleaseSwitchListener {
    void OnSkillReleaseSwitch(LogicEntity entity, bool IsCanCastSkill);
}

/// <summary>
/// Subscribes its holder to SkillReleaseSwitch changes on all logic entities.
/// </summary>
[Logic]
public sealed class SkillReleaseSwitchListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<ISkillReleaseSwitchListener> value;
}

/// <summary>
/// Relays each addition or replacement of SkillReleaseSwitch to all SkillReleaseSwitchListener
/// holders.
/// </summary>
public sealed class SkillReleaseSwitchEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly Entitas.IGroup<LogicEntity> _listeners;
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<ISkillReleaseSwitchListener> _listenerBuffer;

    public SkillReleaseSwitchEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.SkillReleaseSwitchListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<ISkillReleaseSwitchListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.SkillReleaseSwitch)
        );
    }

    protected override bool Filter(LogicEntity entity) {
        return entity.hasSkillReleaseSwitch;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            var component = e.skillReleaseSwitch;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.skillReleaseSwitchListener.value);
                foreach (var listener in _listenerBuffer) {
                    // The flag is read for each collected entity, so two entities in one run can
                    // deliver different values.
                    listener.OnSkillReleaseSwitch(e, component.IsCanCastSkill);
                }
            }
        }
    }
}

/// <summary>
/// Receives the List of int PlaySoundID held by SoundManage.
/// </summary>
public interface ISoundManageListener {
    void OnSoundManage(LogicEntity entity, List<int> PlaySoundID);
}

/// <summary>
/// Subscribes its holder to SoundManage changes on all logic entities.
/// </summary>
[Logic]
public sealed class SoundManageListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<ISoundManageListener> value;
}

/// <summary>
/// Relays each addition or replacement of SoundManage. Adding ids to the existing list without
/// replacing the component does not trigger it.
/// </summary>
public sealed class SoundManageEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly Entitas.IGroup<LogicEntity> _listeners;
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<ISoundManageListener> _listenerBuffer;

    public SoundManageEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.SoundManageListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<ISoundManageListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.SoundManage)
        );
    }

    protected override bool Filter(LogicEntity entity) {
        return entity.hasSoundManage;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            var component = e.soundManage;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.soundManageListener.value);
                foreach (var listener in _listenerBuffer) {
                    // Every listener receives the same List object.
                    listener.OnSoundManage(e, component.PlaySoundID);
                }
            }
        }
    }
}

/// <summary>
/// Counterpart of IAddHeroStatusListener: HeroInstanceId and a SLGGame.RefData.Buff, fed by the
/// StatusDisappear component.
/// </summary>
public interface IStatusDisappearListener {
    void OnStatusDisappear(LogicEntity entity, uint HeroInstanceId, SLGGame.RefData.Buff BuffInfo);
}

/// <summary>
/// Subscribes its holder to StatusDisappear changes on all logic entities.
/// </summary>
[Logic]
public sealed class StatusDisappearListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IStatusDisappearListener> value;
}

/// <summary>
/// Relays each addition or replacement of StatusDisappear. EventSystems adds
/// AddHeroStatusEventSystem earlier, so in a run all status additions are announced before any
/// disappearances.
/// </summary>
public sealed class StatusDisappearEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly Entitas.IGroup<LogicEntity> _listeners;
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IStatusDisappearListener> _listenerBuffer;

    public StatusDisappearEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.StatusDisappearListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IStatusDisappearListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.StatusDisappear)
        );
    }

    /// <summary>
    /// Skips entities whose StatusDisappear was removed after collection.
    /// </summary>
    protected override bool Filter(LogicEntity entity) {
        return entity.hasStatusDisappear;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            var component = e.statusDisappear;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.statusDisappearListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnStatusDisappear(e, component.HeroInstanceId, component.BuffInfo);
                }
            }
        }
    }
}

/// <summary>
/// Receives FP Value and FP Coefficient from the entity's Valocity component.
/// </summary>
public interface IValocityListener {
    void OnValocity(LogicEntity entity, FP Value, FP Coefficient);
}

/// <summary>
/// Held by the entity whose Valocity changes; only that entity's listeners are called.
/// </summary>
[Logic]
public sealed class ValocityListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IValocityListener> value;
}

/// <summary>
/// Entity-scoped relay like ActorStateEventSystem: it has no subscriber group and calls the
/// listeners on the changed entity itself.
/// </summary>
public sealed class ValocityEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly System.Collections.Generic.List<IValocityListener> _listenerBuffer;

    public ValocityEventSystem(Contexts contexts) : base(contexts.logic) {
        _listenerBuffer = new System.Collections.Generic.List<IValocityListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.Valocity)
        );
    }

    protected override bool Filter(LogicEntity entity) {
        // Both components are required at run time, so an entity whose listener component was
        // removed after collection is skipped.
        return entity.hasValocity && entity.hasValocityListener;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            var component = e.valocity;
            _listenerBuffer.Clear();
            // Copied so that a listener may unsubscribe from this entity inside OnValocity.
            _listenerBuffer.AddRange(e.valocityListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnValocity(e, component.Value, component.Coefficient);
            }
        }
    }
}

/// <summary>
/// Receives the TSVector VictoryPos.
/// </summary>
public interface IVictoryPosListener {
    void OnVictoryPos(LogicEntity entity, TSVector VictoryPos);
}

/// <summary>
/// Subscribes its holder to VictoryPos changes on all logic entities.
/// </summary>
[Logic]
public sealed class VictoryPosListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IVictoryPosListener> value;
}

/// <summary>
/// Relays each addition or replacement of VictoryPos to all VictoryPosListener holders.
/// </summary>
public sealed class VictoryPosEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly Entitas.IGroup<LogicEntity> _listeners;
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IVictoryPosListener> _listenerBuffer;

    public VictoryPosEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.VictoryPosListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IVictoryPosListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.VictoryPos)
        );
    }

    /// <summary>
    /// Skips entities whose VictoryPos was removed before the run.
    /// </summary>
    protected override bool Filter(LogicEntity entity) {
        return entity.hasVictoryPos;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            var component = e.victoryPos;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.victoryPosListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnVictoryPos(e, component.VictoryPos);
                }
            }
        }
    }
}

/// <summary>
/// Receives the meta entity plus the LogicEntity, component index and IComponent stored in its
/// Record component.
/// </summary>
public interface IRecordListener {
    void OnRecord(MetaEntity entity, LogicEntity commandEntity, int commandComponentIndex, IComponent commandComponent);
}

/// <summary>
/// Belongs to the meta context: subscribers are meta entities, so a logic entity holding such a
/// list never hears Record events.
/// </summary>
[Meta]
public sealed class RecordListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IRecordListener> value;
}

/// <summary>
/// Watches the meta context, not logic: each addition or replacement of Record on a meta entity is
/// passed to every RecordListener holder.
/// </summary>
public sealed class RecordEventSystem : Entitas.ReactiveSystem<MetaEntity> {

    readonly Entitas.IGroup<MetaEntity> _listeners;
    readonly System.Collections.Generic.List<MetaEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IRecordListener> _listenerBuffer;

    public RecordEventSystem(Contexts contexts) : base(contexts.meta) {
        _listeners = contexts.meta.GetGroup(MetaMatcher.RecordListener);
        _entityBuffer = new System.Collections.Generic.List<MetaEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IRecordListener>();
    }

    protected override Entitas.ICollector<MetaEntity> GetTrigger(Entitas.IContext<MetaEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(MetaMatcher.Record)
        );
    }

    /// <summary>
    /// Skips meta entities whose Record was removed after collection.
    /// </summary>
    protected override bool Filter(MetaEntity entity) {
        return entity.hasRecord;
    }

    protected override void Execute(System.Collections.Generic.List<MetaEntity> entities) {
        foreach (var e in entities) {
            var component = e.record;
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.recordListener.value);
                foreach (var listener in _listenerBuffer) {
                    // commandComponent is passed as stored and typed only as IComponent, with
                    // commandComponentIndex passed alongside it.
                    listener.OnRecord(e, component.commandEntity, component.commandComponentIndex, component.commandComponent);
                }
            }
        }
    }
}

public sealed partial class EventSystems : Feature {

    /// <summary>
    /// A Feature runs its systems in the order they were added, so each Execute of this feature
    /// runs every event system here once, one after another, in this order.
    /// </summary>
    public EventSystems(Contexts contexts) {
        // Priority 0 systems come first; among them, the order shown decides whose listeners are
        // called earlier in a run.
        Add(new ActorDeadEventSystem(contexts)); // priority: 0
        Add(new ActorHierarchyEventSystem(contexts)); // priority: 0
        Add(new ActorHpEventSystem(contexts)); // priority: 0
        Add(new ActorSpEventSystem(contexts)); // priority: 0
        Add(new ActorStateEventSystem(contexts)); // priority: 0
        Add(new AddHeroStatusEventSystem(contexts)); // priority: 0
        Add(new AttackerGSSwitchEventSystem(contexts)); // priority: 0
        Add(new BattleGroundStateEventSystem(contexts)); // priority: 0
        Add(new BattleProcesEventSystem(contexts)); // priority: 0
        Add(new BattleStateEventSystem(contexts)); // priority: 0
        Add(new BuffDisappearNoticeEventSystem(contexts)); // priority: 0
        Add(new BuffManageEventSystem(contexts)); // priority: 0
        Add(new CityWallRemovedEventSystem(contexts)); // priority: 0
        Add(new DefenderGSSwitchEventSystem(contexts)); // priority: 0
        Add(new DelaySkillEffectEventSystem(contexts)); // priority: 0
        Add(new DirectionEventSystem(contexts)); // priority: 0
        Add(new DodgeNoticeEventSystem(contexts)); // priority: 0
        Add(new DotChgEventSystem(contexts)); // priority: 0
        Add(new EnemySkillStateEventSystem(contexts)); // priority: 0
        Add(new HealEventSystem(contexts)); // priority: 0
        Add(new HeroSkillStateEventSystem(contexts)); // priority: 0
        Add(new InformationEventSystem(contexts)); // priority: 0
        Add(new MoveCompleteEventSystem(contexts)); // priority: 0
        Add(new PlayerSkillAttackShowNoticeEventSystem(contexts)); // priority: 0
        Add(new PlayerSkillDefenceShowNoticeEventSystem(contexts)); // priority: 0
        Add(new PlayerSkillExhibitionEventSystem(contexts)); // priority: 0
        Add(new PlayerSkillStateEventSystem(contexts)); // priority: 0
        Add(new PositionEventSystem(contexts)); // priority: 0
        Add(new PrepareStateEventSystem(contexts)); // priority: 0
        Add(new RecordRealNumberEventSystem(contexts)); // priority: 0
        Add(new ShieldChgEventSystem(contexts)); // priority: 0
        Add(new SkillReleaseSwitchEventSystem(contexts)); // priority: 0
        Add(new SoundManageEventSystem(contexts)); // priority: 0
        Add(new StatusDisappearEventSystem(contexts)); // priority: 0
        Add(new ValocityEventSystem(contexts)); // priority: 0
        Add(new VictoryPosEventSystem(contexts)); // priority: 0
        Add(new RecordEventSystem(contexts)); // priority: 0
        // The four priority 1 systems come last, so their listeners run after every priority 0
        // listener in the same Execute.
        Add(new AngerSkillChgEventSystem(contexts)); // priority: 1
        Add(new BuffAddNoticeEventSystem(contexts)); // priority: 1
        Add(new ImmuneNoticeEventSystem(contexts)); // priority: 1
        Add(new SkillEffectEventSystem(contexts)); // priority: 1
    }
}
