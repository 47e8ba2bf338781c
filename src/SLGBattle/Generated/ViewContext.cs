// Entitas generated code: the View context, its entities, matchers, component lookup and attribute, written as the Entitas code generator shapes it from the components in src/SLGBattle.
using System.Collections.Generic;
using Entitas;
using TrueSync;
using SLGGame.RefData;

/// <summary>
/// Marks component classes that belong to the View context; the base attribute receives the context
/// name "View".
/// </summary>
public sealed class ViewAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {

    public ViewAttribute() : base("View") {
    }
}

/// <summary>
/// Maps each View component type to a fixed index, which entities use to store and look up
/// components.
/// </summary>
public static class ViewComponentsLookup {

    /// <summary>
    /// The three index constants, componentNames and componentTypes must stay in the same order:
    /// index 1 means LoadingProgressView in all of them.
    /// </summary>
    public const int CheckEnumAttrView = 0;
    public const int LoadingProgressView = 1;
    public const int LoadLevelProgressView = 2;

    /// <summary>
    /// Must equal the number of index constants and the length of both arrays below, because each
    /// entity sizes its component array from it.
    /// </summary>
    public const int TotalComponents = 3;

    /// <summary>
    /// Read by position, so entry i must name the component whose constant is i.
    /// </summary>
    public static readonly string[] componentNames = {
        "CheckEnumAttrView",
        "LoadingProgressView",
        "LoadLevelProgressView",
    };

    /// <summary>
    /// Same order as the names; CreateComponent callers cast what they get back to the type at the
    /// same position.
    /// </summary>
    public static readonly System.Type[] componentTypes = {
        typeof(global::SLGBattle.View.CheckEnumAttrViewComponent),
        typeof(global::SLGBattle.View.LoadingProgressViewComponent),
        typeof(global::SLGBattle.View.LoadLevelProgressViewComponent),
    };
}

public sealed partial class ViewContext : Entitas.Context<ViewEntity> {

    /// <summary>
    /// Every entity gets room for TotalComponents components. The names and types go into
    /// ContextInfo for debug and error text. Entitas reuses destroyed entities when it can and
    /// calls the factory only when none are free.
    /// </summary>
    public ViewContext()
        : base(
            ViewComponentsLookup.TotalComponents,
            0,
            new Entitas.ContextInfo(
                "View",
                ViewComponentsLookup.componentNames,
                ViewComponentsLookup.componentTypes
            ),
            () => new ViewEntity()
        ) {
    }

    /// <summary>
    /// GetSingleEntity returns null when no entity has the component and throws when more than one
    /// does. This getter and hasCheckEnumAttrView therefore both rely on SetCheckEnumAttrView
    /// keeping at most one.
    /// </summary>
    public ViewEntity checkEnumAttrViewEntity { get { return GetGroup(ViewMatcher.CheckEnumAttrView).GetSingleEntity(); } }
    /// <summary>
    /// Precondition: hasCheckEnumAttrView is true, because the entity getter returns null
    /// otherwise.
    /// </summary>
    public global::SLGBattle.View.CheckEnumAttrViewComponent checkEnumAttrView { get { return checkEnumAttrViewEntity.checkEnumAttrView; } }
    public bool hasCheckEnumAttrView { get { return checkEnumAttrViewEntity != null; } }

    /// <summary>
    /// Creates a new entity holding the component and returns it. Together with the getter above,
    /// the exception keeps the component unique in this context.
    /// </summary>
    public ViewEntity SetCheckEnumAttrView(List<global::SLGBattle.CheckAttrValue> newAttackerHero, List<global::SLGBattle.CheckAttrValue> newDefenderHero) {
        if (hasCheckEnumAttrView) {
            throw new Entitas.EntitasException("Could not set CheckEnumAttrView!\n" + this + " already has an entity with CheckEnumAttrViewComponent!",
                "You should check if the context already has a checkEnumAttrViewEntity before setting it or use context.ReplaceCheckEnumAttrView().");
        }
        // A fresh entity is used, so the component never lands on an entity that already carries
        // other data.
        var entity = CreateEntity();
        entity.AddCheckEnumAttrView(newAttackerHero, newDefenderHero);
        return entity;
    }

    /// <summary>
    /// Acts as an upsert. With no holder yet it goes through SetCheckEnumAttrView; otherwise it
    /// replaces the component on the existing entity, so a second entity is never created.
    /// </summary>
    public void ReplaceCheckEnumAttrView(List<global::SLGBattle.CheckAttrValue> newAttackerHero, List<global::SLGBattle.CheckAttrValue> newDefenderHero) {
        var entity = checkEnumAttrViewEntity;
        if (entity == null) {
            entity = SetCheckEnumAttrView(newAttackerHero, newDefenderHero);
        } else {
            entity.ReplaceCheckEnumAttrView(newAttackerHero, newDefenderHero);
        }
    }

