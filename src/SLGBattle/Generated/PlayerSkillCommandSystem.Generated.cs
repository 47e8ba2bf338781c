// Entitas generated code: the Logic context, its entities, matchers, component lookup and attribute: the part of the components in src/SLGBattle/PlayerSkillCommandSystem.cs, written as the Entitas code generator shapes it from the components in src/SLGBattle.
using System.Collections.Generic;
using Entitas;
using TrueSync;
using SLGGame.RefData;

public sealed partial class LogicContext : Entitas.Context<LogicEntity> {
}

public sealed partial class LogicEntity : Entitas.Entity {

    public global::SLGBattle.PlayerSkillCommandComponent playerSkillCommand { get { return (global::SLGBattle.PlayerSkillCommandComponent)GetComponent(LogicComponentsLookup.PlayerSkillCommand); } }
    public bool hasPlayerSkillCommand { get { return HasComponent(LogicComponentsLookup.PlayerSkillCommand); } }

    public void AddPlayerSkillCommand(global::SLGBattle.Comp newPlayerComp, global::SLGBattle.PlayerSkillInfo newSkillInfo) {
        var index = LogicComponentsLookup.PlayerSkillCommand;
        var component = (global::SLGBattle.PlayerSkillCommandComponent)CreateComponent(index, typeof(global::SLGBattle.PlayerSkillCommandComponent));
        component.PlayerComp = newPlayerComp;
        component.SkillInfo = newSkillInfo;
        AddComponent(index, component);
    }

    public void ReplacePlayerSkillCommand(global::SLGBattle.Comp newPlayerComp, global::SLGBattle.PlayerSkillInfo newSkillInfo) {
        var index = LogicComponentsLookup.PlayerSkillCommand;
        var component = (global::SLGBattle.PlayerSkillCommandComponent)CreateComponent(index, typeof(global::SLGBattle.PlayerSkillCommandComponent));
        component.PlayerComp = newPlayerComp;
        component.SkillInfo = newSkillInfo;
        ReplaceComponent(index, component);
    }

    public void RemovePlayerSkillCommand() {
        RemoveComponent(LogicComponentsLookup.PlayerSkillCommand);
    }
}

public sealed partial class LogicMatcher {

    static Entitas.IMatcher<LogicEntity> _matcherPlayerSkillCommand;

    public static Entitas.IMatcher<LogicEntity> PlayerSkillCommand {
        get {
            if (_matcherPlayerSkillCommand == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.PlayerSkillCommand);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherPlayerSkillCommand = matcher;
            }

            return _matcherPlayerSkillCommand;
        }
    }
}
