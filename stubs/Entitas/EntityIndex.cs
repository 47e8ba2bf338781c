// Stand-in for the Entitas ECS runtime: entity indices map a component value to the entities that hold it, following their group.
using System;
using System.Collections.Generic;

namespace Entitas
{
    public interface IEntityIndex
    {
        string name { get; }
        void Activate();
        void Deactivate();
    }

    public abstract class AbstractEntityIndex<TEntity, TKey> : IEntityIndex where TEntity : class, IEntity
    {
        public string name { get { return _name; } }

        protected readonly string _name;
        protected readonly IGroup<TEntity> _group;
        protected readonly Func<TEntity, IComponent, TKey> _getKey;
        protected readonly Func<TEntity, IComponent, TKey[]> _getKeys;
        protected readonly bool _isSingleKey;

        protected AbstractEntityIndex(string name, IGroup<TEntity> group, Func<TEntity, IComponent, TKey> getKey)
        {
            _name = name;
            _group = group;
            _getKey = getKey;
            _isSingleKey = true;
        }

        protected AbstractEntityIndex(string name, IGroup<TEntity> group, Func<TEntity, IComponent, TKey[]> getKeys)
        {
            _name = name;
            _group = group;
            _getKeys = getKeys;
            _isSingleKey = false;
        }

        public virtual void Activate()
        {
            _group.OnEntityAdded += OnEntityAdded;
            _group.OnEntityRemoved += OnEntityRemoved;
        }

        public virtual void Deactivate()
        {
            _group.OnEntityAdded -= OnEntityAdded;
            _group.OnEntityRemoved -= OnEntityRemoved;
            Clear();
        }

        protected void IndexEntities(IGroup<TEntity> group)
        {
            foreach (var entity in group)
            {
                if (_isSingleKey)
                    AddEntity(_getKey(entity, null), entity);
                else
                    foreach (var key in _getKeys(entity, null))
                        AddEntity(key, entity);
            }
        }

        void OnEntityAdded(IGroup<TEntity> group, TEntity entity, int index, IComponent component)
        {
            if (_isSingleKey)
                AddEntity(_getKey(entity, component), entity);
            else
                foreach (var key in _getKeys(entity, component))
                    AddEntity(key, entity);
        }

        void OnEntityRemoved(IGroup<TEntity> group, TEntity entity, int index, IComponent component)
        {
            if (_isSingleKey)
                RemoveEntity(_getKey(entity, component), entity);
            else
                foreach (var key in _getKeys(entity, component))
                    RemoveEntity(key, entity);
        }

        protected abstract void Clear();
        protected abstract void AddEntity(TKey key, TEntity entity);
        protected abstract void RemoveEntity(TKey key, TEntity entity);
    }

    /// <summary>Many entities per key.</summary>
    public class EntityIndex<TEntity, TKey> : AbstractEntityIndex<TEntity, TKey> where TEntity : class, IEntity
    {
        readonly Dictionary<TKey, HashSet<TEntity>> _index;

        public EntityIndex(string name, IGroup<TEntity> group, Func<TEntity, IComponent, TKey> getKey) : base(name, group, getKey)
        {
            _index = new Dictionary<TKey, HashSet<TEntity>>();
            Activate();
        }

        public EntityIndex(string name, IGroup<TEntity> group, Func<TEntity, IComponent, TKey[]> getKeys) : base(name, group, getKeys)
        {
            _index = new Dictionary<TKey, HashSet<TEntity>>();
            Activate();
        }

        public EntityIndex(string name, IGroup<TEntity> group, Func<TEntity, IComponent, TKey> getKey, IEqualityComparer<TKey> comparer) : base(name, group, getKey)
        {
            _index = new Dictionary<TKey, HashSet<TEntity>>(comparer);
            Activate();
        }

        public override void Activate()
        {
            base.Activate();
            IndexEntities(_group);
        }

        /// <summary>The index's own set for the key (empty when none): copy it before changing entities while walking it.</summary>
        public HashSet<TEntity> GetEntities(TKey key)
        {
            HashSet<TEntity> entities;
            if (!_index.TryGetValue(key, out entities))
            {
                entities = new HashSet<TEntity>(EntityEqualityComparer<TEntity>.comparer);
                _index.Add(key, entities);
            }
            return entities;
        }

        protected override void Clear()
        {
            _index.Clear();
        }

        protected override void AddEntity(TKey key, TEntity entity)
        {
            // Adds without retaining the entity, unlike Entitas, whose entity indices retain each
            // entity they index and release it on removal and in Clear.
            GetEntities(key).Add(entity);
        }

        protected override void RemoveEntity(TKey key, TEntity entity)
        {
            GetEntities(key).Remove(entity);
        }

        public override string ToString()
        {
            return "EntityIndex(" + name + ")";
        }
    }

    /// <summary>One entity per key; a second entity with the same key throws.</summary>
    public class PrimaryEntityIndex<TEntity, TKey> : AbstractEntityIndex<TEntity, TKey> where TEntity : class, IEntity
    {
        readonly Dictionary<TKey, TEntity> _index;

        public PrimaryEntityIndex(string name, IGroup<TEntity> group, Func<TEntity, IComponent, TKey> getKey) : base(name, group, getKey)
        {
            _index = new Dictionary<TKey, TEntity>();
            Activate();
        }

        public PrimaryEntityIndex(string name, IGroup<TEntity> group, Func<TEntity, IComponent, TKey[]> getKeys) : base(name, group, getKeys)
        {
            _index = new Dictionary<TKey, TEntity>();
            Activate();
        }

        public PrimaryEntityIndex(string name, IGroup<TEntity> group, Func<TEntity, IComponent, TKey> getKey, IEqualityComparer<TKey> comparer) : base(name, group, getKey)
        {
            _index = new Dictionary<TKey, TEntity>(comparer);
            Activate();
        }

        public override void Activate()
        {
            base.Activate();
            IndexEntities(_group);
        }

        public TEntity GetEntity(TKey key)
        {
            TEntity entity;
            _index.TryGetValue(key, out entity);
            return entity;
        }

        protected override void Clear()
        {
            _index.Clear();
        }

        protected override void AddEntity(TKey key, TEntity entity)
        {
            if (_index.ContainsKey(key))
                throw new EntitasException("Entity for key '" + key + "' already exists!", "Only one entity for a primary key is allowed.");
            _index.Add(key, entity);
        }

        protected override void RemoveEntity(TKey key, TEntity entity)
        {
            TEntity held;
            // A key that is absent or held by another entity is ignored here. The primary index in
            // Entitas reads the held entity directly, so there an absent key throws, and it
            // removes the key whichever entity holds it.
            if (_index.TryGetValue(key, out held) && ReferenceEquals(held, entity))
                _index.Remove(key);
        }

        public override string ToString()
        {
            return "PrimaryEntityIndex(" + name + ")";
        }
    }
}
