// Entitas generated code: the Logic context, its entities, matchers, component lookup and attribute: the part of the components in src/SLGBattle/DelaySkillEffectComponent.cs, written as the Entitas code generator shapes it from the components in src/SLGBattle.
using System.Collections.Generic;
using Entitas;
using TrueSync;
using SLGGame.RefData;

public sealed partial class LogicContext : Entitas.Context<LogicEntity> {
}

public sealed partial class LogicEntity : Entitas.Entity {

    public global::DelaySkillEffectListenerComponent delaySkillEffectListener { get { return (global::DelaySkillEffectListenerComponent)GetComponent(LogicComponentsLookup.DelaySkillEffectListener); } }
    public bool hasDelaySkillEffectListener { get { return HasComponent(LogicComponentsLookup.DelaySkillEffectListener); } }

    public void AddDelaySkillEffectListener(System.Collections.Generic.List<IDelaySkillEffectListener> newValue) {
        var index = LogicComponentsLookup.DelaySkillEffectListener;
        var component = (global::DelaySkillEffectListenerComponent)CreateComponent(index, typeof(global::DelaySkillEffectListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceDelaySkillEffectListener(System.Collections.Generic.List<IDelaySkillEffectListener> newValue) {
        var index = LogicComponentsLookup.DelaySkillEffectListener;
        var component = (global::DelaySkillEffectListenerComponent)CreateComponent(index, typeof(global::DelaySkillEffectListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveDelaySkillEffectListener() {
        RemoveComponent(LogicComponentsLookup.DelaySkillEffectListener);
    }

    public global::SLGBattle.DelaySkillEffectComponent delaySkillEffect { get { return (global::SLGBattle.DelaySkillEffectComponent)GetComponent(LogicComponentsLookup.DelaySkillEffect); } }
    public bool hasDelaySkillEffect { get { return HasComponent(LogicComponentsLookup.DelaySkillEffect); } }

    public void AddDelaySkillEffect(int newSkillID, uint newCasterID, FP newCastTime, FP newEffectDelayTime, List<uint> newTargetInstanceList, List<WCGEffectSerializeInfo> newEffectInfoList, SLGGame.RefData.Effect newEffectObj, bool newIsHited, bool newIsCastSkill, global::SLGBattle.BRIDAVEXSpecialHurtTipType newHurtTipType) {
        var index = LogicComponentsLookup.DelaySkillEffect;
        var component = (global::SLGBattle.DelaySkillEffectComponent)CreateComponent(index, typeof(global::SLGBattle.DelaySkillEffectComponent));
        component.SkillID = newSkillID;
        component.CasterID = newCasterID;
        component.CastTime = newCastTime;
        component.EffectDelayTime = newEffectDelayTime;
        component.TargetInstanceList = newTargetInstanceList;
        component.EffectInfoList = newEffectInfoList;
        component.EffectObj = newEffectObj;
        component.IsHited = newIsHited;
        component.IsCastSkill = newIsCastSkill;
        component.HurtTipType = newHurtTipType;
        AddComponent(index, component);
    }

    public void ReplaceDelaySkillEffect(int newSkillID, uint newCasterID, FP newCastTime, FP newEffectDelayTime, List<uint> newTargetInstanceList, List<WCGEffectSerializeInfo> newEffectInfoList, SLGGame.RefData.Effect newEffectObj, bool newIsHited, bool newIsCastSkill, global::SLGBattle.BRIDAVEXSpecialHurtTipType newHurtTipType) {
        var index = LogicComponentsLookup.DelaySkillEffect;
        var component = (global::SLGBattle.DelaySkillEffectComponent)CreateComponent(index, typeof(global::SLGBattle.DelaySkillEffectComponent));
        component.SkillID = newSkillID;
        component.CasterID = newCasterID;
        component.CastTime = newCastTime;
        component.EffectDelayTime = newEffectDelayTime;
        component.TargetInstanceList = newTargetInstanceList;
        component.EffectInfoList = newEffectInfoList;
        component.EffectObj = newEffectObj;
        component.IsHited = newIsHited;
        component.IsCastSkill = newIsCastSkill;
        component.HurtTipType = newHurtTipType;
        ReplaceComponent(index, component);
    }

    public void RemoveDelaySkillEffect() {
        RemoveComponent(LogicComponentsLookup.DelaySkillEffect);
    }

    public void AddDelaySkillEffectListener(IDelaySkillEffectListener value) {
        var listeners = hasDelaySkillEffectListener
            ? delaySkillEffectListener.value
            : new System.Collections.Generic.List<IDelaySkillEffectListener>();
        listeners.Add(value);
        ReplaceDelaySkillEffectListener(listeners);
    }

    public void RemoveDelaySkillEffectListener(IDelaySkillEffectListener value, bool removeComponentWhenEmpty = true) {
        var listeners = delaySkillEffectListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveDelaySkillEffectListener();
        } else {
            ReplaceDelaySkillEffectListener(listeners);
        }
    }
}

public sealed partial class LogicMatcher {

    static Entitas.IMatcher<LogicEntity> _matcherDelaySkillEffectListener;

    public static Entitas.IMatcher<LogicEntity> DelaySkillEffectListener {
        get {
            if (_matcherDelaySkillEffectListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.DelaySkillEffectListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherDelaySkillEffectListener = matcher;
            }

            return _matcherDelaySkillEffectListener;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherDelaySkillEffect;

    public static Entitas.IMatcher<LogicEntity> DelaySkillEffect {
        get {
            if (_matcherDelaySkillEffect == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.DelaySkillEffect);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherDelaySkillEffect = matcher;
            }

            return _matcherDelaySkillEffect;
        }
    }
}
public interface IDelaySkillEffectListener {
    void OnDelaySkillEffect(LogicEntity entity, int SkillID, uint CasterID, FP CastTime, FP EffectDelayTime, List<uint> TargetInstanceList, List<WCGEffectSerializeInfo> EffectInfoList, SLGGame.RefData.Effect EffectObj, bool IsHited, bool IsCastSkill, global::SLGBattle.BRIDAVEXSpecialHurtTipType HurtTipType);
}

[Logic]
public sealed class DelaySkillEffectListenerComponent : Entitas.IComponent {
    public System.Collections.Generic.List<IDelaySkillEffectListener> value;
}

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
                    listener.OnDelaySkillEffect(e, component.SkillID, component.CasterID, component.CastTime, component.EffectDelayTime, component.TargetInstanceList, component.EffectInfoList, component.EffectObj, component.IsHited, component.IsCastSkill, component.HurtTipType);
                }
            }
        }
    }
}

public sealed partial class EventSystems : Feature {

    partial void _addDelaySkillEffectEventSystem(Contexts contexts) {
        Add(new DelaySkillEffectEventSystem(contexts)); // priority: 0
    }
}
