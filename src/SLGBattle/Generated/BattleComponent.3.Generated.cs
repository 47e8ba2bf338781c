// Entitas generated code: the Meta context, its entities, matchers, component lookup and attribute: the part of the components in src/SLGBattle/BattleComponent.3.cs, written as the Entitas code generator shapes it from the components in src/SLGBattle.
using System.Collections.Generic;
using Entitas;
using TrueSync;
using SLGGame.RefData;

public sealed partial class MetaContext : Entitas.Context<MetaEntity> {

    public MetaEntity serviceEntity { get { return GetGroup(MetaMatcher.Service).GetSingleEntity(); } }
    public global::SLGBattle.ServiceComponent service { get { return serviceEntity.service; } }
    public bool hasService { get { return serviceEntity != null; } }

    public MetaEntity SetService(global::SLGBattle.IServices newI) {
        if (hasService) {
            throw new Entitas.EntitasException("Could not set Service!\n" + this + " already has an entity with ServiceComponent!",
                "You should check if the context already has a serviceEntity before setting it or use context.ReplaceService().");
        }
        var entity = CreateEntity();
        entity.AddService(newI);
        return entity;
    }

    public void ReplaceService(global::SLGBattle.IServices newI) {
        var entity = serviceEntity;
        if (entity == null) {
            entity = SetService(newI);
        } else {
            entity.ReplaceService(newI);
        }
    }

    public void RemoveService() {
        serviceEntity.Destroy();
    }
}

public sealed partial class MetaEntity : Entitas.Entity {

    public global::SLGBattle.ServiceComponent service { get { return (global::SLGBattle.ServiceComponent)GetComponent(MetaComponentsLookup.Service); } }
    public bool hasService { get { return HasComponent(MetaComponentsLookup.Service); } }

    public void AddService(global::SLGBattle.IServices newI) {
        var index = MetaComponentsLookup.Service;
        var component = (global::SLGBattle.ServiceComponent)CreateComponent(index, typeof(global::SLGBattle.ServiceComponent));
        component.I = newI;
        AddComponent(index, component);
    }

    public void ReplaceService(global::SLGBattle.IServices newI) {
        var index = MetaComponentsLookup.Service;
        var component = (global::SLGBattle.ServiceComponent)CreateComponent(index, typeof(global::SLGBattle.ServiceComponent));
        component.I = newI;
        ReplaceComponent(index, component);
    }

    public void RemoveService() {
        RemoveComponent(MetaComponentsLookup.Service);
    }
}

public sealed partial class MetaMatcher {

    static Entitas.IMatcher<MetaEntity> _matcherService;

    public static Entitas.IMatcher<MetaEntity> Service {
        get {
            if (_matcherService == null) {
                var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.Service);
                matcher.componentNames = MetaComponentsLookup.componentNames;
                _matcherService = matcher;
            }

            return _matcherService;
        }
    }
}
