// Stand-in for the Entitas ECS runtime: a context creates and destroys entities and keeps their groups and entity indices up to date.
using System;
using System.Collections.Generic;

namespace Entitas
{
    public interface IContext
    {
        event ContextEntityChanged OnEntityCreated;
        event ContextEntityChanged OnEntityWillBeDestroyed;
        event ContextEntityChanged OnEntityDestroyed;
        event ContextGroupChanged OnGroupCreated;

        int totalComponents { get; }
        int count { get; }
        ContextInfo contextInfo { get; }

        void DestroyAllEntities();
        void AddEntityIndex(IEntityIndex entityIndex);
        IEntityIndex GetEntityIndex(string name);
        void ResetCreationIndex();
        void Reset();
    }

    public interface IContext<TEntity> : IContext where TEntity : class, IEntity
    {
        TEntity CreateEntity();
        bool HasEntity(TEntity entity);
        TEntity[] GetEntities();
        IGroup<TEntity> GetGroup(IMatcher<TEntity> matcher);
    }

    public class Context<TEntity> : IContext<TEntity> where TEntity : class, IEntity
    {
        public event ContextEntityChanged OnEntityCreated;
        public event ContextEntityChanged OnEntityWillBeDestroyed;
        public event ContextEntityChanged OnEntityDestroyed;
        public event ContextGroupChanged OnGroupCreated;

        readonly int _totalComponents;
        readonly int _startCreationIndex;
        readonly ContextInfo _contextInfo;
        readonly Func<TEntity> _entityFactory;
        readonly Stack<IComponent>[] _componentPools;
        readonly HashSet<TEntity> _entities = new HashSet<TEntity>(EntityEqualityComparer<TEntity>.comparer);
        readonly Dictionary<IMatcher<TEntity>, IGroup<TEntity>> _groups = new Dictionary<IMatcher<TEntity>, IGroup<TEntity>>();
        readonly List<IGroup<TEntity>>[] _groupsForIndex;
        readonly Dictionary<string, IEntityIndex> _entityIndices = new Dictionary<string, IEntityIndex>();
        int _creationIndex;
        TEntity[] _entitiesCache;

        readonly EntityComponentChanged _cachedComponentChanged;
        readonly EntityComponentReplaced _cachedComponentReplaced;
        readonly EntityEvent _cachedDestroyEntity;

        public Context(int totalComponents, int startCreationIndex, ContextInfo contextInfo, Func<TEntity> entityFactory)
        {
            _totalComponents = totalComponents;
            _startCreationIndex = startCreationIndex;
            _creationIndex = startCreationIndex;
            // The stub stores contextInfo as given, unlike Entitas, which builds a default
            // ContextInfo when it is null and throws when its componentNames count differs from
            // totalComponents.
            _contextInfo = contextInfo;
            _entityFactory = entityFactory;
            _componentPools = new Stack<IComponent>[totalComponents];
            _groupsForIndex = new List<IGroup<TEntity>>[totalComponents];
            _cachedComponentChanged = UpdateGroupsComponentAddedOrRemoved;
            _cachedComponentReplaced = UpdateGroupsComponentReplaced;
            _cachedDestroyEntity = DestroyEntity;
        }

        public int totalComponents { get { return _totalComponents; } }
        public int count { get { return _entities.Count; } }
        public ContextInfo contextInfo { get { return _contextInfo; } }
        public Stack<IComponent>[] componentPools { get { return _componentPools; } }

        public TEntity CreateEntity()
        {
            // Always builds a new entity from the factory and retains nothing, unlike Entitas,
            // which first reuses an entity destroyed earlier when its reusable pool has one, and
            // retains each entity it hands out.
            var entity = _entityFactory();
            entity.Initialize(_creationIndex++, _totalComponents, _componentPools, _contextInfo);
            _entities.Add(entity);
            _entitiesCache = null;
            entity.OnComponentAdded += _cachedComponentChanged;
            entity.OnComponentRemoved += _cachedComponentChanged;
            entity.OnComponentReplaced += _cachedComponentReplaced;
            entity.OnDestroyEntity += _cachedDestroyEntity;
            if (OnEntityCreated != null)
                OnEntityCreated(this, entity);
            return entity;
        }

