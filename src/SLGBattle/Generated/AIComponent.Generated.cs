// Entitas generated code: the Logic context, its entities, matchers, component lookup and attribute: the part of the components in src/SLGBattle/AIComponent.cs, written as the Entitas code generator shapes it from the components in src/SLGBattle.
using System.Collections.Generic;
using Entitas;
using TrueSync;
using SLGGame.RefData;

public sealed partial class LogicContext : Entitas.Context<LogicEntity> {
}

public sealed partial class LogicEntity : Entitas.Entity {

    public global::SLGBattle.AIComponent aI { get { return (global::SLGBattle.AIComponent)GetComponent(LogicComponentsLookup.AI); } }
    public bool hasAI { get { return HasComponent(LogicComponentsLookup.AI); } }

    public void AddAI(int newId, MainAIRef newAiRef) {
        var index = LogicComponentsLookup.AI;
        var component = (global::SLGBattle.AIComponent)CreateComponent(index, typeof(global::SLGBattle.AIComponent));
        component.Id = newId;
        component.aiRef = newAiRef;
        AddComponent(index, component);
    }

    public void ReplaceAI(int newId, MainAIRef newAiRef) {
        var index = LogicComponentsLookup.AI;
        var component = (global::SLGBattle.AIComponent)CreateComponent(index, typeof(global::SLGBattle.AIComponent));
        component.Id = newId;
        component.aiRef = newAiRef;
        ReplaceComponent(index, component);
    }

    public void RemoveAI() {
        RemoveComponent(LogicComponentsLookup.AI);
    }
}

public sealed partial class LogicMatcher {

    static Entitas.IMatcher<LogicEntity> _matcherAI;

    public static Entitas.IMatcher<LogicEntity> AI {
        get {
            if (_matcherAI == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.AI);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherAI = matcher;
            }

            return _matcherAI;
        }
    }
}
public partial class Contexts {

    partial void _initializeAIEntityIndex() {
        logic.AddEntityIndex(new Entitas.PrimaryEntityIndex<LogicEntity, int>(
            AI,
            logic.GetGroup(LogicMatcher.AI),
            (e, c) => ((global::SLGBattle.AIComponent)(c ?? e.aI)).Id));
    }
}

public static partial class ContextsExtensions {

    public static LogicEntity GetEntityWithAI(this LogicContext context, int Id) {
        return ((Entitas.PrimaryEntityIndex<LogicEntity, int>)context.GetEntityIndex(Contexts.AI)).GetEntity(Id);
    }
}
