// Entitas generated code: the Logic context, its entities, matchers, component lookup and attribute, written as the Entitas code generator shapes it from the components in src/SLGBattle.
using Entitas;
using SLGBattle;
using SLGBattle.View;
using SLGGame.RefData;
using System.Collections.Generic;
using TrueSync;

public sealed class LogicAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {

    public LogicAttribute() : base("Logic") {
    }
}

public static class LogicComponentsLookup {

    public const int ActorDeadListener = 0;
    public const int ActorHierarchyListener = 1;
    public const int ActorHpListener = 2;
    public const int ActorSpListener = 3;
    public const int CityWallRemovedListener = 4;
    public const int HealListener = 5;
    public const int InformationListener = 6;
    public const int PositionListener = 7;
    public const int ActorDead = 8;
    public const int ActorHierarchy = 9;
    public const int ActorHp = 10;
    public const int ActorMark = 11;
    public const int ActorRangeType = 12;
    public const int ActorSp = 13;
    public const int ActorType = 14;
    public const int Attacktarget = 15;
    public const int CastSkillCommand = 16;
    public const int CityWall = 17;
    public const int DestroyComplete = 18;
    public const int Follow = 19;
    public const int ForceAttack = 20;
    public const int Heal = 21;
    public const int HPLimit = 22;
    public const int Information = 23;
    public const int Move = 24;
    public const int Mover = 25;
    public const int MoveTarget = 26;
    public const int NeedDestroy = 27;
    public const int Position = 28;
    public const int RVOMove = 29;
    public const int ShieldManage = 30;
    public const int SkillCooldown = 31;
    public const int SkillDamageAllInfo = 32;
    public const int SoundManage = 33;
    public const int Subordinate = 34;
    public const int Summoner = 35;
    public const int Time = 36;
    public const int Valocity = 37;
    public const int SoundManageListener = 38;
    public const int ValocityListener = 39;

    public const int TotalComponents = 40;

    public static readonly string[] componentNames = {
        "ActorDeadListener",
        "ActorHierarchyListener",
        "ActorHpListener",
        "ActorSpListener",
        "CityWallRemovedListener",
        "HealListener",
        "InformationListener",
        "PositionListener",
        "ActorDead",
        "ActorHierarchy",
        "ActorHp",
        "ActorMark",
        "ActorRangeType",
        "ActorSp",
        "ActorType",
        "Attacktarget",
        "CastSkillCommand",
        "CityWall",
        "DestroyComplete",
        "Follow",
        "ForceAttack",
        "Heal",
        "HPLimit",
        "Information",
        "Move",
        "Mover",
        "MoveTarget",
        "NeedDestroy",
        "Position",
        "RVOMove",
        "ShieldManage",
        "SkillCooldown",
        "SkillDamageAllInfo",
        "SoundManage",
        "Subordinate",
        "Summoner",
        "Time",
        "Valocity",
        "SoundManageListener",
        "ValocityListener",
    };

    public static readonly System.Type[] componentTypes = {
        typeof(global::ActorDeadListenerComponent),
        typeof(global::ActorHierarchyListenerComponent),
        typeof(global::ActorHpListenerComponent),
        typeof(global::ActorSpListenerComponent),
        typeof(global::CityWallRemovedListenerComponent),
        typeof(global::HealListenerComponent),
        typeof(global::InformationListenerComponent),
        typeof(global::PositionListenerComponent),
        typeof(global::SLGBattle.ActorDeadComponent),
        typeof(global::SLGBattle.ActorHierarchyComponent),
        typeof(global::SLGBattle.ActorHp),
        typeof(global::SLGBattle.ActorMarkComponent),
        typeof(global::SLGBattle.ActorRangeTypeComponent),
        typeof(global::SLGBattle.ActorSp),
        typeof(global::SLGBattle.ActorTypeComponent),
        typeof(global::SLGBattle.AttacktargetComponent),
        typeof(global::SLGBattle.CastSkillCommandComponent),
        typeof(global::SLGBattle.CityWallComponent),
        typeof(global::SLGBattle.DestroyCompleteComponent),
        typeof(global::SLGBattle.FollowComponent),
        typeof(global::SLGBattle.ForceAttackComponent),
        typeof(global::SLGBattle.HealComponent),
        typeof(global::SLGBattle.HPLimitComponent),
        typeof(global::SLGBattle.InformationComponent),
        typeof(global::SLGBattle.MoveComponent),
        typeof(global::SLGBattle.MoverComponent),
        typeof(global::SLGBattle.MoveTargetComponent),
        typeof(global::SLGBattle.NeedDestroyComponent),
        typeof(global::SLGBattle.PositionComponent),
        typeof(global::SLGBattle.RVOMoveComponent),
        typeof(global::SLGBattle.ShieldManageComponent),
        typeof(global::SLGBattle.SkillCooldownComponent),
        typeof(global::SLGBattle.SkillDamageAllInfoComponent),
        typeof(global::SLGBattle.SoundManageComponent),
        typeof(global::SLGBattle.SubordinateComponent),
        typeof(global::SLGBattle.SummonerComponent),
        typeof(global::SLGBattle.TimeComponent),
        typeof(global::SLGBattle.ValocityComponent),
        typeof(global::SoundManageListenerComponent),
        typeof(global::ValocityListenerComponent),
    };
}

public sealed partial class LogicContext : Entitas.Context<LogicEntity> {

    public LogicContext()
        : base(
            LogicComponentsLookup.TotalComponents,
            0,
            new Entitas.ContextInfo(
                "Logic",
                LogicComponentsLookup.componentNames,
                LogicComponentsLookup.componentTypes
            ),
            () => new LogicEntity()
        ) {
    }

    public LogicEntity actorHierarchyEntity { get { return GetGroup(LogicMatcher.ActorHierarchy).GetSingleEntity(); } }
    public global::SLGBattle.ActorHierarchyComponent actorHierarchy { get { return actorHierarchyEntity.actorHierarchy; } }
    public bool hasActorHierarchy { get { return actorHierarchyEntity != null; } }

    public LogicEntity SetActorHierarchy(uint newHeroInstanceId, int newLayer) {
        if (hasActorHierarchy) {
            throw new Entitas.EntitasException("Could not set ActorHierarchy!\n" + this + " already has an entity with ActorHierarchyComponent!",
                "You should check if the context already has a actorHierarchyEntity before setting it or use context.ReplaceActorHierarchy().");
        }
        var entity = CreateEntity();
        entity.AddActorHierarchy(newHeroInstanceId, newLayer);
        return entity;
    }

    public void ReplaceActorHierarchy(uint newHeroInstanceId, int newLayer) {
        var entity = actorHierarchyEntity;
        if (entity == null) {
            entity = SetActorHierarchy(newHeroInstanceId, newLayer);
        } else {
            entity.ReplaceActorHierarchy(newHeroInstanceId, newLayer);
        }
    }

    public void RemoveActorHierarchy() {
        actorHierarchyEntity.Destroy();
    }

    public LogicEntity cityWallEntity { get { return GetGroup(LogicMatcher.CityWall).GetSingleEntity(); } }
    public global::SLGBattle.CityWallComponent cityWall { get { return cityWallEntity.cityWall; } }
    public bool hasCityWall { get { return cityWallEntity != null; } }

    public LogicEntity SetCityWall(bool newHasCityWallActor) {
        if (hasCityWall) {
            throw new Entitas.EntitasException("Could not set CityWall!\n" + this + " already has an entity with CityWallComponent!",
                "You should check if the context already has a cityWallEntity before setting it or use context.ReplaceCityWall().");
        }
        var entity = CreateEntity();
        entity.AddCityWall(newHasCityWallActor);
        return entity;
    }

    public void ReplaceCityWall(bool newHasCityWallActor) {
        var entity = cityWallEntity;
        if (entity == null) {
            entity = SetCityWall(newHasCityWallActor);
        } else {
            entity.ReplaceCityWall(newHasCityWallActor);
        }
    }

    public void RemoveCityWall() {
        cityWallEntity.Destroy();
    }

    public LogicEntity skillDamageAllInfoEntity { get { return GetGroup(LogicMatcher.SkillDamageAllInfo).GetSingleEntity(); } }
    public global::SLGBattle.SkillDamageAllInfoComponent skillDamageAllInfo { get { return skillDamageAllInfoEntity.skillDamageAllInfo; } }
    public bool hasSkillDamageAllInfo { get { return skillDamageAllInfoEntity != null; } }