    /// <summary>
    /// Destroys the whole holder entity, not just the component, so anything else added to that
    /// entity goes with it. Requires hasCheckEnumAttrView to be true.
    /// </summary>
    public void RemoveCheckEnumAttrView() {
        checkEnumAttrViewEntity.Destroy();
    }

    /// <summary>
    /// Same single-entity pattern as CheckEnumAttrView: at most one entity in the context carries
    /// this component.
    /// </summary>
    public ViewEntity loadingProgressViewEntity { get { return GetGroup(ViewMatcher.LoadingProgressView).GetSingleEntity(); } }
    public global::SLGBattle.View.LoadingProgressViewComponent loadingProgressView { get { return loadingProgressViewEntity.loadingProgressView; } }
    public bool hasLoadingProgressView { get { return loadingProgressViewEntity != null; } }

    /// <summary>
    /// Example: the first call with (0.3, false) creates the holder entity. A second call with the
    /// holder still present throws.
    /// </summary>
    public ViewEntity SetLoadingProgressView(float newViewProgress, bool newViewIsDone) {
        if (hasLoadingProgressView) {
            throw new Entitas.EntitasException("Could not set LoadingProgressView!\n" + this + " already has an entity with LoadingProgressViewComponent!",
                "You should check if the context already has a loadingProgressViewEntity before setting it or use context.ReplaceLoadingProgressView().");
        }
        var entity = CreateEntity();
        entity.AddLoadingProgressView(newViewProgress, newViewIsDone);
        return entity;
    }

    /// <summary>
    /// Example: the first call with (0.3, false) creates the entity, and a later call with (1,
    /// true) replaces the component on that same entity.
    /// </summary>
    public void ReplaceLoadingProgressView(float newViewProgress, bool newViewIsDone) {
        var entity = loadingProgressViewEntity;
        if (entity == null) {
            entity = SetLoadingProgressView(newViewProgress, newViewIsDone);
        } else {
            entity.ReplaceLoadingProgressView(newViewProgress, newViewIsDone);
        }
    }

    /// <summary>
    /// Destroys the holder entity; call only while hasLoadingProgressView is true.
    /// </summary>
    public void RemoveLoadingProgressView() {
        loadingProgressViewEntity.Destroy();
    }

    /// <summary>
    /// Same single-entity pattern for level-load progress; its fields are Progress and IsDone
    /// rather than ViewProgress and ViewIsDone.
    /// </summary>
    public ViewEntity loadLevelProgressViewEntity { get { return GetGroup(ViewMatcher.LoadLevelProgressView).GetSingleEntity(); } }
    public global::SLGBattle.View.LoadLevelProgressViewComponent loadLevelProgressView { get { return loadLevelProgressViewEntity.loadLevelProgressView; } }
    public bool hasLoadLevelProgressView { get { return loadLevelProgressViewEntity != null; } }

    /// <summary>
    /// Throws if a holder already exists; ReplaceLoadLevelProgressView is the call that tolerates
    /// either case.
    /// </summary>
    public ViewEntity SetLoadLevelProgressView(float newProgress, bool newIsDone) {
        if (hasLoadLevelProgressView) {
            throw new Entitas.EntitasException("Could not set LoadLevelProgressView!\n" + this + " already has an entity with LoadLevelProgressViewComponent!",
                "You should check if the context already has a loadLevelProgressViewEntity before setting it or use context.ReplaceLoadLevelProgressView().");
        }
        var entity = CreateEntity();
        entity.AddLoadLevelProgressView(newProgress, newIsDone);
        return entity;
    }

    /// <summary>
    /// Creates the holder on first use, then replaces in place on every later call.
    /// </summary>
    public void ReplaceLoadLevelProgressView(float newProgress, bool newIsDone) {
        var entity = loadLevelProgressViewEntity;
        if (entity == null) {
            entity = SetLoadLevelProgressView(newProgress, newIsDone);
        } else {
            entity.ReplaceLoadLevelProgressView(newProgress, newIsDone);
        }
    }

    /// <summary>
    /// Destroys the holder entity itself; requires hasLoadLevelProgressView to be true.
    /// </summary>
    public void RemoveLoadLevelProgressView() {
        loadLevelProgressViewEntity.Destroy();
    }
}

public sealed partial class ViewEntity : Entitas.Entity {

