// Stand-in for the Entitas ECS runtime: systems run in the order they were added; a reactive system runs on what its collector gathered.
using System.Collections.Generic;

namespace Entitas
{
    public abstract class ReactiveSystem<TEntity> : IReactiveSystem where TEntity : class, IEntity
    {
        readonly ICollector<TEntity> _collector;
        readonly List<TEntity> _buffer = new List<TEntity>();

        protected ReactiveSystem(IContext<TEntity> context)
        {
            _collector = GetTrigger(context);
        }

        protected ReactiveSystem(ICollector<TEntity> collector)
        {
            _collector = collector;
        }

        protected abstract ICollector<TEntity> GetTrigger(IContext<TEntity> context);
        protected abstract bool Filter(TEntity entity);
        protected abstract void Execute(List<TEntity> entities);

        public void Activate()
        {
            _collector.Activate();
        }

        public void Deactivate()
        {
            _collector.Deactivate();
        }

        public void Clear()
        {
            _collector.ClearCollectedEntities();
        }

        public void Execute()
        {
            if (_collector.count == 0)
                return;
            foreach (var e in _collector.collectedEntities)
                if (Filter(e))
                    _buffer.Add(e);
            _collector.ClearCollectedEntities();
            if (_buffer.Count == 0)
                return;
            try
            {
                Execute(_buffer);
            }
            finally
            {
                _buffer.Clear();
            }
        }

        public override string ToString()
        {
            return "ReactiveSystem(" + GetType().Name + ")";
        }
    }

    public class Systems : IInitializeSystem, IExecuteSystem, ICleanupSystem, ITearDownSystem
    {
        protected readonly List<IInitializeSystem> _initializeSystems = new List<IInitializeSystem>();
        protected readonly List<IExecuteSystem> _executeSystems = new List<IExecuteSystem>();
        protected readonly List<ICleanupSystem> _cleanupSystems = new List<ICleanupSystem>();
        protected readonly List<ITearDownSystem> _tearDownSystems = new List<ITearDownSystem>();

        public virtual Systems Add(ISystem system)
        {
            var initializeSystem = system as IInitializeSystem;
            if (initializeSystem != null)
                _initializeSystems.Add(initializeSystem);
            var executeSystem = system as IExecuteSystem;
            if (executeSystem != null)
                _executeSystems.Add(executeSystem);
            var cleanupSystem = system as ICleanupSystem;
            if (cleanupSystem != null)
                _cleanupSystems.Add(cleanupSystem);
            var tearDownSystem = system as ITearDownSystem;
            if (tearDownSystem != null)
                _tearDownSystems.Add(tearDownSystem);
            return this;
        }

        public virtual void Initialize()
        {
            for (int i = 0; i < _initializeSystems.Count; i++)
                _initializeSystems[i].Initialize();
        }

        public virtual void Execute()
        {
            for (int i = 0; i < _executeSystems.Count; i++)
                _executeSystems[i].Execute();
        }

        public virtual void Cleanup()
        {
            for (int i = 0; i < _cleanupSystems.Count; i++)
                _cleanupSystems[i].Cleanup();
        }

        public virtual void TearDown()
        {
            for (int i = 0; i < _tearDownSystems.Count; i++)
                _tearDownSystems[i].TearDown();
        }

        public void ActivateReactiveSystems()
        {
            foreach (var system in _executeSystems)
            {
                var reactive = system as IReactiveSystem;
                if (reactive != null)
                    reactive.Activate();
                var nested = system as Systems;
                if (nested != null)
                    nested.ActivateReactiveSystems();
            }
        }

        public void DeactivateReactiveSystems()
        {
            foreach (var system in _executeSystems)
            {
                var reactive = system as IReactiveSystem;
                if (reactive != null)
                    reactive.Deactivate();
                var nested = system as Systems;
                if (nested != null)
                    nested.DeactivateReactiveSystems();
            }
        }

        public void ClearReactiveSystems()
        {
            foreach (var system in _executeSystems)
            {
                var reactive = system as IReactiveSystem;
                if (reactive != null)
                    reactive.Clear();
                var nested = system as Systems;
                if (nested != null)
                    nested.ClearReactiveSystems();
            }
        }
    }

    /// <summary>A named group of systems (in the editor it shows as one node; here the name is kept for ToString).</summary>
    public class Feature : Systems
    {
        public readonly string name;

        public Feature(string name)
        {
            this.name = name;
        }

        public Feature() : this(null)
        {
        }

        public override string ToString()
        {
            return name ?? GetType().Name;
        }
    }
}
