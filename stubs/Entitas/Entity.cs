// Stand-in for the Entitas ECS runtime: an entity holds at most one component per index and tells its context of each change.
using System;
using System.Collections.Generic;
using System.Text;

namespace Entitas
{
    public interface IEntity
    {
        event EntityComponentChanged OnComponentAdded;
        event EntityComponentChanged OnComponentRemoved;
        event EntityComponentReplaced OnComponentReplaced;
        event EntityEvent OnDestroyEntity;

        int totalComponents { get; }
        int creationIndex { get; }
        bool isEnabled { get; }
        ContextInfo contextInfo { get; }

        void Initialize(int creationIndex, int totalComponents, Stack<IComponent>[] componentPools, ContextInfo contextInfo);
        void AddComponent(int index, IComponent component);
        void RemoveComponent(int index);
        void ReplaceComponent(int index, IComponent component);
        IComponent GetComponent(int index);
        IComponent[] GetComponents();
        int[] GetComponentIndices();
        bool HasComponent(int index);
        bool HasComponents(int[] indices);
        bool HasAnyComponent(int[] indices);
        void RemoveAllComponents();
        IComponent CreateComponent(int index, Type type);
        T CreateComponent<T>(int index) where T : new();
        void Destroy();
        void InternalDestroy();
    }

    /// <summary>
    /// This stub has no Retain or Release and keeps no retain count, so nothing holds on to an
    /// entity after it is destroyed.
    /// </summary>
    public class Entity : IEntity
    {
        public event EntityComponentChanged OnComponentAdded;
        public event EntityComponentChanged OnComponentRemoved;
        public event EntityComponentReplaced OnComponentReplaced;
        public event EntityEvent OnDestroyEntity;

        int _creationIndex;
        bool _isEnabled;
        int _totalComponents;
        IComponent[] _components;
        Stack<IComponent>[] _componentPools;
        ContextInfo _contextInfo;

        public int totalComponents { get { return _totalComponents; } }
        public int creationIndex { get { return _creationIndex; } }
        public bool isEnabled { get { return _isEnabled; } }
        public ContextInfo contextInfo { get { return _contextInfo; } }

        public void Initialize(int creationIndex, int totalComponents, Stack<IComponent>[] componentPools, ContextInfo contextInfo)
        {
            _creationIndex = creationIndex;
            _totalComponents = totalComponents;
            _components = new IComponent[totalComponents];
            _componentPools = componentPools;
            _contextInfo = contextInfo;
            _isEnabled = true;
        }

        string NameOf(int index)
        {
            return _contextInfo != null && index >= 0 && index < _contextInfo.componentNames.Length ? _contextInfo.componentNames[index] : index.ToString();
        }

        void CheckEnabled(string action, int index)
        {
            if (!_isEnabled)
                throw new EntitasException("Cannot " + action + " component '" + NameOf(index) + "' of " + this + "!", "The entity was already destroyed.");
        }

        public void AddComponent(int index, IComponent component)
        {
            CheckEnabled("add", index);
            if (HasComponent(index))
                throw new EntitasException("Cannot add component '" + NameOf(index) + "' to " + this + "!", "It already has a component at index " + index + ".");
            _components[index] = component;
            if (OnComponentAdded != null)
                OnComponentAdded(this, index, component);
        }

        public void RemoveComponent(int index)
        {
            CheckEnabled("remove", index);
            if (!HasComponent(index))
                throw new EntitasException("Cannot remove component '" + NameOf(index) + "' from " + this + "!", "It has no such component.");
            Replace(index, null);
        }

        public void ReplaceComponent(int index, IComponent component)
        {
            CheckEnabled("replace", index);
            if (HasComponent(index))
                Replace(index, component);
            else if (component != null)
                AddComponent(index, component);
        }

