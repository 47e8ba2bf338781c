// Entitas generated code: the Logic context, its entities, matchers, component lookup and attribute, written as the Entitas code generator shapes it from the components in src/SLGBattle.
using System.Collections.Generic;
using Entitas;
using TrueSync;
using SLGGame.RefData;

public sealed class LogicAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {

    public LogicAttribute() : base("Logic") {
    }
}

public static class LogicComponentsLookup {

    public const int ActorDeadListener = 0;
    public const int ActorHierarchyListener = 1;
    public const int ActorHpListener = 2;
    public const int ActorSpListener = 3;
    public const int ActorStateListener = 4;
    public const int AddHeroStatusListener = 5;
    public const int AngerSkillChgListener = 6;
    public const int AttackerGSSwitchListener = 7;
    public const int BattleGroundStateListener = 8;
    public const int BattleProcesListener = 9;
    public const int BattleStateListener = 10;
    public const int BuffAddNoticeListener = 11;
    public const int BuffDisappearNoticeListener = 12;
    public const int BuffManageListener = 13;
    public const int CityWallRemovedListener = 14;
    public const int DefenderGSSwitchListener = 15;
    public const int DelaySkillEffectListener = 16;
    public const int DirectionListener = 17;
    public const int DodgeNoticeListener = 18;
    public const int DotChgListener = 19;
    public const int EnemySkillStateListener = 20;
    public const int HealListener = 21;
    public const int HeroSkillStateListener = 22;
    public const int ImmuneNoticeListener = 23;
    public const int InformationListener = 24;
    public const int MoveCompleteListener = 25;
    public const int PlayerSkillAttackShowNoticeListener = 26;
    public const int PlayerSkillDefenceShowNoticeListener = 27;
    public const int PlayerSkillExhibitionListener = 28;
    public const int PlayerSkillStateListener = 29;
    public const int PositionListener = 30;
    public const int PrepareStateListener = 31;
    public const int RecordRealNumberListener = 32;
    public const int ShieldChgListener = 33;
    public const int SkillEffectListener = 34;
    public const int SkillReleaseSwitchListener = 35;
    public const int ActorDead = 36;
    public const int ActorHierarchy = 37;
    public const int ActorHp = 38;
    public const int ActorInstance = 39;
    public const int ActorMark = 40;
    public const int ActorOnPlaceMark = 41;
    public const int ActorRangeType = 42;
    public const int ActorSp = 43;
    public const int ActorState = 44;
    public const int ActorType = 45;
    public const int AddHeroStatus = 46;
    public const int AI = 47;
    public const int AiEnable = 48;
    public const int AngerSkillChg = 49;
    public const int AstrologyBulletInstance = 50;
    public const int AttackerGSSwitch = 51;
    public const int Attacktarget = 52;
    public const int AutoFight = 53;
    public const int Battle = 54;
    public const int BattleGroundState = 55;
    public const int BattleProces = 56;
    public const int BattleState = 57;
    public const int BuffAddNotice = 58;
    public const int BuffDisappearNotice = 59;
    public const int BuffManage = 60;
    public const int BuffProperties = 61;
    public const int BulletInstance = 62;
    public const int CastSkillCommand = 63;
    public const int CityWall = 64;
    public const int CreateActorCommand = 65;
    public const int DefenderGSSwitch = 66;
    public const int DelaySkillEffect = 67;
    public const int DestroyComplete = 68;
    public const int Direction = 69;
    public const int DodgeNotice = 70;
    public const int DotChg = 71;
    public const int DotManage = 72;
    public const int EnemySkillState = 73;
    public const int FightGlobalSkill = 74;
    public const int Fighting = 75;
    public const int Follow = 76;
    public const int ForceAttack = 77;
    public const int Heal = 78;
    public const int HeroSkill = 79;
    public const int HeroSkillState = 80;
    public const int HPLimit = 81;
    public const int ImmuneNotice = 82;
    public const int Information = 83;
    public const int LoadActors = 84;
    public const int Loading = 85;
    public const int LoadLevel = 86;
    public const int MoveComplete = 87;
    public const int Move = 88;
    public const int Mover = 89;
    public const int MoveTarget = 90;
    public const int NeedDestroy = 91;
    public const int PlayerSkillAttackShowNotice = 92;
    public const int PlayerSkillCommand = 93;
    public const int PlayerSkillDefenceShowNotice = 94;
    public const int PlayerSkillExhibition = 95;
    public const int PlayerSkillMessage = 96;
    public const int PlayerSkillState = 97;
    public const int Position = 98;
    public const int PrepareState = 99;
    public const int RecordRealNumber = 100;
    public const int RVOMove = 101;
    public const int ShieldChg = 102;
    public const int ShieldManage = 103;
    public const int Skill = 104;
    public const int SkillCooldown = 105;
    public const int SkillDamageAllInfo = 106;
    public const int SkillEffect = 107;
    public const int SkillInfo = 108;
    public const int SkillReleaseSwitch = 109;
    public const int SoundManage = 110;
    public const int StatusDisappear = 111;
    public const int Subordinate = 112;
    public const int Summoner = 113;
    public const int Time = 114;
    public const int Valocity = 115;
    public const int VictoryPos = 116;
    public const int Wound = 117;
    public const int SoundManageListener = 118;
    public const int StatusDisappearListener = 119;
    public const int ValocityListener = 120;
    public const int VictoryPosListener = 121;

    public const int TotalComponents = 122;

    public static readonly string[] componentNames = {
        "ActorDeadListener",
        "ActorHierarchyListener",
        "ActorHpListener",
        "ActorSpListener",
        "ActorStateListener",
        "AddHeroStatusListener",
        "AngerSkillChgListener",
        "AttackerGSSwitchListener",
        "BattleGroundStateListener",
        "BattleProcesListener",
        "BattleStateListener",
        "BuffAddNoticeListener",
        "BuffDisappearNoticeListener",
        "BuffManageListener",
        "CityWallRemovedListener",
        "DefenderGSSwitchListener",
        "DelaySkillEffectListener",
        "DirectionListener",
        "DodgeNoticeListener",
        "DotChgListener",
        "EnemySkillStateListener",
        "HealListener",
        "HeroSkillStateListener",
        "ImmuneNoticeListener",
        "InformationListener",
        "MoveCompleteListener",
        "PlayerSkillAttackShowNoticeListener",
        "PlayerSkillDefenceShowNoticeListener",
        "PlayerSkillExhibitionListener",
        "PlayerSkillStateListener",
        "PositionListener",
        "PrepareStateListener",
        "RecordRealNumberListener",
        "ShieldChgListener",
        "SkillEffectListener",
        "SkillReleaseSwitchListener",
        "ActorDead",
        "ActorHierarchy",
        "ActorHp",
        "ActorInstance",
        "ActorMark",
        "ActorOnPlaceMark",
        "ActorRangeType",
        "ActorSp",
        "ActorState",
        "ActorType",
        "AddHeroStatus",
        "AI",
        "AiEnable",
        "AngerSkillChg",
        "AstrologyBulletInstance",
        "AttackerGSSwitch",
        "Attacktarget",
        "AutoFight",
        "Battle",
        "BattleGroundState",
        "BattleProces",
        "BattleState",
        "BuffAddNotice",
        "BuffDisappearNotice",
        "BuffManage",
        "BuffProperties",
        "BulletInstance",
        "CastSkillCommand",
        "CityWall",
        "CreateActorCommand",
        "DefenderGSSwitch",
        "DelaySkillEffect",
        "DestroyComplete",
        "Direction",
        "DodgeNotice",
        "DotChg",
        "DotManage",
        "EnemySkillState",
        "FightGlobalSkill",
        "Fighting",
        "Follow",
        "ForceAttack",
        "Heal",
        "HeroSkill",
        "HeroSkillState",
        "HPLimit",
        "ImmuneNotice",
        "Information",
        "LoadActors",
        "Loading",
        "LoadLevel",
        "MoveComplete",
        "Move",
        "Mover",
        "MoveTarget",
        "NeedDestroy",
        "PlayerSkillAttackShowNotice",
        "PlayerSkillCommand",
        "PlayerSkillDefenceShowNotice",
        "PlayerSkillExhibition",
        "PlayerSkillMessage",
        "PlayerSkillState",
        "Position",
        "PrepareState",
        "RecordRealNumber",
        "RVOMove",
        "ShieldChg",
        "ShieldManage",
        "Skill",
        "SkillCooldown",
        "SkillDamageAllInfo",
        "SkillEffect",
        "SkillInfo",
        "SkillReleaseSwitch",
        "SoundManage",
        "StatusDisappear",
        "Subordinate",
        "Summoner",
        "Time",
        "Valocity",
        "VictoryPos",
        "Wound",
        "SoundManageListener",
        "StatusDisappearListener",
        "ValocityListener",
        "VictoryPosListener",
    };