    public LogicEntity SetSkillDamageAllInfo(Dictionary<uint, SkillDamageInfo> newDicSkillDamageAllInfo) {
        if (hasSkillDamageAllInfo) {
            throw new Entitas.EntitasException("Could not set SkillDamageAllInfo!\n" + this + " already has an entity with SkillDamageAllInfoComponent!",
                "You should check if the context already has a skillDamageAllInfoEntity before setting it or use context.ReplaceSkillDamageAllInfo().");
        }
        var entity = CreateEntity();
        entity.AddSkillDamageAllInfo(newDicSkillDamageAllInfo);
        return entity;
    }

    public void ReplaceSkillDamageAllInfo(Dictionary<uint, SkillDamageInfo> newDicSkillDamageAllInfo) {
        var entity = skillDamageAllInfoEntity;
        if (entity == null) {
            entity = SetSkillDamageAllInfo(newDicSkillDamageAllInfo);
        } else {
            entity.ReplaceSkillDamageAllInfo(newDicSkillDamageAllInfo);
        }
    }

    public void RemoveSkillDamageAllInfo() {
        skillDamageAllInfoEntity.Destroy();
    }

    public LogicEntity soundManageEntity { get { return GetGroup(LogicMatcher.SoundManage).GetSingleEntity(); } }
    public global::SLGBattle.SoundManageComponent soundManage { get { return soundManageEntity.soundManage; } }
    public bool hasSoundManage { get { return soundManageEntity != null; } }

    public LogicEntity SetSoundManage(List<int> newPlaySoundID) {
        if (hasSoundManage) {
            throw new Entitas.EntitasException("Could not set SoundManage!\n" + this + " already has an entity with SoundManageComponent!",
                "You should check if the context already has a soundManageEntity before setting it or use context.ReplaceSoundManage().");
        }
        var entity = CreateEntity();
        entity.AddSoundManage(newPlaySoundID);
        return entity;
    }

    public void ReplaceSoundManage(List<int> newPlaySoundID) {
        var entity = soundManageEntity;
        if (entity == null) {
            entity = SetSoundManage(newPlaySoundID);
        } else {
            entity.ReplaceSoundManage(newPlaySoundID);
        }
    }

    public void RemoveSoundManage() {
        soundManageEntity.Destroy();
    }

    public LogicEntity timeEntity { get { return GetGroup(LogicMatcher.Time).GetSingleEntity(); } }
    public global::SLGBattle.TimeComponent time { get { return timeEntity.time; } }
    public bool hasTime { get { return timeEntity != null; } }

    public LogicEntity SetTime(FP newBattleStartTime, FP newRealTime, FP newTime, FP newDeltaTime, bool newSimulation, FP newFrameCount, FP newBattleMaxDuration) {
        if (hasTime) {
            throw new Entitas.EntitasException("Could not set Time!\n" + this + " already has an entity with TimeComponent!",
                "You should check if the context already has a timeEntity before setting it or use context.ReplaceTime().");
        }
        var entity = CreateEntity();
        entity.AddTime(newBattleStartTime, newRealTime, newTime, newDeltaTime, newSimulation, newFrameCount, newBattleMaxDuration);
        return entity;
    }

    public void ReplaceTime(FP newBattleStartTime, FP newRealTime, FP newTime, FP newDeltaTime, bool newSimulation, FP newFrameCount, FP newBattleMaxDuration) {
        var entity = timeEntity;
        if (entity == null) {
            entity = SetTime(newBattleStartTime, newRealTime, newTime, newDeltaTime, newSimulation, newFrameCount, newBattleMaxDuration);
        } else {
            entity.ReplaceTime(newBattleStartTime, newRealTime, newTime, newDeltaTime, newSimulation, newFrameCount, newBattleMaxDuration);
        }
    }

    public void RemoveTime() {
        timeEntity.Destroy();
    }
}

public sealed partial class LogicEntity : Entitas.Entity {

    public global::ActorDeadListenerComponent actorDeadListener { get { return (global::ActorDeadListenerComponent)GetComponent(LogicComponentsLookup.ActorDeadListener); } }
    public bool hasActorDeadListener { get { return HasComponent(LogicComponentsLookup.ActorDeadListener); } }

