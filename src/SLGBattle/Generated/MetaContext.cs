// Entitas generated code: the Meta context, its entities, matchers, component lookup and attribute, written as the Entitas code generator shapes it from the components in src/SLGBattle.
using System.Collections.Generic;
using Entitas;
using TrueSync;
using SLGGame.RefData;

public sealed class MetaAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {

    /// <summary>
    /// The name passed to the base attribute must equal the context name "Meta" that MetaContext
    /// hands to ContextInfo, so components tagged with this attribute land in this context.
    /// </summary>
    public MetaAttribute() : base("Meta") {
    }
}

/// <summary>
/// Each constant is the slot index of one component in every MetaEntity's component array, and
/// componentNames and componentTypes are parallel arrays read with these same indices. For example,
/// Record = 2 selects "Record" and SLGBattle.RecordComponent, so the three lists must always change
/// together and in the same order.
/// </summary>
public static class MetaComponentsLookup {

    public const int RecordListener = 0;
    public const int FastLoad = 1;
    public const int Record = 2;
    public const int Recorder = 3;
    public const int Replay = 4;
    public const int ReplayData = 5;
    public const int Service = 6;
    public const int Skip = 7;

    /// <summary>
    /// Sizes every entity's component array and pool table, so it must be one more than the highest
    /// index: 7 + 1 = 8. An added component whose index is not covered here would be out of range.
    /// </summary>
    public const int TotalComponents = 8;

    /// <summary>
    /// Indexed by the lookup constants; matchers and the context info use these strings to show
    /// components by name instead of by number.
    /// </summary>
    public static readonly string[] componentNames = {
        "RecordListener",
        "FastLoad",
        "Record",
        "Recorder",
        "Replay",
        "ReplayData",
        "Service",
        "Skip",
    };

    /// <summary>
    /// CreateComponent and the component pools use these types per index, so each entry must be the
    /// concrete type of the component stored at that index.
    /// </summary>
    public static readonly System.Type[] componentTypes = {
        typeof(global::RecordListenerComponent),
        typeof(global::SLGBattle.FastLoadComponent),
        typeof(global::SLGBattle.RecordComponent),
        typeof(global::SLGBattle.RecorderComponent),
        typeof(global::SLGBattle.ReplayComponent),
        typeof(global::SLGBattle.ReplayDataComponent),
        typeof(global::SLGBattle.ServiceComponent),
        typeof(global::SLGBattle.SkipComponent),
    };
}

public sealed partial class MetaContext : Entitas.Context<MetaEntity> {

    /// <summary>
    /// Passes the component count, a starting creation index of 0 for the first entity, the context
    /// info built from the lookup tables, and a factory for new MetaEntity instances.
    /// </summary>
    public MetaContext()
        : base(
            MetaComponentsLookup.TotalComponents,
            0,
            new Entitas.ContextInfo(
                "Meta",
                MetaComponentsLookup.componentNames,
                MetaComponentsLookup.componentTypes
            ),
            () => new MetaEntity()
        ) {
    }

    /// <summary>
    /// GetSingleEntity returns null when no entity has FastLoad and throws when more than one does.
    /// The unique setters below therefore depend on never creating a second flagged entity.
    /// </summary>
    public MetaEntity fastLoadEntity { get { return GetGroup(MetaMatcher.FastLoad).GetSingleEntity(); } }

