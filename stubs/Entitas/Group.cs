// Stand-in for the Entitas ECS runtime: a group holds the entities that match its matcher and follows their component changes.
using System.Collections;
using System.Collections.Generic;

namespace Entitas
{
    public interface IGroup
    {
        int count { get; }
        void RemoveAllEventHandlers();
    }

    public interface IGroup<TEntity> : IGroup, IEnumerable<TEntity> where TEntity : class, IEntity
    {
        event GroupChanged<TEntity> OnEntityAdded;
        event GroupChanged<TEntity> OnEntityRemoved;
        event GroupUpdated<TEntity> OnEntityUpdated;

        IMatcher<TEntity> matcher { get; }

        void HandleEntitySilently(TEntity entity);
        void HandleEntity(TEntity entity, int index, IComponent component);
        GroupChanged<TEntity> HandleEntity(TEntity entity);
        void UpdateEntity(TEntity entity, int index, IComponent previousComponent, IComponent newComponent);
        bool ContainsEntity(TEntity entity);
        TEntity[] GetEntities();
        List<TEntity> GetEntities(List<TEntity> buffer);
        TEntity GetSingleEntity();
    }

    public enum GroupEvent : byte
    {
        Added,
        Removed,
        AddedOrRemoved
    }

    public class Group<TEntity> : IGroup<TEntity> where TEntity : class, IEntity
    {
        public event GroupChanged<TEntity> OnEntityAdded;
        public event GroupChanged<TEntity> OnEntityRemoved;
        public event GroupUpdated<TEntity> OnEntityUpdated;

        readonly IMatcher<TEntity> _matcher;
        readonly HashSet<TEntity> _entities = new HashSet<TEntity>(EntityEqualityComparer<TEntity>.comparer);
        TEntity[] _entitiesCache;

        public Group(IMatcher<TEntity> matcher)
        {
            _matcher = matcher;
        }

        public int count { get { return _entities.Count; } }
        public IMatcher<TEntity> matcher { get { return _matcher; } }

        public void HandleEntitySilently(TEntity entity)
        {
            if (_matcher.Matches(entity))
                Add(entity);
            else
                Remove(entity);
        }

        public void HandleEntity(TEntity entity, int index, IComponent component)
        {
            if (_matcher.Matches(entity))
            {
                if (Add(entity) && OnEntityAdded != null)
                    OnEntityAdded(this, entity, index, component);
            }
            else if (Remove(entity) && OnEntityRemoved != null)
            {
                OnEntityRemoved(this, entity, index, component);
            }
        }

        /// <summary>Updates membership only and hands back the event to raise, so that every group is up to date before any handler runs.</summary>
        public GroupChanged<TEntity> HandleEntity(TEntity entity)
        {
            if (_matcher.Matches(entity))
                return Add(entity) ? OnEntityAdded : null;
            return Remove(entity) ? OnEntityRemoved : null;
        }

        /// <summary>A replaced component reads as removed then added, so collectors and indices see the new value.</summary>
        public void UpdateEntity(TEntity entity, int index, IComponent previousComponent, IComponent newComponent)
        {
            if (_entities.Contains(entity))
            {
                if (OnEntityRemoved != null)
                    OnEntityRemoved(this, entity, index, previousComponent);
                if (OnEntityAdded != null)
                    OnEntityAdded(this, entity, index, newComponent);
                if (OnEntityUpdated != null)
                    OnEntityUpdated(this, entity, index, previousComponent, newComponent);
            }
        }

        public void RemoveAllEventHandlers()
        {
            OnEntityAdded = null;
            OnEntityRemoved = null;
            OnEntityUpdated = null;
        }

        bool Add(TEntity entity)
        {
            if (!entity.isEnabled || !_entities.Add(entity))
                return false;
            _entitiesCache = null;
            return true;
        }

        bool Remove(TEntity entity)
        {
            if (!_entities.Remove(entity))
                return false;
            _entitiesCache = null;
            return true;
        }

        public bool ContainsEntity(TEntity entity)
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

        public List<TEntity> GetEntities(List<TEntity> buffer)
        {
            buffer.Clear();
            buffer.AddRange(_entities);
            return buffer;
        }

        public TEntity GetSingleEntity()
        {
            if (_entities.Count == 0)
                return null;
            if (_entities.Count > 1)
                throw new EntitasException("Cannot get the single entity from " + this + "!", "The group holds " + _entities.Count + " entities.");
            foreach (var e in _entities)
                return e;
            return null;
        }

        public IEnumerator<TEntity> GetEnumerator()
        {
            return _entities.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public override string ToString()
        {
            return "Group(" + _matcher + ")";
        }
    }
}
