// Stand-in for the Entitas ECS runtime: components, systems and the delegates of entities and contexts.
using System;
using System.Collections.Generic;

namespace Entitas
{
    public interface IComponent
    {
    }

    public interface ISystem
    {
    }

    public interface IInitializeSystem : ISystem
    {
        void Initialize();
    }

    public interface IExecuteSystem : ISystem
    {
        void Execute();
    }

    public interface ICleanupSystem : ISystem
    {
        void Cleanup();
    }

    public interface ITearDownSystem : ISystem
    {
        void TearDown();
    }

    public interface IReactiveSystem : IExecuteSystem
    {
        void Activate();
        void Deactivate();
        void Clear();
    }

    public interface IContexts
    {
        IContext[] allContexts { get; }
    }

    public delegate void EntityComponentChanged(IEntity entity, int index, IComponent component);
    public delegate void EntityComponentReplaced(IEntity entity, int index, IComponent previousComponent, IComponent newComponent);
    public delegate void EntityEvent(IEntity entity);
    public delegate void ContextEntityChanged(IContext context, IEntity entity);
    public delegate void ContextGroupChanged(IContext context, IGroup group);
    public delegate void GroupChanged<TEntity>(IGroup<TEntity> group, TEntity entity, int index, IComponent component) where TEntity : class, IEntity;
    public delegate void GroupUpdated<TEntity>(IGroup<TEntity> group, TEntity entity, int index, IComponent previousComponent, IComponent newComponent) where TEntity : class, IEntity;

    /// <summary>Names and types of a context's components, indexed like the components.</summary>
    public class ContextInfo
    {
        public readonly string name;
        public readonly string[] componentNames;
        public readonly Type[] componentTypes;

        public ContextInfo(string name, string[] componentNames, Type[] componentTypes)
        {
            this.name = name;
            this.componentNames = componentNames;
            this.componentTypes = componentTypes;
        }
    }

    public class EntitasException : Exception
    {
        public EntitasException(string message, string hint) : base(hint != null ? message + "\n" + hint : message)
        {
        }
    }
}