    /// <summary>
    /// FastLoad is treated as a context-wide unique flag. Setting it true creates a new entity that
    /// carries only the flag. Setting it false destroys that whole entity, so any other component
    /// placed on it is lost too.
    /// </summary>
    public bool isFastLoad {
        get { return fastLoadEntity != null; }
        set {
            var entity = fastLoadEntity;
            // Acts only when the requested state differs from the current one, so setting true
            // twice still leaves exactly one flagged entity.
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isFastLoad = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    /// <summary>
    /// Same lookup pattern as fastLoadEntity: null when absent, an exception if two entities carry
    /// Recorder.
    /// </summary>
    public MetaEntity recorderEntity { get { return GetGroup(MetaMatcher.Recorder).GetSingleEntity(); } }

    /// <summary>
    /// Unique-flag toggle: true creates a dedicated entity, false destroys it. Assigning the
    /// current value does nothing.
    /// </summary>
    public bool isRecorder {
        get { return recorderEntity != null; }
        set {
            var entity = recorderEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isRecorder = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    /// <summary>
    /// Null when no entity has Replay; more than one matching entity makes GetSingleEntity throw.
    /// </summary>
    public MetaEntity replayEntity { get { return GetGroup(MetaMatcher.Replay).GetSingleEntity(); } }

    /// <summary>
    /// Same create-or-destroy toggle as isFastLoad, applied to the Replay flag.
    /// </summary>
    public bool isReplay {
        get { return replayEntity != null; }
        set {
            var entity = replayEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isReplay = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public MetaEntity replayDataEntity { get { return GetGroup(MetaMatcher.ReplayData).GetSingleEntity(); } }
    /// <summary>
    /// Dereferences replayDataEntity directly, so callers must confirm hasReplayData first; with no
    /// such entity the access throws NullReferenceException.
    /// </summary>
    public global::SLGBattle.ReplayDataComponent replayData { get { return replayDataEntity.replayData; } }
    public bool hasReplayData { get { return replayDataEntity != null; } }

    /// <summary>
    /// Creates a dedicated entity for the single ReplayData component and returns it. A second call
    /// while one exists throws rather than replacing, which keeps the component unique.
    /// </summary>
    public MetaEntity SetReplayData(global::SLGBattle.BattleRecord newRecordData) {
        if (hasReplayData) {
            throw new Entitas.EntitasException("Could not set ReplayData!\n" + this + " already has an entity with ReplayDataComponent!",
                "You should check if the context already has a replayDataEntity before setting it or use context.ReplaceReplayData().");
        }
        var entity = CreateEntity();
        entity.AddReplayData(newRecordData);
        return entity;
    }

    /// <summary>
    /// Upsert: when no entity holds ReplayData it falls through to SetReplayData; otherwise it
    /// replaces the component on the existing entity, so no second entity is made.
    /// </summary>
    public void ReplaceReplayData(global::SLGBattle.BattleRecord newRecordData) {
        var entity = replayDataEntity;
        if (entity == null) {
            entity = SetReplayData(newRecordData);
        } else {
            entity.ReplaceReplayData(newRecordData);
        }
    }

    /// <summary>
    /// Destroys the whole entity rather than only removing the component, and requires one to
    /// exist; with none, replayDataEntity is null and the call throws.
    /// </summary>
    public void RemoveReplayData() {
        replayDataEntity.Destroy();
    }

    public MetaEntity serviceEntity { get { return GetGroup(MetaMatcher.Service).GetSingleEntity(); } }
    /// <summary>
    /// Like replayData, reads through serviceEntity without a null check, so hasService must be
    /// true before use.
    /// </summary>
    public global::SLGBattle.ServiceComponent service { get { return serviceEntity.service; } }
    public bool hasService { get { return serviceEntity != null; } }

    /// <summary>
    /// Throws if a Service entity already exists; otherwise creates one entity holding the given
    /// IServices and returns it.
    /// </summary>
    public MetaEntity SetService(global::SLGBattle.IServices newI) {
        if (hasService) {
            throw new Entitas.EntitasException("Could not set Service!\n" + this + " already has an entity with ServiceComponent!",
                "You should check if the context already has a serviceEntity before setting it or use context.ReplaceService().");
        }
        var entity = CreateEntity();
        entity.AddService(newI);
        return entity;
    }

    /// <summary>
    /// Creates the Service entity on first use and replaces the component on later calls, so
    /// repeated calls keep one entity.
    /// </summary>
    public void ReplaceService(global::SLGBattle.IServices newI) {
        var entity = serviceEntity;
        if (entity == null) {
            entity = SetService(newI);
        } else {
            entity.ReplaceService(newI);
        }
    }

    /// <summary>
    /// Destroys the entire Service entity; calling it when none exists throws on the null entity.
    /// </summary>
    public void RemoveService() {
        serviceEntity.Destroy();
    }

    public MetaEntity skipEntity { get { return GetGroup(MetaMatcher.Skip).GetSingleEntity(); } }

    /// <summary>
    /// Unique-flag toggle for Skip, with the same create-on-true and destroy-on-false behaviour as
    /// isFastLoad.
    /// </summary>
    public bool isSkip {
        get { return skipEntity != null; }
        set {
            var entity = skipEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isSkip = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }
}

public sealed partial class MetaEntity : Entitas.Entity {

    /// <summary>
    /// Returns the component in the RecordListener slot cast to its type; when absent, GetComponent
    /// yields null and so does this property.
    /// </summary>
    public global::RecordListenerComponent recordListener { get { return (global::RecordListenerComponent)GetComponent(MetaComponentsLookup.RecordListener); } }
    public bool hasRecordListener { get { return HasComponent(MetaComponentsLookup.RecordListener); } }

    /// <summary>
    /// CreateComponent takes a pooled instance for this index or makes a new one. The field is
    /// filled before AddComponent, so group observers see the final value. AddComponent throws if
    /// the entity already has the component.
    /// </summary>
    public void AddRecordListener(System.Collections.Generic.List<IRecordListener> newValue) {
        var index = MetaComponentsLookup.RecordListener;
        var component = (global::RecordListenerComponent)CreateComponent(index, typeof(global::RecordListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// ReplaceComponent adds the component when missing and otherwise swaps it in, raising a
    /// replaced event that observers can react to.
    /// </summary>
    public void ReplaceRecordListener(System.Collections.Generic.List<IRecordListener> newValue) {
        var index = MetaComponentsLookup.RecordListener;
        var component = (global::RecordListenerComponent)CreateComponent(index, typeof(global::RecordListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveRecordListener() {
        RemoveComponent(MetaComponentsLookup.RecordListener);
    }

    /// <summary>
    /// Flag components carry no data, so one shared static instance can stand in for all entities
    /// whenever the pool is empty.
    /// </summary>
    static readonly global::SLGBattle.FastLoadComponent fastLoadComponent = new global::SLGBattle.FastLoadComponent();

    public bool isFastLoad {
        get { return HasComponent(MetaComponentsLookup.FastLoad); }
        set {
            if (value != isFastLoad) {
                var index = MetaComponentsLookup.FastLoad;
                if (value) {
                    // Pooled instances are preferred, and the shared instance is used only when
                    // the pool is empty.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : fastLoadComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Null when the entity has no Record component; check hasRecord before reading fields through
    /// it.
    /// </summary>
    public global::SLGBattle.RecordComponent record { get { return (global::SLGBattle.RecordComponent)GetComponent(MetaComponentsLookup.Record); } }
    public bool hasRecord { get { return HasComponent(MetaComponentsLookup.Record); } }

    /// <summary>
    /// Stores a reference to a LogicEntity, one of its component indices and the component object
    /// itself, all in a fresh or pooled RecordComponent.
    /// </summary>
    public void AddRecord(LogicEntity newCommandEntity, int newCommandComponentIndex, IComponent newCommandComponent) {
        var index = MetaComponentsLookup.Record;
        var component = (global::SLGBattle.RecordComponent)CreateComponent(index, typeof(global::SLGBattle.RecordComponent));
        component.commandEntity = newCommandEntity;
        component.commandComponentIndex = newCommandComponentIndex;
        component.commandComponent = newCommandComponent;
        AddComponent(index, component);
    }

    /// <summary>
    /// Same three fields as AddRecord, but goes through ReplaceComponent so it works whether or not
    /// Record is already present.
    /// </summary>
    public void ReplaceRecord(LogicEntity newCommandEntity, int newCommandComponentIndex, IComponent newCommandComponent) {
        var index = MetaComponentsLookup.Record;
        var component = (global::SLGBattle.RecordComponent)CreateComponent(index, typeof(global::SLGBattle.RecordComponent));
        component.commandEntity = newCommandEntity;
        component.commandComponentIndex = newCommandComponentIndex;
        component.commandComponent = newCommandComponent;
        ReplaceComponent(index, component);
    }

    public void RemoveRecord() {
        RemoveComponent(MetaComponentsLookup.Record);
    }

    /// <summary>
    /// Shared data-less instance used by isRecorder when no pooled RecorderComponent is available.
    /// </summary>
    static readonly global::SLGBattle.RecorderComponent recorderComponent = new global::SLGBattle.RecorderComponent();

    /// <summary>
    /// Adds or removes the Recorder flag on this entity only; unlike the context property, clearing
    /// it never destroys the entity.
    /// </summary>
    public bool isRecorder {
        get { return HasComponent(MetaComponentsLookup.Recorder); }
        set {
            if (value != isRecorder) {
                var index = MetaComponentsLookup.Recorder;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : recorderComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared data-less instance used by isReplay when the pool for its index is empty.
    /// </summary>
    static readonly global::SLGBattle.ReplayComponent replayComponent = new global::SLGBattle.ReplayComponent();

    /// <summary>
    /// Toggles the Replay flag on this entity, doing nothing when the value already matches.
    /// </summary>
    public bool isReplay {
        get { return HasComponent(MetaComponentsLookup.Replay); }
        set {
            if (value != isReplay) {
                var index = MetaComponentsLookup.Replay;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : replayComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public global::SLGBattle.ReplayDataComponent replayData { get { return (global::SLGBattle.ReplayDataComponent)GetComponent(MetaComponentsLookup.ReplayData); } }
    public bool hasReplayData { get { return HasComponent(MetaComponentsLookup.ReplayData); } }

    /// <summary>
    /// Wraps the BattleRecord in a ReplayDataComponent and adds it; throws if this entity already
    /// has ReplayData.
    /// </summary>
    public void AddReplayData(global::SLGBattle.BattleRecord newRecordData) {
        var index = MetaComponentsLookup.ReplayData;
        var component = (global::SLGBattle.ReplayDataComponent)CreateComponent(index, typeof(global::SLGBattle.ReplayDataComponent));
        component.RecordData = newRecordData;
        AddComponent(index, component);
    }

    /// <summary>
    /// Add-or-swap for ReplayData; observers see a replaced event when a previous record existed.
    /// </summary>
    public void ReplaceReplayData(global::SLGBattle.BattleRecord newRecordData) {
        var index = MetaComponentsLookup.ReplayData;
        var component = (global::SLGBattle.ReplayDataComponent)CreateComponent(index, typeof(global::SLGBattle.ReplayDataComponent));
        component.RecordData = newRecordData;
        ReplaceComponent(index, component);
    }

    public void RemoveReplayData() {
        RemoveComponent(MetaComponentsLookup.ReplayData);
    }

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

    /// <summary>
    /// Shared data-less instance used by isSkip when no pooled SkipComponent exists.
    /// </summary>
    static readonly global::SLGBattle.SkipComponent skipComponent = new global::SLGBattle.SkipComponent();

    /// <summary>
    /// Toggles the Skip flag on this entity alone; removing it leaves the entity alive.
    /// </summary>
    public bool isSkip {
        get { return HasComponent(MetaComponentsLookup.Skip); }
        set {
            if (value != isSkip) {
                var index = MetaComponentsLookup.Skip;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : skipComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Appends to the existing list in place, or to a new list on first use, then calls
    /// ReplaceRecordListener so observers get a replaced event even though the list object is the
    /// same. Duplicates are kept: adding one listener twice stores it twice.
    /// </summary>
    public void AddRecordListener(IRecordListener value) {
        var listeners = hasRecordListener
            ? recordListener.value
            : new System.Collections.Generic.List<IRecordListener>();
        listeners.Add(value);
        ReplaceRecordListener(listeners);
    }

    /// <summary>
    /// Requires the component to be present, since recordListener is read without a check.
    /// List.Remove drops only the first match, and a listener that is absent is ignored. Example:
    /// [a, b] minus a leaves [b] and replaces; then minus b leaves an empty list, which removes the
    /// component unless removeComponentWhenEmpty is false.
    /// </summary>
    public void RemoveRecordListener(IRecordListener value, bool removeComponentWhenEmpty = true) {
        var listeners = recordListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveRecordListener();
        } else {
            ReplaceRecordListener(listeners);
        }
    }
}

public sealed partial class MetaMatcher {

    /// <summary>
    /// Thin typed wrappers so callers can build MetaEntity matchers from raw lookup indices or from
    /// other matchers.
    /// </summary>
    public static Entitas.IAllOfMatcher<MetaEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<MetaEntity>.AllOf(indices);
    }

    public static Entitas.IAllOfMatcher<MetaEntity> AllOf(params Entitas.IMatcher<MetaEntity>[] matchers) {
          return Entitas.Matcher<MetaEntity>.AllOf(matchers);
    }

    public static Entitas.IAnyOfMatcher<MetaEntity> AnyOf(params int[] indices) {
          return Entitas.Matcher<MetaEntity>.AnyOf(indices);
    }

    public static Entitas.IAnyOfMatcher<MetaEntity> AnyOf(params Entitas.IMatcher<MetaEntity>[] matchers) {
          return Entitas.Matcher<MetaEntity>.AnyOf(matchers);
    }

    /// <summary>
    /// Cached matcher, built on first access and reused afterwards, so every GetGroup call with it
    /// refers to the same matcher.
    /// </summary>
    static Entitas.IMatcher<MetaEntity> _matcherRecordListener;

    public static Entitas.IMatcher<MetaEntity> RecordListener {
        get {
            if (_matcherRecordListener == null) {
                var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.RecordListener);
                // Giving the matcher the name table lets its text form show component names
                // instead of bare indices.
                matcher.componentNames = MetaComponentsLookup.componentNames;
                _matcherRecordListener = matcher;
            }

            return _matcherRecordListener;
        }
    }

    /// <summary>
    /// Lazily built matcher for the FastLoad flag, shared by fastLoadEntity and any other group
    /// lookup.
    /// </summary>
    static Entitas.IMatcher<MetaEntity> _matcherFastLoad;

    public static Entitas.IMatcher<MetaEntity> FastLoad {
        get {
            if (_matcherFastLoad == null) {
                var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.FastLoad);
                matcher.componentNames = MetaComponentsLookup.componentNames;
                _matcherFastLoad = matcher;
            }

            return _matcherFastLoad;
        }
    }

    /// <summary>
    /// Matches entities holding a Record component; built once and then reused.
    /// </summary>
    static Entitas.IMatcher<MetaEntity> _matcherRecord;

    public static Entitas.IMatcher<MetaEntity> Record {
        get {
            if (_matcherRecord == null) {
                var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.Record);
                matcher.componentNames = MetaComponentsLookup.componentNames;
                _matcherRecord = matcher;
            }

            return _matcherRecord;
        }
    }

    /// <summary>
    /// Cached matcher used by recorderEntity to find the single Recorder entity.
    /// </summary>
    static Entitas.IMatcher<MetaEntity> _matcherRecorder;

    public static Entitas.IMatcher<MetaEntity> Recorder {
        get {
            if (_matcherRecorder == null) {
                var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.Recorder);
                matcher.componentNames = MetaComponentsLookup.componentNames;
                _matcherRecorder = matcher;
            }

            return _matcherRecorder;
        }
    }

    /// <summary>
    /// Cached matcher behind replayEntity's group.
    /// </summary>
    static Entitas.IMatcher<MetaEntity> _matcherReplay;

    public static Entitas.IMatcher<MetaEntity> Replay {
        get {
            if (_matcherReplay == null) {
                var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.Replay);
                matcher.componentNames = MetaComponentsLookup.componentNames;
                _matcherReplay = matcher;
            }

            return _matcherReplay;
        }
    }

    /// <summary>
    /// Cached matcher behind replayDataEntity and the unique ReplayData checks.
    /// </summary>
    static Entitas.IMatcher<MetaEntity> _matcherReplayData;

    public static Entitas.IMatcher<MetaEntity> ReplayData {
        get {
            if (_matcherReplayData == null) {
                var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.ReplayData);
                matcher.componentNames = MetaComponentsLookup.componentNames;
                _matcherReplayData = matcher;
            }

            return _matcherReplayData;
        }
    }

    /// <summary>
    /// Cached matcher behind serviceEntity and hasService.
    /// </summary>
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

    /// <summary>
    /// Cached matcher behind skipEntity and the context's isSkip toggle.
    /// </summary>
    static Entitas.IMatcher<MetaEntity> _matcherSkip;

    public static Entitas.IMatcher<MetaEntity> Skip {
        get {
            if (_matcherSkip == null) {
                var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.Skip);
                matcher.componentNames = MetaComponentsLookup.componentNames;
                _matcherSkip = matcher;
            }

            return _matcherSkip;
        }
    }
}