    public void AddActorDeadListener(System.Collections.Generic.List<IActorDeadListener> newValue) {
        var index = LogicComponentsLookup.ActorDeadListener;
        var component = (global::ActorDeadListenerComponent)CreateComponent(index, typeof(global::ActorDeadListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceActorDeadListener(System.Collections.Generic.List<IActorDeadListener> newValue) {
        var index = LogicComponentsLookup.ActorDeadListener;
        var component = (global::ActorDeadListenerComponent)CreateComponent(index, typeof(global::ActorDeadListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveActorDeadListener() {
        RemoveComponent(LogicComponentsLookup.ActorDeadListener);
    }

    public global::ActorHierarchyListenerComponent actorHierarchyListener { get { return (global::ActorHierarchyListenerComponent)GetComponent(LogicComponentsLookup.ActorHierarchyListener); } }
    public bool hasActorHierarchyListener { get { return HasComponent(LogicComponentsLookup.ActorHierarchyListener); } }

    public void AddActorHierarchyListener(System.Collections.Generic.List<IActorHierarchyListener> newValue) {
        var index = LogicComponentsLookup.ActorHierarchyListener;
        var component = (global::ActorHierarchyListenerComponent)CreateComponent(index, typeof(global::ActorHierarchyListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceActorHierarchyListener(System.Collections.Generic.List<IActorHierarchyListener> newValue) {
        var index = LogicComponentsLookup.ActorHierarchyListener;
        var component = (global::ActorHierarchyListenerComponent)CreateComponent(index, typeof(global::ActorHierarchyListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveActorHierarchyListener() {
        RemoveComponent(LogicComponentsLookup.ActorHierarchyListener);
    }

    public global::ActorHpListenerComponent actorHpListener { get { return (global::ActorHpListenerComponent)GetComponent(LogicComponentsLookup.ActorHpListener); } }
    public bool hasActorHpListener { get { return HasComponent(LogicComponentsLookup.ActorHpListener); } }

    public void AddActorHpListener(System.Collections.Generic.List<IActorHpListener> newValue) {
        var index = LogicComponentsLookup.ActorHpListener;
        var component = (global::ActorHpListenerComponent)CreateComponent(index, typeof(global::ActorHpListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceActorHpListener(System.Collections.Generic.List<IActorHpListener> newValue) {
        var index = LogicComponentsLookup.ActorHpListener;
        var component = (global::ActorHpListenerComponent)CreateComponent(index, typeof(global::ActorHpListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveActorHpListener() {
        RemoveComponent(LogicComponentsLookup.ActorHpListener);
    }

    public global::ActorSpListenerComponent actorSpListener { get { return (global::ActorSpListenerComponent)GetComponent(LogicComponentsLookup.ActorSpListener); } }
    public bool hasActorSpListener { get { return HasComponent(LogicComponentsLookup.ActorSpListener); } }

    public void AddActorSpListener(System.Collections.Generic.List<IActorSpListener> newValue) {
        var index = LogicComponentsLookup.ActorSpListener;
        var component = (global::ActorSpListenerComponent)CreateComponent(index, typeof(global::ActorSpListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceActorSpListener(System.Collections.Generic.List<IActorSpListener> newValue) {
        var index = LogicComponentsLookup.ActorSpListener;
        var component = (global::ActorSpListenerComponent)CreateComponent(index, typeof(global::ActorSpListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveActorSpListener() {
        RemoveComponent(LogicComponentsLookup.ActorSpListener);
    }

    public global::CityWallRemovedListenerComponent cityWallRemovedListener { get { return (global::CityWallRemovedListenerComponent)GetComponent(LogicComponentsLookup.CityWallRemovedListener); } }
    public bool hasCityWallRemovedListener { get { return HasComponent(LogicComponentsLookup.CityWallRemovedListener); } }

    public void AddCityWallRemovedListener(System.Collections.Generic.List<ICityWallRemovedListener> newValue) {
        var index = LogicComponentsLookup.CityWallRemovedListener;
        var component = (global::CityWallRemovedListenerComponent)CreateComponent(index, typeof(global::CityWallRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceCityWallRemovedListener(System.Collections.Generic.List<ICityWallRemovedListener> newValue) {
        var index = LogicComponentsLookup.CityWallRemovedListener;
        var component = (global::CityWallRemovedListenerComponent)CreateComponent(index, typeof(global::CityWallRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveCityWallRemovedListener() {
        RemoveComponent(LogicComponentsLookup.CityWallRemovedListener);
    }

    public global::HealListenerComponent healListener { get { return (global::HealListenerComponent)GetComponent(LogicComponentsLookup.HealListener); } }
    public bool hasHealListener { get { return HasComponent(LogicComponentsLookup.HealListener); } }

    public void AddHealListener(System.Collections.Generic.List<IHealListener> newValue) {
        var index = LogicComponentsLookup.HealListener;
        var component = (global::HealListenerComponent)CreateComponent(index, typeof(global::HealListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceHealListener(System.Collections.Generic.List<IHealListener> newValue) {
        var index = LogicComponentsLookup.HealListener;
        var component = (global::HealListenerComponent)CreateComponent(index, typeof(global::HealListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveHealListener() {
        RemoveComponent(LogicComponentsLookup.HealListener);
    }

    public global::InformationListenerComponent informationListener { get { return (global::InformationListenerComponent)GetComponent(LogicComponentsLookup.InformationListener); } }
    public bool hasInformationListener { get { return HasComponent(LogicComponentsLookup.InformationListener); } }

    public void AddInformationListener(System.Collections.Generic.List<IInformationListener> newValue) {
        var index = LogicComponentsLookup.InformationListener;
        var component = (global::InformationListenerComponent)CreateComponent(index, typeof(global::InformationListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceInformationListener(System.Collections.Generic.List<IInformationListener> newValue) {
        var index = LogicComponentsLookup.InformationListener;
        var component = (global::InformationListenerComponent)CreateComponent(index, typeof(global::InformationListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveInformationListener() {
        RemoveComponent(LogicComponentsLookup.InformationListener);
    }

    public global::PositionListenerComponent positionListener { get { return (global::PositionListenerComponent)GetComponent(LogicComponentsLookup.PositionListener); } }
    public bool hasPositionListener { get { return HasComponent(LogicComponentsLookup.PositionListener); } }

    public void AddPositionListener(System.Collections.Generic.List<IPositionListener> newValue) {
        var index = LogicComponentsLookup.PositionListener;
        var component = (global::PositionListenerComponent)CreateComponent(index, typeof(global::PositionListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePositionListener(System.Collections.Generic.List<IPositionListener> newValue) {
        var index = LogicComponentsLookup.PositionListener;
        var component = (global::PositionListenerComponent)CreateComponent(index, typeof(global::PositionListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePositionListener() {
        RemoveComponent(LogicComponentsLookup.PositionListener);
    }

    static readonly global::SLGBattle.ActorDeadComponent actorDeadComponent = new global::SLGBattle.ActorDeadComponent();

    public bool isActorDead {
        get { return HasComponent(LogicComponentsLookup.ActorDead); }
        set {
            if (value != isActorDead) {
                var index = LogicComponentsLookup.ActorDead;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : actorDeadComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public global::SLGBattle.ActorHierarchyComponent actorHierarchy { get { return (global::SLGBattle.ActorHierarchyComponent)GetComponent(LogicComponentsLookup.ActorHierarchy); } }
    public bool hasActorHierarchy { get { return HasComponent(LogicComponentsLookup.ActorHierarchy); } }

    public void AddActorHierarchy(uint newHeroInstanceId, int newLayer) {
        var index = LogicComponentsLookup.ActorHierarchy;
        var component = (global::SLGBattle.ActorHierarchyComponent)CreateComponent(index, typeof(global::SLGBattle.ActorHierarchyComponent));
        component.HeroInstanceId = newHeroInstanceId;
        component.Layer = newLayer;
        AddComponent(index, component);
    }

    public void ReplaceActorHierarchy(uint newHeroInstanceId, int newLayer) {
        var index = LogicComponentsLookup.ActorHierarchy;
        var component = (global::SLGBattle.ActorHierarchyComponent)CreateComponent(index, typeof(global::SLGBattle.ActorHierarchyComponent));
        component.HeroInstanceId = newHeroInstanceId;
        component.Layer = newLayer;
        ReplaceComponent(index, component);
    }

    public void RemoveActorHierarchy() {
        RemoveComponent(LogicComponentsLookup.ActorHierarchy);
    }

    public global::SLGBattle.ActorHp actorHp { get { return (global::SLGBattle.ActorHp)GetComponent(LogicComponentsLookup.ActorHp); } }
    public bool hasActorHp { get { return HasComponent(LogicComponentsLookup.ActorHp); } }

    public void AddActorHp(FP newHp) {
        var index = LogicComponentsLookup.ActorHp;
        var component = (global::SLGBattle.ActorHp)CreateComponent(index, typeof(global::SLGBattle.ActorHp));
        component.Hp = newHp;
        AddComponent(index, component);
    }

    public void ReplaceActorHp(FP newHp) {
        var index = LogicComponentsLookup.ActorHp;
        var component = (global::SLGBattle.ActorHp)CreateComponent(index, typeof(global::SLGBattle.ActorHp));
        component.Hp = newHp;
        ReplaceComponent(index, component);
    }

    public void RemoveActorHp() {
        RemoveComponent(LogicComponentsLookup.ActorHp);
    }

    public global::SLGBattle.ActorMarkComponent actorMark { get { return (global::SLGBattle.ActorMarkComponent)GetComponent(LogicComponentsLookup.ActorMark); } }
    public bool hasActorMark { get { return HasComponent(LogicComponentsLookup.ActorMark); } }

    public void AddActorMark(int newValue) {
        var index = LogicComponentsLookup.ActorMark;
        var component = (global::SLGBattle.ActorMarkComponent)CreateComponent(index, typeof(global::SLGBattle.ActorMarkComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceActorMark(int newValue) {
        var index = LogicComponentsLookup.ActorMark;
        var component = (global::SLGBattle.ActorMarkComponent)CreateComponent(index, typeof(global::SLGBattle.ActorMarkComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveActorMark() {
        RemoveComponent(LogicComponentsLookup.ActorMark);
    }

    public global::SLGBattle.ActorRangeTypeComponent actorRangeType { get { return (global::SLGBattle.ActorRangeTypeComponent)GetComponent(LogicComponentsLookup.ActorRangeType); } }
    public bool hasActorRangeType { get { return HasComponent(LogicComponentsLookup.ActorRangeType); } }

    public void AddActorRangeType(int newValue) {
        var index = LogicComponentsLookup.ActorRangeType;
        var component = (global::SLGBattle.ActorRangeTypeComponent)CreateComponent(index, typeof(global::SLGBattle.ActorRangeTypeComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceActorRangeType(int newValue) {
        var index = LogicComponentsLookup.ActorRangeType;
        var component = (global::SLGBattle.ActorRangeTypeComponent)CreateComponent(index, typeof(global::SLGBattle.ActorRangeTypeComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveActorRangeType() {
        RemoveComponent(LogicComponentsLookup.ActorRangeType);
    }

    public global::SLGBattle.ActorSp actorSp { get { return (global::SLGBattle.ActorSp)GetComponent(LogicComponentsLookup.ActorSp); } }
    public bool hasActorSp { get { return HasComponent(LogicComponentsLookup.ActorSp); } }

    public void AddActorSp(FP newSp) {
        var index = LogicComponentsLookup.ActorSp;
        var component = (global::SLGBattle.ActorSp)CreateComponent(index, typeof(global::SLGBattle.ActorSp));
        component.Sp = newSp;
        AddComponent(index, component);
    }

    public void ReplaceActorSp(FP newSp) {
        var index = LogicComponentsLookup.ActorSp;
        var component = (global::SLGBattle.ActorSp)CreateComponent(index, typeof(global::SLGBattle.ActorSp));
        component.Sp = newSp;
        ReplaceComponent(index, component);
    }

    public void RemoveActorSp() {
        RemoveComponent(LogicComponentsLookup.ActorSp);
    }

    public global::SLGBattle.ActorTypeComponent actorType { get { return (global::SLGBattle.ActorTypeComponent)GetComponent(LogicComponentsLookup.ActorType); } }
    public bool hasActorType { get { return HasComponent(LogicComponentsLookup.ActorType); } }

    public void AddActorType(EnumActorType newValue) {
        var index = LogicComponentsLookup.ActorType;
        var component = (global::SLGBattle.ActorTypeComponent)CreateComponent(index, typeof(global::SLGBattle.ActorTypeComponent));
        component.Value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceActorType(EnumActorType newValue) {
        var index = LogicComponentsLookup.ActorType;
        var component = (global::SLGBattle.ActorTypeComponent)CreateComponent(index, typeof(global::SLGBattle.ActorTypeComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveActorType() {
        RemoveComponent(LogicComponentsLookup.ActorType);
    }

    public global::SLGBattle.AttacktargetComponent attacktarget { get { return (global::SLGBattle.AttacktargetComponent)GetComponent(LogicComponentsLookup.Attacktarget); } }
    public bool hasAttacktarget { get { return HasComponent(LogicComponentsLookup.Attacktarget); } }

    public void AddAttacktarget(uint newAttackTargetId) {
        var index = LogicComponentsLookup.Attacktarget;
        var component = (global::SLGBattle.AttacktargetComponent)CreateComponent(index, typeof(global::SLGBattle.AttacktargetComponent));
        component.AttackTargetId = newAttackTargetId;
        AddComponent(index, component);
    }

    public void ReplaceAttacktarget(uint newAttackTargetId) {
        var index = LogicComponentsLookup.Attacktarget;
        var component = (global::SLGBattle.AttacktargetComponent)CreateComponent(index, typeof(global::SLGBattle.AttacktargetComponent));
        component.AttackTargetId = newAttackTargetId;
        ReplaceComponent(index, component);
    }

    public void RemoveAttacktarget() {
        RemoveComponent(LogicComponentsLookup.Attacktarget);
    }

    public global::SLGBattle.CastSkillCommandComponent castSkillCommand { get { return (global::SLGBattle.CastSkillCommandComponent)GetComponent(LogicComponentsLookup.CastSkillCommand); } }
    public bool hasCastSkillCommand { get { return HasComponent(LogicComponentsLookup.CastSkillCommand); } }

    public void AddCastSkillCommand(uint newActorInstanceId, int newSkillId) {
        var index = LogicComponentsLookup.CastSkillCommand;
        var component = (global::SLGBattle.CastSkillCommandComponent)CreateComponent(index, typeof(global::SLGBattle.CastSkillCommandComponent));
        component.ActorInstanceId = newActorInstanceId;
        component.SkillId = newSkillId;
        AddComponent(index, component);
    }

    public void ReplaceCastSkillCommand(uint newActorInstanceId, int newSkillId) {
        var index = LogicComponentsLookup.CastSkillCommand;
        var component = (global::SLGBattle.CastSkillCommandComponent)CreateComponent(index, typeof(global::SLGBattle.CastSkillCommandComponent));
        component.ActorInstanceId = newActorInstanceId;
        component.SkillId = newSkillId;
        ReplaceComponent(index, component);
    }

    public void RemoveCastSkillCommand() {
        RemoveComponent(LogicComponentsLookup.CastSkillCommand);
    }

    public global::SLGBattle.CityWallComponent cityWall { get { return (global::SLGBattle.CityWallComponent)GetComponent(LogicComponentsLookup.CityWall); } }
    public bool hasCityWall { get { return HasComponent(LogicComponentsLookup.CityWall); } }

    public void AddCityWall(bool newHasCityWallActor) {
        var index = LogicComponentsLookup.CityWall;
        var component = (global::SLGBattle.CityWallComponent)CreateComponent(index, typeof(global::SLGBattle.CityWallComponent));
        component.HasCityWallActor = newHasCityWallActor;
        AddComponent(index, component);
    }

    public void ReplaceCityWall(bool newHasCityWallActor) {
        var index = LogicComponentsLookup.CityWall;
        var component = (global::SLGBattle.CityWallComponent)CreateComponent(index, typeof(global::SLGBattle.CityWallComponent));
        component.HasCityWallActor = newHasCityWallActor;
        ReplaceComponent(index, component);
    }

    public void RemoveCityWall() {
        RemoveComponent(LogicComponentsLookup.CityWall);
    }

    static readonly global::SLGBattle.DestroyCompleteComponent destroyCompleteComponent = new global::SLGBattle.DestroyCompleteComponent();

    public bool isDestroyComplete {
        get { return HasComponent(LogicComponentsLookup.DestroyComplete); }
        set {
            if (value != isDestroyComplete) {
                var index = LogicComponentsLookup.DestroyComplete;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : destroyCompleteComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public global::SLGBattle.FollowComponent follow { get { return (global::SLGBattle.FollowComponent)GetComponent(LogicComponentsLookup.Follow); } }
    public bool hasFollow { get { return HasComponent(LogicComponentsLookup.Follow); } }

    public void AddFollow(uint newFollowId, FP newFollowPosZ) {
        var index = LogicComponentsLookup.Follow;
        var component = (global::SLGBattle.FollowComponent)CreateComponent(index, typeof(global::SLGBattle.FollowComponent));
        component.FollowId = newFollowId;
        component.FollowPosZ = newFollowPosZ;
        AddComponent(index, component);
    }

    public void ReplaceFollow(uint newFollowId, FP newFollowPosZ) {
        var index = LogicComponentsLookup.Follow;
        var component = (global::SLGBattle.FollowComponent)CreateComponent(index, typeof(global::SLGBattle.FollowComponent));
        component.FollowId = newFollowId;
        component.FollowPosZ = newFollowPosZ;
        ReplaceComponent(index, component);
    }

    public void RemoveFollow() {
        RemoveComponent(LogicComponentsLookup.Follow);
    }

    static readonly global::SLGBattle.ForceAttackComponent forceAttackComponent = new global::SLGBattle.ForceAttackComponent();

    public bool isForceAttack {
        get { return HasComponent(LogicComponentsLookup.ForceAttack); }
        set {
            if (value != isForceAttack) {
                var index = LogicComponentsLookup.ForceAttack;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : forceAttackComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public global::SLGBattle.HealComponent heal { get { return (global::SLGBattle.HealComponent)GetComponent(LogicComponentsLookup.Heal); } }
    public bool hasHeal { get { return HasComponent(LogicComponentsLookup.Heal); } }

    public void AddHeal(FP newHealValue, int newSkillID, uint newAttackInstanceId, uint newInjuredInstanceId, BRIDAVEXSpecialHurtTipType newHurtTipType, bool newIsCastSkill) {
        var index = LogicComponentsLookup.Heal;
        var component = (global::SLGBattle.HealComponent)CreateComponent(index, typeof(global::SLGBattle.HealComponent));
        component.HealValue = newHealValue;
        component.SkillID = newSkillID;
        component.AttackInstanceId = newAttackInstanceId;
        component.InjuredInstanceId = newInjuredInstanceId;
        component.HurtTipType = newHurtTipType;
        component.IsCastSkill = newIsCastSkill;
        AddComponent(index, component);
    }

    public void ReplaceHeal(FP newHealValue, int newSkillID, uint newAttackInstanceId, uint newInjuredInstanceId, BRIDAVEXSpecialHurtTipType newHurtTipType, bool newIsCastSkill) {
        var index = LogicComponentsLookup.Heal;
        var component = (global::SLGBattle.HealComponent)CreateComponent(index, typeof(global::SLGBattle.HealComponent));
        component.HealValue = newHealValue;
        component.SkillID = newSkillID;
        component.AttackInstanceId = newAttackInstanceId;
        component.InjuredInstanceId = newInjuredInstanceId;
        component.HurtTipType = newHurtTipType;
        component.IsCastSkill = newIsCastSkill;
        ReplaceComponent(index, component);
    }

    public void RemoveHeal() {
        RemoveComponent(LogicComponentsLookup.Heal);
    }

    public global::SLGBattle.HPLimitComponent hPLimit { get { return (global::SLGBattle.HPLimitComponent)GetComponent(LogicComponentsLookup.HPLimit); } }
    public bool hasHPLimit { get { return HasComponent(LogicComponentsLookup.HPLimit); } }

    public void AddHPLimit(FP newCurLimit) {
        var index = LogicComponentsLookup.HPLimit;
        var component = (global::SLGBattle.HPLimitComponent)CreateComponent(index, typeof(global::SLGBattle.HPLimitComponent));
        component.CurLimit = newCurLimit;
        AddComponent(index, component);
    }

    public void ReplaceHPLimit(FP newCurLimit) {
        var index = LogicComponentsLookup.HPLimit;
        var component = (global::SLGBattle.HPLimitComponent)CreateComponent(index, typeof(global::SLGBattle.HPLimitComponent));
        component.CurLimit = newCurLimit;
        ReplaceComponent(index, component);
    }

    public void RemoveHPLimit() {
        RemoveComponent(LogicComponentsLookup.HPLimit);
    }

    public global::SLGBattle.InformationComponent information { get { return (global::SLGBattle.InformationComponent)GetComponent(LogicComponentsLookup.Information); } }
    public bool hasInformation { get { return HasComponent(LogicComponentsLookup.Information); } }

    public void AddInformation(uint newInstanceId, float newRemainingHP, float newWoundedHP, float newBekilledHP) {
        var index = LogicComponentsLookup.Information;
        var component = (global::SLGBattle.InformationComponent)CreateComponent(index, typeof(global::SLGBattle.InformationComponent));
        component.InstanceId = newInstanceId;
        component.RemainingHP = newRemainingHP;
        component.WoundedHP = newWoundedHP;
        component.BekilledHP = newBekilledHP;
        AddComponent(index, component);
    }

    public void ReplaceInformation(uint newInstanceId, float newRemainingHP, float newWoundedHP, float newBekilledHP) {
        var index = LogicComponentsLookup.Information;
        var component = (global::SLGBattle.InformationComponent)CreateComponent(index, typeof(global::SLGBattle.InformationComponent));
        component.InstanceId = newInstanceId;
        component.RemainingHP = newRemainingHP;
        component.WoundedHP = newWoundedHP;
        component.BekilledHP = newBekilledHP;
        ReplaceComponent(index, component);
    }

    public void RemoveInformation() {
        RemoveComponent(LogicComponentsLookup.Information);
    }

    public global::SLGBattle.MoveComponent move { get { return (global::SLGBattle.MoveComponent)GetComponent(LogicComponentsLookup.Move); } }
    public bool hasMove { get { return HasComponent(LogicComponentsLookup.Move); } }

    public void AddMove(TSVector2 newBegin, TSVector2 newTarget) {
        var index = LogicComponentsLookup.Move;
        var component = (global::SLGBattle.MoveComponent)CreateComponent(index, typeof(global::SLGBattle.MoveComponent));
        component.Begin = newBegin;
        component.Target = newTarget;
        AddComponent(index, component);
    }

    public void ReplaceMove(TSVector2 newBegin, TSVector2 newTarget) {
        var index = LogicComponentsLookup.Move;
        var component = (global::SLGBattle.MoveComponent)CreateComponent(index, typeof(global::SLGBattle.MoveComponent));
        component.Begin = newBegin;
        component.Target = newTarget;
        ReplaceComponent(index, component);
    }

    public void RemoveMove() {
        RemoveComponent(LogicComponentsLookup.Move);
    }

    static readonly global::SLGBattle.MoverComponent moverComponent = new global::SLGBattle.MoverComponent();

    public bool isMover {
        get { return HasComponent(LogicComponentsLookup.Mover); }
        set {
            if (value != isMover) {
                var index = LogicComponentsLookup.Mover;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : moverComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public global::SLGBattle.MoveTargetComponent moveTarget { get { return (global::SLGBattle.MoveTargetComponent)GetComponent(LogicComponentsLookup.MoveTarget); } }
    public bool hasMoveTarget { get { return HasComponent(LogicComponentsLookup.MoveTarget); } }

    public void AddMoveTarget(uint newBeginID, uint newTargetID, FP newKeepDis) {
        var index = LogicComponentsLookup.MoveTarget;
        var component = (global::SLGBattle.MoveTargetComponent)CreateComponent(index, typeof(global::SLGBattle.MoveTargetComponent));
        component.BeginID = newBeginID;
        component.TargetID = newTargetID;
        component.KeepDis = newKeepDis;
        AddComponent(index, component);
    }

    public void ReplaceMoveTarget(uint newBeginID, uint newTargetID, FP newKeepDis) {
        var index = LogicComponentsLookup.MoveTarget;
        var component = (global::SLGBattle.MoveTargetComponent)CreateComponent(index, typeof(global::SLGBattle.MoveTargetComponent));
        component.BeginID = newBeginID;
        component.TargetID = newTargetID;
        component.KeepDis = newKeepDis;
        ReplaceComponent(index, component);
    }

    public void RemoveMoveTarget() {
        RemoveComponent(LogicComponentsLookup.MoveTarget);
    }

    public global::SLGBattle.NeedDestroyComponent needDestroy { get { return (global::SLGBattle.NeedDestroyComponent)GetComponent(LogicComponentsLookup.NeedDestroy); } }
    public bool hasNeedDestroy { get { return HasComponent(LogicComponentsLookup.NeedDestroy); } }

    public void AddNeedDestroy(FP newDelayTime) {
        var index = LogicComponentsLookup.NeedDestroy;
        var component = (global::SLGBattle.NeedDestroyComponent)CreateComponent(index, typeof(global::SLGBattle.NeedDestroyComponent));
        component.DelayTime = newDelayTime;
        AddComponent(index, component);
    }

    public void ReplaceNeedDestroy(FP newDelayTime) {
        var index = LogicComponentsLookup.NeedDestroy;
        var component = (global::SLGBattle.NeedDestroyComponent)CreateComponent(index, typeof(global::SLGBattle.NeedDestroyComponent));
        component.DelayTime = newDelayTime;
        ReplaceComponent(index, component);
    }

    public void RemoveNeedDestroy() {
        RemoveComponent(LogicComponentsLookup.NeedDestroy);
    }

    public global::SLGBattle.PositionComponent position { get { return (global::SLGBattle.PositionComponent)GetComponent(LogicComponentsLookup.Position); } }
    public bool hasPosition { get { return HasComponent(LogicComponentsLookup.Position); } }

    public void AddPosition(TSVector2 newValue, TSVector newPosV3, TSVector2 newOldValue) {
        var index = LogicComponentsLookup.Position;
        var component = (global::SLGBattle.PositionComponent)CreateComponent(index, typeof(global::SLGBattle.PositionComponent));
        component.value = newValue;
        component.PosV3 = newPosV3;
        component.OldValue = newOldValue;
        AddComponent(index, component);
    }

    public void ReplacePosition(TSVector2 newValue, TSVector newPosV3, TSVector2 newOldValue) {
        var index = LogicComponentsLookup.Position;
        var component = (global::SLGBattle.PositionComponent)CreateComponent(index, typeof(global::SLGBattle.PositionComponent));
        component.value = newValue;
        component.PosV3 = newPosV3;
        component.OldValue = newOldValue;
        ReplaceComponent(index, component);
    }

    public void RemovePosition() {
        RemoveComponent(LogicComponentsLookup.Position);
    }

    public global::SLGBattle.RVOMoveComponent rVOMove { get { return (global::SLGBattle.RVOMoveComponent)GetComponent(LogicComponentsLookup.RVOMove); } }
    public bool hasRVOMove { get { return HasComponent(LogicComponentsLookup.RVOMove); } }

    public void AddRVOMove(uint newBeginID, uint newTargetID, FP newKeepDis) {
        var index = LogicComponentsLookup.RVOMove;
        var component = (global::SLGBattle.RVOMoveComponent)CreateComponent(index, typeof(global::SLGBattle.RVOMoveComponent));
        component.BeginID = newBeginID;
        component.TargetID = newTargetID;
        component.KeepDis = newKeepDis;
        AddComponent(index, component);
    }

    public void ReplaceRVOMove(uint newBeginID, uint newTargetID, FP newKeepDis) {
        var index = LogicComponentsLookup.RVOMove;
        var component = (global::SLGBattle.RVOMoveComponent)CreateComponent(index, typeof(global::SLGBattle.RVOMoveComponent));
        component.BeginID = newBeginID;
        component.TargetID = newTargetID;
        component.KeepDis = newKeepDis;
        ReplaceComponent(index, component);
    }

    public void RemoveRVOMove() {
        RemoveComponent(LogicComponentsLookup.RVOMove);
    }

    public global::SLGBattle.ShieldManageComponent shieldManage { get { return (global::SLGBattle.ShieldManageComponent)GetComponent(LogicComponentsLookup.ShieldManage); } }
    public bool hasShieldManage { get { return HasComponent(LogicComponentsLookup.ShieldManage); } }

    public void AddShieldManage(uint newHeroInstanceId, List<ShieldInfo> newShieldInfoList) {
        var index = LogicComponentsLookup.ShieldManage;
        var component = (global::SLGBattle.ShieldManageComponent)CreateComponent(index, typeof(global::SLGBattle.ShieldManageComponent));
        component.HeroInstanceId = newHeroInstanceId;
        component.ShieldInfoList = newShieldInfoList;
        AddComponent(index, component);
    }

    public void ReplaceShieldManage(uint newHeroInstanceId, List<ShieldInfo> newShieldInfoList) {
        var index = LogicComponentsLookup.ShieldManage;
        var component = (global::SLGBattle.ShieldManageComponent)CreateComponent(index, typeof(global::SLGBattle.ShieldManageComponent));
        component.HeroInstanceId = newHeroInstanceId;
        component.ShieldInfoList = newShieldInfoList;
        ReplaceComponent(index, component);
    }

    public void RemoveShieldManage() {
        RemoveComponent(LogicComponentsLookup.ShieldManage);
    }

    public global::SLGBattle.SkillCooldownComponent skillCooldown { get { return (global::SLGBattle.SkillCooldownComponent)GetComponent(LogicComponentsLookup.SkillCooldown); } }
    public bool hasSkillCooldown { get { return HasComponent(LogicComponentsLookup.SkillCooldown); } }

    public void AddSkillCooldown(List<SkillCooldown> newCooldownData) {
        var index = LogicComponentsLookup.SkillCooldown;
        var component = (global::SLGBattle.SkillCooldownComponent)CreateComponent(index, typeof(global::SLGBattle.SkillCooldownComponent));
        component.CooldownData = newCooldownData;
        AddComponent(index, component);
    }

    public void ReplaceSkillCooldown(List<SkillCooldown> newCooldownData) {
        var index = LogicComponentsLookup.SkillCooldown;
        var component = (global::SLGBattle.SkillCooldownComponent)CreateComponent(index, typeof(global::SLGBattle.SkillCooldownComponent));
        component.CooldownData = newCooldownData;
        ReplaceComponent(index, component);
    }

    public void RemoveSkillCooldown() {
        RemoveComponent(LogicComponentsLookup.SkillCooldown);
    }

    public global::SLGBattle.SkillDamageAllInfoComponent skillDamageAllInfo { get { return (global::SLGBattle.SkillDamageAllInfoComponent)GetComponent(LogicComponentsLookup.SkillDamageAllInfo); } }
    public bool hasSkillDamageAllInfo { get { return HasComponent(LogicComponentsLookup.SkillDamageAllInfo); } }

    public void AddSkillDamageAllInfo(Dictionary<uint, SkillDamageInfo> newDicSkillDamageAllInfo) {
        var index = LogicComponentsLookup.SkillDamageAllInfo;
        var component = (global::SLGBattle.SkillDamageAllInfoComponent)CreateComponent(index, typeof(global::SLGBattle.SkillDamageAllInfoComponent));
        component.DicSkillDamageAllInfo = newDicSkillDamageAllInfo;
        AddComponent(index, component);
    }

    public void ReplaceSkillDamageAllInfo(Dictionary<uint, SkillDamageInfo> newDicSkillDamageAllInfo) {
        var index = LogicComponentsLookup.SkillDamageAllInfo;
        var component = (global::SLGBattle.SkillDamageAllInfoComponent)CreateComponent(index, typeof(global::SLGBattle.SkillDamageAllInfoComponent));
        component.DicSkillDamageAllInfo = newDicSkillDamageAllInfo;
        ReplaceComponent(index, component);
    }

    public void RemoveSkillDamageAllInfo() {
        RemoveComponent(LogicComponentsLookup.SkillDamageAllInfo);
    }

    public global::SLGBattle.SoundManageComponent soundManage { get { return (global::SLGBattle.SoundManageComponent)GetComponent(LogicComponentsLookup.SoundManage); } }
    public bool hasSoundManage { get { return HasComponent(LogicComponentsLookup.SoundManage); } }

    public void AddSoundManage(List<int> newPlaySoundID) {
        var index = LogicComponentsLookup.SoundManage;
        var component = (global::SLGBattle.SoundManageComponent)CreateComponent(index, typeof(global::SLGBattle.SoundManageComponent));
        component.PlaySoundID = newPlaySoundID;
        AddComponent(index, component);
    }

    public void ReplaceSoundManage(List<int> newPlaySoundID) {
        var index = LogicComponentsLookup.SoundManage;
        var component = (global::SLGBattle.SoundManageComponent)CreateComponent(index, typeof(global::SLGBattle.SoundManageComponent));
        component.PlaySoundID = newPlaySoundID;
        ReplaceComponent(index, component);
    }

    public void RemoveSoundManage() {
        RemoveComponent(LogicComponentsLookup.SoundManage);
    }

    public global::SLGBattle.SubordinateComponent subordinate { get { return (global::SLGBattle.SubordinateComponent)GetComponent(LogicComponentsLookup.Subordinate); } }
    public bool hasSubordinate { get { return HasComponent(LogicComponentsLookup.Subordinate); } }

    public void AddSubordinate(List<uint> newArmySidList) {
        var index = LogicComponentsLookup.Subordinate;
        var component = (global::SLGBattle.SubordinateComponent)CreateComponent(index, typeof(global::SLGBattle.SubordinateComponent));
        component.ArmySidList = newArmySidList;
        AddComponent(index, component);
    }

    public void ReplaceSubordinate(List<uint> newArmySidList) {
        var index = LogicComponentsLookup.Subordinate;
        var component = (global::SLGBattle.SubordinateComponent)CreateComponent(index, typeof(global::SLGBattle.SubordinateComponent));
        component.ArmySidList = newArmySidList;
        ReplaceComponent(index, component);
    }

    public void RemoveSubordinate() {
        RemoveComponent(LogicComponentsLookup.Subordinate);
    }

    public global::SLGBattle.SummonerComponent summoner { get { return (global::SLGBattle.SummonerComponent)GetComponent(LogicComponentsLookup.Summoner); } }
    public bool hasSummoner { get { return HasComponent(LogicComponentsLookup.Summoner); } }

    public void AddSummoner(uint newOwnerId) {
        var index = LogicComponentsLookup.Summoner;
        var component = (global::SLGBattle.SummonerComponent)CreateComponent(index, typeof(global::SLGBattle.SummonerComponent));
        component.OwnerId = newOwnerId;
        AddComponent(index, component);
    }

    public void ReplaceSummoner(uint newOwnerId) {
        var index = LogicComponentsLookup.Summoner;
        var component = (global::SLGBattle.SummonerComponent)CreateComponent(index, typeof(global::SLGBattle.SummonerComponent));
        component.OwnerId = newOwnerId;
        ReplaceComponent(index, component);
    }

    public void RemoveSummoner() {
        RemoveComponent(LogicComponentsLookup.Summoner);
    }

    public global::SLGBattle.TimeComponent time { get { return (global::SLGBattle.TimeComponent)GetComponent(LogicComponentsLookup.Time); } }
    public bool hasTime { get { return HasComponent(LogicComponentsLookup.Time); } }

    public void AddTime(FP newBattleStartTime, FP newRealTime, FP newTime, FP newDeltaTime, bool newSimulation, FP newFrameCount, FP newBattleMaxDuration) {
        var index = LogicComponentsLookup.Time;
        var component = (global::SLGBattle.TimeComponent)CreateComponent(index, typeof(global::SLGBattle.TimeComponent));
        component.BattleStartTime = newBattleStartTime;
        component.RealTime = newRealTime;
        component.Time = newTime;
        component.DeltaTime = newDeltaTime;
        component.Simulation = newSimulation;
        component.FrameCount = newFrameCount;
        component.BattleMaxDuration = newBattleMaxDuration;
        AddComponent(index, component);
    }

    public void ReplaceTime(FP newBattleStartTime, FP newRealTime, FP newTime, FP newDeltaTime, bool newSimulation, FP newFrameCount, FP newBattleMaxDuration) {
        var index = LogicComponentsLookup.Time;
        var component = (global::SLGBattle.TimeComponent)CreateComponent(index, typeof(global::SLGBattle.TimeComponent));
        component.BattleStartTime = newBattleStartTime;
        component.RealTime = newRealTime;
        component.Time = newTime;
        component.DeltaTime = newDeltaTime;
        component.Simulation = newSimulation;
        component.FrameCount = newFrameCount;
        component.BattleMaxDuration = newBattleMaxDuration;
        ReplaceComponent(index, component);
    }

    public void RemoveTime() {
        RemoveComponent(LogicComponentsLookup.Time);
    }

    public global::SLGBattle.ValocityComponent valocity { get { return (global::SLGBattle.ValocityComponent)GetComponent(LogicComponentsLookup.Valocity); } }
    public bool hasValocity { get { return HasComponent(LogicComponentsLookup.Valocity); } }

    public void AddValocity(FP newValue, FP newCoefficient) {
        var index = LogicComponentsLookup.Valocity;
        var component = (global::SLGBattle.ValocityComponent)CreateComponent(index, typeof(global::SLGBattle.ValocityComponent));
        component.Value = newValue;
        component.Coefficient = newCoefficient;
        AddComponent(index, component);
    }

    public void ReplaceValocity(FP newValue, FP newCoefficient) {
        var index = LogicComponentsLookup.Valocity;
        var component = (global::SLGBattle.ValocityComponent)CreateComponent(index, typeof(global::SLGBattle.ValocityComponent));
        component.Value = newValue;
        component.Coefficient = newCoefficient;
        ReplaceComponent(index, component);
    }

    public void RemoveValocity() {
        RemoveComponent(LogicComponentsLookup.Valocity);
    }

    public global::SoundManageListenerComponent soundManageListener { get { return (global::SoundManageListenerComponent)GetComponent(LogicComponentsLookup.SoundManageListener); } }
    public bool hasSoundManageListener { get { return HasComponent(LogicComponentsLookup.SoundManageListener); } }

    public void AddSoundManageListener(System.Collections.Generic.List<ISoundManageListener> newValue) {
        var index = LogicComponentsLookup.SoundManageListener;
        var component = (global::SoundManageListenerComponent)CreateComponent(index, typeof(global::SoundManageListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceSoundManageListener(System.Collections.Generic.List<ISoundManageListener> newValue) {
        var index = LogicComponentsLookup.SoundManageListener;
        var component = (global::SoundManageListenerComponent)CreateComponent(index, typeof(global::SoundManageListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveSoundManageListener() {
        RemoveComponent(LogicComponentsLookup.SoundManageListener);
    }

    public global::ValocityListenerComponent valocityListener { get { return (global::ValocityListenerComponent)GetComponent(LogicComponentsLookup.ValocityListener); } }
    public bool hasValocityListener { get { return HasComponent(LogicComponentsLookup.ValocityListener); } }

    public void AddValocityListener(System.Collections.Generic.List<IValocityListener> newValue) {
        var index = LogicComponentsLookup.ValocityListener;
        var component = (global::ValocityListenerComponent)CreateComponent(index, typeof(global::ValocityListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceValocityListener(System.Collections.Generic.List<IValocityListener> newValue) {
        var index = LogicComponentsLookup.ValocityListener;
        var component = (global::ValocityListenerComponent)CreateComponent(index, typeof(global::ValocityListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveValocityListener() {
        RemoveComponent(LogicComponentsLookup.ValocityListener);
    }

    public void AddActorDeadListener(IActorDeadListener value) {
        var listeners = hasActorDeadListener
            ? actorDeadListener.value
            : new System.Collections.Generic.List<IActorDeadListener>();
        listeners.Add(value);
        ReplaceActorDeadListener(listeners);
    }

    public void RemoveActorDeadListener(IActorDeadListener value, bool removeComponentWhenEmpty = true) {
        var listeners = actorDeadListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveActorDeadListener();
        } else {
            ReplaceActorDeadListener(listeners);
        }
    }

    public void AddActorHierarchyListener(IActorHierarchyListener value) {
        var listeners = hasActorHierarchyListener
            ? actorHierarchyListener.value
            : new System.Collections.Generic.List<IActorHierarchyListener>();
        listeners.Add(value);
        ReplaceActorHierarchyListener(listeners);
    }

    public void RemoveActorHierarchyListener(IActorHierarchyListener value, bool removeComponentWhenEmpty = true) {
        var listeners = actorHierarchyListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveActorHierarchyListener();
        } else {
            ReplaceActorHierarchyListener(listeners);
        }
    }

    public void AddActorHpListener(IActorHpListener value) {
        var listeners = hasActorHpListener
            ? actorHpListener.value
            : new System.Collections.Generic.List<IActorHpListener>();
        listeners.Add(value);
        ReplaceActorHpListener(listeners);
    }

    public void RemoveActorHpListener(IActorHpListener value, bool removeComponentWhenEmpty = true) {
        var listeners = actorHpListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveActorHpListener();
        } else {
            ReplaceActorHpListener(listeners);
        }
    }

    public void AddActorSpListener(IActorSpListener value) {
        var listeners = hasActorSpListener
            ? actorSpListener.value
            : new System.Collections.Generic.List<IActorSpListener>();
        listeners.Add(value);
        ReplaceActorSpListener(listeners);
    }

    public void RemoveActorSpListener(IActorSpListener value, bool removeComponentWhenEmpty = true) {
        var listeners = actorSpListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveActorSpListener();
        } else {
            ReplaceActorSpListener(listeners);
        }
    }

    public void AddCityWallRemovedListener(ICityWallRemovedListener value) {
        var listeners = hasCityWallRemovedListener
            ? cityWallRemovedListener.value
            : new System.Collections.Generic.List<ICityWallRemovedListener>();
        listeners.Add(value);
        ReplaceCityWallRemovedListener(listeners);
    }

    public void RemoveCityWallRemovedListener(ICityWallRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = cityWallRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveCityWallRemovedListener();
        } else {
            ReplaceCityWallRemovedListener(listeners);
        }
    }

    public void AddHealListener(IHealListener value) {
        var listeners = hasHealListener
            ? healListener.value
            : new System.Collections.Generic.List<IHealListener>();
        listeners.Add(value);
        ReplaceHealListener(listeners);
    }

    public void RemoveHealListener(IHealListener value, bool removeComponentWhenEmpty = true) {
        var listeners = healListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveHealListener();
        } else {
            ReplaceHealListener(listeners);
        }
    }

    public void AddInformationListener(IInformationListener value) {
        var listeners = hasInformationListener
            ? informationListener.value
            : new System.Collections.Generic.List<IInformationListener>();
        listeners.Add(value);
        ReplaceInformationListener(listeners);
    }

    public void RemoveInformationListener(IInformationListener value, bool removeComponentWhenEmpty = true) {
        var listeners = informationListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveInformationListener();
        } else {
            ReplaceInformationListener(listeners);
        }
    }

    public void AddPositionListener(IPositionListener value) {
        var listeners = hasPositionListener
            ? positionListener.value
            : new System.Collections.Generic.List<IPositionListener>();
        listeners.Add(value);
        ReplacePositionListener(listeners);
    }

    public void RemovePositionListener(IPositionListener value, bool removeComponentWhenEmpty = true) {
        var listeners = positionListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemovePositionListener();
        } else {
            ReplacePositionListener(listeners);
        }
    }

    public void AddSoundManageListener(ISoundManageListener value) {
        var listeners = hasSoundManageListener
            ? soundManageListener.value
            : new System.Collections.Generic.List<ISoundManageListener>();
        listeners.Add(value);
        ReplaceSoundManageListener(listeners);
    }

    public void RemoveSoundManageListener(ISoundManageListener value, bool removeComponentWhenEmpty = true) {
        var listeners = soundManageListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveSoundManageListener();
        } else {
            ReplaceSoundManageListener(listeners);
        }
    }

    public void AddValocityListener(IValocityListener value) {
        var listeners = hasValocityListener
            ? valocityListener.value
            : new System.Collections.Generic.List<IValocityListener>();
        listeners.Add(value);
        ReplaceValocityListener(listeners);
    }

    public void RemoveValocityListener(IValocityListener value, bool removeComponentWhenEmpty = true) {
        var listeners = valocityListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveValocityListener();
        } else {
            ReplaceValocityListener(listeners);
        }
    }
}

public sealed partial class LogicMatcher {

    public static Entitas.IAllOfMatcher<LogicEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<LogicEntity>.AllOf(indices);
    }

    public static Entitas.IAllOfMatcher<LogicEntity> AllOf(params Entitas.IMatcher<LogicEntity>[] matchers) {
          return Entitas.Matcher<LogicEntity>.AllOf(matchers);
    }

    public static Entitas.IAnyOfMatcher<LogicEntity> AnyOf(params int[] indices) {
          return Entitas.Matcher<LogicEntity>.AnyOf(indices);
    }

    public static Entitas.IAnyOfMatcher<LogicEntity> AnyOf(params Entitas.IMatcher<LogicEntity>[] matchers) {
          return Entitas.Matcher<LogicEntity>.AnyOf(matchers);
    }

    static Entitas.IMatcher<LogicEntity> _matcherActorDeadListener;

    public static Entitas.IMatcher<LogicEntity> ActorDeadListener {
        get {
            if (_matcherActorDeadListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ActorDeadListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherActorDeadListener = matcher;
            }

            return _matcherActorDeadListener;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherActorHierarchyListener;

    public static Entitas.IMatcher<LogicEntity> ActorHierarchyListener {
        get {
            if (_matcherActorHierarchyListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ActorHierarchyListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherActorHierarchyListener = matcher;
            }

            return _matcherActorHierarchyListener;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherActorHpListener;

    public static Entitas.IMatcher<LogicEntity> ActorHpListener {
        get {
            if (_matcherActorHpListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ActorHpListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherActorHpListener = matcher;
            }

            return _matcherActorHpListener;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherActorSpListener;

    public static Entitas.IMatcher<LogicEntity> ActorSpListener {
        get {
            if (_matcherActorSpListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ActorSpListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherActorSpListener = matcher;
            }

            return _matcherActorSpListener;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherCityWallRemovedListener;

    public static Entitas.IMatcher<LogicEntity> CityWallRemovedListener {
        get {
            if (_matcherCityWallRemovedListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.CityWallRemovedListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherCityWallRemovedListener = matcher;
            }

            return _matcherCityWallRemovedListener;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherHealListener;

    public static Entitas.IMatcher<LogicEntity> HealListener {
        get {
            if (_matcherHealListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.HealListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherHealListener = matcher;
            }

            return _matcherHealListener;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherInformationListener;

    public static Entitas.IMatcher<LogicEntity> InformationListener {
        get {
            if (_matcherInformationListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.InformationListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherInformationListener = matcher;
            }

            return _matcherInformationListener;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherPositionListener;

    public static Entitas.IMatcher<LogicEntity> PositionListener {
        get {
            if (_matcherPositionListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.PositionListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherPositionListener = matcher;
            }

            return _matcherPositionListener;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherActorDead;

    public static Entitas.IMatcher<LogicEntity> ActorDead {
        get {
            if (_matcherActorDead == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ActorDead);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherActorDead = matcher;
            }

            return _matcherActorDead;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherActorHierarchy;

    public static Entitas.IMatcher<LogicEntity> ActorHierarchy {
        get {
            if (_matcherActorHierarchy == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ActorHierarchy);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherActorHierarchy = matcher;
            }

            return _matcherActorHierarchy;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherActorHp;

    public static Entitas.IMatcher<LogicEntity> ActorHp {
        get {
            if (_matcherActorHp == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ActorHp);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherActorHp = matcher;
            }

            return _matcherActorHp;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherActorMark;

    public static Entitas.IMatcher<LogicEntity> ActorMark {
        get {
            if (_matcherActorMark == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ActorMark);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherActorMark = matcher;
            }

            return _matcherActorMark;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherActorRangeType;

    public static Entitas.IMatcher<LogicEntity> ActorRangeType {
        get {
            if (_matcherActorRangeType == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ActorRangeType);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherActorRangeType = matcher;
            }

            return _matcherActorRangeType;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherActorSp;

    public static Entitas.IMatcher<LogicEntity> ActorSp {
        get {
            if (_matcherActorSp == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ActorSp);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherActorSp = matcher;
            }

            return _matcherActorSp;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherActorType;

    public static Entitas.IMatcher<LogicEntity> ActorType {
        get {
            if (_matcherActorType == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ActorType);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherActorType = matcher;
            }

            return _matcherActorType;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherAttacktarget;

    public static Entitas.IMatcher<LogicEntity> Attacktarget {
        get {
            if (_matcherAttacktarget == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.Attacktarget);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherAttacktarget = matcher;
            }

            return _matcherAttacktarget;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherCastSkillCommand;

    public static Entitas.IMatcher<LogicEntity> CastSkillCommand {
        get {
            if (_matcherCastSkillCommand == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.CastSkillCommand);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherCastSkillCommand = matcher;
            }

            return _matcherCastSkillCommand;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherCityWall;

    public static Entitas.IMatcher<LogicEntity> CityWall {
        get {
            if (_matcherCityWall == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.CityWall);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherCityWall = matcher;
            }

            return _matcherCityWall;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherDestroyComplete;

    public static Entitas.IMatcher<LogicEntity> DestroyComplete {
        get {
            if (_matcherDestroyComplete == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.DestroyComplete);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherDestroyComplete = matcher;
            }

            return _matcherDestroyComplete;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherFollow;

    public static Entitas.IMatcher<LogicEntity> Follow {
        get {
            if (_matcherFollow == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.Follow);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherFollow = matcher;
            }

            return _matcherFollow;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherForceAttack;

    public static Entitas.IMatcher<LogicEntity> ForceAttack {
        get {
            if (_matcherForceAttack == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ForceAttack);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherForceAttack = matcher;
            }

            return _matcherForceAttack;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherHeal;

    public static Entitas.IMatcher<LogicEntity> Heal {
        get {
            if (_matcherHeal == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.Heal);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherHeal = matcher;
            }

            return _matcherHeal;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherHPLimit;

    public static Entitas.IMatcher<LogicEntity> HPLimit {
        get {
            if (_matcherHPLimit == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.HPLimit);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherHPLimit = matcher;
            }

            return _matcherHPLimit;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherInformation;

    public static Entitas.IMatcher<LogicEntity> Information {
        get {
            if (_matcherInformation == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.Information);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherInformation = matcher;
            }

            return _matcherInformation;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherMove;

    public static Entitas.IMatcher<LogicEntity> Move {
        get {
            if (_matcherMove == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.Move);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherMove = matcher;
            }

            return _matcherMove;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherMover;

    public static Entitas.IMatcher<LogicEntity> Mover {
        get {
            if (_matcherMover == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.Mover);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherMover = matcher;
            }

            return _matcherMover;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherMoveTarget;

    public static Entitas.IMatcher<LogicEntity> MoveTarget {
        get {
            if (_matcherMoveTarget == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.MoveTarget);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherMoveTarget = matcher;
            }

            return _matcherMoveTarget;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherNeedDestroy;

    public static Entitas.IMatcher<LogicEntity> NeedDestroy {
        get {
            if (_matcherNeedDestroy == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.NeedDestroy);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherNeedDestroy = matcher;
            }

            return _matcherNeedDestroy;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherPosition;

    public static Entitas.IMatcher<LogicEntity> Position {
        get {
            if (_matcherPosition == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.Position);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherPosition = matcher;
            }

            return _matcherPosition;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherRVOMove;

    public static Entitas.IMatcher<LogicEntity> RVOMove {
        get {
            if (_matcherRVOMove == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.RVOMove);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherRVOMove = matcher;
            }

            return _matcherRVOMove;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherShieldManage;

    public static Entitas.IMatcher<LogicEntity> ShieldManage {
        get {
            if (_matcherShieldManage == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ShieldManage);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherShieldManage = matcher;
            }

            return _matcherShieldManage;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherSkillCooldown;

    public static Entitas.IMatcher<LogicEntity> SkillCooldown {
        get {
            if (_matcherSkillCooldown == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.SkillCooldown);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherSkillCooldown = matcher;
            }

            return _matcherSkillCooldown;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherSkillDamageAllInfo;

    public static Entitas.IMatcher<LogicEntity> SkillDamageAllInfo {
        get {
            if (_matcherSkillDamageAllInfo == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.SkillDamageAllInfo);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherSkillDamageAllInfo = matcher;
            }

            return _matcherSkillDamageAllInfo;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherSoundManage;

    public static Entitas.IMatcher<LogicEntity> SoundManage {
        get {
            if (_matcherSoundManage == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.SoundManage);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherSoundManage = matcher;
            }

            return _matcherSoundManage;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherSubordinate;

    public static Entitas.IMatcher<LogicEntity> Subordinate {
        get {
            if (_matcherSubordinate == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.Subordinate);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherSubordinate = matcher;
            }

            return _matcherSubordinate;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherSummoner;

    public static Entitas.IMatcher<LogicEntity> Summoner {
        get {
            if (_matcherSummoner == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.Summoner);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherSummoner = matcher;
            }

            return _matcherSummoner;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherTime;

    public static Entitas.IMatcher<LogicEntity> Time {
        get {
            if (_matcherTime == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.Time);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherTime = matcher;
            }

            return _matcherTime;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherValocity;

    public static Entitas.IMatcher<LogicEntity> Valocity {
        get {
            if (_matcherValocity == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.Valocity);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherValocity = matcher;
            }

            return _matcherValocity;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherSoundManageListener;

    public static Entitas.IMatcher<LogicEntity> SoundManageListener {
        get {
            if (_matcherSoundManageListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.SoundManageListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherSoundManageListener = matcher;
            }

            return _matcherSoundManageListener;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherValocityListener;

    public static Entitas.IMatcher<LogicEntity> ValocityListener {
        get {
            if (_matcherValocityListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ValocityListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherValocityListener = matcher;
            }

            return _matcherValocityListener;
        }
    }
}