    public static readonly System.Type[] componentTypes = {
        typeof(global::ActorDeadListenerComponent),
        typeof(global::ActorHierarchyListenerComponent),
        typeof(global::ActorHpListenerComponent),
        typeof(global::ActorSpListenerComponent),
        typeof(global::ActorStateListenerComponent),
        typeof(global::AddHeroStatusListenerComponent),
        typeof(global::AngerSkillChgListenerComponent),
        typeof(global::AttackerGSSwitchListenerComponent),
        typeof(global::BattleGroundStateListenerComponent),
        typeof(global::BattleProcesListenerComponent),
        typeof(global::BattleStateListenerComponent),
        typeof(global::BuffAddNoticeListenerComponent),
        typeof(global::BuffDisappearNoticeListenerComponent),
        typeof(global::BuffManageListenerComponent),
        typeof(global::CityWallRemovedListenerComponent),
        typeof(global::DefenderGSSwitchListenerComponent),
        typeof(global::DelaySkillEffectListenerComponent),
        typeof(global::DirectionListenerComponent),
        typeof(global::DodgeNoticeListenerComponent),
        typeof(global::DotChgListenerComponent),
        typeof(global::EnemySkillStateListenerComponent),
        typeof(global::HealListenerComponent),
        typeof(global::HeroSkillStateListenerComponent),
        typeof(global::ImmuneNoticeListenerComponent),
        typeof(global::InformationListenerComponent),
        typeof(global::MoveCompleteListenerComponent),
        typeof(global::PlayerSkillAttackShowNoticeListenerComponent),
        typeof(global::PlayerSkillDefenceShowNoticeListenerComponent),
        typeof(global::PlayerSkillExhibitionListenerComponent),
        typeof(global::PlayerSkillStateListenerComponent),
        typeof(global::PositionListenerComponent),
        typeof(global::PrepareStateListenerComponent),
        typeof(global::RecordRealNumberListenerComponent),
        typeof(global::ShieldChgListenerComponent),
        typeof(global::SkillEffectListenerComponent),
        typeof(global::SkillReleaseSwitchListenerComponent),
        typeof(global::SLGBattle.ActorDeadComponent),
        typeof(global::SLGBattle.ActorHierarchyComponent),
        typeof(global::SLGBattle.ActorHp),
        typeof(global::SLGBattle.ActorInstanceComponent),
        typeof(global::SLGBattle.ActorMarkComponent),
        typeof(global::SLGBattle.ActorOnPlaceMarkComponent),
        typeof(global::SLGBattle.ActorRangeTypeComponent),
        typeof(global::SLGBattle.ActorSp),
        typeof(global::SLGBattle.ActorStateComponent),
        typeof(global::SLGBattle.ActorTypeComponent),
        typeof(global::SLGBattle.AddHeroStatusComponent),
        typeof(global::SLGBattle.AIComponent),
        typeof(global::SLGBattle.AiEnableComponent),
        typeof(global::SLGBattle.AngerSkillChgComponent),
        typeof(global::SLGBattle.AstrologyBulletInstanceComponent),
        typeof(global::SLGBattle.AttackerGSSwitchComponent),
        typeof(global::SLGBattle.AttacktargetComponent),
        typeof(global::SLGBattle.AutoFightComponent),
        typeof(global::SLGBattle.BattleComponent),
        typeof(global::SLGBattle.BattleGroundStateComponent),
        typeof(global::SLGBattle.BattleProcesComponent),
        typeof(global::SLGBattle.BattleStateComponent),
        typeof(global::SLGBattle.BuffAddNoticeComponent),
        typeof(global::SLGBattle.BuffDisappearNoticeComponent),
        typeof(global::SLGBattle.BuffManageComponent),
        typeof(global::SLGBattle.BuffPropertiesComponent),
        typeof(global::SLGBattle.BulletInstanceComponent),
        typeof(global::SLGBattle.CastSkillCommandComponent),
        typeof(global::SLGBattle.CityWallComponent),
        typeof(global::SLGBattle.CreateActorCommandComponent),
        typeof(global::SLGBattle.DefenderGSSwitchComponent),
        typeof(global::SLGBattle.DelaySkillEffectComponent),
        typeof(global::SLGBattle.DestroyCompleteComponent),
        typeof(global::SLGBattle.DirectionComponent),
        typeof(global::SLGBattle.DodgeNoticeComponent),
        typeof(global::SLGBattle.DotChgComponent),
        typeof(global::SLGBattle.DotManageComponent),
        typeof(global::SLGBattle.EnemySkillStateComponent),
        typeof(global::SLGBattle.FightGlobalSkillComponent),
        typeof(global::SLGBattle.FightingComponent),
        typeof(global::SLGBattle.FollowComponent),
        typeof(global::SLGBattle.ForceAttackComponent),
        typeof(global::SLGBattle.HealComponent),
        typeof(global::SLGBattle.HeroSkillComponent),
        typeof(global::SLGBattle.HeroSkillStateComponent),
        typeof(global::SLGBattle.HPLimitComponent),
        typeof(global::SLGBattle.ImmuneNoticeComponent),
        typeof(global::SLGBattle.InformationComponent),
        typeof(global::SLGBattle.LoadActorsComponent),
        typeof(global::SLGBattle.LoadingComponent),
        typeof(global::SLGBattle.LoadLevelComponent),
        typeof(global::SLGBattle.MoveCompleteComponent),
        typeof(global::SLGBattle.MoveComponent),
        typeof(global::SLGBattle.MoverComponent),
        typeof(global::SLGBattle.MoveTargetComponent),
        typeof(global::SLGBattle.NeedDestroyComponent),
        typeof(global::SLGBattle.PlayerSkillAttackShowNoticeComponent),
        typeof(global::SLGBattle.PlayerSkillCommandComponent),
        typeof(global::SLGBattle.PlayerSkillDefenceShowNoticeComponent),
        typeof(global::SLGBattle.PlayerSkillExhibitionComponent),
        typeof(global::SLGBattle.PlayerSkillMessageComponent),
        typeof(global::SLGBattle.PlayerSkillStateComponent),
        typeof(global::SLGBattle.PositionComponent),
        typeof(global::SLGBattle.PrepareStateComponent),
        typeof(global::SLGBattle.RecordRealNumberComponent),
        typeof(global::SLGBattle.RVOMoveComponent),
        typeof(global::SLGBattle.ShieldChgComponent),
        typeof(global::SLGBattle.ShieldManageComponent),
        typeof(global::SLGBattle.SkillComponent),
        typeof(global::SLGBattle.SkillCooldownComponent),
        typeof(global::SLGBattle.SkillDamageAllInfoComponent),
        typeof(global::SLGBattle.SkillEffectComponent),
        typeof(global::SLGBattle.SkillInfo),
        typeof(global::SLGBattle.SkillReleaseSwitchComponent),
        typeof(global::SLGBattle.SoundManageComponent),
        typeof(global::SLGBattle.StatusDisappearComponent),
        typeof(global::SLGBattle.SubordinateComponent),
        typeof(global::SLGBattle.SummonerComponent),
        typeof(global::SLGBattle.TimeComponent),
        typeof(global::SLGBattle.ValocityComponent),
        typeof(global::SLGBattle.VictoryPosComponent),
        typeof(global::SLGBattle.WoundComponent),
        typeof(global::SoundManageListenerComponent),
        typeof(global::StatusDisappearListenerComponent),
        typeof(global::ValocityListenerComponent),
        typeof(global::VictoryPosListenerComponent),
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

    public LogicEntity attackerGSSwitchEntity { get { return GetGroup(LogicMatcher.AttackerGSSwitch).GetSingleEntity(); } }
    public global::SLGBattle.AttackerGSSwitchComponent attackerGSSwitch { get { return attackerGSSwitchEntity.attackerGSSwitch; } }
    public bool hasAttackerGSSwitch { get { return attackerGSSwitchEntity != null; } }

    public LogicEntity SetAttackerGSSwitch(bool newIsAttackerGSOpen, FP newAttackerOpenTime) {
        if (hasAttackerGSSwitch) {
            throw new Entitas.EntitasException("Could not set AttackerGSSwitch!\n" + this + " already has an entity with AttackerGSSwitchComponent!",
                "You should check if the context already has a attackerGSSwitchEntity before setting it or use context.ReplaceAttackerGSSwitch().");
        }
        var entity = CreateEntity();
        entity.AddAttackerGSSwitch(newIsAttackerGSOpen, newAttackerOpenTime);
        return entity;
    }

    public void ReplaceAttackerGSSwitch(bool newIsAttackerGSOpen, FP newAttackerOpenTime) {
        var entity = attackerGSSwitchEntity;
        if (entity == null) {
            entity = SetAttackerGSSwitch(newIsAttackerGSOpen, newAttackerOpenTime);
        } else {
            entity.ReplaceAttackerGSSwitch(newIsAttackerGSOpen, newAttackerOpenTime);
        }
    }

    public void RemoveAttackerGSSwitch() {
        attackerGSSwitchEntity.Destroy();
    }

    public LogicEntity autoFightEntity { get { return GetGroup(LogicMatcher.AutoFight).GetSingleEntity(); } }
    public global::SLGBattle.AutoFightComponent autoFight { get { return autoFightEntity.autoFight; } }
    public bool hasAutoFight { get { return autoFightEntity != null; } }

    public LogicEntity SetAutoFight(bool newIsAutoFight) {
        if (hasAutoFight) {
            throw new Entitas.EntitasException("Could not set AutoFight!\n" + this + " already has an entity with AutoFightComponent!",
                "You should check if the context already has a autoFightEntity before setting it or use context.ReplaceAutoFight().");
        }
        var entity = CreateEntity();
        entity.AddAutoFight(newIsAutoFight);
        return entity;
    }

    public void ReplaceAutoFight(bool newIsAutoFight) {
        var entity = autoFightEntity;
        if (entity == null) {
            entity = SetAutoFight(newIsAutoFight);
        } else {
            entity.ReplaceAutoFight(newIsAutoFight);
        }
    }

    public void RemoveAutoFight() {
        autoFightEntity.Destroy();
    }

    public LogicEntity battleEntity { get { return GetGroup(LogicMatcher.Battle).GetSingleEntity(); } }
    public global::SLGBattle.BattleComponent battle { get { return battleEntity.battle; } }
    public bool hasBattle { get { return battleEntity != null; } }

    public LogicEntity SetBattle(int newIndex, int newAdditionInfo, bool newHasView, int newLevleId, int newTeamId, int newMaxBattleNum, int newBattleType, List<global::SLGBattle.ActorCreateInfo> newActorCreateInfoList, global::SLGBattle.PlayrerBattleInfo newAttackInfo, global::SLGBattle.PlayrerBattleInfo newDefenceInfo) {
        if (hasBattle) {
            throw new Entitas.EntitasException("Could not set Battle!\n" + this + " already has an entity with BattleComponent!",
                "You should check if the context already has a battleEntity before setting it or use context.ReplaceBattle().");
        }
        var entity = CreateEntity();
        entity.AddBattle(newIndex, newAdditionInfo, newHasView, newLevleId, newTeamId, newMaxBattleNum, newBattleType, newActorCreateInfoList, newAttackInfo, newDefenceInfo);
        return entity;
    }

    public void ReplaceBattle(int newIndex, int newAdditionInfo, bool newHasView, int newLevleId, int newTeamId, int newMaxBattleNum, int newBattleType, List<global::SLGBattle.ActorCreateInfo> newActorCreateInfoList, global::SLGBattle.PlayrerBattleInfo newAttackInfo, global::SLGBattle.PlayrerBattleInfo newDefenceInfo) {
        var entity = battleEntity;
        if (entity == null) {
            entity = SetBattle(newIndex, newAdditionInfo, newHasView, newLevleId, newTeamId, newMaxBattleNum, newBattleType, newActorCreateInfoList, newAttackInfo, newDefenceInfo);
        } else {
            entity.ReplaceBattle(newIndex, newAdditionInfo, newHasView, newLevleId, newTeamId, newMaxBattleNum, newBattleType, newActorCreateInfoList, newAttackInfo, newDefenceInfo);
        }
    }

    public void RemoveBattle() {
        battleEntity.Destroy();
    }

    public LogicEntity battleGroundStateEntity { get { return GetGroup(LogicMatcher.BattleGroundState).GetSingleEntity(); } }
    public global::SLGBattle.BattleGroundStateComponent battleGroundState { get { return battleGroundStateEntity.battleGroundState; } }
    public bool hasBattleGroundState { get { return battleGroundStateEntity != null; } }

    public LogicEntity SetBattleGroundState(int newCurBattleGround) {
        if (hasBattleGroundState) {
            throw new Entitas.EntitasException("Could not set BattleGroundState!\n" + this + " already has an entity with BattleGroundStateComponent!",
                "You should check if the context already has a battleGroundStateEntity before setting it or use context.ReplaceBattleGroundState().");
        }
        var entity = CreateEntity();
        entity.AddBattleGroundState(newCurBattleGround);
        return entity;
    }

    public void ReplaceBattleGroundState(int newCurBattleGround) {
        var entity = battleGroundStateEntity;
        if (entity == null) {
            entity = SetBattleGroundState(newCurBattleGround);
        } else {
            entity.ReplaceBattleGroundState(newCurBattleGround);
        }
    }

    public void RemoveBattleGroundState() {
        battleGroundStateEntity.Destroy();
    }

    public LogicEntity battleProcesEntity { get { return GetGroup(LogicMatcher.BattleProces).GetSingleEntity(); } }
    public global::SLGBattle.BattleProcesComponent battleProces { get { return battleProcesEntity.battleProces; } }
    public bool hasBattleProces { get { return battleProcesEntity != null; } }

    public LogicEntity SetBattleProces(global::SLGBattle.BattleProces newBattleProceType) {
        if (hasBattleProces) {
            throw new Entitas.EntitasException("Could not set BattleProces!\n" + this + " already has an entity with BattleProcesComponent!",
                "You should check if the context already has a battleProcesEntity before setting it or use context.ReplaceBattleProces().");
        }
        var entity = CreateEntity();
        entity.AddBattleProces(newBattleProceType);
        return entity;
    }

    public void ReplaceBattleProces(global::SLGBattle.BattleProces newBattleProceType) {
        var entity = battleProcesEntity;
        if (entity == null) {
            entity = SetBattleProces(newBattleProceType);
        } else {
            entity.ReplaceBattleProces(newBattleProceType);
        }
    }

    public void RemoveBattleProces() {
        battleProcesEntity.Destroy();
    }

    public LogicEntity battleStateEntity { get { return GetGroup(LogicMatcher.BattleState).GetSingleEntity(); } }
    public global::SLGBattle.BattleStateComponent battleState { get { return battleStateEntity.battleState; } }
    public bool hasBattleState { get { return battleStateEntity != null; } }

    public LogicEntity SetBattleState(global::SLGBattle.BattleState newBattleState, bool newVictory) {
        if (hasBattleState) {
            throw new Entitas.EntitasException("Could not set BattleState!\n" + this + " already has an entity with BattleStateComponent!",
                "You should check if the context already has a battleStateEntity before setting it or use context.ReplaceBattleState().");
        }
        var entity = CreateEntity();
        entity.AddBattleState(newBattleState, newVictory);
        return entity;
    }

    public void ReplaceBattleState(global::SLGBattle.BattleState newBattleState, bool newVictory) {
        var entity = battleStateEntity;
        if (entity == null) {
            entity = SetBattleState(newBattleState, newVictory);
        } else {
            entity.ReplaceBattleState(newBattleState, newVictory);
        }
    }

    public void RemoveBattleState() {
        battleStateEntity.Destroy();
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

    public LogicEntity defenderGSSwitchEntity { get { return GetGroup(LogicMatcher.DefenderGSSwitch).GetSingleEntity(); } }
    public global::SLGBattle.DefenderGSSwitchComponent defenderGSSwitch { get { return defenderGSSwitchEntity.defenderGSSwitch; } }
    public bool hasDefenderGSSwitch { get { return defenderGSSwitchEntity != null; } }

    public LogicEntity SetDefenderGSSwitch(bool newIsDefenderGSOpen, FP newDefenderOpenTime) {
        if (hasDefenderGSSwitch) {
            throw new Entitas.EntitasException("Could not set DefenderGSSwitch!\n" + this + " already has an entity with DefenderGSSwitchComponent!",
                "You should check if the context already has a defenderGSSwitchEntity before setting it or use context.ReplaceDefenderGSSwitch().");
        }
        var entity = CreateEntity();
        entity.AddDefenderGSSwitch(newIsDefenderGSOpen, newDefenderOpenTime);
        return entity;
    }

    public void ReplaceDefenderGSSwitch(bool newIsDefenderGSOpen, FP newDefenderOpenTime) {
        var entity = defenderGSSwitchEntity;
        if (entity == null) {
            entity = SetDefenderGSSwitch(newIsDefenderGSOpen, newDefenderOpenTime);
        } else {
            entity.ReplaceDefenderGSSwitch(newIsDefenderGSOpen, newDefenderOpenTime);
        }
    }

    public void RemoveDefenderGSSwitch() {
        defenderGSSwitchEntity.Destroy();
    }

    public LogicEntity enemySkillStateEntity { get { return GetGroup(LogicMatcher.EnemySkillState).GetSingleEntity(); } }
    public global::SLGBattle.EnemySkillStateComponent enemySkillState { get { return enemySkillStateEntity.enemySkillState; } }
    public bool hasEnemySkillState { get { return enemySkillStateEntity != null; } }

    public LogicEntity SetEnemySkillState(global::SLGBattle.PlayerSkillState newPlayerSkillStatus, int newSkillID) {
        if (hasEnemySkillState) {
            throw new Entitas.EntitasException("Could not set EnemySkillState!\n" + this + " already has an entity with EnemySkillStateComponent!",
                "You should check if the context already has a enemySkillStateEntity before setting it or use context.ReplaceEnemySkillState().");
        }
        var entity = CreateEntity();
        entity.AddEnemySkillState(newPlayerSkillStatus, newSkillID);
        return entity;
    }

    public void ReplaceEnemySkillState(global::SLGBattle.PlayerSkillState newPlayerSkillStatus, int newSkillID) {
        var entity = enemySkillStateEntity;
        if (entity == null) {
            entity = SetEnemySkillState(newPlayerSkillStatus, newSkillID);
        } else {
            entity.ReplaceEnemySkillState(newPlayerSkillStatus, newSkillID);
        }
    }

    public void RemoveEnemySkillState() {
        enemySkillStateEntity.Destroy();
    }

    public LogicEntity fightGlobalSkillEntity { get { return GetGroup(LogicMatcher.FightGlobalSkill).GetSingleEntity(); } }
    public global::SLGBattle.FightGlobalSkillComponent fightGlobalSkill { get { return fightGlobalSkillEntity.fightGlobalSkill; } }
    public bool hasFightGlobalSkill { get { return fightGlobalSkillEntity != null; } }

    public LogicEntity SetFightGlobalSkill(bool newIsAttackerGSkillInRelease, FP newAttackerInReleaseTime, bool newIsDefenderGSkillInRelease, FP newDefenderInReleaseTime) {
        if (hasFightGlobalSkill) {
            throw new Entitas.EntitasException("Could not set FightGlobalSkill!\n" + this + " already has an entity with FightGlobalSkillComponent!",
                "You should check if the context already has a fightGlobalSkillEntity before setting it or use context.ReplaceFightGlobalSkill().");
        }
        var entity = CreateEntity();
        entity.AddFightGlobalSkill(newIsAttackerGSkillInRelease, newAttackerInReleaseTime, newIsDefenderGSkillInRelease, newDefenderInReleaseTime);
        return entity;
    }

    public void ReplaceFightGlobalSkill(bool newIsAttackerGSkillInRelease, FP newAttackerInReleaseTime, bool newIsDefenderGSkillInRelease, FP newDefenderInReleaseTime) {
        var entity = fightGlobalSkillEntity;
        if (entity == null) {
            entity = SetFightGlobalSkill(newIsAttackerGSkillInRelease, newAttackerInReleaseTime, newIsDefenderGSkillInRelease, newDefenderInReleaseTime);
        } else {
            entity.ReplaceFightGlobalSkill(newIsAttackerGSkillInRelease, newAttackerInReleaseTime, newIsDefenderGSkillInRelease, newDefenderInReleaseTime);
        }
    }

    public void RemoveFightGlobalSkill() {
        fightGlobalSkillEntity.Destroy();
    }

    public LogicEntity heroSkillStateEntity { get { return GetGroup(LogicMatcher.HeroSkillState).GetSingleEntity(); } }
    public global::SLGBattle.HeroSkillStateComponent heroSkillState { get { return heroSkillStateEntity.heroSkillState; } }
    public bool hasHeroSkillState { get { return heroSkillStateEntity != null; } }

    public LogicEntity SetHeroSkillState(global::SLGBattle.HeroSkillState newHeroSkillStatus, uint newHeroInstanceID) {
        if (hasHeroSkillState) {
            throw new Entitas.EntitasException("Could not set HeroSkillState!\n" + this + " already has an entity with HeroSkillStateComponent!",
                "You should check if the context already has a heroSkillStateEntity before setting it or use context.ReplaceHeroSkillState().");
        }
        var entity = CreateEntity();
        entity.AddHeroSkillState(newHeroSkillStatus, newHeroInstanceID);
        return entity;
    }

    public void ReplaceHeroSkillState(global::SLGBattle.HeroSkillState newHeroSkillStatus, uint newHeroInstanceID) {
        var entity = heroSkillStateEntity;
        if (entity == null) {
            entity = SetHeroSkillState(newHeroSkillStatus, newHeroInstanceID);
        } else {
            entity.ReplaceHeroSkillState(newHeroSkillStatus, newHeroInstanceID);
        }
    }

    public void RemoveHeroSkillState() {
        heroSkillStateEntity.Destroy();
    }

    public LogicEntity loadActorsEntity { get { return GetGroup(LogicMatcher.LoadActors).GetSingleEntity(); } }

    public bool isLoadActors {
        get { return loadActorsEntity != null; }
        set {
            var entity = loadActorsEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isLoadActors = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public LogicEntity loadingEntity { get { return GetGroup(LogicMatcher.Loading).GetSingleEntity(); } }
    public global::SLGBattle.LoadingComponent loading { get { return loadingEntity.loading; } }
    public bool hasLoading { get { return loadingEntity != null; } }

    public LogicEntity SetLoading(float newProgress, bool newIsDone) {
        if (hasLoading) {
            throw new Entitas.EntitasException("Could not set Loading!\n" + this + " already has an entity with LoadingComponent!",
                "You should check if the context already has a loadingEntity before setting it or use context.ReplaceLoading().");
        }
        var entity = CreateEntity();
        entity.AddLoading(newProgress, newIsDone);
        return entity;
    }

    public void ReplaceLoading(float newProgress, bool newIsDone) {
        var entity = loadingEntity;
        if (entity == null) {
            entity = SetLoading(newProgress, newIsDone);
        } else {
            entity.ReplaceLoading(newProgress, newIsDone);
        }
    }

    public void RemoveLoading() {
        loadingEntity.Destroy();
    }

    public LogicEntity loadLevelEntity { get { return GetGroup(LogicMatcher.LoadLevel).GetSingleEntity(); } }
    public global::SLGBattle.LoadLevelComponent loadLevel { get { return loadLevelEntity.loadLevel; } }
    public bool hasLoadLevel { get { return loadLevelEntity != null; } }

    public LogicEntity SetLoadLevel(int newLevelId) {
        if (hasLoadLevel) {
            throw new Entitas.EntitasException("Could not set LoadLevel!\n" + this + " already has an entity with LoadLevelComponent!",
                "You should check if the context already has a loadLevelEntity before setting it or use context.ReplaceLoadLevel().");
        }
        var entity = CreateEntity();
        entity.AddLoadLevel(newLevelId);
        return entity;
    }

    public void ReplaceLoadLevel(int newLevelId) {
        var entity = loadLevelEntity;
        if (entity == null) {
            entity = SetLoadLevel(newLevelId);
        } else {
            entity.ReplaceLoadLevel(newLevelId);
        }
    }

    public void RemoveLoadLevel() {
        loadLevelEntity.Destroy();
    }

    public LogicEntity playerSkillAttackShowNoticeEntity { get { return GetGroup(LogicMatcher.PlayerSkillAttackShowNotice).GetSingleEntity(); } }
    public global::SLGBattle.PlayerSkillAttackShowNoticeComponent playerSkillAttackShowNotice { get { return playerSkillAttackShowNoticeEntity.playerSkillAttackShowNotice; } }
    public bool hasPlayerSkillAttackShowNotice { get { return playerSkillAttackShowNoticeEntity != null; } }

    public LogicEntity SetPlayerSkillAttackShowNotice(long newPlayerID, int newSkillID) {
        if (hasPlayerSkillAttackShowNotice) {
            throw new Entitas.EntitasException("Could not set PlayerSkillAttackShowNotice!\n" + this + " already has an entity with PlayerSkillAttackShowNoticeComponent!",
                "You should check if the context already has a playerSkillAttackShowNoticeEntity before setting it or use context.ReplacePlayerSkillAttackShowNotice().");
        }
        var entity = CreateEntity();
        entity.AddPlayerSkillAttackShowNotice(newPlayerID, newSkillID);
        return entity;
    }

    public void ReplacePlayerSkillAttackShowNotice(long newPlayerID, int newSkillID) {
        var entity = playerSkillAttackShowNoticeEntity;
        if (entity == null) {
            entity = SetPlayerSkillAttackShowNotice(newPlayerID, newSkillID);
        } else {
            entity.ReplacePlayerSkillAttackShowNotice(newPlayerID, newSkillID);
        }
    }

    public void RemovePlayerSkillAttackShowNotice() {
        playerSkillAttackShowNoticeEntity.Destroy();
    }

    public LogicEntity playerSkillDefenceShowNoticeEntity { get { return GetGroup(LogicMatcher.PlayerSkillDefenceShowNotice).GetSingleEntity(); } }
    public global::SLGBattle.PlayerSkillDefenceShowNoticeComponent playerSkillDefenceShowNotice { get { return playerSkillDefenceShowNoticeEntity.playerSkillDefenceShowNotice; } }
    public bool hasPlayerSkillDefenceShowNotice { get { return playerSkillDefenceShowNoticeEntity != null; } }

    public LogicEntity SetPlayerSkillDefenceShowNotice(long newPlayerID, int newSkillID) {
        if (hasPlayerSkillDefenceShowNotice) {
            throw new Entitas.EntitasException("Could not set PlayerSkillDefenceShowNotice!\n" + this + " already has an entity with PlayerSkillDefenceShowNoticeComponent!",
                "You should check if the context already has a playerSkillDefenceShowNoticeEntity before setting it or use context.ReplacePlayerSkillDefenceShowNotice().");
        }
        var entity = CreateEntity();
        entity.AddPlayerSkillDefenceShowNotice(newPlayerID, newSkillID);
        return entity;
    }

    public void ReplacePlayerSkillDefenceShowNotice(long newPlayerID, int newSkillID) {
        var entity = playerSkillDefenceShowNoticeEntity;
        if (entity == null) {
            entity = SetPlayerSkillDefenceShowNotice(newPlayerID, newSkillID);
        } else {
            entity.ReplacePlayerSkillDefenceShowNotice(newPlayerID, newSkillID);
        }
    }

    public void RemovePlayerSkillDefenceShowNotice() {
        playerSkillDefenceShowNoticeEntity.Destroy();
    }

    public LogicEntity playerSkillExhibitionEntity { get { return GetGroup(LogicMatcher.PlayerSkillExhibition).GetSingleEntity(); } }
    public global::SLGBattle.PlayerSkillExhibitionComponent playerSkillExhibition { get { return playerSkillExhibitionEntity.playerSkillExhibition; } }
    public bool hasPlayerSkillExhibition { get { return playerSkillExhibitionEntity != null; } }

    public LogicEntity SetPlayerSkillExhibition(Dictionary<int, List<uint>> newSkillExhibition) {
        if (hasPlayerSkillExhibition) {
            throw new Entitas.EntitasException("Could not set PlayerSkillExhibition!\n" + this + " already has an entity with PlayerSkillExhibitionComponent!",
                "You should check if the context already has a playerSkillExhibitionEntity before setting it or use context.ReplacePlayerSkillExhibition().");
        }
        var entity = CreateEntity();
        entity.AddPlayerSkillExhibition(newSkillExhibition);
        return entity;
    }

    public void ReplacePlayerSkillExhibition(Dictionary<int, List<uint>> newSkillExhibition) {
        var entity = playerSkillExhibitionEntity;
        if (entity == null) {
            entity = SetPlayerSkillExhibition(newSkillExhibition);
        } else {
            entity.ReplacePlayerSkillExhibition(newSkillExhibition);
        }
    }

    public void RemovePlayerSkillExhibition() {
        playerSkillExhibitionEntity.Destroy();
    }

    public LogicEntity playerSkillMessageEntity { get { return GetGroup(LogicMatcher.PlayerSkillMessage).GetSingleEntity(); } }
    public global::SLGBattle.PlayerSkillMessageComponent playerSkillMessage { get { return playerSkillMessageEntity.playerSkillMessage; } }
    public bool hasPlayerSkillMessage { get { return playerSkillMessageEntity != null; } }

    public LogicEntity SetPlayerSkillMessage(global::SLGBattle.PlayerBaseInfo newAttacker, global::SLGBattle.PlayerBaseInfo newDefender) {
        if (hasPlayerSkillMessage) {
            throw new Entitas.EntitasException("Could not set PlayerSkillMessage!\n" + this + " already has an entity with PlayerSkillMessageComponent!",
                "You should check if the context already has a playerSkillMessageEntity before setting it or use context.ReplacePlayerSkillMessage().");
        }
        var entity = CreateEntity();
        entity.AddPlayerSkillMessage(newAttacker, newDefender);
        return entity;
    }

    public void ReplacePlayerSkillMessage(global::SLGBattle.PlayerBaseInfo newAttacker, global::SLGBattle.PlayerBaseInfo newDefender) {
        var entity = playerSkillMessageEntity;
        if (entity == null) {
            entity = SetPlayerSkillMessage(newAttacker, newDefender);
        } else {
            entity.ReplacePlayerSkillMessage(newAttacker, newDefender);
        }
    }

    public void RemovePlayerSkillMessage() {
        playerSkillMessageEntity.Destroy();
    }

    public LogicEntity playerSkillStateEntity { get { return GetGroup(LogicMatcher.PlayerSkillState).GetSingleEntity(); } }
    public global::SLGBattle.PlayerSkillStateComponent playerSkillState { get { return playerSkillStateEntity.playerSkillState; } }
    public bool hasPlayerSkillState { get { return playerSkillStateEntity != null; } }

    public LogicEntity SetPlayerSkillState(global::SLGBattle.PlayerSkillState newPlayerSkillStatus, int newSkillID) {
        if (hasPlayerSkillState) {
            throw new Entitas.EntitasException("Could not set PlayerSkillState!\n" + this + " already has an entity with PlayerSkillStateComponent!",
                "You should check if the context already has a playerSkillStateEntity before setting it or use context.ReplacePlayerSkillState().");
        }
        var entity = CreateEntity();
        entity.AddPlayerSkillState(newPlayerSkillStatus, newSkillID);
        return entity;
    }

    public void ReplacePlayerSkillState(global::SLGBattle.PlayerSkillState newPlayerSkillStatus, int newSkillID) {
        var entity = playerSkillStateEntity;
        if (entity == null) {
            entity = SetPlayerSkillState(newPlayerSkillStatus, newSkillID);
        } else {
            entity.ReplacePlayerSkillState(newPlayerSkillStatus, newSkillID);
        }
    }

    public void RemovePlayerSkillState() {
        playerSkillStateEntity.Destroy();
    }

    public LogicEntity prepareStateEntity { get { return GetGroup(LogicMatcher.PrepareState).GetSingleEntity(); } }
    public global::SLGBattle.PrepareStateComponent prepareState { get { return prepareStateEntity.prepareState; } }
    public bool hasPrepareState { get { return prepareStateEntity != null; } }

    public LogicEntity SetPrepareState(global::SLGBattle.PrepareState newPrepare) {
        if (hasPrepareState) {
            throw new Entitas.EntitasException("Could not set PrepareState!\n" + this + " already has an entity with PrepareStateComponent!",
                "You should check if the context already has a prepareStateEntity before setting it or use context.ReplacePrepareState().");
        }
        var entity = CreateEntity();
        entity.AddPrepareState(newPrepare);
        return entity;
    }

    public void ReplacePrepareState(global::SLGBattle.PrepareState newPrepare) {
        var entity = prepareStateEntity;
        if (entity == null) {
            entity = SetPrepareState(newPrepare);
        } else {
            entity.ReplacePrepareState(newPrepare);
        }
    }

    public void RemovePrepareState() {
        prepareStateEntity.Destroy();
    }

    public LogicEntity recordRealNumberEntity { get { return GetGroup(LogicMatcher.RecordRealNumber).GetSingleEntity(); } }
    public global::SLGBattle.RecordRealNumberComponent recordRealNumber { get { return recordRealNumberEntity.recordRealNumber; } }
    public bool hasRecordRealNumber { get { return recordRealNumberEntity != null; } }

    public LogicEntity SetRecordRealNumber(int newSeverlCombatNumber, int newClientCombatNumber, List<global::SLGBattle.ActorCreateInfo> newActorCreateInfoList) {
        if (hasRecordRealNumber) {
            throw new Entitas.EntitasException("Could not set RecordRealNumber!\n" + this + " already has an entity with RecordRealNumberComponent!",
                "You should check if the context already has a recordRealNumberEntity before setting it or use context.ReplaceRecordRealNumber().");
        }
        var entity = CreateEntity();
        entity.AddRecordRealNumber(newSeverlCombatNumber, newClientCombatNumber, newActorCreateInfoList);
        return entity;
    }

    public void ReplaceRecordRealNumber(int newSeverlCombatNumber, int newClientCombatNumber, List<global::SLGBattle.ActorCreateInfo> newActorCreateInfoList) {
        var entity = recordRealNumberEntity;
        if (entity == null) {
            entity = SetRecordRealNumber(newSeverlCombatNumber, newClientCombatNumber, newActorCreateInfoList);
        } else {
            entity.ReplaceRecordRealNumber(newSeverlCombatNumber, newClientCombatNumber, newActorCreateInfoList);
        }
    }

    public void RemoveRecordRealNumber() {
        recordRealNumberEntity.Destroy();
    }

    public LogicEntity skillDamageAllInfoEntity { get { return GetGroup(LogicMatcher.SkillDamageAllInfo).GetSingleEntity(); } }
    public global::SLGBattle.SkillDamageAllInfoComponent skillDamageAllInfo { get { return skillDamageAllInfoEntity.skillDamageAllInfo; } }
    public bool hasSkillDamageAllInfo { get { return skillDamageAllInfoEntity != null; } }

    public LogicEntity SetSkillDamageAllInfo(Dictionary<uint, global::SLGBattle.SkillDamageInfo> newDicSkillDamageAllInfo) {
        if (hasSkillDamageAllInfo) {
            throw new Entitas.EntitasException("Could not set SkillDamageAllInfo!\n" + this + " already has an entity with SkillDamageAllInfoComponent!",
                "You should check if the context already has a skillDamageAllInfoEntity before setting it or use context.ReplaceSkillDamageAllInfo().");
        }
        var entity = CreateEntity();
        entity.AddSkillDamageAllInfo(newDicSkillDamageAllInfo);
        return entity;
    }

    public void ReplaceSkillDamageAllInfo(Dictionary<uint, global::SLGBattle.SkillDamageInfo> newDicSkillDamageAllInfo) {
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

    public LogicEntity skillReleaseSwitchEntity { get { return GetGroup(LogicMatcher.SkillReleaseSwitch).GetSingleEntity(); } }
    public global::SLGBattle.SkillReleaseSwitchComponent skillReleaseSwitch { get { return skillReleaseSwitchEntity.skillReleaseSwitch; } }
    public bool hasSkillReleaseSwitch { get { return skillReleaseSwitchEntity != null; } }

    public LogicEntity SetSkillReleaseSwitch(bool newIsCanCastSkill) {
        if (hasSkillReleaseSwitch) {
            throw new Entitas.EntitasException("Could not set SkillReleaseSwitch!\n" + this + " already has an entity with SkillReleaseSwitchComponent!",
                "You should check if the context already has a skillReleaseSwitchEntity before setting it or use context.ReplaceSkillReleaseSwitch().");
        }
        var entity = CreateEntity();
        entity.AddSkillReleaseSwitch(newIsCanCastSkill);
        return entity;
    }

    public void ReplaceSkillReleaseSwitch(bool newIsCanCastSkill) {
        var entity = skillReleaseSwitchEntity;
        if (entity == null) {
            entity = SetSkillReleaseSwitch(newIsCanCastSkill);
        } else {
            entity.ReplaceSkillReleaseSwitch(newIsCanCastSkill);
        }
    }

    public void RemoveSkillReleaseSwitch() {
        skillReleaseSwitchEntity.Destroy();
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

    public LogicEntity victoryPosEntity { get { return GetGroup(LogicMatcher.VictoryPos).GetSingleEntity(); } }
    public global::SLGBattle.VictoryPosComponent victoryPos { get { return victoryPosEntity.victoryPos; } }
    public bool hasVictoryPos { get { return victoryPosEntity != null; } }

    public LogicEntity SetVictoryPos(TSVector newVictoryPos) {
        if (hasVictoryPos) {
            throw new Entitas.EntitasException("Could not set VictoryPos!\n" + this + " already has an entity with VictoryPosComponent!",
                "You should check if the context already has a victoryPosEntity before setting it or use context.ReplaceVictoryPos().");
        }
        var entity = CreateEntity();
        entity.AddVictoryPos(newVictoryPos);
        return entity;
    }

    public void ReplaceVictoryPos(TSVector newVictoryPos) {
        var entity = victoryPosEntity;
        if (entity == null) {
            entity = SetVictoryPos(newVictoryPos);
        } else {
            entity.ReplaceVictoryPos(newVictoryPos);
        }
    }

    public void RemoveVictoryPos() {
        victoryPosEntity.Destroy();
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

    public global::ActorStateListenerComponent actorStateListener { get { return (global::ActorStateListenerComponent)GetComponent(LogicComponentsLookup.ActorStateListener); } }
    public bool hasActorStateListener { get { return HasComponent(LogicComponentsLookup.ActorStateListener); } }

    public void AddActorStateListener(System.Collections.Generic.List<IActorStateListener> newValue) {
        var index = LogicComponentsLookup.ActorStateListener;
        var component = (global::ActorStateListenerComponent)CreateComponent(index, typeof(global::ActorStateListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceActorStateListener(System.Collections.Generic.List<IActorStateListener> newValue) {
        var index = LogicComponentsLookup.ActorStateListener;
        var component = (global::ActorStateListenerComponent)CreateComponent(index, typeof(global::ActorStateListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveActorStateListener() {
        RemoveComponent(LogicComponentsLookup.ActorStateListener);
    }

    public global::AddHeroStatusListenerComponent addHeroStatusListener { get { return (global::AddHeroStatusListenerComponent)GetComponent(LogicComponentsLookup.AddHeroStatusListener); } }
    public bool hasAddHeroStatusListener { get { return HasComponent(LogicComponentsLookup.AddHeroStatusListener); } }

    public void AddAddHeroStatusListener(System.Collections.Generic.List<IAddHeroStatusListener> newValue) {
        var index = LogicComponentsLookup.AddHeroStatusListener;
        var component = (global::AddHeroStatusListenerComponent)CreateComponent(index, typeof(global::AddHeroStatusListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAddHeroStatusListener(System.Collections.Generic.List<IAddHeroStatusListener> newValue) {
        var index = LogicComponentsLookup.AddHeroStatusListener;
        var component = (global::AddHeroStatusListenerComponent)CreateComponent(index, typeof(global::AddHeroStatusListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAddHeroStatusListener() {
        RemoveComponent(LogicComponentsLookup.AddHeroStatusListener);
    }

    public global::AngerSkillChgListenerComponent angerSkillChgListener { get { return (global::AngerSkillChgListenerComponent)GetComponent(LogicComponentsLookup.AngerSkillChgListener); } }
    public bool hasAngerSkillChgListener { get { return HasComponent(LogicComponentsLookup.AngerSkillChgListener); } }

    public void AddAngerSkillChgListener(System.Collections.Generic.List<IAngerSkillChgListener> newValue) {
        var index = LogicComponentsLookup.AngerSkillChgListener;
        var component = (global::AngerSkillChgListenerComponent)CreateComponent(index, typeof(global::AngerSkillChgListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAngerSkillChgListener(System.Collections.Generic.List<IAngerSkillChgListener> newValue) {
        var index = LogicComponentsLookup.AngerSkillChgListener;
        var component = (global::AngerSkillChgListenerComponent)CreateComponent(index, typeof(global::AngerSkillChgListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAngerSkillChgListener() {
        RemoveComponent(LogicComponentsLookup.AngerSkillChgListener);
    }

    public global::AttackerGSSwitchListenerComponent attackerGSSwitchListener { get { return (global::AttackerGSSwitchListenerComponent)GetComponent(LogicComponentsLookup.AttackerGSSwitchListener); } }
    public bool hasAttackerGSSwitchListener { get { return HasComponent(LogicComponentsLookup.AttackerGSSwitchListener); } }

    public void AddAttackerGSSwitchListener(System.Collections.Generic.List<IAttackerGSSwitchListener> newValue) {
        var index = LogicComponentsLookup.AttackerGSSwitchListener;
        var component = (global::AttackerGSSwitchListenerComponent)CreateComponent(index, typeof(global::AttackerGSSwitchListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAttackerGSSwitchListener(System.Collections.Generic.List<IAttackerGSSwitchListener> newValue) {
        var index = LogicComponentsLookup.AttackerGSSwitchListener;
        var component = (global::AttackerGSSwitchListenerComponent)CreateComponent(index, typeof(global::AttackerGSSwitchListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAttackerGSSwitchListener() {
        RemoveComponent(LogicComponentsLookup.AttackerGSSwitchListener);
    }

    public global::BattleGroundStateListenerComponent battleGroundStateListener { get { return (global::BattleGroundStateListenerComponent)GetComponent(LogicComponentsLookup.BattleGroundStateListener); } }
    public bool hasBattleGroundStateListener { get { return HasComponent(LogicComponentsLookup.BattleGroundStateListener); } }

    public void AddBattleGroundStateListener(System.Collections.Generic.List<IBattleGroundStateListener> newValue) {
        var index = LogicComponentsLookup.BattleGroundStateListener;
        var component = (global::BattleGroundStateListenerComponent)CreateComponent(index, typeof(global::BattleGroundStateListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceBattleGroundStateListener(System.Collections.Generic.List<IBattleGroundStateListener> newValue) {
        var index = LogicComponentsLookup.BattleGroundStateListener;
        var component = (global::BattleGroundStateListenerComponent)CreateComponent(index, typeof(global::BattleGroundStateListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveBattleGroundStateListener() {
        RemoveComponent(LogicComponentsLookup.BattleGroundStateListener);
    }

    public global::BattleProcesListenerComponent battleProcesListener { get { return (global::BattleProcesListenerComponent)GetComponent(LogicComponentsLookup.BattleProcesListener); } }
    public bool hasBattleProcesListener { get { return HasComponent(LogicComponentsLookup.BattleProcesListener); } }

    public void AddBattleProcesListener(System.Collections.Generic.List<IBattleProcesListener> newValue) {
        var index = LogicComponentsLookup.BattleProcesListener;
        var component = (global::BattleProcesListenerComponent)CreateComponent(index, typeof(global::BattleProcesListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceBattleProcesListener(System.Collections.Generic.List<IBattleProcesListener> newValue) {
        var index = LogicComponentsLookup.BattleProcesListener;
        var component = (global::BattleProcesListenerComponent)CreateComponent(index, typeof(global::BattleProcesListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveBattleProcesListener() {
        RemoveComponent(LogicComponentsLookup.BattleProcesListener);
    }

    public global::BattleStateListenerComponent battleStateListener { get { return (global::BattleStateListenerComponent)GetComponent(LogicComponentsLookup.BattleStateListener); } }
    public bool hasBattleStateListener { get { return HasComponent(LogicComponentsLookup.BattleStateListener); } }

    public void AddBattleStateListener(System.Collections.Generic.List<IBattleStateListener> newValue) {
        var index = LogicComponentsLookup.BattleStateListener;
        var component = (global::BattleStateListenerComponent)CreateComponent(index, typeof(global::BattleStateListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceBattleStateListener(System.Collections.Generic.List<IBattleStateListener> newValue) {
        var index = LogicComponentsLookup.BattleStateListener;
        var component = (global::BattleStateListenerComponent)CreateComponent(index, typeof(global::BattleStateListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveBattleStateListener() {
        RemoveComponent(LogicComponentsLookup.BattleStateListener);
    }

    public global::BuffAddNoticeListenerComponent buffAddNoticeListener { get { return (global::BuffAddNoticeListenerComponent)GetComponent(LogicComponentsLookup.BuffAddNoticeListener); } }
    public bool hasBuffAddNoticeListener { get { return HasComponent(LogicComponentsLookup.BuffAddNoticeListener); } }

    public void AddBuffAddNoticeListener(System.Collections.Generic.List<IBuffAddNoticeListener> newValue) {
        var index = LogicComponentsLookup.BuffAddNoticeListener;
        var component = (global::BuffAddNoticeListenerComponent)CreateComponent(index, typeof(global::BuffAddNoticeListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceBuffAddNoticeListener(System.Collections.Generic.List<IBuffAddNoticeListener> newValue) {
        var index = LogicComponentsLookup.BuffAddNoticeListener;
        var component = (global::BuffAddNoticeListenerComponent)CreateComponent(index, typeof(global::BuffAddNoticeListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveBuffAddNoticeListener() {
        RemoveComponent(LogicComponentsLookup.BuffAddNoticeListener);
    }

    public global::BuffDisappearNoticeListenerComponent buffDisappearNoticeListener { get { return (global::BuffDisappearNoticeListenerComponent)GetComponent(LogicComponentsLookup.BuffDisappearNoticeListener); } }
    public bool hasBuffDisappearNoticeListener { get { return HasComponent(LogicComponentsLookup.BuffDisappearNoticeListener); } }

    public void AddBuffDisappearNoticeListener(System.Collections.Generic.List<IBuffDisappearNoticeListener> newValue) {
        var index = LogicComponentsLookup.BuffDisappearNoticeListener;
        var component = (global::BuffDisappearNoticeListenerComponent)CreateComponent(index, typeof(global::BuffDisappearNoticeListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceBuffDisappearNoticeListener(System.Collections.Generic.List<IBuffDisappearNoticeListener> newValue) {
        var index = LogicComponentsLookup.BuffDisappearNoticeListener;
        var component = (global::BuffDisappearNoticeListenerComponent)CreateComponent(index, typeof(global::BuffDisappearNoticeListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveBuffDisappearNoticeListener() {
        RemoveComponent(LogicComponentsLookup.BuffDisappearNoticeListener);
    }

    public global::BuffManageListenerComponent buffManageListener { get { return (global::BuffManageListenerComponent)GetComponent(LogicComponentsLookup.BuffManageListener); } }
    public bool hasBuffManageListener { get { return HasComponent(LogicComponentsLookup.BuffManageListener); } }

    public void AddBuffManageListener(System.Collections.Generic.List<IBuffManageListener> newValue) {
        var index = LogicComponentsLookup.BuffManageListener;
        var component = (global::BuffManageListenerComponent)CreateComponent(index, typeof(global::BuffManageListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceBuffManageListener(System.Collections.Generic.List<IBuffManageListener> newValue) {
        var index = LogicComponentsLookup.BuffManageListener;
        var component = (global::BuffManageListenerComponent)CreateComponent(index, typeof(global::BuffManageListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveBuffManageListener() {
        RemoveComponent(LogicComponentsLookup.BuffManageListener);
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

    public global::DefenderGSSwitchListenerComponent defenderGSSwitchListener { get { return (global::DefenderGSSwitchListenerComponent)GetComponent(LogicComponentsLookup.DefenderGSSwitchListener); } }
    public bool hasDefenderGSSwitchListener { get { return HasComponent(LogicComponentsLookup.DefenderGSSwitchListener); } }

    public void AddDefenderGSSwitchListener(System.Collections.Generic.List<IDefenderGSSwitchListener> newValue) {
        var index = LogicComponentsLookup.DefenderGSSwitchListener;
        var component = (global::DefenderGSSwitchListenerComponent)CreateComponent(index, typeof(global::DefenderGSSwitchListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceDefenderGSSwitchListener(System.Collections.Generic.List<IDefenderGSSwitchListener> newValue) {
        var index = LogicComponentsLookup.DefenderGSSwitchListener;
        var component = (global::DefenderGSSwitchListenerComponent)CreateComponent(index, typeof(global::DefenderGSSwitchListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveDefenderGSSwitchListener() {
        RemoveComponent(LogicComponentsLookup.DefenderGSSwitchListener);
    }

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

    public global::DirectionListenerComponent directionListener { get { return (global::DirectionListenerComponent)GetComponent(LogicComponentsLookup.DirectionListener); } }
    public bool hasDirectionListener { get { return HasComponent(LogicComponentsLookup.DirectionListener); } }

    public void AddDirectionListener(System.Collections.Generic.List<IDirectionListener> newValue) {
        var index = LogicComponentsLookup.DirectionListener;
        var component = (global::DirectionListenerComponent)CreateComponent(index, typeof(global::DirectionListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceDirectionListener(System.Collections.Generic.List<IDirectionListener> newValue) {
        var index = LogicComponentsLookup.DirectionListener;
        var component = (global::DirectionListenerComponent)CreateComponent(index, typeof(global::DirectionListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveDirectionListener() {
        RemoveComponent(LogicComponentsLookup.DirectionListener);
    }

    public global::DodgeNoticeListenerComponent dodgeNoticeListener { get { return (global::DodgeNoticeListenerComponent)GetComponent(LogicComponentsLookup.DodgeNoticeListener); } }
    public bool hasDodgeNoticeListener { get { return HasComponent(LogicComponentsLookup.DodgeNoticeListener); } }

    public void AddDodgeNoticeListener(System.Collections.Generic.List<IDodgeNoticeListener> newValue) {
        var index = LogicComponentsLookup.DodgeNoticeListener;
        var component = (global::DodgeNoticeListenerComponent)CreateComponent(index, typeof(global::DodgeNoticeListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceDodgeNoticeListener(System.Collections.Generic.List<IDodgeNoticeListener> newValue) {
        var index = LogicComponentsLookup.DodgeNoticeListener;
        var component = (global::DodgeNoticeListenerComponent)CreateComponent(index, typeof(global::DodgeNoticeListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveDodgeNoticeListener() {
        RemoveComponent(LogicComponentsLookup.DodgeNoticeListener);
    }

    public global::DotChgListenerComponent dotChgListener { get { return (global::DotChgListenerComponent)GetComponent(LogicComponentsLookup.DotChgListener); } }
    public bool hasDotChgListener { get { return HasComponent(LogicComponentsLookup.DotChgListener); } }

    public void AddDotChgListener(System.Collections.Generic.List<IDotChgListener> newValue) {
        var index = LogicComponentsLookup.DotChgListener;
        var component = (global::DotChgListenerComponent)CreateComponent(index, typeof(global::DotChgListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceDotChgListener(System.Collections.Generic.List<IDotChgListener> newValue) {
        var index = LogicComponentsLookup.DotChgListener;
        var component = (global::DotChgListenerComponent)CreateComponent(index, typeof(global::DotChgListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveDotChgListener() {
        RemoveComponent(LogicComponentsLookup.DotChgListener);
    }

    public global::EnemySkillStateListenerComponent enemySkillStateListener { get { return (global::EnemySkillStateListenerComponent)GetComponent(LogicComponentsLookup.EnemySkillStateListener); } }
    public bool hasEnemySkillStateListener { get { return HasComponent(LogicComponentsLookup.EnemySkillStateListener); } }

    public void AddEnemySkillStateListener(System.Collections.Generic.List<IEnemySkillStateListener> newValue) {
        var index = LogicComponentsLookup.EnemySkillStateListener;
        var component = (global::EnemySkillStateListenerComponent)CreateComponent(index, typeof(global::EnemySkillStateListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceEnemySkillStateListener(System.Collections.Generic.List<IEnemySkillStateListener> newValue) {
        var index = LogicComponentsLookup.EnemySkillStateListener;
        var component = (global::EnemySkillStateListenerComponent)CreateComponent(index, typeof(global::EnemySkillStateListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveEnemySkillStateListener() {
        RemoveComponent(LogicComponentsLookup.EnemySkillStateListener);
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

    public global::HeroSkillStateListenerComponent heroSkillStateListener { get { return (global::HeroSkillStateListenerComponent)GetComponent(LogicComponentsLookup.HeroSkillStateListener); } }
    public bool hasHeroSkillStateListener { get { return HasComponent(LogicComponentsLookup.HeroSkillStateListener); } }

    public void AddHeroSkillStateListener(System.Collections.Generic.List<IHeroSkillStateListener> newValue) {
        var index = LogicComponentsLookup.HeroSkillStateListener;
        var component = (global::HeroSkillStateListenerComponent)CreateComponent(index, typeof(global::HeroSkillStateListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceHeroSkillStateListener(System.Collections.Generic.List<IHeroSkillStateListener> newValue) {
        var index = LogicComponentsLookup.HeroSkillStateListener;
        var component = (global::HeroSkillStateListenerComponent)CreateComponent(index, typeof(global::HeroSkillStateListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveHeroSkillStateListener() {
        RemoveComponent(LogicComponentsLookup.HeroSkillStateListener);
    }

    public global::ImmuneNoticeListenerComponent immuneNoticeListener { get { return (global::ImmuneNoticeListenerComponent)GetComponent(LogicComponentsLookup.ImmuneNoticeListener); } }
    public bool hasImmuneNoticeListener { get { return HasComponent(LogicComponentsLookup.ImmuneNoticeListener); } }

    public void AddImmuneNoticeListener(System.Collections.Generic.List<IImmuneNoticeListener> newValue) {
        var index = LogicComponentsLookup.ImmuneNoticeListener;
        var component = (global::ImmuneNoticeListenerComponent)CreateComponent(index, typeof(global::ImmuneNoticeListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceImmuneNoticeListener(System.Collections.Generic.List<IImmuneNoticeListener> newValue) {
        var index = LogicComponentsLookup.ImmuneNoticeListener;
        var component = (global::ImmuneNoticeListenerComponent)CreateComponent(index, typeof(global::ImmuneNoticeListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveImmuneNoticeListener() {
        RemoveComponent(LogicComponentsLookup.ImmuneNoticeListener);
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

    public global::MoveCompleteListenerComponent moveCompleteListener { get { return (global::MoveCompleteListenerComponent)GetComponent(LogicComponentsLookup.MoveCompleteListener); } }
    public bool hasMoveCompleteListener { get { return HasComponent(LogicComponentsLookup.MoveCompleteListener); } }

    public void AddMoveCompleteListener(System.Collections.Generic.List<IMoveCompleteListener> newValue) {
        var index = LogicComponentsLookup.MoveCompleteListener;
        var component = (global::MoveCompleteListenerComponent)CreateComponent(index, typeof(global::MoveCompleteListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMoveCompleteListener(System.Collections.Generic.List<IMoveCompleteListener> newValue) {
        var index = LogicComponentsLookup.MoveCompleteListener;
        var component = (global::MoveCompleteListenerComponent)CreateComponent(index, typeof(global::MoveCompleteListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMoveCompleteListener() {
        RemoveComponent(LogicComponentsLookup.MoveCompleteListener);
    }

    public global::PlayerSkillAttackShowNoticeListenerComponent playerSkillAttackShowNoticeListener { get { return (global::PlayerSkillAttackShowNoticeListenerComponent)GetComponent(LogicComponentsLookup.PlayerSkillAttackShowNoticeListener); } }
    public bool hasPlayerSkillAttackShowNoticeListener { get { return HasComponent(LogicComponentsLookup.PlayerSkillAttackShowNoticeListener); } }

    public void AddPlayerSkillAttackShowNoticeListener(System.Collections.Generic.List<IPlayerSkillAttackShowNoticeListener> newValue) {
        var index = LogicComponentsLookup.PlayerSkillAttackShowNoticeListener;
        var component = (global::PlayerSkillAttackShowNoticeListenerComponent)CreateComponent(index, typeof(global::PlayerSkillAttackShowNoticeListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePlayerSkillAttackShowNoticeListener(System.Collections.Generic.List<IPlayerSkillAttackShowNoticeListener> newValue) {
        var index = LogicComponentsLookup.PlayerSkillAttackShowNoticeListener;
        var component = (global::PlayerSkillAttackShowNoticeListenerComponent)CreateComponent(index, typeof(global::PlayerSkillAttackShowNoticeListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePlayerSkillAttackShowNoticeListener() {
        RemoveComponent(LogicComponentsLookup.PlayerSkillAttackShowNoticeListener);
    }

    public global::PlayerSkillDefenceShowNoticeListenerComponent playerSkillDefenceShowNoticeListener { get { return (global::PlayerSkillDefenceShowNoticeListenerComponent)GetComponent(LogicComponentsLookup.PlayerSkillDefenceShowNoticeListener); } }
    public bool hasPlayerSkillDefenceShowNoticeListener { get { return HasComponent(LogicComponentsLookup.PlayerSkillDefenceShowNoticeListener); } }

    public void AddPlayerSkillDefenceShowNoticeListener(System.Collections.Generic.List<IPlayerSkillDefenceShowNoticeListener> newValue) {
        var index = LogicComponentsLookup.PlayerSkillDefenceShowNoticeListener;
        var component = (global::PlayerSkillDefenceShowNoticeListenerComponent)CreateComponent(index, typeof(global::PlayerSkillDefenceShowNoticeListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePlayerSkillDefenceShowNoticeListener(System.Collections.Generic.List<IPlayerSkillDefenceShowNoticeListener> newValue) {
        var index = LogicComponentsLookup.PlayerSkillDefenceShowNoticeListener;
        var component = (global::PlayerSkillDefenceShowNoticeListenerComponent)CreateComponent(index, typeof(global::PlayerSkillDefenceShowNoticeListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePlayerSkillDefenceShowNoticeListener() {
        RemoveComponent(LogicComponentsLookup.PlayerSkillDefenceShowNoticeListener);
    }

    public global::PlayerSkillExhibitionListenerComponent playerSkillExhibitionListener { get { return (global::PlayerSkillExhibitionListenerComponent)GetComponent(LogicComponentsLookup.PlayerSkillExhibitionListener); } }
    public bool hasPlayerSkillExhibitionListener { get { return HasComponent(LogicComponentsLookup.PlayerSkillExhibitionListener); } }

    public void AddPlayerSkillExhibitionListener(System.Collections.Generic.List<IPlayerSkillExhibitionListener> newValue) {
        var index = LogicComponentsLookup.PlayerSkillExhibitionListener;
        var component = (global::PlayerSkillExhibitionListenerComponent)CreateComponent(index, typeof(global::PlayerSkillExhibitionListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePlayerSkillExhibitionListener(System.Collections.Generic.List<IPlayerSkillExhibitionListener> newValue) {
        var index = LogicComponentsLookup.PlayerSkillExhibitionListener;
        var component = (global::PlayerSkillExhibitionListenerComponent)CreateComponent(index, typeof(global::PlayerSkillExhibitionListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePlayerSkillExhibitionListener() {
        RemoveComponent(LogicComponentsLookup.PlayerSkillExhibitionListener);
    }

    public global::PlayerSkillStateListenerComponent playerSkillStateListener { get { return (global::PlayerSkillStateListenerComponent)GetComponent(LogicComponentsLookup.PlayerSkillStateListener); } }
    public bool hasPlayerSkillStateListener { get { return HasComponent(LogicComponentsLookup.PlayerSkillStateListener); } }

    public void AddPlayerSkillStateListener(System.Collections.Generic.List<IPlayerSkillStateListener> newValue) {
        var index = LogicComponentsLookup.PlayerSkillStateListener;
        var component = (global::PlayerSkillStateListenerComponent)CreateComponent(index, typeof(global::PlayerSkillStateListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePlayerSkillStateListener(System.Collections.Generic.List<IPlayerSkillStateListener> newValue) {
        var index = LogicComponentsLookup.PlayerSkillStateListener;
        var component = (global::PlayerSkillStateListenerComponent)CreateComponent(index, typeof(global::PlayerSkillStateListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePlayerSkillStateListener() {
        RemoveComponent(LogicComponentsLookup.PlayerSkillStateListener);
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

    public global::PrepareStateListenerComponent prepareStateListener { get { return (global::PrepareStateListenerComponent)GetComponent(LogicComponentsLookup.PrepareStateListener); } }
    public bool hasPrepareStateListener { get { return HasComponent(LogicComponentsLookup.PrepareStateListener); } }

    public void AddPrepareStateListener(System.Collections.Generic.List<IPrepareStateListener> newValue) {
        var index = LogicComponentsLookup.PrepareStateListener;
        var component = (global::PrepareStateListenerComponent)CreateComponent(index, typeof(global::PrepareStateListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePrepareStateListener(System.Collections.Generic.List<IPrepareStateListener> newValue) {
        var index = LogicComponentsLookup.PrepareStateListener;
        var component = (global::PrepareStateListenerComponent)CreateComponent(index, typeof(global::PrepareStateListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePrepareStateListener() {
        RemoveComponent(LogicComponentsLookup.PrepareStateListener);
    }

    public global::RecordRealNumberListenerComponent recordRealNumberListener { get { return (global::RecordRealNumberListenerComponent)GetComponent(LogicComponentsLookup.RecordRealNumberListener); } }
    public bool hasRecordRealNumberListener { get { return HasComponent(LogicComponentsLookup.RecordRealNumberListener); } }

    public void AddRecordRealNumberListener(System.Collections.Generic.List<IRecordRealNumberListener> newValue) {
        var index = LogicComponentsLookup.RecordRealNumberListener;
        var component = (global::RecordRealNumberListenerComponent)CreateComponent(index, typeof(global::RecordRealNumberListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceRecordRealNumberListener(System.Collections.Generic.List<IRecordRealNumberListener> newValue) {
        var index = LogicComponentsLookup.RecordRealNumberListener;
        var component = (global::RecordRealNumberListenerComponent)CreateComponent(index, typeof(global::RecordRealNumberListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveRecordRealNumberListener() {
        RemoveComponent(LogicComponentsLookup.RecordRealNumberListener);
    }

    public global::ShieldChgListenerComponent shieldChgListener { get { return (global::ShieldChgListenerComponent)GetComponent(LogicComponentsLookup.ShieldChgListener); } }
    public bool hasShieldChgListener { get { return HasComponent(LogicComponentsLookup.ShieldChgListener); } }

    public void AddShieldChgListener(System.Collections.Generic.List<IShieldChgListener> newValue) {
        var index = LogicComponentsLookup.ShieldChgListener;
        var component = (global::ShieldChgListenerComponent)CreateComponent(index, typeof(global::ShieldChgListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceShieldChgListener(System.Collections.Generic.List<IShieldChgListener> newValue) {
        var index = LogicComponentsLookup.ShieldChgListener;
        var component = (global::ShieldChgListenerComponent)CreateComponent(index, typeof(global::ShieldChgListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveShieldChgListener() {
        RemoveComponent(LogicComponentsLookup.ShieldChgListener);
    }

    public global::SkillEffectListenerComponent skillEffectListener { get { return (global::SkillEffectListenerComponent)GetComponent(LogicComponentsLookup.SkillEffectListener); } }
    public bool hasSkillEffectListener { get { return HasComponent(LogicComponentsLookup.SkillEffectListener); } }

    public void AddSkillEffectListener(System.Collections.Generic.List<ISkillEffectListener> newValue) {
        var index = LogicComponentsLookup.SkillEffectListener;
        var component = (global::SkillEffectListenerComponent)CreateComponent(index, typeof(global::SkillEffectListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceSkillEffectListener(System.Collections.Generic.List<ISkillEffectListener> newValue) {
        var index = LogicComponentsLookup.SkillEffectListener;
        var component = (global::SkillEffectListenerComponent)CreateComponent(index, typeof(global::SkillEffectListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveSkillEffectListener() {
        RemoveComponent(LogicComponentsLookup.SkillEffectListener);
    }

    public global::SkillReleaseSwitchListenerComponent skillReleaseSwitchListener { get { return (global::SkillReleaseSwitchListenerComponent)GetComponent(LogicComponentsLookup.SkillReleaseSwitchListener); } }
    public bool hasSkillReleaseSwitchListener { get { return HasComponent(LogicComponentsLookup.SkillReleaseSwitchListener); } }

    public void AddSkillReleaseSwitchListener(System.Collections.Generic.List<ISkillReleaseSwitchListener> newValue) {
        var index = LogicComponentsLookup.SkillReleaseSwitchListener;
        var component = (global::SkillReleaseSwitchListenerComponent)CreateComponent(index, typeof(global::SkillReleaseSwitchListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceSkillReleaseSwitchListener(System.Collections.Generic.List<ISkillReleaseSwitchListener> newValue) {
        var index = LogicComponentsLookup.SkillReleaseSwitchListener;
        var component = (global::SkillReleaseSwitchListenerComponent)CreateComponent(index, typeof(global::SkillReleaseSwitchListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveSkillReleaseSwitchListener() {
        RemoveComponent(LogicComponentsLookup.SkillReleaseSwitchListener);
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

    public global::SLGBattle.ActorInstanceComponent actorInstance { get { return (global::SLGBattle.ActorInstanceComponent)GetComponent(LogicComponentsLookup.ActorInstance); } }
    public bool hasActorInstance { get { return HasComponent(LogicComponentsLookup.ActorInstance); } }

    public void AddActorInstance(uint newInstanceId, global::SLGBattle.ActorData newActorRef, global::SLGBattle.ActorLvlData newActorLvlRef, int newAiRefId, int newArmyRefID, int newBattlegroundID, int newTeamIndex, TSVector2 newBirthPos, TSVector2 newPreparePos, global::SLGBattle.Comp newComp, global::SLGBattle.ActorProperties newProperties) {
        var index = LogicComponentsLookup.ActorInstance;
        var component = (global::SLGBattle.ActorInstanceComponent)CreateComponent(index, typeof(global::SLGBattle.ActorInstanceComponent));
        component.InstanceId = newInstanceId;
        component.ActorRef = newActorRef;
        component.ActorLvlRef = newActorLvlRef;
        component.AiRefId = newAiRefId;
        component.ArmyRefID = newArmyRefID;
        component.BattlegroundID = newBattlegroundID;
        component.TeamIndex = newTeamIndex;
        component.BirthPos = newBirthPos;
        component.PreparePos = newPreparePos;
        component.Comp = newComp;
        component.Properties = newProperties;
        AddComponent(index, component);
    }

    public void ReplaceActorInstance(uint newInstanceId, global::SLGBattle.ActorData newActorRef, global::SLGBattle.ActorLvlData newActorLvlRef, int newAiRefId, int newArmyRefID, int newBattlegroundID, int newTeamIndex, TSVector2 newBirthPos, TSVector2 newPreparePos, global::SLGBattle.Comp newComp, global::SLGBattle.ActorProperties newProperties) {
        var index = LogicComponentsLookup.ActorInstance;
        var component = (global::SLGBattle.ActorInstanceComponent)CreateComponent(index, typeof(global::SLGBattle.ActorInstanceComponent));
        component.InstanceId = newInstanceId;
        component.ActorRef = newActorRef;
        component.ActorLvlRef = newActorLvlRef;
        component.AiRefId = newAiRefId;
        component.ArmyRefID = newArmyRefID;
        component.BattlegroundID = newBattlegroundID;
        component.TeamIndex = newTeamIndex;
        component.BirthPos = newBirthPos;
        component.PreparePos = newPreparePos;
        component.Comp = newComp;
        component.Properties = newProperties;
        ReplaceComponent(index, component);
    }

    public void RemoveActorInstance() {
        RemoveComponent(LogicComponentsLookup.ActorInstance);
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

    public global::SLGBattle.ActorOnPlaceMarkComponent actorOnPlaceMark { get { return (global::SLGBattle.ActorOnPlaceMarkComponent)GetComponent(LogicComponentsLookup.ActorOnPlaceMark); } }
    public bool hasActorOnPlaceMark { get { return HasComponent(LogicComponentsLookup.ActorOnPlaceMark); } }

    public void AddActorOnPlaceMark(bool newIsOnPlace) {
        var index = LogicComponentsLookup.ActorOnPlaceMark;
        var component = (global::SLGBattle.ActorOnPlaceMarkComponent)CreateComponent(index, typeof(global::SLGBattle.ActorOnPlaceMarkComponent));
        component.IsOnPlace = newIsOnPlace;
        AddComponent(index, component);
    }

    public void ReplaceActorOnPlaceMark(bool newIsOnPlace) {
        var index = LogicComponentsLookup.ActorOnPlaceMark;
        var component = (global::SLGBattle.ActorOnPlaceMarkComponent)CreateComponent(index, typeof(global::SLGBattle.ActorOnPlaceMarkComponent));
        component.IsOnPlace = newIsOnPlace;
        ReplaceComponent(index, component);
    }

    public void RemoveActorOnPlaceMark() {
        RemoveComponent(LogicComponentsLookup.ActorOnPlaceMark);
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

    public global::SLGBattle.ActorStateComponent actorState { get { return (global::SLGBattle.ActorStateComponent)GetComponent(LogicComponentsLookup.ActorState); } }
    public bool hasActorState { get { return HasComponent(LogicComponentsLookup.ActorState); } }

    public void AddActorState(SLGGame.ESLGActorState newActorState) {
        var index = LogicComponentsLookup.ActorState;
        var component = (global::SLGBattle.ActorStateComponent)CreateComponent(index, typeof(global::SLGBattle.ActorStateComponent));
        component.ActorState = newActorState;
        AddComponent(index, component);
    }

    public void ReplaceActorState(SLGGame.ESLGActorState newActorState) {
        var index = LogicComponentsLookup.ActorState;
        var component = (global::SLGBattle.ActorStateComponent)CreateComponent(index, typeof(global::SLGBattle.ActorStateComponent));
        component.ActorState = newActorState;
        ReplaceComponent(index, component);
    }

    public void RemoveActorState() {
        RemoveComponent(LogicComponentsLookup.ActorState);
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

    public global::SLGBattle.AddHeroStatusComponent addHeroStatus { get { return (global::SLGBattle.AddHeroStatusComponent)GetComponent(LogicComponentsLookup.AddHeroStatus); } }
    public bool hasAddHeroStatus { get { return HasComponent(LogicComponentsLookup.AddHeroStatus); } }

    public void AddAddHeroStatus(uint newHeroInstanceId, SLGGame.RefData.Buff newBuffInfo) {
        var index = LogicComponentsLookup.AddHeroStatus;
        var component = (global::SLGBattle.AddHeroStatusComponent)CreateComponent(index, typeof(global::SLGBattle.AddHeroStatusComponent));
        component.HeroInstanceId = newHeroInstanceId;
        component.BuffInfo = newBuffInfo;
        AddComponent(index, component);
    }

    public void ReplaceAddHeroStatus(uint newHeroInstanceId, SLGGame.RefData.Buff newBuffInfo) {
        var index = LogicComponentsLookup.AddHeroStatus;
        var component = (global::SLGBattle.AddHeroStatusComponent)CreateComponent(index, typeof(global::SLGBattle.AddHeroStatusComponent));
        component.HeroInstanceId = newHeroInstanceId;
        component.BuffInfo = newBuffInfo;
        ReplaceComponent(index, component);
    }

    public void RemoveAddHeroStatus() {
        RemoveComponent(LogicComponentsLookup.AddHeroStatus);
    }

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

    static readonly global::SLGBattle.AiEnableComponent aiEnableComponent = new global::SLGBattle.AiEnableComponent();

    public bool isAiEnable {
        get { return HasComponent(LogicComponentsLookup.AiEnable); }
        set {
            if (value != isAiEnable) {
                var index = LogicComponentsLookup.AiEnable;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : aiEnableComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public global::SLGBattle.AngerSkillChgComponent angerSkillChg { get { return (global::SLGBattle.AngerSkillChgComponent)GetComponent(LogicComponentsLookup.AngerSkillChg); } }
    public bool hasAngerSkillChg { get { return HasComponent(LogicComponentsLookup.AngerSkillChg); } }

    public void AddAngerSkillChg(uint newHeroInstanceId, FP newAngerVale) {
        var index = LogicComponentsLookup.AngerSkillChg;
        var component = (global::SLGBattle.AngerSkillChgComponent)CreateComponent(index, typeof(global::SLGBattle.AngerSkillChgComponent));
        component.HeroInstanceId = newHeroInstanceId;
        component.AngerVale = newAngerVale;
        AddComponent(index, component);
    }

    public void ReplaceAngerSkillChg(uint newHeroInstanceId, FP newAngerVale) {
        var index = LogicComponentsLookup.AngerSkillChg;
        var component = (global::SLGBattle.AngerSkillChgComponent)CreateComponent(index, typeof(global::SLGBattle.AngerSkillChgComponent));
        component.HeroInstanceId = newHeroInstanceId;
        component.AngerVale = newAngerVale;
        ReplaceComponent(index, component);
    }

    public void RemoveAngerSkillChg() {
        RemoveComponent(LogicComponentsLookup.AngerSkillChg);
    }

    public global::SLGBattle.AstrologyBulletInstanceComponent astrologyBulletInstance { get { return (global::SLGBattle.AstrologyBulletInstanceComponent)GetComponent(LogicComponentsLookup.AstrologyBulletInstance); } }
    public bool hasAstrologyBulletInstance { get { return HasComponent(LogicComponentsLookup.AstrologyBulletInstance); } }

    public void AddAstrologyBulletInstance(FP newCreateTime, uint newCasterInstanceId, uint newTargetInstanceId, int newBulletRef, int newSkillRefId, bool newIsCastSkill, TSVector newBeginPos) {
        var index = LogicComponentsLookup.AstrologyBulletInstance;
        var component = (global::SLGBattle.AstrologyBulletInstanceComponent)CreateComponent(index, typeof(global::SLGBattle.AstrologyBulletInstanceComponent));
        component.CreateTime = newCreateTime;
        component.CasterInstanceId = newCasterInstanceId;
        component.TargetInstanceId = newTargetInstanceId;
        component.BulletRef = newBulletRef;
        component.SkillRefId = newSkillRefId;
        component.IsCastSkill = newIsCastSkill;
        component.BeginPos = newBeginPos;
        AddComponent(index, component);
    }

    public void ReplaceAstrologyBulletInstance(FP newCreateTime, uint newCasterInstanceId, uint newTargetInstanceId, int newBulletRef, int newSkillRefId, bool newIsCastSkill, TSVector newBeginPos) {
        var index = LogicComponentsLookup.AstrologyBulletInstance;
        var component = (global::SLGBattle.AstrologyBulletInstanceComponent)CreateComponent(index, typeof(global::SLGBattle.AstrologyBulletInstanceComponent));
        component.CreateTime = newCreateTime;
        component.CasterInstanceId = newCasterInstanceId;
        component.TargetInstanceId = newTargetInstanceId;
        component.BulletRef = newBulletRef;
        component.SkillRefId = newSkillRefId;
        component.IsCastSkill = newIsCastSkill;
        component.BeginPos = newBeginPos;
        ReplaceComponent(index, component);
    }

    public void RemoveAstrologyBulletInstance() {
        RemoveComponent(LogicComponentsLookup.AstrologyBulletInstance);
    }

    public global::SLGBattle.AttackerGSSwitchComponent attackerGSSwitch { get { return (global::SLGBattle.AttackerGSSwitchComponent)GetComponent(LogicComponentsLookup.AttackerGSSwitch); } }
    public bool hasAttackerGSSwitch { get { return HasComponent(LogicComponentsLookup.AttackerGSSwitch); } }

    public void AddAttackerGSSwitch(bool newIsAttackerGSOpen, FP newAttackerOpenTime) {
        var index = LogicComponentsLookup.AttackerGSSwitch;
        var component = (global::SLGBattle.AttackerGSSwitchComponent)CreateComponent(index, typeof(global::SLGBattle.AttackerGSSwitchComponent));
        component.IsAttackerGSOpen = newIsAttackerGSOpen;
        component.AttackerOpenTime = newAttackerOpenTime;
        AddComponent(index, component);
    }

    public void ReplaceAttackerGSSwitch(bool newIsAttackerGSOpen, FP newAttackerOpenTime) {
        var index = LogicComponentsLookup.AttackerGSSwitch;
        var component = (global::SLGBattle.AttackerGSSwitchComponent)CreateComponent(index, typeof(global::SLGBattle.AttackerGSSwitchComponent));
        component.IsAttackerGSOpen = newIsAttackerGSOpen;
        component.AttackerOpenTime = newAttackerOpenTime;
        ReplaceComponent(index, component);
    }

    public void RemoveAttackerGSSwitch() {
        RemoveComponent(LogicComponentsLookup.AttackerGSSwitch);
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

    public global::SLGBattle.AutoFightComponent autoFight { get { return (global::SLGBattle.AutoFightComponent)GetComponent(LogicComponentsLookup.AutoFight); } }
    public bool hasAutoFight { get { return HasComponent(LogicComponentsLookup.AutoFight); } }

    public void AddAutoFight(bool newIsAutoFight) {
        var index = LogicComponentsLookup.AutoFight;
        var component = (global::SLGBattle.AutoFightComponent)CreateComponent(index, typeof(global::SLGBattle.AutoFightComponent));
        component.IsAutoFight = newIsAutoFight;
        AddComponent(index, component);
    }

    public void ReplaceAutoFight(bool newIsAutoFight) {
        var index = LogicComponentsLookup.AutoFight;
        var component = (global::SLGBattle.AutoFightComponent)CreateComponent(index, typeof(global::SLGBattle.AutoFightComponent));
        component.IsAutoFight = newIsAutoFight;
        ReplaceComponent(index, component);
    }

    public void RemoveAutoFight() {
        RemoveComponent(LogicComponentsLookup.AutoFight);
    }

    public global::SLGBattle.BattleComponent battle { get { return (global::SLGBattle.BattleComponent)GetComponent(LogicComponentsLookup.Battle); } }
    public bool hasBattle { get { return HasComponent(LogicComponentsLookup.Battle); } }

    public void AddBattle(int newIndex, int newAdditionInfo, bool newHasView, int newLevleId, int newTeamId, int newMaxBattleNum, int newBattleType, List<global::SLGBattle.ActorCreateInfo> newActorCreateInfoList, global::SLGBattle.PlayrerBattleInfo newAttackInfo, global::SLGBattle.PlayrerBattleInfo newDefenceInfo) {
        var index = LogicComponentsLookup.Battle;
        var component = (global::SLGBattle.BattleComponent)CreateComponent(index, typeof(global::SLGBattle.BattleComponent));
        component.Index = newIndex;
        component.AdditionInfo = newAdditionInfo;
        component.HasView = newHasView;
        component.LevleId = newLevleId;
        component.TeamId = newTeamId;
        component.MaxBattleNum = newMaxBattleNum;
        component.BattleType = newBattleType;
        component.ActorCreateInfoList = newActorCreateInfoList;
        component.AttackInfo = newAttackInfo;
        component.DefenceInfo = newDefenceInfo;
        AddComponent(index, component);
    }

    public void ReplaceBattle(int newIndex, int newAdditionInfo, bool newHasView, int newLevleId, int newTeamId, int newMaxBattleNum, int newBattleType, List<global::SLGBattle.ActorCreateInfo> newActorCreateInfoList, global::SLGBattle.PlayrerBattleInfo newAttackInfo, global::SLGBattle.PlayrerBattleInfo newDefenceInfo) {
        var index = LogicComponentsLookup.Battle;
        var component = (global::SLGBattle.BattleComponent)CreateComponent(index, typeof(global::SLGBattle.BattleComponent));
        component.Index = newIndex;
        component.AdditionInfo = newAdditionInfo;
        component.HasView = newHasView;
        component.LevleId = newLevleId;
        component.TeamId = newTeamId;
        component.MaxBattleNum = newMaxBattleNum;
        component.BattleType = newBattleType;
        component.ActorCreateInfoList = newActorCreateInfoList;
        component.AttackInfo = newAttackInfo;
        component.DefenceInfo = newDefenceInfo;
        ReplaceComponent(index, component);
    }

    public void RemoveBattle() {
        RemoveComponent(LogicComponentsLookup.Battle);
    }

    public global::SLGBattle.BattleGroundStateComponent battleGroundState { get { return (global::SLGBattle.BattleGroundStateComponent)GetComponent(LogicComponentsLookup.BattleGroundState); } }
    public bool hasBattleGroundState { get { return HasComponent(LogicComponentsLookup.BattleGroundState); } }

    public void AddBattleGroundState(int newCurBattleGround) {
        var index = LogicComponentsLookup.BattleGroundState;
        var component = (global::SLGBattle.BattleGroundStateComponent)CreateComponent(index, typeof(global::SLGBattle.BattleGroundStateComponent));
        component.CurBattleGround = newCurBattleGround;
        AddComponent(index, component);
    }

    public void ReplaceBattleGroundState(int newCurBattleGround) {
        var index = LogicComponentsLookup.BattleGroundState;
        var component = (global::SLGBattle.BattleGroundStateComponent)CreateComponent(index, typeof(global::SLGBattle.BattleGroundStateComponent));
        component.CurBattleGround = newCurBattleGround;
        ReplaceComponent(index, component);
    }

    public void RemoveBattleGroundState() {
        RemoveComponent(LogicComponentsLookup.BattleGroundState);
    }

    public global::SLGBattle.BattleProcesComponent battleProces { get { return (global::SLGBattle.BattleProcesComponent)GetComponent(LogicComponentsLookup.BattleProces); } }
    public bool hasBattleProces { get { return HasComponent(LogicComponentsLookup.BattleProces); } }

    public void AddBattleProces(global::SLGBattle.BattleProces newBattleProceType) {
        var index = LogicComponentsLookup.BattleProces;
        var component = (global::SLGBattle.BattleProcesComponent)CreateComponent(index, typeof(global::SLGBattle.BattleProcesComponent));
        component.BattleProceType = newBattleProceType;
        AddComponent(index, component);
    }

    public void ReplaceBattleProces(global::SLGBattle.BattleProces newBattleProceType) {
        var index = LogicComponentsLookup.BattleProces;
        var component = (global::SLGBattle.BattleProcesComponent)CreateComponent(index, typeof(global::SLGBattle.BattleProcesComponent));
        component.BattleProceType = newBattleProceType;
        ReplaceComponent(index, component);
    }

    public void RemoveBattleProces() {
        RemoveComponent(LogicComponentsLookup.BattleProces);
    }

    public global::SLGBattle.BattleStateComponent battleState { get { return (global::SLGBattle.BattleStateComponent)GetComponent(LogicComponentsLookup.BattleState); } }
    public bool hasBattleState { get { return HasComponent(LogicComponentsLookup.BattleState); } }

    public void AddBattleState(global::SLGBattle.BattleState newBattleState, bool newVictory) {
        var index = LogicComponentsLookup.BattleState;
        var component = (global::SLGBattle.BattleStateComponent)CreateComponent(index, typeof(global::SLGBattle.BattleStateComponent));
        component.BattleState = newBattleState;
        component.Victory = newVictory;
        AddComponent(index, component);
    }

    public void ReplaceBattleState(global::SLGBattle.BattleState newBattleState, bool newVictory) {
        var index = LogicComponentsLookup.BattleState;
        var component = (global::SLGBattle.BattleStateComponent)CreateComponent(index, typeof(global::SLGBattle.BattleStateComponent));
        component.BattleState = newBattleState;
        component.Victory = newVictory;
        ReplaceComponent(index, component);
    }

    public void RemoveBattleState() {
        RemoveComponent(LogicComponentsLookup.BattleState);
    }

    public global::SLGBattle.BuffAddNoticeComponent buffAddNotice { get { return (global::SLGBattle.BuffAddNoticeComponent)GetComponent(LogicComponentsLookup.BuffAddNotice); } }
    public bool hasBuffAddNotice { get { return HasComponent(LogicComponentsLookup.BuffAddNotice); } }

    public void AddBuffAddNotice(uint newCastInstanceId, uint newInjuredInstanceId, int newSkillID, long newBuffID, Effect newEffectInfo, FP newStartTime, FP newDurationTime, bool newIsCastSkill) {
        var index = LogicComponentsLookup.BuffAddNotice;
        var component = (global::SLGBattle.BuffAddNoticeComponent)CreateComponent(index, typeof(global::SLGBattle.BuffAddNoticeComponent));
        component.CastInstanceId = newCastInstanceId;
        component.InjuredInstanceId = newInjuredInstanceId;
        component.SkillID = newSkillID;
        component.BuffID = newBuffID;
        component.EffectInfo = newEffectInfo;
        component.StartTime = newStartTime;
        component.DurationTime = newDurationTime;
        component.IsCastSkill = newIsCastSkill;
        AddComponent(index, component);
    }

    public void ReplaceBuffAddNotice(uint newCastInstanceId, uint newInjuredInstanceId, int newSkillID, long newBuffID, Effect newEffectInfo, FP newStartTime, FP newDurationTime, bool newIsCastSkill) {
        var index = LogicComponentsLookup.BuffAddNotice;
        var component = (global::SLGBattle.BuffAddNoticeComponent)CreateComponent(index, typeof(global::SLGBattle.BuffAddNoticeComponent));
        component.CastInstanceId = newCastInstanceId;
        component.InjuredInstanceId = newInjuredInstanceId;
        component.SkillID = newSkillID;
        component.BuffID = newBuffID;
        component.EffectInfo = newEffectInfo;
        component.StartTime = newStartTime;
        component.DurationTime = newDurationTime;
        component.IsCastSkill = newIsCastSkill;
        ReplaceComponent(index, component);
    }

    public void RemoveBuffAddNotice() {
        RemoveComponent(LogicComponentsLookup.BuffAddNotice);
    }

    public global::SLGBattle.BuffDisappearNoticeComponent buffDisappearNotice { get { return (global::SLGBattle.BuffDisappearNoticeComponent)GetComponent(LogicComponentsLookup.BuffDisappearNotice); } }
    public bool hasBuffDisappearNotice { get { return HasComponent(LogicComponentsLookup.BuffDisappearNotice); } }

    public void AddBuffDisappearNotice(uint newHeroInstanceId, long newBuffID) {
        var index = LogicComponentsLookup.BuffDisappearNotice;
        var component = (global::SLGBattle.BuffDisappearNoticeComponent)CreateComponent(index, typeof(global::SLGBattle.BuffDisappearNoticeComponent));
        component.HeroInstanceId = newHeroInstanceId;
        component.BuffID = newBuffID;
        AddComponent(index, component);
    }

    public void ReplaceBuffDisappearNotice(uint newHeroInstanceId, long newBuffID) {
        var index = LogicComponentsLookup.BuffDisappearNotice;
        var component = (global::SLGBattle.BuffDisappearNoticeComponent)CreateComponent(index, typeof(global::SLGBattle.BuffDisappearNoticeComponent));
        component.HeroInstanceId = newHeroInstanceId;
        component.BuffID = newBuffID;
        ReplaceComponent(index, component);
    }

    public void RemoveBuffDisappearNotice() {
        RemoveComponent(LogicComponentsLookup.BuffDisappearNotice);
    }

    public global::SLGBattle.BuffManageComponent buffManage { get { return (global::SLGBattle.BuffManageComponent)GetComponent(LogicComponentsLookup.BuffManage); } }
    public bool hasBuffManage { get { return HasComponent(LogicComponentsLookup.BuffManage); } }

    public void AddBuffManage(uint newHeroInstanceId, Dictionary<long, global::SLGBattle.BuffInfo> newBuffDic) {
        var index = LogicComponentsLookup.BuffManage;
        var component = (global::SLGBattle.BuffManageComponent)CreateComponent(index, typeof(global::SLGBattle.BuffManageComponent));
        component.HeroInstanceId = newHeroInstanceId;
        component.BuffDic = newBuffDic;
        AddComponent(index, component);
    }

    public void ReplaceBuffManage(uint newHeroInstanceId, Dictionary<long, global::SLGBattle.BuffInfo> newBuffDic) {
        var index = LogicComponentsLookup.BuffManage;
        var component = (global::SLGBattle.BuffManageComponent)CreateComponent(index, typeof(global::SLGBattle.BuffManageComponent));
        component.HeroInstanceId = newHeroInstanceId;
        component.BuffDic = newBuffDic;
        ReplaceComponent(index, component);
    }

    public void RemoveBuffManage() {
        RemoveComponent(LogicComponentsLookup.BuffManage);
    }

    public global::SLGBattle.BuffPropertiesComponent buffProperties { get { return (global::SLGBattle.BuffPropertiesComponent)GetComponent(LogicComponentsLookup.BuffProperties); } }
    public bool hasBuffProperties { get { return HasComponent(LogicComponentsLookup.BuffProperties); } }

    public void AddBuffProperties(uint newHeroInstanceId, global::SLGBattle.ActorProperties newBuffActorProperties) {
        var index = LogicComponentsLookup.BuffProperties;
        var component = (global::SLGBattle.BuffPropertiesComponent)CreateComponent(index, typeof(global::SLGBattle.BuffPropertiesComponent));
        component.HeroInstanceId = newHeroInstanceId;
        component.BuffActorProperties = newBuffActorProperties;
        AddComponent(index, component);
    }

    public void ReplaceBuffProperties(uint newHeroInstanceId, global::SLGBattle.ActorProperties newBuffActorProperties) {
        var index = LogicComponentsLookup.BuffProperties;
        var component = (global::SLGBattle.BuffPropertiesComponent)CreateComponent(index, typeof(global::SLGBattle.BuffPropertiesComponent));
        component.HeroInstanceId = newHeroInstanceId;
        component.BuffActorProperties = newBuffActorProperties;
        ReplaceComponent(index, component);
    }

    public void RemoveBuffProperties() {
        RemoveComponent(LogicComponentsLookup.BuffProperties);
    }

    public global::SLGBattle.BulletInstanceComponent bulletInstance { get { return (global::SLGBattle.BulletInstanceComponent)GetComponent(LogicComponentsLookup.BulletInstance); } }
    public bool hasBulletInstance { get { return HasComponent(LogicComponentsLookup.BulletInstance); } }

    public void AddBulletInstance(int newInstanceId, SLGGame.RefData.Bullet newBulletRef, int newSkillRefId, FP newBulletRadius, global::SLGBattle.ActorData newCasterActorRef, FP newCasterRadius, uint newCasterInstanceId, global::SLGBattle.ActorData newInjuredActorRef, FP newInjuredRadius, uint newInjuredInstanceId, FP newCreateTime, TSVector newBeginPos, TSVector newEndPos, bool newIsCastSkill) {
        var index = LogicComponentsLookup.BulletInstance;
        var component = (global::SLGBattle.BulletInstanceComponent)CreateComponent(index, typeof(global::SLGBattle.BulletInstanceComponent));
        component.InstanceId = newInstanceId;
        component.BulletRef = newBulletRef;
        component.SkillRefId = newSkillRefId;
        component.BulletRadius = newBulletRadius;
        component.CasterActorRef = newCasterActorRef;
        component.CasterRadius = newCasterRadius;
        component.CasterInstanceId = newCasterInstanceId;
        component.InjuredActorRef = newInjuredActorRef;
        component.InjuredRadius = newInjuredRadius;
        component.InjuredInstanceId = newInjuredInstanceId;
        component.CreateTime = newCreateTime;
        component.BeginPos = newBeginPos;
        component.EndPos = newEndPos;
        component.IsCastSkill = newIsCastSkill;
        AddComponent(index, component);
    }

    public void ReplaceBulletInstance(int newInstanceId, SLGGame.RefData.Bullet newBulletRef, int newSkillRefId, FP newBulletRadius, global::SLGBattle.ActorData newCasterActorRef, FP newCasterRadius, uint newCasterInstanceId, global::SLGBattle.ActorData newInjuredActorRef, FP newInjuredRadius, uint newInjuredInstanceId, FP newCreateTime, TSVector newBeginPos, TSVector newEndPos, bool newIsCastSkill) {
        var index = LogicComponentsLookup.BulletInstance;
        var component = (global::SLGBattle.BulletInstanceComponent)CreateComponent(index, typeof(global::SLGBattle.BulletInstanceComponent));
        component.InstanceId = newInstanceId;
        component.BulletRef = newBulletRef;
        component.SkillRefId = newSkillRefId;
        component.BulletRadius = newBulletRadius;
        component.CasterActorRef = newCasterActorRef;
        component.CasterRadius = newCasterRadius;
        component.CasterInstanceId = newCasterInstanceId;
        component.InjuredActorRef = newInjuredActorRef;
        component.InjuredRadius = newInjuredRadius;
        component.InjuredInstanceId = newInjuredInstanceId;
        component.CreateTime = newCreateTime;
        component.BeginPos = newBeginPos;
        component.EndPos = newEndPos;
        component.IsCastSkill = newIsCastSkill;
        ReplaceComponent(index, component);
    }

    public void RemoveBulletInstance() {
        RemoveComponent(LogicComponentsLookup.BulletInstance);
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

    public global::SLGBattle.CreateActorCommandComponent createActorCommand { get { return (global::SLGBattle.CreateActorCommandComponent)GetComponent(LogicComponentsLookup.CreateActorCommand); } }
    public bool hasCreateActorCommand { get { return HasComponent(LogicComponentsLookup.CreateActorCommand); } }

    public void AddCreateActorCommand(global::SLGBattle.ActorCreateInfo newActorCreateInfo) {
        var index = LogicComponentsLookup.CreateActorCommand;
        var component = (global::SLGBattle.CreateActorCommandComponent)CreateComponent(index, typeof(global::SLGBattle.CreateActorCommandComponent));
        component.ActorCreateInfo = newActorCreateInfo;
        AddComponent(index, component);
    }

    public void ReplaceCreateActorCommand(global::SLGBattle.ActorCreateInfo newActorCreateInfo) {
        var index = LogicComponentsLookup.CreateActorCommand;
        var component = (global::SLGBattle.CreateActorCommandComponent)CreateComponent(index, typeof(global::SLGBattle.CreateActorCommandComponent));
        component.ActorCreateInfo = newActorCreateInfo;
        ReplaceComponent(index, component);
    }

    public void RemoveCreateActorCommand() {
        RemoveComponent(LogicComponentsLookup.CreateActorCommand);
    }

    public global::SLGBattle.DefenderGSSwitchComponent defenderGSSwitch { get { return (global::SLGBattle.DefenderGSSwitchComponent)GetComponent(LogicComponentsLookup.DefenderGSSwitch); } }
    public bool hasDefenderGSSwitch { get { return HasComponent(LogicComponentsLookup.DefenderGSSwitch); } }

    public void AddDefenderGSSwitch(bool newIsDefenderGSOpen, FP newDefenderOpenTime) {
        var index = LogicComponentsLookup.DefenderGSSwitch;
        var component = (global::SLGBattle.DefenderGSSwitchComponent)CreateComponent(index, typeof(global::SLGBattle.DefenderGSSwitchComponent));
        component.IsDefenderGSOpen = newIsDefenderGSOpen;
        component.DefenderOpenTime = newDefenderOpenTime;
        AddComponent(index, component);
    }

    public void ReplaceDefenderGSSwitch(bool newIsDefenderGSOpen, FP newDefenderOpenTime) {
        var index = LogicComponentsLookup.DefenderGSSwitch;
        var component = (global::SLGBattle.DefenderGSSwitchComponent)CreateComponent(index, typeof(global::SLGBattle.DefenderGSSwitchComponent));
        component.IsDefenderGSOpen = newIsDefenderGSOpen;
        component.DefenderOpenTime = newDefenderOpenTime;
        ReplaceComponent(index, component);
    }

    public void RemoveDefenderGSSwitch() {
        RemoveComponent(LogicComponentsLookup.DefenderGSSwitch);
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

    public global::SLGBattle.DirectionComponent direction { get { return (global::SLGBattle.DirectionComponent)GetComponent(LogicComponentsLookup.Direction); } }
    public bool hasDirection { get { return HasComponent(LogicComponentsLookup.Direction); } }

    public void AddDirection(FP newX, FP newY, FP newZ) {
        var index = LogicComponentsLookup.Direction;
        var component = (global::SLGBattle.DirectionComponent)CreateComponent(index, typeof(global::SLGBattle.DirectionComponent));
        component.x = newX;
        component.y = newY;
        component.z = newZ;
        AddComponent(index, component);
    }

    public void ReplaceDirection(FP newX, FP newY, FP newZ) {
        var index = LogicComponentsLookup.Direction;
        var component = (global::SLGBattle.DirectionComponent)CreateComponent(index, typeof(global::SLGBattle.DirectionComponent));
        component.x = newX;
        component.y = newY;
        component.z = newZ;
        ReplaceComponent(index, component);
    }

    public void RemoveDirection() {
        RemoveComponent(LogicComponentsLookup.Direction);
    }

    public global::SLGBattle.DodgeNoticeComponent dodgeNotice { get { return (global::SLGBattle.DodgeNoticeComponent)GetComponent(LogicComponentsLookup.DodgeNotice); } }
    public bool hasDodgeNotice { get { return HasComponent(LogicComponentsLookup.DodgeNotice); } }

    public void AddDodgeNotice(uint newAttackerId, uint newDodgersId) {
        var index = LogicComponentsLookup.DodgeNotice;
        var component = (global::SLGBattle.DodgeNoticeComponent)CreateComponent(index, typeof(global::SLGBattle.DodgeNoticeComponent));
        component.AttackerId = newAttackerId;
        component.DodgersId = newDodgersId;
        AddComponent(index, component);
    }

    public void ReplaceDodgeNotice(uint newAttackerId, uint newDodgersId) {
        var index = LogicComponentsLookup.DodgeNotice;
        var component = (global::SLGBattle.DodgeNoticeComponent)CreateComponent(index, typeof(global::SLGBattle.DodgeNoticeComponent));
        component.AttackerId = newAttackerId;
        component.DodgersId = newDodgersId;
        ReplaceComponent(index, component);
    }

    public void RemoveDodgeNotice() {
        RemoveComponent(LogicComponentsLookup.DodgeNotice);
    }

    public global::SLGBattle.DotChgComponent dotChg { get { return (global::SLGBattle.DotChgComponent)GetComponent(LogicComponentsLookup.DotChg); } }
    public bool hasDotChg { get { return HasComponent(LogicComponentsLookup.DotChg); } }

    public void AddDotChg(uint newHeroInstanceId, long newSfxID, bool newIsSfxShow) {
        var index = LogicComponentsLookup.DotChg;
        var component = (global::SLGBattle.DotChgComponent)CreateComponent(index, typeof(global::SLGBattle.DotChgComponent));
        component.HeroInstanceId = newHeroInstanceId;
        component.SfxID = newSfxID;
        component.IsSfxShow = newIsSfxShow;
        AddComponent(index, component);
    }

    public void ReplaceDotChg(uint newHeroInstanceId, long newSfxID, bool newIsSfxShow) {
        var index = LogicComponentsLookup.DotChg;
        var component = (global::SLGBattle.DotChgComponent)CreateComponent(index, typeof(global::SLGBattle.DotChgComponent));
        component.HeroInstanceId = newHeroInstanceId;
        component.SfxID = newSfxID;
        component.IsSfxShow = newIsSfxShow;
        ReplaceComponent(index, component);
    }

    public void RemoveDotChg() {
        RemoveComponent(LogicComponentsLookup.DotChg);
    }

    public global::SLGBattle.DotManageComponent dotManage { get { return (global::SLGBattle.DotManageComponent)GetComponent(LogicComponentsLookup.DotManage); } }
    public bool hasDotManage { get { return HasComponent(LogicComponentsLookup.DotManage); } }

    public void AddDotManage(uint newHeroInstanceId, List<global::SLGBattle.DotInfo> newDotInfoList) {
        var index = LogicComponentsLookup.DotManage;
        var component = (global::SLGBattle.DotManageComponent)CreateComponent(index, typeof(global::SLGBattle.DotManageComponent));
        component.HeroInstanceId = newHeroInstanceId;
        component.DotInfoList = newDotInfoList;
        AddComponent(index, component);
    }

    public void ReplaceDotManage(uint newHeroInstanceId, List<global::SLGBattle.DotInfo> newDotInfoList) {
        var index = LogicComponentsLookup.DotManage;
        var component = (global::SLGBattle.DotManageComponent)CreateComponent(index, typeof(global::SLGBattle.DotManageComponent));
        component.HeroInstanceId = newHeroInstanceId;
        component.DotInfoList = newDotInfoList;
        ReplaceComponent(index, component);
    }

    public void RemoveDotManage() {
        RemoveComponent(LogicComponentsLookup.DotManage);
    }

    public global::SLGBattle.EnemySkillStateComponent enemySkillState { get { return (global::SLGBattle.EnemySkillStateComponent)GetComponent(LogicComponentsLookup.EnemySkillState); } }
    public bool hasEnemySkillState { get { return HasComponent(LogicComponentsLookup.EnemySkillState); } }

    public void AddEnemySkillState(global::SLGBattle.PlayerSkillState newPlayerSkillStatus, int newSkillID) {
        var index = LogicComponentsLookup.EnemySkillState;
        var component = (global::SLGBattle.EnemySkillStateComponent)CreateComponent(index, typeof(global::SLGBattle.EnemySkillStateComponent));
        component.PlayerSkillStatus = newPlayerSkillStatus;
        component.SkillID = newSkillID;
        AddComponent(index, component);
    }

    public void ReplaceEnemySkillState(global::SLGBattle.PlayerSkillState newPlayerSkillStatus, int newSkillID) {
        var index = LogicComponentsLookup.EnemySkillState;
        var component = (global::SLGBattle.EnemySkillStateComponent)CreateComponent(index, typeof(global::SLGBattle.EnemySkillStateComponent));
        component.PlayerSkillStatus = newPlayerSkillStatus;
        component.SkillID = newSkillID;
        ReplaceComponent(index, component);
    }

    public void RemoveEnemySkillState() {
        RemoveComponent(LogicComponentsLookup.EnemySkillState);
    }

    public global::SLGBattle.FightGlobalSkillComponent fightGlobalSkill { get { return (global::SLGBattle.FightGlobalSkillComponent)GetComponent(LogicComponentsLookup.FightGlobalSkill); } }
    public bool hasFightGlobalSkill { get { return HasComponent(LogicComponentsLookup.FightGlobalSkill); } }

    public void AddFightGlobalSkill(bool newIsAttackerGSkillInRelease, FP newAttackerInReleaseTime, bool newIsDefenderGSkillInRelease, FP newDefenderInReleaseTime) {
        var index = LogicComponentsLookup.FightGlobalSkill;
        var component = (global::SLGBattle.FightGlobalSkillComponent)CreateComponent(index, typeof(global::SLGBattle.FightGlobalSkillComponent));
        component.IsAttackerGSkillInRelease = newIsAttackerGSkillInRelease;
        component.AttackerInReleaseTime = newAttackerInReleaseTime;
        component.IsDefenderGSkillInRelease = newIsDefenderGSkillInRelease;
        component.DefenderInReleaseTime = newDefenderInReleaseTime;
        AddComponent(index, component);
    }

    public void ReplaceFightGlobalSkill(bool newIsAttackerGSkillInRelease, FP newAttackerInReleaseTime, bool newIsDefenderGSkillInRelease, FP newDefenderInReleaseTime) {
        var index = LogicComponentsLookup.FightGlobalSkill;
        var component = (global::SLGBattle.FightGlobalSkillComponent)CreateComponent(index, typeof(global::SLGBattle.FightGlobalSkillComponent));
        component.IsAttackerGSkillInRelease = newIsAttackerGSkillInRelease;
        component.AttackerInReleaseTime = newAttackerInReleaseTime;
        component.IsDefenderGSkillInRelease = newIsDefenderGSkillInRelease;
        component.DefenderInReleaseTime = newDefenderInReleaseTime;
        ReplaceComponent(index, component);
    }

    public void RemoveFightGlobalSkill() {
        RemoveComponent(LogicComponentsLookup.FightGlobalSkill);
    }

    static readonly global::SLGBattle.FightingComponent fightingComponent = new global::SLGBattle.FightingComponent();

    public bool isFighting {
        get { return HasComponent(LogicComponentsLookup.Fighting); }
        set {
            if (value != isFighting) {
                var index = LogicComponentsLookup.Fighting;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : fightingComponent;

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

    public void AddHeal(FP newHealValue, int newSkillID, uint newAttackInstanceId, uint newInjuredInstanceId, global::SLGBattle.BRIDAVEXSpecialHurtTipType newHurtTipType, bool newIsCastSkill) {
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

    public void ReplaceHeal(FP newHealValue, int newSkillID, uint newAttackInstanceId, uint newInjuredInstanceId, global::SLGBattle.BRIDAVEXSpecialHurtTipType newHurtTipType, bool newIsCastSkill) {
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

    public global::SLGBattle.HeroSkillComponent heroSkill { get { return (global::SLGBattle.HeroSkillComponent)GetComponent(LogicComponentsLookup.HeroSkill); } }
    public bool hasHeroSkill { get { return HasComponent(LogicComponentsLookup.HeroSkill); } }

    public void AddHeroSkill(int newSkillID, int newOwerInstanceId) {
        var index = LogicComponentsLookup.HeroSkill;
        var component = (global::SLGBattle.HeroSkillComponent)CreateComponent(index, typeof(global::SLGBattle.HeroSkillComponent));
        component.SkillID = newSkillID;
        component.OwerInstanceId = newOwerInstanceId;
        AddComponent(index, component);
    }

    public void ReplaceHeroSkill(int newSkillID, int newOwerInstanceId) {
        var index = LogicComponentsLookup.HeroSkill;
        var component = (global::SLGBattle.HeroSkillComponent)CreateComponent(index, typeof(global::SLGBattle.HeroSkillComponent));
        component.SkillID = newSkillID;
        component.OwerInstanceId = newOwerInstanceId;
        ReplaceComponent(index, component);
    }

    public void RemoveHeroSkill() {
        RemoveComponent(LogicComponentsLookup.HeroSkill);
    }

    public global::SLGBattle.HeroSkillStateComponent heroSkillState { get { return (global::SLGBattle.HeroSkillStateComponent)GetComponent(LogicComponentsLookup.HeroSkillState); } }
    public bool hasHeroSkillState { get { return HasComponent(LogicComponentsLookup.HeroSkillState); } }

    public void AddHeroSkillState(global::SLGBattle.HeroSkillState newHeroSkillStatus, uint newHeroInstanceID) {
        var index = LogicComponentsLookup.HeroSkillState;
        var component = (global::SLGBattle.HeroSkillStateComponent)CreateComponent(index, typeof(global::SLGBattle.HeroSkillStateComponent));
        component.HeroSkillStatus = newHeroSkillStatus;
        component.HeroInstanceID = newHeroInstanceID;
        AddComponent(index, component);
    }

    public void ReplaceHeroSkillState(global::SLGBattle.HeroSkillState newHeroSkillStatus, uint newHeroInstanceID) {
        var index = LogicComponentsLookup.HeroSkillState;
        var component = (global::SLGBattle.HeroSkillStateComponent)CreateComponent(index, typeof(global::SLGBattle.HeroSkillStateComponent));
        component.HeroSkillStatus = newHeroSkillStatus;
        component.HeroInstanceID = newHeroInstanceID;
        ReplaceComponent(index, component);
    }

    public void RemoveHeroSkillState() {
        RemoveComponent(LogicComponentsLookup.HeroSkillState);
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

    public global::SLGBattle.ImmuneNoticeComponent immuneNotice { get { return (global::SLGBattle.ImmuneNoticeComponent)GetComponent(LogicComponentsLookup.ImmuneNotice); } }
    public bool hasImmuneNotice { get { return HasComponent(LogicComponentsLookup.ImmuneNotice); } }

    public void AddImmuneNotice(uint newImmunityHeroID) {
        var index = LogicComponentsLookup.ImmuneNotice;
        var component = (global::SLGBattle.ImmuneNoticeComponent)CreateComponent(index, typeof(global::SLGBattle.ImmuneNoticeComponent));
        component.ImmunityHeroID = newImmunityHeroID;
        AddComponent(index, component);
    }

    public void ReplaceImmuneNotice(uint newImmunityHeroID) {
        var index = LogicComponentsLookup.ImmuneNotice;
        var component = (global::SLGBattle.ImmuneNoticeComponent)CreateComponent(index, typeof(global::SLGBattle.ImmuneNoticeComponent));
        component.ImmunityHeroID = newImmunityHeroID;
        ReplaceComponent(index, component);
    }

    public void RemoveImmuneNotice() {
        RemoveComponent(LogicComponentsLookup.ImmuneNotice);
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

    static readonly global::SLGBattle.LoadActorsComponent loadActorsComponent = new global::SLGBattle.LoadActorsComponent();

    public bool isLoadActors {
        get { return HasComponent(LogicComponentsLookup.LoadActors); }
        set {
            if (value != isLoadActors) {
                var index = LogicComponentsLookup.LoadActors;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : loadActorsComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public global::SLGBattle.LoadingComponent loading { get { return (global::SLGBattle.LoadingComponent)GetComponent(LogicComponentsLookup.Loading); } }
    public bool hasLoading { get { return HasComponent(LogicComponentsLookup.Loading); } }

    public void AddLoading(float newProgress, bool newIsDone) {
        var index = LogicComponentsLookup.Loading;
        var component = (global::SLGBattle.LoadingComponent)CreateComponent(index, typeof(global::SLGBattle.LoadingComponent));
        component.Progress = newProgress;
        component.IsDone = newIsDone;
        AddComponent(index, component);
    }

    public void ReplaceLoading(float newProgress, bool newIsDone) {
        var index = LogicComponentsLookup.Loading;
        var component = (global::SLGBattle.LoadingComponent)CreateComponent(index, typeof(global::SLGBattle.LoadingComponent));
        component.Progress = newProgress;
        component.IsDone = newIsDone;
        ReplaceComponent(index, component);
    }

    public void RemoveLoading() {
        RemoveComponent(LogicComponentsLookup.Loading);
    }

    public global::SLGBattle.LoadLevelComponent loadLevel { get { return (global::SLGBattle.LoadLevelComponent)GetComponent(LogicComponentsLookup.LoadLevel); } }
    public bool hasLoadLevel { get { return HasComponent(LogicComponentsLookup.LoadLevel); } }

    public void AddLoadLevel(int newLevelId) {
        var index = LogicComponentsLookup.LoadLevel;
        var component = (global::SLGBattle.LoadLevelComponent)CreateComponent(index, typeof(global::SLGBattle.LoadLevelComponent));
        component.LevelId = newLevelId;
        AddComponent(index, component);
    }

    public void ReplaceLoadLevel(int newLevelId) {
        var index = LogicComponentsLookup.LoadLevel;
        var component = (global::SLGBattle.LoadLevelComponent)CreateComponent(index, typeof(global::SLGBattle.LoadLevelComponent));
        component.LevelId = newLevelId;
        ReplaceComponent(index, component);
    }

    public void RemoveLoadLevel() {
        RemoveComponent(LogicComponentsLookup.LoadLevel);
    }

    static readonly global::SLGBattle.MoveCompleteComponent moveCompleteComponent = new global::SLGBattle.MoveCompleteComponent();

    public bool isMoveComplete {
        get { return HasComponent(LogicComponentsLookup.MoveComplete); }
        set {
            if (value != isMoveComplete) {
                var index = LogicComponentsLookup.MoveComplete;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : moveCompleteComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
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

    public global::SLGBattle.PlayerSkillAttackShowNoticeComponent playerSkillAttackShowNotice { get { return (global::SLGBattle.PlayerSkillAttackShowNoticeComponent)GetComponent(LogicComponentsLookup.PlayerSkillAttackShowNotice); } }
    public bool hasPlayerSkillAttackShowNotice { get { return HasComponent(LogicComponentsLookup.PlayerSkillAttackShowNotice); } }

    public void AddPlayerSkillAttackShowNotice(long newPlayerID, int newSkillID) {
        var index = LogicComponentsLookup.PlayerSkillAttackShowNotice;
        var component = (global::SLGBattle.PlayerSkillAttackShowNoticeComponent)CreateComponent(index, typeof(global::SLGBattle.PlayerSkillAttackShowNoticeComponent));
        component.PlayerID = newPlayerID;
        component.SkillID = newSkillID;
        AddComponent(index, component);
    }

    public void ReplacePlayerSkillAttackShowNotice(long newPlayerID, int newSkillID) {
        var index = LogicComponentsLookup.PlayerSkillAttackShowNotice;
        var component = (global::SLGBattle.PlayerSkillAttackShowNoticeComponent)CreateComponent(index, typeof(global::SLGBattle.PlayerSkillAttackShowNoticeComponent));
        component.PlayerID = newPlayerID;
        component.SkillID = newSkillID;
        ReplaceComponent(index, component);
    }

    public void RemovePlayerSkillAttackShowNotice() {
        RemoveComponent(LogicComponentsLookup.PlayerSkillAttackShowNotice);
    }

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

    public global::SLGBattle.PlayerSkillDefenceShowNoticeComponent playerSkillDefenceShowNotice { get { return (global::SLGBattle.PlayerSkillDefenceShowNoticeComponent)GetComponent(LogicComponentsLookup.PlayerSkillDefenceShowNotice); } }
    public bool hasPlayerSkillDefenceShowNotice { get { return HasComponent(LogicComponentsLookup.PlayerSkillDefenceShowNotice); } }

    public void AddPlayerSkillDefenceShowNotice(long newPlayerID, int newSkillID) {
        var index = LogicComponentsLookup.PlayerSkillDefenceShowNotice;
        var component = (global::SLGBattle.PlayerSkillDefenceShowNoticeComponent)CreateComponent(index, typeof(global::SLGBattle.PlayerSkillDefenceShowNoticeComponent));
        component.PlayerID = newPlayerID;
        component.SkillID = newSkillID;
        AddComponent(index, component);
    }

    public void ReplacePlayerSkillDefenceShowNotice(long newPlayerID, int newSkillID) {
        var index = LogicComponentsLookup.PlayerSkillDefenceShowNotice;
        var component = (global::SLGBattle.PlayerSkillDefenceShowNoticeComponent)CreateComponent(index, typeof(global::SLGBattle.PlayerSkillDefenceShowNoticeComponent));
        component.PlayerID = newPlayerID;
        component.SkillID = newSkillID;
        ReplaceComponent(index, component);
    }

    public void RemovePlayerSkillDefenceShowNotice() {
        RemoveComponent(LogicComponentsLookup.PlayerSkillDefenceShowNotice);
    }

    public global::SLGBattle.PlayerSkillExhibitionComponent playerSkillExhibition { get { return (global::SLGBattle.PlayerSkillExhibitionComponent)GetComponent(LogicComponentsLookup.PlayerSkillExhibition); } }
    public bool hasPlayerSkillExhibition { get { return HasComponent(LogicComponentsLookup.PlayerSkillExhibition); } }

    public void AddPlayerSkillExhibition(Dictionary<int, List<uint>> newSkillExhibition) {
        var index = LogicComponentsLookup.PlayerSkillExhibition;
        var component = (global::SLGBattle.PlayerSkillExhibitionComponent)CreateComponent(index, typeof(global::SLGBattle.PlayerSkillExhibitionComponent));
        component.SkillExhibition = newSkillExhibition;
        AddComponent(index, component);
    }

    public void ReplacePlayerSkillExhibition(Dictionary<int, List<uint>> newSkillExhibition) {
        var index = LogicComponentsLookup.PlayerSkillExhibition;
        var component = (global::SLGBattle.PlayerSkillExhibitionComponent)CreateComponent(index, typeof(global::SLGBattle.PlayerSkillExhibitionComponent));
        component.SkillExhibition = newSkillExhibition;
        ReplaceComponent(index, component);
    }

    public void RemovePlayerSkillExhibition() {
        RemoveComponent(LogicComponentsLookup.PlayerSkillExhibition);
    }

    public global::SLGBattle.PlayerSkillMessageComponent playerSkillMessage { get { return (global::SLGBattle.PlayerSkillMessageComponent)GetComponent(LogicComponentsLookup.PlayerSkillMessage); } }
    public bool hasPlayerSkillMessage { get { return HasComponent(LogicComponentsLookup.PlayerSkillMessage); } }

    public void AddPlayerSkillMessage(global::SLGBattle.PlayerBaseInfo newAttacker, global::SLGBattle.PlayerBaseInfo newDefender) {
        var index = LogicComponentsLookup.PlayerSkillMessage;
        var component = (global::SLGBattle.PlayerSkillMessageComponent)CreateComponent(index, typeof(global::SLGBattle.PlayerSkillMessageComponent));
        component.Attacker = newAttacker;
        component.Defender = newDefender;
        AddComponent(index, component);
    }

    public void ReplacePlayerSkillMessage(global::SLGBattle.PlayerBaseInfo newAttacker, global::SLGBattle.PlayerBaseInfo newDefender) {
        var index = LogicComponentsLookup.PlayerSkillMessage;
        var component = (global::SLGBattle.PlayerSkillMessageComponent)CreateComponent(index, typeof(global::SLGBattle.PlayerSkillMessageComponent));
        component.Attacker = newAttacker;
        component.Defender = newDefender;
        ReplaceComponent(index, component);
    }

    public void RemovePlayerSkillMessage() {
        RemoveComponent(LogicComponentsLookup.PlayerSkillMessage);
    }

    public global::SLGBattle.PlayerSkillStateComponent playerSkillState { get { return (global::SLGBattle.PlayerSkillStateComponent)GetComponent(LogicComponentsLookup.PlayerSkillState); } }
    public bool hasPlayerSkillState { get { return HasComponent(LogicComponentsLookup.PlayerSkillState); } }

    public void AddPlayerSkillState(global::SLGBattle.PlayerSkillState newPlayerSkillStatus, int newSkillID) {
        var index = LogicComponentsLookup.PlayerSkillState;
        var component = (global::SLGBattle.PlayerSkillStateComponent)CreateComponent(index, typeof(global::SLGBattle.PlayerSkillStateComponent));
        component.PlayerSkillStatus = newPlayerSkillStatus;
        component.SkillID = newSkillID;
        AddComponent(index, component);
    }

    public void ReplacePlayerSkillState(global::SLGBattle.PlayerSkillState newPlayerSkillStatus, int newSkillID) {
        var index = LogicComponentsLookup.PlayerSkillState;
        var component = (global::SLGBattle.PlayerSkillStateComponent)CreateComponent(index, typeof(global::SLGBattle.PlayerSkillStateComponent));
        component.PlayerSkillStatus = newPlayerSkillStatus;
        component.SkillID = newSkillID;
        ReplaceComponent(index, component);
    }

    public void RemovePlayerSkillState() {
        RemoveComponent(LogicComponentsLookup.PlayerSkillState);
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

    public global::SLGBattle.PrepareStateComponent prepareState { get { return (global::SLGBattle.PrepareStateComponent)GetComponent(LogicComponentsLookup.PrepareState); } }
    public bool hasPrepareState { get { return HasComponent(LogicComponentsLookup.PrepareState); } }

    public void AddPrepareState(global::SLGBattle.PrepareState newPrepare) {
        var index = LogicComponentsLookup.PrepareState;
        var component = (global::SLGBattle.PrepareStateComponent)CreateComponent(index, typeof(global::SLGBattle.PrepareStateComponent));
        component.Prepare = newPrepare;
        AddComponent(index, component);
    }

    public void ReplacePrepareState(global::SLGBattle.PrepareState newPrepare) {
        var index = LogicComponentsLookup.PrepareState;
        var component = (global::SLGBattle.PrepareStateComponent)CreateComponent(index, typeof(global::SLGBattle.PrepareStateComponent));
        component.Prepare = newPrepare;
        ReplaceComponent(index, component);
    }

    public void RemovePrepareState() {
        RemoveComponent(LogicComponentsLookup.PrepareState);
    }

    public global::SLGBattle.RecordRealNumberComponent recordRealNumber { get { return (global::SLGBattle.RecordRealNumberComponent)GetComponent(LogicComponentsLookup.RecordRealNumber); } }
    public bool hasRecordRealNumber { get { return HasComponent(LogicComponentsLookup.RecordRealNumber); } }

    public void AddRecordRealNumber(int newSeverlCombatNumber, int newClientCombatNumber, List<global::SLGBattle.ActorCreateInfo> newActorCreateInfoList) {
        var index = LogicComponentsLookup.RecordRealNumber;
        var component = (global::SLGBattle.RecordRealNumberComponent)CreateComponent(index, typeof(global::SLGBattle.RecordRealNumberComponent));
        component.SeverlCombatNumber = newSeverlCombatNumber;
        component.ClientCombatNumber = newClientCombatNumber;
        component.ActorCreateInfoList = newActorCreateInfoList;
        AddComponent(index, component);
    }

    public void ReplaceRecordRealNumber(int newSeverlCombatNumber, int newClientCombatNumber, List<global::SLGBattle.ActorCreateInfo> newActorCreateInfoList) {
        var index = LogicComponentsLookup.RecordRealNumber;
        var component = (global::SLGBattle.RecordRealNumberComponent)CreateComponent(index, typeof(global::SLGBattle.RecordRealNumberComponent));
        component.SeverlCombatNumber = newSeverlCombatNumber;
        component.ClientCombatNumber = newClientCombatNumber;
        component.ActorCreateInfoList = newActorCreateInfoList;
        ReplaceComponent(index, component);
    }

    public void RemoveRecordRealNumber() {
        RemoveComponent(LogicComponentsLookup.RecordRealNumber);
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

    public global::SLGBattle.ShieldChgComponent shieldChg { get { return (global::SLGBattle.ShieldChgComponent)GetComponent(LogicComponentsLookup.ShieldChg); } }
    public bool hasShieldChg { get { return HasComponent(LogicComponentsLookup.ShieldChg); } }

    public void AddShieldChg(uint newHeroInstanceId, bool newHasShield) {
        var index = LogicComponentsLookup.ShieldChg;
        var component = (global::SLGBattle.ShieldChgComponent)CreateComponent(index, typeof(global::SLGBattle.ShieldChgComponent));
        component.HeroInstanceId = newHeroInstanceId;
        component.HasShield = newHasShield;
        AddComponent(index, component);
    }

    public void ReplaceShieldChg(uint newHeroInstanceId, bool newHasShield) {
        var index = LogicComponentsLookup.ShieldChg;
        var component = (global::SLGBattle.ShieldChgComponent)CreateComponent(index, typeof(global::SLGBattle.ShieldChgComponent));
        component.HeroInstanceId = newHeroInstanceId;
        component.HasShield = newHasShield;
        ReplaceComponent(index, component);
    }

    public void RemoveShieldChg() {
        RemoveComponent(LogicComponentsLookup.ShieldChg);
    }

    public global::SLGBattle.ShieldManageComponent shieldManage { get { return (global::SLGBattle.ShieldManageComponent)GetComponent(LogicComponentsLookup.ShieldManage); } }
    public bool hasShieldManage { get { return HasComponent(LogicComponentsLookup.ShieldManage); } }

    public void AddShieldManage(uint newHeroInstanceId, List<global::SLGBattle.ShieldInfo> newShieldInfoList) {
        var index = LogicComponentsLookup.ShieldManage;
        var component = (global::SLGBattle.ShieldManageComponent)CreateComponent(index, typeof(global::SLGBattle.ShieldManageComponent));
        component.HeroInstanceId = newHeroInstanceId;
        component.ShieldInfoList = newShieldInfoList;
        AddComponent(index, component);
    }

    public void ReplaceShieldManage(uint newHeroInstanceId, List<global::SLGBattle.ShieldInfo> newShieldInfoList) {
        var index = LogicComponentsLookup.ShieldManage;
        var component = (global::SLGBattle.ShieldManageComponent)CreateComponent(index, typeof(global::SLGBattle.ShieldManageComponent));
        component.HeroInstanceId = newHeroInstanceId;
        component.ShieldInfoList = newShieldInfoList;
        ReplaceComponent(index, component);
    }

    public void RemoveShieldManage() {
        RemoveComponent(LogicComponentsLookup.ShieldManage);
    }

    public global::SLGBattle.SkillComponent skill { get { return (global::SLGBattle.SkillComponent)GetComponent(LogicComponentsLookup.Skill); } }
    public bool hasSkill { get { return HasComponent(LogicComponentsLookup.Skill); } }

    public void AddSkill(global::SLGBattle.SkillLevelData newSkillData, FP newCastTime, FP newDuration, FP newTriggerTime, bool newIsTriggered, uint newCasterInstanceId, uint newTargetInstanceId, int newTriggerCount, global::SLGBattle.BRIDAVEXSpecialHurtTipType newHurtTipType, bool newIsCastSkill, TSVector newTowards) {
        var index = LogicComponentsLookup.Skill;
        var component = (global::SLGBattle.SkillComponent)CreateComponent(index, typeof(global::SLGBattle.SkillComponent));
        component.SkillData = newSkillData;
        component.CastTime = newCastTime;
        component.Duration = newDuration;
        component.TriggerTime = newTriggerTime;
        component.IsTriggered = newIsTriggered;
        component.CasterInstanceId = newCasterInstanceId;
        component.TargetInstanceId = newTargetInstanceId;
        component.TriggerCount = newTriggerCount;
        component.HurtTipType = newHurtTipType;
        component.IsCastSkill = newIsCastSkill;
        component.Towards = newTowards;
        AddComponent(index, component);
    }

    public void ReplaceSkill(global::SLGBattle.SkillLevelData newSkillData, FP newCastTime, FP newDuration, FP newTriggerTime, bool newIsTriggered, uint newCasterInstanceId, uint newTargetInstanceId, int newTriggerCount, global::SLGBattle.BRIDAVEXSpecialHurtTipType newHurtTipType, bool newIsCastSkill, TSVector newTowards) {
        var index = LogicComponentsLookup.Skill;
        var component = (global::SLGBattle.SkillComponent)CreateComponent(index, typeof(global::SLGBattle.SkillComponent));
        component.SkillData = newSkillData;
        component.CastTime = newCastTime;
        component.Duration = newDuration;
        component.TriggerTime = newTriggerTime;
        component.IsTriggered = newIsTriggered;
        component.CasterInstanceId = newCasterInstanceId;
        component.TargetInstanceId = newTargetInstanceId;
        component.TriggerCount = newTriggerCount;
        component.HurtTipType = newHurtTipType;
        component.IsCastSkill = newIsCastSkill;
        component.Towards = newTowards;
        ReplaceComponent(index, component);
    }

    public void RemoveSkill() {
        RemoveComponent(LogicComponentsLookup.Skill);
    }

    public global::SLGBattle.SkillCooldownComponent skillCooldown { get { return (global::SLGBattle.SkillCooldownComponent)GetComponent(LogicComponentsLookup.SkillCooldown); } }
    public bool hasSkillCooldown { get { return HasComponent(LogicComponentsLookup.SkillCooldown); } }

    public void AddSkillCooldown(List<global::SLGBattle.SkillCooldown> newCooldownData) {
        var index = LogicComponentsLookup.SkillCooldown;
        var component = (global::SLGBattle.SkillCooldownComponent)CreateComponent(index, typeof(global::SLGBattle.SkillCooldownComponent));
        component.CooldownData = newCooldownData;
        AddComponent(index, component);
    }

    public void ReplaceSkillCooldown(List<global::SLGBattle.SkillCooldown> newCooldownData) {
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

    public void AddSkillDamageAllInfo(Dictionary<uint, global::SLGBattle.SkillDamageInfo> newDicSkillDamageAllInfo) {
        var index = LogicComponentsLookup.SkillDamageAllInfo;
        var component = (global::SLGBattle.SkillDamageAllInfoComponent)CreateComponent(index, typeof(global::SLGBattle.SkillDamageAllInfoComponent));
        component.DicSkillDamageAllInfo = newDicSkillDamageAllInfo;
        AddComponent(index, component);
    }

    public void ReplaceSkillDamageAllInfo(Dictionary<uint, global::SLGBattle.SkillDamageInfo> newDicSkillDamageAllInfo) {
        var index = LogicComponentsLookup.SkillDamageAllInfo;
        var component = (global::SLGBattle.SkillDamageAllInfoComponent)CreateComponent(index, typeof(global::SLGBattle.SkillDamageAllInfoComponent));
        component.DicSkillDamageAllInfo = newDicSkillDamageAllInfo;
        ReplaceComponent(index, component);
    }

    public void RemoveSkillDamageAllInfo() {
        RemoveComponent(LogicComponentsLookup.SkillDamageAllInfo);
    }

    public global::SLGBattle.SkillEffectComponent skillEffect { get { return (global::SLGBattle.SkillEffectComponent)GetComponent(LogicComponentsLookup.SkillEffect); } }
    public bool hasSkillEffect { get { return HasComponent(LogicComponentsLookup.SkillEffect); } }

    public void AddSkillEffect(uint newCasterID, uint newEffectTargetID, long newSfxID, bool newIsCastSkill) {
        var index = LogicComponentsLookup.SkillEffect;
        var component = (global::SLGBattle.SkillEffectComponent)CreateComponent(index, typeof(global::SLGBattle.SkillEffectComponent));
        component.CasterID = newCasterID;
        component.EffectTargetID = newEffectTargetID;
        component.SfxID = newSfxID;
        component.IsCastSkill = newIsCastSkill;
        AddComponent(index, component);
    }

    public void ReplaceSkillEffect(uint newCasterID, uint newEffectTargetID, long newSfxID, bool newIsCastSkill) {
        var index = LogicComponentsLookup.SkillEffect;
        var component = (global::SLGBattle.SkillEffectComponent)CreateComponent(index, typeof(global::SLGBattle.SkillEffectComponent));
        component.CasterID = newCasterID;
        component.EffectTargetID = newEffectTargetID;
        component.SfxID = newSfxID;
        component.IsCastSkill = newIsCastSkill;
        ReplaceComponent(index, component);
    }

    public void RemoveSkillEffect() {
        RemoveComponent(LogicComponentsLookup.SkillEffect);
    }

    static readonly global::SLGBattle.SkillInfo skillInfoComponent = new global::SLGBattle.SkillInfo();

    public bool isSkillInfo {
        get { return HasComponent(LogicComponentsLookup.SkillInfo); }
        set {
            if (value != isSkillInfo) {
                var index = LogicComponentsLookup.SkillInfo;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : skillInfoComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public global::SLGBattle.SkillReleaseSwitchComponent skillReleaseSwitch { get { return (global::SLGBattle.SkillReleaseSwitchComponent)GetComponent(LogicComponentsLookup.SkillReleaseSwitch); } }
    public bool hasSkillReleaseSwitch { get { return HasComponent(LogicComponentsLookup.SkillReleaseSwitch); } }

    public void AddSkillReleaseSwitch(bool newIsCanCastSkill) {
        var index = LogicComponentsLookup.SkillReleaseSwitch;
        var component = (global::SLGBattle.SkillReleaseSwitchComponent)CreateComponent(index, typeof(global::SLGBattle.SkillReleaseSwitchComponent));
        component.IsCanCastSkill = newIsCanCastSkill;
        AddComponent(index, component);
    }

    public void ReplaceSkillReleaseSwitch(bool newIsCanCastSkill) {
        var index = LogicComponentsLookup.SkillReleaseSwitch;
        var component = (global::SLGBattle.SkillReleaseSwitchComponent)CreateComponent(index, typeof(global::SLGBattle.SkillReleaseSwitchComponent));
        component.IsCanCastSkill = newIsCanCastSkill;
        ReplaceComponent(index, component);
    }

    public void RemoveSkillReleaseSwitch() {
        RemoveComponent(LogicComponentsLookup.SkillReleaseSwitch);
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

    public global::SLGBattle.StatusDisappearComponent statusDisappear { get { return (global::SLGBattle.StatusDisappearComponent)GetComponent(LogicComponentsLookup.StatusDisappear); } }
    public bool hasStatusDisappear { get { return HasComponent(LogicComponentsLookup.StatusDisappear); } }

    public void AddStatusDisappear(uint newHeroInstanceId, SLGGame.RefData.Buff newBuffInfo) {
        var index = LogicComponentsLookup.StatusDisappear;
        var component = (global::SLGBattle.StatusDisappearComponent)CreateComponent(index, typeof(global::SLGBattle.StatusDisappearComponent));
        component.HeroInstanceId = newHeroInstanceId;
        component.BuffInfo = newBuffInfo;
        AddComponent(index, component);
    }

    public void ReplaceStatusDisappear(uint newHeroInstanceId, SLGGame.RefData.Buff newBuffInfo) {
        var index = LogicComponentsLookup.StatusDisappear;
        var component = (global::SLGBattle.StatusDisappearComponent)CreateComponent(index, typeof(global::SLGBattle.StatusDisappearComponent));
        component.HeroInstanceId = newHeroInstanceId;
        component.BuffInfo = newBuffInfo;
        ReplaceComponent(index, component);
    }

    public void RemoveStatusDisappear() {
        RemoveComponent(LogicComponentsLookup.StatusDisappear);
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

    public global::SLGBattle.VictoryPosComponent victoryPos { get { return (global::SLGBattle.VictoryPosComponent)GetComponent(LogicComponentsLookup.VictoryPos); } }
    public bool hasVictoryPos { get { return HasComponent(LogicComponentsLookup.VictoryPos); } }

    public void AddVictoryPos(TSVector newVictoryPos) {
        var index = LogicComponentsLookup.VictoryPos;
        var component = (global::SLGBattle.VictoryPosComponent)CreateComponent(index, typeof(global::SLGBattle.VictoryPosComponent));
        component.VictoryPos = newVictoryPos;
        AddComponent(index, component);
    }

    public void ReplaceVictoryPos(TSVector newVictoryPos) {
        var index = LogicComponentsLookup.VictoryPos;
        var component = (global::SLGBattle.VictoryPosComponent)CreateComponent(index, typeof(global::SLGBattle.VictoryPosComponent));
        component.VictoryPos = newVictoryPos;
        ReplaceComponent(index, component);
    }

    public void RemoveVictoryPos() {
        RemoveComponent(LogicComponentsLookup.VictoryPos);
    }

    public global::SLGBattle.WoundComponent wound { get { return (global::SLGBattle.WoundComponent)GetComponent(LogicComponentsLookup.Wound); } }
    public bool hasWound { get { return HasComponent(LogicComponentsLookup.Wound); } }

    public void AddWound(int newSkillID, SLGGame.RefData.Effect newEffectData, FP newDamageValue, uint newAttackInstanceId, uint newInjuredInstanceId, int newAttackInRefID, global::SLGBattle.BRIDAVEXSpecialHurtTipType newHurtTipType, BRIDAVEXDmgType newDmgType) {
        var index = LogicComponentsLookup.Wound;
        var component = (global::SLGBattle.WoundComponent)CreateComponent(index, typeof(global::SLGBattle.WoundComponent));
        component.SkillID = newSkillID;
        component.EffectData = newEffectData;
        component.DamageValue = newDamageValue;
        component.AttackInstanceId = newAttackInstanceId;
        component.InjuredInstanceId = newInjuredInstanceId;
        component.AttackInRefID = newAttackInRefID;
        component.HurtTipType = newHurtTipType;
        component.DmgType = newDmgType;
        AddComponent(index, component);
    }

    public void ReplaceWound(int newSkillID, SLGGame.RefData.Effect newEffectData, FP newDamageValue, uint newAttackInstanceId, uint newInjuredInstanceId, int newAttackInRefID, global::SLGBattle.BRIDAVEXSpecialHurtTipType newHurtTipType, BRIDAVEXDmgType newDmgType) {
        var index = LogicComponentsLookup.Wound;
        var component = (global::SLGBattle.WoundComponent)CreateComponent(index, typeof(global::SLGBattle.WoundComponent));
        component.SkillID = newSkillID;
        component.EffectData = newEffectData;
        component.DamageValue = newDamageValue;
        component.AttackInstanceId = newAttackInstanceId;
        component.InjuredInstanceId = newInjuredInstanceId;
        component.AttackInRefID = newAttackInRefID;
        component.HurtTipType = newHurtTipType;
        component.DmgType = newDmgType;
        ReplaceComponent(index, component);
    }

    public void RemoveWound() {
        RemoveComponent(LogicComponentsLookup.Wound);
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

    public global::StatusDisappearListenerComponent statusDisappearListener { get { return (global::StatusDisappearListenerComponent)GetComponent(LogicComponentsLookup.StatusDisappearListener); } }
    public bool hasStatusDisappearListener { get { return HasComponent(LogicComponentsLookup.StatusDisappearListener); } }

    public void AddStatusDisappearListener(System.Collections.Generic.List<IStatusDisappearListener> newValue) {
        var index = LogicComponentsLookup.StatusDisappearListener;
        var component = (global::StatusDisappearListenerComponent)CreateComponent(index, typeof(global::StatusDisappearListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceStatusDisappearListener(System.Collections.Generic.List<IStatusDisappearListener> newValue) {
        var index = LogicComponentsLookup.StatusDisappearListener;
        var component = (global::StatusDisappearListenerComponent)CreateComponent(index, typeof(global::StatusDisappearListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveStatusDisappearListener() {
        RemoveComponent(LogicComponentsLookup.StatusDisappearListener);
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

    public global::VictoryPosListenerComponent victoryPosListener { get { return (global::VictoryPosListenerComponent)GetComponent(LogicComponentsLookup.VictoryPosListener); } }
    public bool hasVictoryPosListener { get { return HasComponent(LogicComponentsLookup.VictoryPosListener); } }

    public void AddVictoryPosListener(System.Collections.Generic.List<IVictoryPosListener> newValue) {
        var index = LogicComponentsLookup.VictoryPosListener;
        var component = (global::VictoryPosListenerComponent)CreateComponent(index, typeof(global::VictoryPosListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceVictoryPosListener(System.Collections.Generic.List<IVictoryPosListener> newValue) {
        var index = LogicComponentsLookup.VictoryPosListener;
        var component = (global::VictoryPosListenerComponent)CreateComponent(index, typeof(global::VictoryPosListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveVictoryPosListener() {
        RemoveComponent(LogicComponentsLookup.VictoryPosListener);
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

    public void AddActorStateListener(IActorStateListener value) {
        var listeners = hasActorStateListener
            ? actorStateListener.value
            : new System.Collections.Generic.List<IActorStateListener>();
        listeners.Add(value);
        ReplaceActorStateListener(listeners);
    }

    public void RemoveActorStateListener(IActorStateListener value, bool removeComponentWhenEmpty = true) {
        var listeners = actorStateListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveActorStateListener();
        } else {
            ReplaceActorStateListener(listeners);
        }
    }

    public void AddAddHeroStatusListener(IAddHeroStatusListener value) {
        var listeners = hasAddHeroStatusListener
            ? addHeroStatusListener.value
            : new System.Collections.Generic.List<IAddHeroStatusListener>();
        listeners.Add(value);
        ReplaceAddHeroStatusListener(listeners);
    }

    public void RemoveAddHeroStatusListener(IAddHeroStatusListener value, bool removeComponentWhenEmpty = true) {
        var listeners = addHeroStatusListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAddHeroStatusListener();
        } else {
            ReplaceAddHeroStatusListener(listeners);
        }
    }

    public void AddAngerSkillChgListener(IAngerSkillChgListener value) {
        var listeners = hasAngerSkillChgListener
            ? angerSkillChgListener.value
            : new System.Collections.Generic.List<IAngerSkillChgListener>();
        listeners.Add(value);
        ReplaceAngerSkillChgListener(listeners);
    }

    public void RemoveAngerSkillChgListener(IAngerSkillChgListener value, bool removeComponentWhenEmpty = true) {
        var listeners = angerSkillChgListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAngerSkillChgListener();
        } else {
            ReplaceAngerSkillChgListener(listeners);
        }
    }

    public void AddAttackerGSSwitchListener(IAttackerGSSwitchListener value) {
        var listeners = hasAttackerGSSwitchListener
            ? attackerGSSwitchListener.value
            : new System.Collections.Generic.List<IAttackerGSSwitchListener>();
        listeners.Add(value);
        ReplaceAttackerGSSwitchListener(listeners);
    }

    public void RemoveAttackerGSSwitchListener(IAttackerGSSwitchListener value, bool removeComponentWhenEmpty = true) {
        var listeners = attackerGSSwitchListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAttackerGSSwitchListener();
        } else {
            ReplaceAttackerGSSwitchListener(listeners);
        }
    }

    public void AddBattleGroundStateListener(IBattleGroundStateListener value) {
        var listeners = hasBattleGroundStateListener
            ? battleGroundStateListener.value
            : new System.Collections.Generic.List<IBattleGroundStateListener>();
        listeners.Add(value);
        ReplaceBattleGroundStateListener(listeners);
    }

    public void RemoveBattleGroundStateListener(IBattleGroundStateListener value, bool removeComponentWhenEmpty = true) {
        var listeners = battleGroundStateListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveBattleGroundStateListener();
        } else {
            ReplaceBattleGroundStateListener(listeners);
        }
    }

    public void AddBattleProcesListener(IBattleProcesListener value) {
        var listeners = hasBattleProcesListener
            ? battleProcesListener.value
            : new System.Collections.Generic.List<IBattleProcesListener>();
        listeners.Add(value);
        ReplaceBattleProcesListener(listeners);
    }

    public void RemoveBattleProcesListener(IBattleProcesListener value, bool removeComponentWhenEmpty = true) {
        var listeners = battleProcesListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveBattleProcesListener();
        } else {
            ReplaceBattleProcesListener(listeners);
        }
    }

    public void AddBattleStateListener(IBattleStateListener value) {
        var listeners = hasBattleStateListener
            ? battleStateListener.value
            : new System.Collections.Generic.List<IBattleStateListener>();
        listeners.Add(value);
        ReplaceBattleStateListener(listeners);
    }

    public void RemoveBattleStateListener(IBattleStateListener value, bool removeComponentWhenEmpty = true) {
        var listeners = battleStateListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveBattleStateListener();
        } else {
            ReplaceBattleStateListener(listeners);
        }
    }

    public void AddBuffAddNoticeListener(IBuffAddNoticeListener value) {
        var listeners = hasBuffAddNoticeListener
            ? buffAddNoticeListener.value
            : new System.Collections.Generic.List<IBuffAddNoticeListener>();
        listeners.Add(value);
        ReplaceBuffAddNoticeListener(listeners);
    }

    public void RemoveBuffAddNoticeListener(IBuffAddNoticeListener value, bool removeComponentWhenEmpty = true) {
        var listeners = buffAddNoticeListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveBuffAddNoticeListener();
        } else {
            ReplaceBuffAddNoticeListener(listeners);
        }
    }

    public void AddBuffDisappearNoticeListener(IBuffDisappearNoticeListener value) {
        var listeners = hasBuffDisappearNoticeListener
            ? buffDisappearNoticeListener.value
            : new System.Collections.Generic.List<IBuffDisappearNoticeListener>();
        listeners.Add(value);
        ReplaceBuffDisappearNoticeListener(listeners);
    }

    public void RemoveBuffDisappearNoticeListener(IBuffDisappearNoticeListener value, bool removeComponentWhenEmpty = true) {
        var listeners = buffDisappearNoticeListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveBuffDisappearNoticeListener();
        } else {
            ReplaceBuffDisappearNoticeListener(listeners);
        }
    }

    public void AddBuffManageListener(IBuffManageListener value) {
        var listeners = hasBuffManageListener
            ? buffManageListener.value
            : new System.Collections.Generic.List<IBuffManageListener>();
        listeners.Add(value);
        ReplaceBuffManageListener(listeners);
    }

    public void RemoveBuffManageListener(IBuffManageListener value, bool removeComponentWhenEmpty = true) {
        var listeners = buffManageListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveBuffManageListener();
        } else {
            ReplaceBuffManageListener(listeners);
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

    public void AddDefenderGSSwitchListener(IDefenderGSSwitchListener value) {
        var listeners = hasDefenderGSSwitchListener
            ? defenderGSSwitchListener.value
            : new System.Collections.Generic.List<IDefenderGSSwitchListener>();
        listeners.Add(value);
        ReplaceDefenderGSSwitchListener(listeners);
    }

    public void RemoveDefenderGSSwitchListener(IDefenderGSSwitchListener value, bool removeComponentWhenEmpty = true) {
        var listeners = defenderGSSwitchListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveDefenderGSSwitchListener();
        } else {
            ReplaceDefenderGSSwitchListener(listeners);
        }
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

    public void AddDirectionListener(IDirectionListener value) {
        var listeners = hasDirectionListener
            ? directionListener.value
            : new System.Collections.Generic.List<IDirectionListener>();
        listeners.Add(value);
        ReplaceDirectionListener(listeners);
    }

    public void RemoveDirectionListener(IDirectionListener value, bool removeComponentWhenEmpty = true) {
        var listeners = directionListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveDirectionListener();
        } else {
            ReplaceDirectionListener(listeners);
        }
    }

    public void AddDodgeNoticeListener(IDodgeNoticeListener value) {
        var listeners = hasDodgeNoticeListener
            ? dodgeNoticeListener.value
            : new System.Collections.Generic.List<IDodgeNoticeListener>();
        listeners.Add(value);
        ReplaceDodgeNoticeListener(listeners);
    }

    public void RemoveDodgeNoticeListener(IDodgeNoticeListener value, bool removeComponentWhenEmpty = true) {
        var listeners = dodgeNoticeListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveDodgeNoticeListener();
        } else {
            ReplaceDodgeNoticeListener(listeners);
        }
    }

    public void AddDotChgListener(IDotChgListener value) {
        var listeners = hasDotChgListener
            ? dotChgListener.value
            : new System.Collections.Generic.List<IDotChgListener>();
        listeners.Add(value);
        ReplaceDotChgListener(listeners);
    }

    public void RemoveDotChgListener(IDotChgListener value, bool removeComponentWhenEmpty = true) {
        var listeners = dotChgListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveDotChgListener();
        } else {
            ReplaceDotChgListener(listeners);
        }
    }

    public void AddEnemySkillStateListener(IEnemySkillStateListener value) {
        var listeners = hasEnemySkillStateListener
            ? enemySkillStateListener.value
            : new System.Collections.Generic.List<IEnemySkillStateListener>();
        listeners.Add(value);
        ReplaceEnemySkillStateListener(listeners);
    }

    public void RemoveEnemySkillStateListener(IEnemySkillStateListener value, bool removeComponentWhenEmpty = true) {
        var listeners = enemySkillStateListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveEnemySkillStateListener();
        } else {
            ReplaceEnemySkillStateListener(listeners);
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

    public void AddHeroSkillStateListener(IHeroSkillStateListener value) {
        var listeners = hasHeroSkillStateListener
            ? heroSkillStateListener.value
            : new System.Collections.Generic.List<IHeroSkillStateListener>();
        listeners.Add(value);
        ReplaceHeroSkillStateListener(listeners);
    }

    public void RemoveHeroSkillStateListener(IHeroSkillStateListener value, bool removeComponentWhenEmpty = true) {
        var listeners = heroSkillStateListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveHeroSkillStateListener();
        } else {
            ReplaceHeroSkillStateListener(listeners);
        }
    }

    public void AddImmuneNoticeListener(IImmuneNoticeListener value) {
        var listeners = hasImmuneNoticeListener
            ? immuneNoticeListener.value
            : new System.Collections.Generic.List<IImmuneNoticeListener>();
        listeners.Add(value);
        ReplaceImmuneNoticeListener(listeners);
    }

    public void RemoveImmuneNoticeListener(IImmuneNoticeListener value, bool removeComponentWhenEmpty = true) {
        var listeners = immuneNoticeListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveImmuneNoticeListener();
        } else {
            ReplaceImmuneNoticeListener(listeners);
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

    public void AddMoveCompleteListener(IMoveCompleteListener value) {
        var listeners = hasMoveCompleteListener
            ? moveCompleteListener.value
            : new System.Collections.Generic.List<IMoveCompleteListener>();
        listeners.Add(value);
        ReplaceMoveCompleteListener(listeners);
    }

    public void RemoveMoveCompleteListener(IMoveCompleteListener value, bool removeComponentWhenEmpty = true) {
        var listeners = moveCompleteListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveMoveCompleteListener();
        } else {
            ReplaceMoveCompleteListener(listeners);
        }
    }

    public void AddPlayerSkillAttackShowNoticeListener(IPlayerSkillAttackShowNoticeListener value) {
        var listeners = hasPlayerSkillAttackShowNoticeListener
            ? playerSkillAttackShowNoticeListener.value
            : new System.Collections.Generic.List<IPlayerSkillAttackShowNoticeListener>();
        listeners.Add(value);
        ReplacePlayerSkillAttackShowNoticeListener(listeners);
    }

    public void RemovePlayerSkillAttackShowNoticeListener(IPlayerSkillAttackShowNoticeListener value, bool removeComponentWhenEmpty = true) {
        var listeners = playerSkillAttackShowNoticeListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemovePlayerSkillAttackShowNoticeListener();
        } else {
            ReplacePlayerSkillAttackShowNoticeListener(listeners);
        }
    }

    public void AddPlayerSkillDefenceShowNoticeListener(IPlayerSkillDefenceShowNoticeListener value) {
        var listeners = hasPlayerSkillDefenceShowNoticeListener
            ? playerSkillDefenceShowNoticeListener.value
            : new System.Collections.Generic.List<IPlayerSkillDefenceShowNoticeListener>();
        listeners.Add(value);
        ReplacePlayerSkillDefenceShowNoticeListener(listeners);
    }

    public void RemovePlayerSkillDefenceShowNoticeListener(IPlayerSkillDefenceShowNoticeListener value, bool removeComponentWhenEmpty = true) {
        var listeners = playerSkillDefenceShowNoticeListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemovePlayerSkillDefenceShowNoticeListener();
        } else {
            ReplacePlayerSkillDefenceShowNoticeListener(listeners);
        }
    }

    public void AddPlayerSkillExhibitionListener(IPlayerSkillExhibitionListener value) {
        var listeners = hasPlayerSkillExhibitionListener
            ? playerSkillExhibitionListener.value
            : new System.Collections.Generic.List<IPlayerSkillExhibitionListener>();
        listeners.Add(value);
        ReplacePlayerSkillExhibitionListener(listeners);
    }

    public void RemovePlayerSkillExhibitionListener(IPlayerSkillExhibitionListener value, bool removeComponentWhenEmpty = true) {
        var listeners = playerSkillExhibitionListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemovePlayerSkillExhibitionListener();
        } else {
            ReplacePlayerSkillExhibitionListener(listeners);
        }
    }

    public void AddPlayerSkillStateListener(IPlayerSkillStateListener value) {
        var listeners = hasPlayerSkillStateListener
            ? playerSkillStateListener.value
            : new System.Collections.Generic.List<IPlayerSkillStateListener>();
        listeners.Add(value);
        ReplacePlayerSkillStateListener(listeners);
    }

    public void RemovePlayerSkillStateListener(IPlayerSkillStateListener value, bool removeComponentWhenEmpty = true) {
        var listeners = playerSkillStateListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemovePlayerSkillStateListener();
        } else {
            ReplacePlayerSkillStateListener(listeners);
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

    public void AddPrepareStateListener(IPrepareStateListener value) {
        var listeners = hasPrepareStateListener
            ? prepareStateListener.value
            : new System.Collections.Generic.List<IPrepareStateListener>();
        listeners.Add(value);
        ReplacePrepareStateListener(listeners);
    }

    public void RemovePrepareStateListener(IPrepareStateListener value, bool removeComponentWhenEmpty = true) {
        var listeners = prepareStateListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemovePrepareStateListener();
        } else {
            ReplacePrepareStateListener(listeners);
        }
    }

    public void AddRecordRealNumberListener(IRecordRealNumberListener value) {
        var listeners = hasRecordRealNumberListener
            ? recordRealNumberListener.value
            : new System.Collections.Generic.List<IRecordRealNumberListener>();
        listeners.Add(value);
        ReplaceRecordRealNumberListener(listeners);
    }

    public void RemoveRecordRealNumberListener(IRecordRealNumberListener value, bool removeComponentWhenEmpty = true) {
        var listeners = recordRealNumberListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveRecordRealNumberListener();
        } else {
            ReplaceRecordRealNumberListener(listeners);
        }
    }

    public void AddShieldChgListener(IShieldChgListener value) {
        var listeners = hasShieldChgListener
            ? shieldChgListener.value
            : new System.Collections.Generic.List<IShieldChgListener>();
        listeners.Add(value);
        ReplaceShieldChgListener(listeners);
    }

    public void RemoveShieldChgListener(IShieldChgListener value, bool removeComponentWhenEmpty = true) {
        var listeners = shieldChgListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveShieldChgListener();
        } else {
            ReplaceShieldChgListener(listeners);
        }
    }

    public void AddSkillEffectListener(ISkillEffectListener value) {
        var listeners = hasSkillEffectListener
            ? skillEffectListener.value
            : new System.Collections.Generic.List<ISkillEffectListener>();
        listeners.Add(value);
        ReplaceSkillEffectListener(listeners);
    }

    public void RemoveSkillEffectListener(ISkillEffectListener value, bool removeComponentWhenEmpty = true) {
        var listeners = skillEffectListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveSkillEffectListener();
        } else {
            ReplaceSkillEffectListener(listeners);
        }
    }

    public void AddSkillReleaseSwitchListener(ISkillReleaseSwitchListener value) {
        var listeners = hasSkillReleaseSwitchListener
            ? skillReleaseSwitchListener.value
            : new System.Collections.Generic.List<ISkillReleaseSwitchListener>();
        listeners.Add(value);
        ReplaceSkillReleaseSwitchListener(listeners);
    }

    public void RemoveSkillReleaseSwitchListener(ISkillReleaseSwitchListener value, bool removeComponentWhenEmpty = true) {
        var listeners = skillReleaseSwitchListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveSkillReleaseSwitchListener();
        } else {
            ReplaceSkillReleaseSwitchListener(listeners);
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

    public void AddStatusDisappearListener(IStatusDisappearListener value) {
        var listeners = hasStatusDisappearListener
            ? statusDisappearListener.value
            : new System.Collections.Generic.List<IStatusDisappearListener>();
        listeners.Add(value);
        ReplaceStatusDisappearListener(listeners);
    }

    public void RemoveStatusDisappearListener(IStatusDisappearListener value, bool removeComponentWhenEmpty = true) {
        var listeners = statusDisappearListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveStatusDisappearListener();
        } else {
            ReplaceStatusDisappearListener(listeners);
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

    public void AddVictoryPosListener(IVictoryPosListener value) {
        var listeners = hasVictoryPosListener
            ? victoryPosListener.value
            : new System.Collections.Generic.List<IVictoryPosListener>();
        listeners.Add(value);
        ReplaceVictoryPosListener(listeners);
    }

    public void RemoveVictoryPosListener(IVictoryPosListener value, bool removeComponentWhenEmpty = true) {
        var listeners = victoryPosListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveVictoryPosListener();
        } else {
            ReplaceVictoryPosListener(listeners);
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

    static Entitas.IMatcher<LogicEntity> _matcherActorStateListener;

    public static Entitas.IMatcher<LogicEntity> ActorStateListener {
        get {
            if (_matcherActorStateListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ActorStateListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherActorStateListener = matcher;
            }

            return _matcherActorStateListener;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherAddHeroStatusListener;

    public static Entitas.IMatcher<LogicEntity> AddHeroStatusListener {
        get {
            if (_matcherAddHeroStatusListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.AddHeroStatusListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherAddHeroStatusListener = matcher;
            }

            return _matcherAddHeroStatusListener;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherAngerSkillChgListener;

    public static Entitas.IMatcher<LogicEntity> AngerSkillChgListener {
        get {
            if (_matcherAngerSkillChgListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.AngerSkillChgListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherAngerSkillChgListener = matcher;
            }

            return _matcherAngerSkillChgListener;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherAttackerGSSwitchListener;

    public static Entitas.IMatcher<LogicEntity> AttackerGSSwitchListener {
        get {
            if (_matcherAttackerGSSwitchListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.AttackerGSSwitchListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherAttackerGSSwitchListener = matcher;
            }

            return _matcherAttackerGSSwitchListener;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherBattleGroundStateListener;

    public static Entitas.IMatcher<LogicEntity> BattleGroundStateListener {
        get {
            if (_matcherBattleGroundStateListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.BattleGroundStateListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherBattleGroundStateListener = matcher;
            }

            return _matcherBattleGroundStateListener;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherBattleProcesListener;

    public static Entitas.IMatcher<LogicEntity> BattleProcesListener {
        get {
            if (_matcherBattleProcesListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.BattleProcesListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherBattleProcesListener = matcher;
            }

            return _matcherBattleProcesListener;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherBattleStateListener;

    public static Entitas.IMatcher<LogicEntity> BattleStateListener {
        get {
            if (_matcherBattleStateListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.BattleStateListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherBattleStateListener = matcher;
            }

            return _matcherBattleStateListener;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherBuffAddNoticeListener;

    public static Entitas.IMatcher<LogicEntity> BuffAddNoticeListener {
        get {
            if (_matcherBuffAddNoticeListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.BuffAddNoticeListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherBuffAddNoticeListener = matcher;
            }

            return _matcherBuffAddNoticeListener;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherBuffDisappearNoticeListener;

    public static Entitas.IMatcher<LogicEntity> BuffDisappearNoticeListener {
        get {
            if (_matcherBuffDisappearNoticeListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.BuffDisappearNoticeListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherBuffDisappearNoticeListener = matcher;
            }

            return _matcherBuffDisappearNoticeListener;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherBuffManageListener;

    public static Entitas.IMatcher<LogicEntity> BuffManageListener {
        get {
            if (_matcherBuffManageListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.BuffManageListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherBuffManageListener = matcher;
            }

            return _matcherBuffManageListener;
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

    static Entitas.IMatcher<LogicEntity> _matcherDefenderGSSwitchListener;

    public static Entitas.IMatcher<LogicEntity> DefenderGSSwitchListener {
        get {
            if (_matcherDefenderGSSwitchListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.DefenderGSSwitchListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherDefenderGSSwitchListener = matcher;
            }

            return _matcherDefenderGSSwitchListener;
        }
    }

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

    static Entitas.IMatcher<LogicEntity> _matcherDirectionListener;

    public static Entitas.IMatcher<LogicEntity> DirectionListener {
        get {
            if (_matcherDirectionListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.DirectionListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherDirectionListener = matcher;
            }

            return _matcherDirectionListener;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherDodgeNoticeListener;

    public static Entitas.IMatcher<LogicEntity> DodgeNoticeListener {
        get {
            if (_matcherDodgeNoticeListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.DodgeNoticeListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherDodgeNoticeListener = matcher;
            }

            return _matcherDodgeNoticeListener;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherDotChgListener;

    public static Entitas.IMatcher<LogicEntity> DotChgListener {
        get {
            if (_matcherDotChgListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.DotChgListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherDotChgListener = matcher;
            }

            return _matcherDotChgListener;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherEnemySkillStateListener;

    public static Entitas.IMatcher<LogicEntity> EnemySkillStateListener {
        get {
            if (_matcherEnemySkillStateListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.EnemySkillStateListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherEnemySkillStateListener = matcher;
            }

            return _matcherEnemySkillStateListener;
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

    static Entitas.IMatcher<LogicEntity> _matcherHeroSkillStateListener;

    public static Entitas.IMatcher<LogicEntity> HeroSkillStateListener {
        get {
            if (_matcherHeroSkillStateListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.HeroSkillStateListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherHeroSkillStateListener = matcher;
            }

            return _matcherHeroSkillStateListener;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherImmuneNoticeListener;

    public static Entitas.IMatcher<LogicEntity> ImmuneNoticeListener {
        get {
            if (_matcherImmuneNoticeListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ImmuneNoticeListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherImmuneNoticeListener = matcher;
            }

            return _matcherImmuneNoticeListener;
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

    static Entitas.IMatcher<LogicEntity> _matcherMoveCompleteListener;

    public static Entitas.IMatcher<LogicEntity> MoveCompleteListener {
        get {
            if (_matcherMoveCompleteListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.MoveCompleteListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherMoveCompleteListener = matcher;
            }

            return _matcherMoveCompleteListener;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherPlayerSkillAttackShowNoticeListener;

    public static Entitas.IMatcher<LogicEntity> PlayerSkillAttackShowNoticeListener {
        get {
            if (_matcherPlayerSkillAttackShowNoticeListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.PlayerSkillAttackShowNoticeListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherPlayerSkillAttackShowNoticeListener = matcher;
            }

            return _matcherPlayerSkillAttackShowNoticeListener;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherPlayerSkillDefenceShowNoticeListener;

    public static Entitas.IMatcher<LogicEntity> PlayerSkillDefenceShowNoticeListener {
        get {
            if (_matcherPlayerSkillDefenceShowNoticeListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.PlayerSkillDefenceShowNoticeListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherPlayerSkillDefenceShowNoticeListener = matcher;
            }

            return _matcherPlayerSkillDefenceShowNoticeListener;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherPlayerSkillExhibitionListener;

    public static Entitas.IMatcher<LogicEntity> PlayerSkillExhibitionListener {
        get {
            if (_matcherPlayerSkillExhibitionListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.PlayerSkillExhibitionListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherPlayerSkillExhibitionListener = matcher;
            }

            return _matcherPlayerSkillExhibitionListener;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherPlayerSkillStateListener;

    public static Entitas.IMatcher<LogicEntity> PlayerSkillStateListener {
        get {
            if (_matcherPlayerSkillStateListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.PlayerSkillStateListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherPlayerSkillStateListener = matcher;
            }

            return _matcherPlayerSkillStateListener;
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

    static Entitas.IMatcher<LogicEntity> _matcherPrepareStateListener;

    public static Entitas.IMatcher<LogicEntity> PrepareStateListener {
        get {
            if (_matcherPrepareStateListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.PrepareStateListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherPrepareStateListener = matcher;
            }

            return _matcherPrepareStateListener;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherRecordRealNumberListener;

    public static Entitas.IMatcher<LogicEntity> RecordRealNumberListener {
        get {
            if (_matcherRecordRealNumberListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.RecordRealNumberListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherRecordRealNumberListener = matcher;
            }

            return _matcherRecordRealNumberListener;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherShieldChgListener;

    public static Entitas.IMatcher<LogicEntity> ShieldChgListener {
        get {
            if (_matcherShieldChgListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ShieldChgListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherShieldChgListener = matcher;
            }

            return _matcherShieldChgListener;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherSkillEffectListener;

    public static Entitas.IMatcher<LogicEntity> SkillEffectListener {
        get {
            if (_matcherSkillEffectListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.SkillEffectListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherSkillEffectListener = matcher;
            }

            return _matcherSkillEffectListener;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherSkillReleaseSwitchListener;

    public static Entitas.IMatcher<LogicEntity> SkillReleaseSwitchListener {
        get {
            if (_matcherSkillReleaseSwitchListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.SkillReleaseSwitchListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherSkillReleaseSwitchListener = matcher;
            }

            return _matcherSkillReleaseSwitchListener;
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

    static Entitas.IMatcher<LogicEntity> _matcherActorInstance;

    public static Entitas.IMatcher<LogicEntity> ActorInstance {
        get {
            if (_matcherActorInstance == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ActorInstance);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherActorInstance = matcher;
            }

            return _matcherActorInstance;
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

    static Entitas.IMatcher<LogicEntity> _matcherActorOnPlaceMark;

    public static Entitas.IMatcher<LogicEntity> ActorOnPlaceMark {
        get {
            if (_matcherActorOnPlaceMark == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ActorOnPlaceMark);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherActorOnPlaceMark = matcher;
            }

            return _matcherActorOnPlaceMark;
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

    static Entitas.IMatcher<LogicEntity> _matcherActorState;

    public static Entitas.IMatcher<LogicEntity> ActorState {
        get {
            if (_matcherActorState == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ActorState);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherActorState = matcher;
            }

            return _matcherActorState;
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

    static Entitas.IMatcher<LogicEntity> _matcherAddHeroStatus;

    public static Entitas.IMatcher<LogicEntity> AddHeroStatus {
        get {
            if (_matcherAddHeroStatus == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.AddHeroStatus);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherAddHeroStatus = matcher;
            }

            return _matcherAddHeroStatus;
        }
    }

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

    static Entitas.IMatcher<LogicEntity> _matcherAiEnable;

    public static Entitas.IMatcher<LogicEntity> AiEnable {
        get {
            if (_matcherAiEnable == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.AiEnable);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherAiEnable = matcher;
            }

            return _matcherAiEnable;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherAngerSkillChg;

    public static Entitas.IMatcher<LogicEntity> AngerSkillChg {
        get {
            if (_matcherAngerSkillChg == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.AngerSkillChg);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherAngerSkillChg = matcher;
            }

            return _matcherAngerSkillChg;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherAstrologyBulletInstance;

    public static Entitas.IMatcher<LogicEntity> AstrologyBulletInstance {
        get {
            if (_matcherAstrologyBulletInstance == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.AstrologyBulletInstance);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherAstrologyBulletInstance = matcher;
            }

            return _matcherAstrologyBulletInstance;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherAttackerGSSwitch;

    public static Entitas.IMatcher<LogicEntity> AttackerGSSwitch {
        get {
            if (_matcherAttackerGSSwitch == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.AttackerGSSwitch);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherAttackerGSSwitch = matcher;
            }

            return _matcherAttackerGSSwitch;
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

    static Entitas.IMatcher<LogicEntity> _matcherAutoFight;

    public static Entitas.IMatcher<LogicEntity> AutoFight {
        get {
            if (_matcherAutoFight == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.AutoFight);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherAutoFight = matcher;
            }

            return _matcherAutoFight;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherBattle;

    public static Entitas.IMatcher<LogicEntity> Battle {
        get {
            if (_matcherBattle == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.Battle);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherBattle = matcher;
            }

            return _matcherBattle;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherBattleGroundState;

    public static Entitas.IMatcher<LogicEntity> BattleGroundState {
        get {
            if (_matcherBattleGroundState == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.BattleGroundState);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherBattleGroundState = matcher;
            }

            return _matcherBattleGroundState;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherBattleProces;

    public static Entitas.IMatcher<LogicEntity> BattleProces {
        get {
            if (_matcherBattleProces == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.BattleProces);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherBattleProces = matcher;
            }

            return _matcherBattleProces;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherBattleState;

    public static Entitas.IMatcher<LogicEntity> BattleState {
        get {
            if (_matcherBattleState == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.BattleState);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherBattleState = matcher;
            }

            return _matcherBattleState;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherBuffAddNotice;

    public static Entitas.IMatcher<LogicEntity> BuffAddNotice {
        get {
            if (_matcherBuffAddNotice == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.BuffAddNotice);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherBuffAddNotice = matcher;
            }

            return _matcherBuffAddNotice;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherBuffDisappearNotice;

    public static Entitas.IMatcher<LogicEntity> BuffDisappearNotice {
        get {
            if (_matcherBuffDisappearNotice == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.BuffDisappearNotice);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherBuffDisappearNotice = matcher;
            }

            return _matcherBuffDisappearNotice;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherBuffManage;

    public static Entitas.IMatcher<LogicEntity> BuffManage {
        get {
            if (_matcherBuffManage == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.BuffManage);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherBuffManage = matcher;
            }

            return _matcherBuffManage;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherBuffProperties;

    public static Entitas.IMatcher<LogicEntity> BuffProperties {
        get {
            if (_matcherBuffProperties == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.BuffProperties);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherBuffProperties = matcher;
            }

            return _matcherBuffProperties;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherBulletInstance;

    public static Entitas.IMatcher<LogicEntity> BulletInstance {
        get {
            if (_matcherBulletInstance == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.BulletInstance);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherBulletInstance = matcher;
            }

            return _matcherBulletInstance;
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

    static Entitas.IMatcher<LogicEntity> _matcherCreateActorCommand;

    public static Entitas.IMatcher<LogicEntity> CreateActorCommand {
        get {
            if (_matcherCreateActorCommand == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.CreateActorCommand);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherCreateActorCommand = matcher;
            }

            return _matcherCreateActorCommand;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherDefenderGSSwitch;

    public static Entitas.IMatcher<LogicEntity> DefenderGSSwitch {
        get {
            if (_matcherDefenderGSSwitch == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.DefenderGSSwitch);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherDefenderGSSwitch = matcher;
            }

            return _matcherDefenderGSSwitch;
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

    static Entitas.IMatcher<LogicEntity> _matcherDirection;

    public static Entitas.IMatcher<LogicEntity> Direction {
        get {
            if (_matcherDirection == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.Direction);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherDirection = matcher;
            }

            return _matcherDirection;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherDodgeNotice;

    public static Entitas.IMatcher<LogicEntity> DodgeNotice {
        get {
            if (_matcherDodgeNotice == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.DodgeNotice);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherDodgeNotice = matcher;
            }

            return _matcherDodgeNotice;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherDotChg;

    public static Entitas.IMatcher<LogicEntity> DotChg {
        get {
            if (_matcherDotChg == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.DotChg);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherDotChg = matcher;
            }

            return _matcherDotChg;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherDotManage;

    public static Entitas.IMatcher<LogicEntity> DotManage {
        get {
            if (_matcherDotManage == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.DotManage);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherDotManage = matcher;
            }

            return _matcherDotManage;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherEnemySkillState;

    public static Entitas.IMatcher<LogicEntity> EnemySkillState {
        get {
            if (_matcherEnemySkillState == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.EnemySkillState);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherEnemySkillState = matcher;
            }

            return _matcherEnemySkillState;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherFightGlobalSkill;

    public static Entitas.IMatcher<LogicEntity> FightGlobalSkill {
        get {
            if (_matcherFightGlobalSkill == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.FightGlobalSkill);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherFightGlobalSkill = matcher;
            }

            return _matcherFightGlobalSkill;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherFighting;

    public static Entitas.IMatcher<LogicEntity> Fighting {
        get {
            if (_matcherFighting == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.Fighting);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherFighting = matcher;
            }

            return _matcherFighting;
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

    static Entitas.IMatcher<LogicEntity> _matcherHeroSkill;

    public static Entitas.IMatcher<LogicEntity> HeroSkill {
        get {
            if (_matcherHeroSkill == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.HeroSkill);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherHeroSkill = matcher;
            }

            return _matcherHeroSkill;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherHeroSkillState;

    public static Entitas.IMatcher<LogicEntity> HeroSkillState {
        get {
            if (_matcherHeroSkillState == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.HeroSkillState);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherHeroSkillState = matcher;
            }

            return _matcherHeroSkillState;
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

    static Entitas.IMatcher<LogicEntity> _matcherImmuneNotice;

    public static Entitas.IMatcher<LogicEntity> ImmuneNotice {
        get {
            if (_matcherImmuneNotice == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ImmuneNotice);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherImmuneNotice = matcher;
            }

            return _matcherImmuneNotice;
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

    static Entitas.IMatcher<LogicEntity> _matcherLoadActors;

    public static Entitas.IMatcher<LogicEntity> LoadActors {
        get {
            if (_matcherLoadActors == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.LoadActors);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherLoadActors = matcher;
            }

            return _matcherLoadActors;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherLoading;

    public static Entitas.IMatcher<LogicEntity> Loading {
        get {
            if (_matcherLoading == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.Loading);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherLoading = matcher;
            }

            return _matcherLoading;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherLoadLevel;

    public static Entitas.IMatcher<LogicEntity> LoadLevel {
        get {
            if (_matcherLoadLevel == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.LoadLevel);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherLoadLevel = matcher;
            }

            return _matcherLoadLevel;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherMoveComplete;

    public static Entitas.IMatcher<LogicEntity> MoveComplete {
        get {
            if (_matcherMoveComplete == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.MoveComplete);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherMoveComplete = matcher;
            }

            return _matcherMoveComplete;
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

    static Entitas.IMatcher<LogicEntity> _matcherPlayerSkillAttackShowNotice;

    public static Entitas.IMatcher<LogicEntity> PlayerSkillAttackShowNotice {
        get {
            if (_matcherPlayerSkillAttackShowNotice == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.PlayerSkillAttackShowNotice);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherPlayerSkillAttackShowNotice = matcher;
            }

            return _matcherPlayerSkillAttackShowNotice;
        }
    }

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

    static Entitas.IMatcher<LogicEntity> _matcherPlayerSkillDefenceShowNotice;

    public static Entitas.IMatcher<LogicEntity> PlayerSkillDefenceShowNotice {
        get {
            if (_matcherPlayerSkillDefenceShowNotice == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.PlayerSkillDefenceShowNotice);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherPlayerSkillDefenceShowNotice = matcher;
            }

            return _matcherPlayerSkillDefenceShowNotice;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherPlayerSkillExhibition;

    public static Entitas.IMatcher<LogicEntity> PlayerSkillExhibition {
        get {
            if (_matcherPlayerSkillExhibition == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.PlayerSkillExhibition);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherPlayerSkillExhibition = matcher;
            }

            return _matcherPlayerSkillExhibition;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherPlayerSkillMessage;

    public static Entitas.IMatcher<LogicEntity> PlayerSkillMessage {
        get {
            if (_matcherPlayerSkillMessage == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.PlayerSkillMessage);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherPlayerSkillMessage = matcher;
            }

            return _matcherPlayerSkillMessage;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherPlayerSkillState;

    public static Entitas.IMatcher<LogicEntity> PlayerSkillState {
        get {
            if (_matcherPlayerSkillState == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.PlayerSkillState);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherPlayerSkillState = matcher;
            }

            return _matcherPlayerSkillState;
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

    static Entitas.IMatcher<LogicEntity> _matcherPrepareState;

    public static Entitas.IMatcher<LogicEntity> PrepareState {
        get {
            if (_matcherPrepareState == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.PrepareState);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherPrepareState = matcher;
            }

            return _matcherPrepareState;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherRecordRealNumber;

    public static Entitas.IMatcher<LogicEntity> RecordRealNumber {
        get {
            if (_matcherRecordRealNumber == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.RecordRealNumber);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherRecordRealNumber = matcher;
            }

            return _matcherRecordRealNumber;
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

    static Entitas.IMatcher<LogicEntity> _matcherShieldChg;

    public static Entitas.IMatcher<LogicEntity> ShieldChg {
        get {
            if (_matcherShieldChg == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ShieldChg);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherShieldChg = matcher;
            }

            return _matcherShieldChg;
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

    static Entitas.IMatcher<LogicEntity> _matcherSkill;

    public static Entitas.IMatcher<LogicEntity> Skill {
        get {
            if (_matcherSkill == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.Skill);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherSkill = matcher;
            }

            return _matcherSkill;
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

    static Entitas.IMatcher<LogicEntity> _matcherSkillEffect;

    public static Entitas.IMatcher<LogicEntity> SkillEffect {
        get {
            if (_matcherSkillEffect == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.SkillEffect);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherSkillEffect = matcher;
            }

            return _matcherSkillEffect;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherSkillInfo;

    public static Entitas.IMatcher<LogicEntity> SkillInfo {
        get {
            if (_matcherSkillInfo == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.SkillInfo);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherSkillInfo = matcher;
            }

            return _matcherSkillInfo;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherSkillReleaseSwitch;

    public static Entitas.IMatcher<LogicEntity> SkillReleaseSwitch {
        get {
            if (_matcherSkillReleaseSwitch == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.SkillReleaseSwitch);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherSkillReleaseSwitch = matcher;
            }

            return _matcherSkillReleaseSwitch;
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

    static Entitas.IMatcher<LogicEntity> _matcherStatusDisappear;

    public static Entitas.IMatcher<LogicEntity> StatusDisappear {
        get {
            if (_matcherStatusDisappear == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.StatusDisappear);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherStatusDisappear = matcher;
            }

            return _matcherStatusDisappear;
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

    static Entitas.IMatcher<LogicEntity> _matcherVictoryPos;

    public static Entitas.IMatcher<LogicEntity> VictoryPos {
        get {
            if (_matcherVictoryPos == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.VictoryPos);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherVictoryPos = matcher;
            }

            return _matcherVictoryPos;
        }
    }

    static Entitas.IMatcher<LogicEntity> _matcherWound;

    public static Entitas.IMatcher<LogicEntity> Wound {
        get {
            if (_matcherWound == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.Wound);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherWound = matcher;
            }

            return _matcherWound;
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

    static Entitas.IMatcher<LogicEntity> _matcherStatusDisappearListener;

    public static Entitas.IMatcher<LogicEntity> StatusDisappearListener {
        get {
            if (_matcherStatusDisappearListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.StatusDisappearListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherStatusDisappearListener = matcher;
            }

            return _matcherStatusDisappearListener;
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

    static Entitas.IMatcher<LogicEntity> _matcherVictoryPosListener;

    public static Entitas.IMatcher<LogicEntity> VictoryPosListener {
        get {
            if (_matcherVictoryPosListener == null) {
                var matcher = (Entitas.Matcher<LogicEntity>)Entitas.Matcher<LogicEntity>.AllOf(LogicComponentsLookup.VictoryPosListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherVictoryPosListener = matcher;
            }

            return _matcherVictoryPosListener;
        }
    }
}