    /// <summary>
    /// Casts the component stored at its lookup index; check hasCheckEnumAttrView first.
    /// </summary>
    public global::SLGBattle.View.CheckEnumAttrViewComponent checkEnumAttrView { get { return (global::SLGBattle.View.CheckEnumAttrViewComponent)GetComponent(ViewComponentsLookup.CheckEnumAttrView); } }
    public bool hasCheckEnumAttrView { get { return HasComponent(ViewComponentsLookup.CheckEnumAttrView); } }

    /// <summary>
    /// CreateComponent hands back a pooled instance for this index when one exists, otherwise a new
    /// one. Every field is therefore assigned here rather than left at its default.
    /// </summary>
    public void AddCheckEnumAttrView(List<global::SLGBattle.CheckAttrValue> newAttackerHero, List<global::SLGBattle.CheckAttrValue> newDefenderHero) {
        var index = ViewComponentsLookup.CheckEnumAttrView;
        var component = (global::SLGBattle.View.CheckEnumAttrViewComponent)CreateComponent(index, typeof(global::SLGBattle.View.CheckEnumAttrViewComponent));
        component.AttackerHero = newAttackerHero;
        component.DefenderHero = newDefenderHero;
        // Entitas rejects adding a component the entity already has, so updates must go through
        // ReplaceCheckEnumAttrView.
        AddComponent(index, component);
    }