        void Replace(int index, IComponent replacement)
        {
            var previous = _components[index];
            if (replacement != previous)
            {
                _components[index] = replacement;
                if (replacement != null)
                {
                    if (OnComponentReplaced != null)
                        OnComponentReplaced(this, index, previous, replacement);
                }
                else if (OnComponentRemoved != null)
                {
                    OnComponentRemoved(this, index, previous);
                }
                GetComponentPool(index).Push(previous);
            }
            else if (OnComponentReplaced != null)
            {
                OnComponentReplaced(this, index, previous, replacement);
            }
        }

        public IComponent GetComponent(int index)
        {
            if (!HasComponent(index))
                throw new EntitasException("Cannot get component '" + NameOf(index) + "' from " + this + "!", "It has no such component.");
            return _components[index];
        }

        /// <summary>
        /// Builds a new array on every call, where Entitas caches the array until a component
        /// changes.
        /// </summary>
        public IComponent[] GetComponents()
        {
            var list = new List<IComponent>();
            foreach (var c in _components)
                if (c != null)
                    list.Add(c);
            return list.ToArray();
        }

        public int[] GetComponentIndices()
        {
            var list = new List<int>();
            for (int i = 0; i < _components.Length; i++)
                if (_components[i] != null)
                    list.Add(i);
            return list.ToArray();
        }

        public bool HasComponent(int index)
        {
            // Gives false for an index outside the array instead of throwing, unlike Entitas,
            // whose HasComponent reads the array directly. Here RemoveComponent and GetComponent
            // report an out-of-range index as a component the entity does not have.
            return index >= 0 && index < _components.Length && _components[index] != null;
        }

        public bool HasComponents(int[] indices)
        {
            foreach (var i in indices)
                if (!HasComponent(i))
                    return false;
            return true;
        }

        public bool HasAnyComponent(int[] indices)
        {
            foreach (var i in indices)
                if (HasComponent(i))
                    return true;
            return false;
        }

        public void RemoveAllComponents()
        {
            for (int i = 0; i < _components.Length; i++)
                if (_components[i] != null)
                    Replace(i, null);
        }

        public Stack<IComponent> GetComponentPool(int index)
        {
            var pool = _componentPools[index];
            if (pool == null)
            {
                pool = new Stack<IComponent>();
                _componentPools[index] = pool;
            }
            return pool;
        }

        public IComponent CreateComponent(int index, Type type)
        {
            var pool = GetComponentPool(index);
            return pool.Count > 0 ? pool.Pop() : (IComponent)Activator.CreateInstance(type);
        }

        public T CreateComponent<T>(int index) where T : new()
        {
            var pool = GetComponentPool(index);
            return pool.Count > 0 ? (T)pool.Pop() : new T();
        }

        public void Destroy()
        {
            if (!_isEnabled)
                throw new EntitasException("Cannot destroy " + this + "!", "It was already destroyed.");
            if (OnDestroyEntity != null)
                OnDestroyEntity(this);
        }

        /// <summary>Called by the context: removes every component, then forgets all handlers.</summary>
        public void InternalDestroy()
        {
            _isEnabled = false;
            RemoveAllComponents();
            OnComponentAdded = null;
            OnComponentReplaced = null;
            OnComponentRemoved = null;
            OnDestroyEntity = null;
        }

        public override string ToString()
        {
            var sb = new StringBuilder("Entity_").Append(_creationIndex).Append('(');
            var indices = GetComponentIndices();
            for (int i = 0; i < indices.Length; i++)
                sb.Append(i == 0 ? "" : ", ").Append(NameOf(indices[i]));
            return sb.Append(')').ToString();
        }
    }

    /// <summary>Entities compare by identity and hash by creation index, so sets of them iterate the same way on every run.</summary>
    public sealed class EntityEqualityComparer<TEntity> : IEqualityComparer<TEntity> where TEntity : class, IEntity
    {
        public static readonly EntityEqualityComparer<TEntity> comparer = new EntityEqualityComparer<TEntity>();

        public bool Equals(TEntity x, TEntity y)
        {
            return ReferenceEquals(x, y);
        }

        public int GetHashCode(TEntity obj)
        {
            return obj.creationIndex;
        }
    }
}
