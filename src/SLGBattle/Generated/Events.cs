// Entitas generated code: event listener interfaces and event systems, written as the Entitas code generator shapes it from the components in src/SLGBattle.
using Entitas;
using SLGBattle;
using SLGBattle.View;
using SLGGame.RefData;
using System.Collections.Generic;
using TrueSync;

public interface IActorDeadListener {
    void OnActorDead(LogicEntity entity);
}

[Logic]
public sealed class ActorDeadListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IActorDeadListener> value;
}

public sealed class ActorDeadEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly Entitas.IGroup<LogicEntity> _listeners;
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IActorDeadListener> _listenerBuffer;

    public ActorDeadEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.ActorDeadListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IActorDeadListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.ActorDead)
        );
    }

    protected override bool Filter(LogicEntity entity) {
        return entity.isActorDead;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.actorDeadListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnActorDead(e);
                }
            }
        }
    }
}

public interface IActorHierarchyListener {
    void OnActorHierarchy(LogicEntity entity, uint HeroInstanceId, int Layer);
}

[Logic]
public sealed class ActorHierarchyListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IActorHierarchyListener> value;
}

public sealed class ActorHierarchyEventSystem : Entitas.ReactiveSystem<LogicEntity> {

    readonly Entitas.IGroup<LogicEntity> _listeners;
    readonly System.Collections.Generic.List<LogicEntity> _entityBuffer;
    readonly System.Collections.Generic.List<IActorHierarchyListener> _listenerBuffer;

    public ActorHierarchyEventSystem(Contexts contexts) : base(contexts.logic) {
        _listeners = contexts.logic.GetGroup(LogicMatcher.ActorHierarchyListener);
        _entityBuffer = new System.Collections.Generic.List<LogicEntity>();
        _listenerBuffer = new System.Collections.Generic.List<IActorHierarchyListener>();
    }

    protected override Entitas.ICollector<LogicEntity> GetTrigger(Entitas.IContext<LogicEntity> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Added(LogicMatcher.ActorHierarchy)
        );
    }

    protected override bool Filter(LogicEntity entity) {
        return entity.hasActorHierarchy;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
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

public interface IActorHpListener {
    void OnActorHp(LogicEntity entity, FP Hp);
}

[Logic]
public sealed class ActorHpListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IActorHpListener> value;
}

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

    protected override bool Filter(LogicEntity entity) {
        return entity.hasActorHp;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            var component = e.actorHp;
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

public interface IActorSpListener {
    void OnActorSp(LogicEntity entity, FP Sp);
}

[Logic]
public sealed class ActorSpListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IActorSpListener> value;
}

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

    protected override bool Filter(LogicEntity entity) {
        return entity.hasActorSp;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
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

public interface ICityWallRemovedListener {
    void OnCityWallRemoved(LogicEntity entity);
}

[Logic]
public sealed class CityWallRemovedListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<ICityWallRemovedListener> value;
}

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
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.Removed(LogicMatcher.CityWall)
        );
    }

    protected override bool Filter(LogicEntity entity) {
        return !entity.hasCityWall;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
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

public interface IHealListener {
    void OnHeal(LogicEntity entity, FP HealValue, int SkillID, uint AttackInstanceId, uint InjuredInstanceId, BRIDAVEXSpecialHurtTipType HurtTipType, bool IsCastSkill);
}

[Logic]
public sealed class HealListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IHealListener> value;
}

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

public interface IInformationListener {
    void OnInformation(LogicEntity entity, uint InstanceId, float RemainingHP, float WoundedHP, float BekilledHP);
}

[Logic]
public sealed class InformationListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IInformationListener> value;
}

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
                    listener.OnInformation(e, component.InstanceId, component.RemainingHP, component.WoundedHP, component.BekilledHP);
                }
            }
        }
    }
}

public interface IPositionListener {
    void OnPosition(LogicEntity entity, TSVector2 value, TSVector PosV3, TSVector2 OldValue);
}

[Logic]
public sealed class PositionListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IPositionListener> value;
}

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
                    listener.OnPosition(e, component.value, component.PosV3, component.OldValue);
                }
            }
        }
    }
}

public interface ISoundManageListener {
    void OnSoundManage(LogicEntity entity, List<int> PlaySoundID);
}

[Logic]
public sealed class SoundManageListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<ISoundManageListener> value;
}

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
                    listener.OnSoundManage(e, component.PlaySoundID);
                }
            }
        }
    }
}

public interface IValocityListener {
    void OnValocity(LogicEntity entity, FP Value, FP Coefficient);
}

[Logic]
public sealed class ValocityListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IValocityListener> value;
}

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
        return entity.hasValocity && entity.hasValocityListener;
    }

    protected override void Execute(System.Collections.Generic.List<LogicEntity> entities) {
        foreach (var e in entities) {
            var component = e.valocity;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.valocityListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnValocity(e, component.Value, component.Coefficient);
            }
        }
    }
}

public interface IRecordListener {
    void OnRecord(MetaEntity entity, LogicEntity commandEntity, int commandComponentIndex, IComponent commandComponent);
}

[Meta]
public sealed class RecordListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IRecordListener> value;
}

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
                    listener.OnRecord(e, component.commandEntity, component.commandComponentIndex, component.commandComponent);
                }
            }
        }
    }
}

public sealed class EventSystems : Feature {

    public EventSystems(Contexts contexts) {
        Add(new ActorDeadEventSystem(contexts)); // priority: 0
        Add(new ActorHierarchyEventSystem(contexts)); // priority: 0
        Add(new ActorHpEventSystem(contexts)); // priority: 0
        Add(new ActorSpEventSystem(contexts)); // priority: 0
        Add(new CityWallRemovedEventSystem(contexts)); // priority: 0
        Add(new HealEventSystem(contexts)); // priority: 0
        Add(new InformationEventSystem(contexts)); // priority: 0
        Add(new PositionEventSystem(contexts)); // priority: 0
        Add(new SoundManageEventSystem(contexts)); // priority: 0
        Add(new ValocityEventSystem(contexts)); // priority: 0
        Add(new RecordEventSystem(contexts)); // priority: 0
    }
}