    /// <summary>
    /// Builds a fresh component instead of editing the current one.
    /// </summary>
    public void ReplaceCheckEnumAttrView(List<global::SLGBattle.CheckAttrValue> newAttackerHero, List<global::SLGBattle.CheckAttrValue> newDefenderHero) {
        var index = ViewComponentsLookup.CheckEnumAttrView;
        var component = (global::SLGBattle.View.CheckEnumAttrViewComponent)CreateComponent(index, typeof(global::SLGBattle.View.CheckEnumAttrViewComponent));
        component.AttackerHero = newAttackerHero;
        component.DefenderHero = newDefenderHero;
        // Swaps the new component in, or adds it if absent. The old instance returns to the pool,
        // so references kept to it may later see another entity's values.
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes only this component and leaves the entity alive; Entitas rejects removing a
    /// component that is absent.
    /// </summary>
    public void RemoveCheckEnumAttrView() {
        RemoveComponent(ViewComponentsLookup.CheckEnumAttrView);
    }

    /// <summary>
    /// Valid only while hasLoadingProgressView is true.
    /// </summary>
    public global::SLGBattle.View.LoadingProgressViewComponent loadingProgressView { get { return (global::SLGBattle.View.LoadingProgressViewComponent)GetComponent(ViewComponentsLookup.LoadingProgressView); } }
    public bool hasLoadingProgressView { get { return HasComponent(ViewComponentsLookup.LoadingProgressView); } }

    /// <summary>
    /// Both fields are written before AddComponent, so listeners reacting to the add already see
    /// the new values.
    /// </summary>
    public void AddLoadingProgressView(float newViewProgress, bool newViewIsDone) {
        var index = ViewComponentsLookup.LoadingProgressView;
        var component = (global::SLGBattle.View.LoadingProgressViewComponent)CreateComponent(index, typeof(global::SLGBattle.View.LoadingProgressViewComponent));
        component.ViewProgress = newViewProgress;
        component.ViewIsDone = newViewIsDone;
        AddComponent(index, component);
    }

    /// <summary>
    /// Each call fires a replace event, even when the values equal the current ones, because a new
    /// component instance is swapped in.
    /// </summary>
    public void ReplaceLoadingProgressView(float newViewProgress, bool newViewIsDone) {
        var index = ViewComponentsLookup.LoadingProgressView;
        var component = (global::SLGBattle.View.LoadingProgressViewComponent)CreateComponent(index, typeof(global::SLGBattle.View.LoadingProgressViewComponent));
        component.ViewProgress = newViewProgress;
        component.ViewIsDone = newViewIsDone;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Leaves the entity in place; the context-level remove destroys the entity instead.
    /// </summary>
    public void RemoveLoadingProgressView() {
        RemoveComponent(ViewComponentsLookup.LoadingProgressView);
    }

    /// <summary>
    /// Valid only while hasLoadLevelProgressView is true.
    /// </summary>
    public global::SLGBattle.View.LoadLevelProgressViewComponent loadLevelProgressView { get { return (global::SLGBattle.View.LoadLevelProgressViewComponent)GetComponent(ViewComponentsLookup.LoadLevelProgressView); } }
    public bool hasLoadLevelProgressView { get { return HasComponent(ViewComponentsLookup.LoadLevelProgressView); } }

    /// <summary>
    /// Same pooled-create, assign-all, add pattern as the other components.
    /// </summary>
    public void AddLoadLevelProgressView(float newProgress, bool newIsDone) {
        var index = ViewComponentsLookup.LoadLevelProgressView;
        var component = (global::SLGBattle.View.LoadLevelProgressViewComponent)CreateComponent(index, typeof(global::SLGBattle.View.LoadLevelProgressViewComponent));
        component.Progress = newProgress;
        component.IsDone = newIsDone;
        AddComponent(index, component);
    }

    /// <summary>
    /// Builds a new component and swaps it in; fires an event on every call.
    /// </summary>
    public void ReplaceLoadLevelProgressView(float newProgress, bool newIsDone) {
        var index = ViewComponentsLookup.LoadLevelProgressView;
        var component = (global::SLGBattle.View.LoadLevelProgressViewComponent)CreateComponent(index, typeof(global::SLGBattle.View.LoadLevelProgressViewComponent));
        component.Progress = newProgress;
        component.IsDone = newIsDone;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Entity-level removal; fails if the component is absent.
    /// </summary>
    public void RemoveLoadLevelProgressView() {
        RemoveComponent(ViewComponentsLookup.LoadLevelProgressView);
    }
}

public sealed partial class ViewMatcher {

    /// <summary>
    /// Thin wrappers so callers can build matchers typed to ViewEntity. AllOf requires every listed
    /// component.
    /// </summary>
    public static Entitas.IAllOfMatcher<ViewEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<ViewEntity>.AllOf(indices);
    }

    public static Entitas.IAllOfMatcher<ViewEntity> AllOf(params Entitas.IMatcher<ViewEntity>[] matchers) {
          return Entitas.Matcher<ViewEntity>.AllOf(matchers);
    }

    /// <summary>
    /// AnyOf matches entities having at least one of the listed components or matchers.
    /// </summary>
    public static Entitas.IAnyOfMatcher<ViewEntity> AnyOf(params int[] indices) {
          return Entitas.Matcher<ViewEntity>.AnyOf(indices);
    }

    public static Entitas.IAnyOfMatcher<ViewEntity> AnyOf(params Entitas.IMatcher<ViewEntity>[] matchers) {
          return Entitas.Matcher<ViewEntity>.AnyOf(matchers);
    }

    /// <summary>
    /// Cache for the matcher below, shared by every ViewContext.
    /// </summary>
    static Entitas.IMatcher<ViewEntity> _matcherCheckEnumAttrView;

    public static Entitas.IMatcher<ViewEntity> CheckEnumAttrView {
        get {
            // Built on first access; every later access returns the same instance.
            if (_matcherCheckEnumAttrView == null) {
                var matcher = (Entitas.Matcher<ViewEntity>)Entitas.Matcher<ViewEntity>.AllOf(ViewComponentsLookup.CheckEnumAttrView);
                // Lets the matcher print component names instead of bare indices, for example in
                // exception text.
                matcher.componentNames = ViewComponentsLookup.componentNames;
                _matcherCheckEnumAttrView = matcher;
            }

            return _matcherCheckEnumAttrView;
        }
    }

    static Entitas.IMatcher<ViewEntity> _matcherLoadingProgressView;

    /// <summary>
    /// Same lazily cached single-component matcher for LoadingProgressView.
    /// </summary>
    public static Entitas.IMatcher<ViewEntity> LoadingProgressView {
        get {
            if (_matcherLoadingProgressView == null) {
                var matcher = (Entitas.Matcher<ViewEntity>)Entitas.Matcher<ViewEntity>.AllOf(ViewComponentsLookup.LoadingProgressView);
                matcher.componentNames = ViewComponentsLookup.componentNames;
                _matcherLoadingProgressView = matcher;
            }

            return _matcherLoadingProgressView;
        }
    }

    static Entitas.IMatcher<ViewEntity> _matcherLoadLevelProgressView;

    /// <summary>
    /// Same lazily cached single-component matcher for LoadLevelProgressView.
    /// </summary>
    public static Entitas.IMatcher<ViewEntity> LoadLevelProgressView {
        get {
            if (_matcherLoadLevelProgressView == null) {
                var matcher = (Entitas.Matcher<ViewEntity>)Entitas.Matcher<ViewEntity>.AllOf(ViewComponentsLookup.LoadLevelProgressView);
                matcher.componentNames = ViewComponentsLookup.componentNames;
                _matcherLoadLevelProgressView = matcher;
            }

            return _matcherLoadLevelProgressView;
        }
    }
}