        void DestroyEntity(IEntity entity)
        {
            var tEntity = (TEntity)entity;
            if (!_entities.Remove(tEntity))
                throw new EntitasException("Cannot destroy " + entity + "!", "It does not belong to context " + _contextInfo.name + ".");
            _entitiesCache = null;
            if (OnEntityWillBeDestroyed != null)
                OnEntityWillBeDestroyed(this, tEntity);
            // The stub keeps no reference to the entity after this, unlike Entitas, which puts a
            // destroyed entity into its reusable pool, or holds it as retained while other owners
            // still retain it.
            tEntity.InternalDestroy();
            if (OnEntityDestroyed != null)
                OnEntityDestroyed(this, tEntity);
        }

        public void DestroyAllEntities()
        {
            foreach (var entity in GetEntities())
                entity.Destroy();
            // Nothing is checked after the clear, unlike Entitas, which throws here when a
            // destroyed entity is still retained.
            _entities.Clear();
        }

        public bool HasEntity(TEntity entity)
        {
            return _entities.Contains(entity);
        }

        public TEntity[] GetEntities()
        {
            if (_entitiesCache == null)
            {
                _entitiesCache = new TEntity[_entities.Count];
                _entities.CopyTo(_entitiesCache);
            }
            return _entitiesCache;
        }

        public IGroup<TEntity> GetGroup(IMatcher<TEntity> matcher)
        {
            IGroup<TEntity> group;
            if (_groups.TryGetValue(matcher, out group))
                return group;
            group = new Group<TEntity>(matcher);
            foreach (var entity in GetEntities())
                group.HandleEntitySilently(entity);
            _groups.Add(matcher, group);
            foreach (var index in matcher.indices)
            {
                if (_groupsForIndex[index] == null)
                    _groupsForIndex[index] = new List<IGroup<TEntity>>();
                _groupsForIndex[index].Add(group);
            }
            if (OnGroupCreated != null)
                OnGroupCreated(this, group);
            return group;
        }

        void UpdateGroupsComponentAddedOrRemoved(IEntity entity, int index, IComponent component)
        {
            var groups = _groupsForIndex[index];
            if (groups == null)
                return;
            var tEntity = (TEntity)entity;
            var events = new GroupChanged<TEntity>[groups.Count];
            for (int i = 0; i < events.Length; i++)
                events[i] = groups[i].HandleEntity(tEntity);
            for (int i = 0; i < events.Length; i++)
                if (events[i] != null)
                    events[i](groups[i], tEntity, index, component);
        }

        void UpdateGroupsComponentReplaced(IEntity entity, int index, IComponent previousComponent, IComponent newComponent)
        {
            var groups = _groupsForIndex[index];
            if (groups == null)
                return;
            var tEntity = (TEntity)entity;
            var count = groups.Count;
            for (int i = 0; i < count; i++)
                groups[i].UpdateEntity(tEntity, index, previousComponent, newComponent);
        }

        public void AddEntityIndex(IEntityIndex entityIndex)
        {
            if (_entityIndices.ContainsKey(entityIndex.name))
                throw new EntitasException("Cannot add entity index '" + entityIndex.name + "' to context " + _contextInfo.name + "!", "An index with that name exists already.");
            _entityIndices.Add(entityIndex.name, entityIndex);
        }

        public IEntityIndex GetEntityIndex(string name)
        {
            IEntityIndex entityIndex;
            if (!_entityIndices.TryGetValue(name, out entityIndex))
                throw new EntitasException("Cannot get entity index '" + name + "' from context " + _contextInfo.name + "!", "No index with that name was added.");
            return entityIndex;
        }

        public void ResetCreationIndex()
        {
            _creationIndex = _startCreationIndex;
        }

        public void Reset()
        {
            DestroyAllEntities();
            ResetCreationIndex();
            OnEntityCreated = null;
            OnEntityWillBeDestroyed = null;
            OnEntityDestroyed = null;
            OnGroupCreated = null;
        }

        public override string ToString()
        {
            return _contextInfo.name;
        }
    }
}
