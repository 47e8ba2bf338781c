// Entitas generated code: the View context, its entities, matchers, component lookup and attribute, written as the Entitas code generator shapes it from the components in src/SLGBattle.
using Entitas;
using SLGBattle;
using SLGBattle.View;
using SLGGame.RefData;
using System.Collections.Generic;
using TrueSync;

public sealed class ViewAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {

    public ViewAttribute() : base("View") {
    }
}

public static class ViewComponentsLookup {

    public const int LoadingProgressView = 0;
    public const int LoadLevelProgressView = 1;

    public const int TotalComponents = 2;

    public static readonly string[] componentNames = {
        "LoadingProgressView",
        "LoadLevelProgressView",
    };

    public static readonly System.Type[] componentTypes = {
        typeof(global::SLGBattle.View.LoadingProgressViewComponent),
        typeof(global::SLGBattle.View.LoadLevelProgressViewComponent),
    };
}

public sealed partial class ViewContext : Entitas.Context<ViewEntity> {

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

    public ViewEntity loadingProgressViewEntity { get { return GetGroup(ViewMatcher.LoadingProgressView).GetSingleEntity(); } }
    public global::SLGBattle.View.LoadingProgressViewComponent loadingProgressView { get { return loadingProgressViewEntity.loadingProgressView; } }
    public bool hasLoadingProgressView { get { return loadingProgressViewEntity != null; } }

    public ViewEntity SetLoadingProgressView(float newViewProgress, bool newViewIsDone) {
        if (hasLoadingProgressView) {
            throw new Entitas.EntitasException("Could not set LoadingProgressView!\n" + this + " already has an entity with LoadingProgressViewComponent!",
                "You should check if the context already has a loadingProgressViewEntity before setting it or use context.ReplaceLoadingProgressView().");
        }
        var entity = CreateEntity();
        entity.AddLoadingProgressView(newViewProgress, newViewIsDone);
        return entity;
    }

    public void ReplaceLoadingProgressView(float newViewProgress, bool newViewIsDone) {
        var entity = loadingProgressViewEntity;
        if (entity == null) {
            entity = SetLoadingProgressView(newViewProgress, newViewIsDone);
        } else {
            entity.ReplaceLoadingProgressView(newViewProgress, newViewIsDone);
        }
    }

    public void RemoveLoadingProgressView() {
        loadingProgressViewEntity.Destroy();
    }

    public ViewEntity loadLevelProgressViewEntity { get { return GetGroup(ViewMatcher.LoadLevelProgressView).GetSingleEntity(); } }
    public global::SLGBattle.View.LoadLevelProgressViewComponent loadLevelProgressView { get { return loadLevelProgressViewEntity.loadLevelProgressView; } }
    public bool hasLoadLevelProgressView { get { return loadLevelProgressViewEntity != null; } }

    public ViewEntity SetLoadLevelProgressView(float newProgress, bool newIsDone) {
        if (hasLoadLevelProgressView) {
            throw new Entitas.EntitasException("Could not set LoadLevelProgressView!\n" + this + " already has an entity with LoadLevelProgressViewComponent!",
                "You should check if the context already has a loadLevelProgressViewEntity before setting it or use context.ReplaceLoadLevelProgressView().");
        }
        var entity = CreateEntity();
        entity.AddLoadLevelProgressView(newProgress, newIsDone);
        return entity;
    }

    public void ReplaceLoadLevelProgressView(float newProgress, bool newIsDone) {
        var entity = loadLevelProgressViewEntity;
        if (entity == null) {
            entity = SetLoadLevelProgressView(newProgress, newIsDone);
        } else {
            entity.ReplaceLoadLevelProgressView(newProgress, newIsDone);
        }
    }

    public void RemoveLoadLevelProgressView() {
        loadLevelProgressViewEntity.Destroy();
    }
}

public sealed partial class ViewEntity : Entitas.Entity {

    public global::SLGBattle.View.LoadingProgressViewComponent loadingProgressView { get { return (global::SLGBattle.View.LoadingProgressViewComponent)GetComponent(ViewComponentsLookup.LoadingProgressView); } }
    public bool hasLoadingProgressView { get { return HasComponent(ViewComponentsLookup.LoadingProgressView); } }

    public void AddLoadingProgressView(float newViewProgress, bool newViewIsDone) {
        var index = ViewComponentsLookup.LoadingProgressView;
        var component = (global::SLGBattle.View.LoadingProgressViewComponent)CreateComponent(index, typeof(global::SLGBattle.View.LoadingProgressViewComponent));
        component.ViewProgress = newViewProgress;
        component.ViewIsDone = newViewIsDone;
        AddComponent(index, component);
    }

    public void ReplaceLoadingProgressView(float newViewProgress, bool newViewIsDone) {
        var index = ViewComponentsLookup.LoadingProgressView;
        var component = (global::SLGBattle.View.LoadingProgressViewComponent)CreateComponent(index, typeof(global::SLGBattle.View.LoadingProgressViewComponent));
        component.ViewProgress = newViewProgress;
        component.ViewIsDone = newViewIsDone;
        ReplaceComponent(index, component);
    }

    public void RemoveLoadingProgressView() {
        RemoveComponent(ViewComponentsLookup.LoadingProgressView);
    }

    public global::SLGBattle.View.LoadLevelProgressViewComponent loadLevelProgressView { get { return (global::SLGBattle.View.LoadLevelProgressViewComponent)GetComponent(ViewComponentsLookup.LoadLevelProgressView); } }
    public bool hasLoadLevelProgressView { get { return HasComponent(ViewComponentsLookup.LoadLevelProgressView); } }

    public void AddLoadLevelProgressView(float newProgress, bool newIsDone) {
        var index = ViewComponentsLookup.LoadLevelProgressView;
        var component = (global::SLGBattle.View.LoadLevelProgressViewComponent)CreateComponent(index, typeof(global::SLGBattle.View.LoadLevelProgressViewComponent));
        component.Progress = newProgress;
        component.IsDone = newIsDone;
        AddComponent(index, component);
    }

    public void ReplaceLoadLevelProgressView(float newProgress, bool newIsDone) {
        var index = ViewComponentsLookup.LoadLevelProgressView;
        var component = (global::SLGBattle.View.LoadLevelProgressViewComponent)CreateComponent(index, typeof(global::SLGBattle.View.LoadLevelProgressViewComponent));
        component.Progress = newProgress;
        component.IsDone = newIsDone;
        ReplaceComponent(index, component);
    }

    public void RemoveLoadLevelProgressView() {
        RemoveComponent(ViewComponentsLookup.LoadLevelProgressView);
    }
}

public sealed partial class ViewMatcher {

    public static Entitas.IAllOfMatcher<ViewEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<ViewEntity>.AllOf(indices);
    }

    public static Entitas.IAllOfMatcher<ViewEntity> AllOf(params Entitas.IMatcher<ViewEntity>[] matchers) {
          return Entitas.Matcher<ViewEntity>.AllOf(matchers);
    }

    public static Entitas.IAnyOfMatcher<ViewEntity> AnyOf(params int[] indices) {
          return Entitas.Matcher<ViewEntity>.AnyOf(indices);
    }

    public static Entitas.IAnyOfMatcher<ViewEntity> AnyOf(params Entitas.IMatcher<ViewEntity>[] matchers) {
          return Entitas.Matcher<ViewEntity>.AnyOf(matchers);
    }

    static Entitas.IMatcher<ViewEntity> _matcherLoadingProgressView;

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
