// Stand-in for the Entitas ECS runtime: a collector gathers the entities that enter or leave its groups until it is cleared.
using System.Collections.Generic;

namespace Entitas
{
    public interface ICollector
    {
        int count { get; }
        void Activate();
        void Deactivate();
        void ClearCollectedEntities();
    }

    public interface ICollector<TEntity> : ICollector where TEntity : class, IEntity
    {
        HashSet<TEntity> collectedEntities { get; }
    }

    public struct TriggerOnEvent<TEntity> where TEntity : class, IEntity
    {
        public readonly IMatcher<TEntity> matcher;
        public readonly GroupEvent groupEvent;

        public TriggerOnEvent(IMatcher<TEntity> matcher, GroupEvent groupEvent)
        {
            this.matcher = matcher;
            this.groupEvent = groupEvent;
        }
    }

    public class Collector<TEntity> : ICollector<TEntity> where TEntity : class, IEntity
    {
        readonly HashSet<TEntity> _collectedEntities = new HashSet<TEntity>(EntityEqualityComparer<TEntity>.comparer);
        readonly IGroup<TEntity>[] _groups;
        readonly GroupEvent[] _groupEvents;
        readonly GroupChanged<TEntity> _addEntityCache;

        public Collector(IGroup<TEntity> group, GroupEvent groupEvent) : this(new[] { group }, new[] { groupEvent })
        {
        }

        public Collector(IGroup<TEntity>[] groups, GroupEvent[] groupEvents)
        {
            if (groups.Length != groupEvents.Length)
                throw new EntitasException("A collector needs one group event for each group.", groups.Length + " groups, " + groupEvents.Length + " events.");
            _groups = groups;
            _groupEvents = groupEvents;
            _addEntityCache = AddEntity;
            Activate();
        }

        public HashSet<TEntity> collectedEntities { get { return _collectedEntities; } }
        public int count { get { return _collectedEntities.Count; } }

        public void Activate()
        {
            for (int i = 0; i < _groups.Length; i++)
            {
                var group = _groups[i];
                group.OnEntityAdded -= _addEntityCache;
                group.OnEntityRemoved -= _addEntityCache;
                switch (_groupEvents[i])
                {
                    case GroupEvent.Added:
                        group.OnEntityAdded += _addEntityCache;
                        break;
                    case GroupEvent.Removed:
                        group.OnEntityRemoved += _addEntityCache;
                        break;
                    case GroupEvent.AddedOrRemoved:
                        group.OnEntityAdded += _addEntityCache;
                        group.OnEntityRemoved += _addEntityCache;
                        break;
                }
            }
        }

        public void Deactivate()
        {
            foreach (var group in _groups)
            {
                group.OnEntityAdded -= _addEntityCache;
                group.OnEntityRemoved -= _addEntityCache;
            }
            ClearCollectedEntities();
        }

        public void ClearCollectedEntities()
        {
            _collectedEntities.Clear();
        }

        void AddEntity(IGroup<TEntity> group, TEntity entity, int index, IComponent component)
        {
            // Only adds the entity to the set: the collector in Entitas also retains each entity
            // when it is first collected and releases them all in ClearCollectedEntities, while
            // this stub keeps no retain count.
            _collectedEntities.Add(entity);
        }
    }

    public static class CollectorContextExtension
    {
        public static ICollector<TEntity> CreateCollector<TEntity>(this IContext<TEntity> context, IMatcher<TEntity> matcher) where TEntity : class, IEntity
        {
            return context.CreateCollector(new TriggerOnEvent<TEntity>(matcher, GroupEvent.Added));
        }

        public static ICollector<TEntity> CreateCollector<TEntity>(this IContext<TEntity> context, params TriggerOnEvent<TEntity>[] triggers) where TEntity : class, IEntity
        {
            var groups = new IGroup<TEntity>[triggers.Length];
            var groupEvents = new GroupEvent[triggers.Length];
            for (int i = 0; i < triggers.Length; i++)
            {
                groups[i] = context.GetGroup(triggers[i].matcher);
                groupEvents[i] = triggers[i].groupEvent;
            }
            return new Collector<TEntity>(groups, groupEvents);
        }
    }

    public static class TriggerOnEventMatcherExtension
    {
        public static TriggerOnEvent<TEntity> Added<TEntity>(this IMatcher<TEntity> matcher) where TEntity : class, IEntity
        {
            return new TriggerOnEvent<TEntity>(matcher, GroupEvent.Added);
        }

        public static TriggerOnEvent<TEntity> Removed<TEntity>(this IMatcher<TEntity> matcher) where TEntity : class, IEntity
        {
            return new TriggerOnEvent<TEntity>(matcher, GroupEvent.Removed);
        }

        public static TriggerOnEvent<TEntity> AddedOrRemoved<TEntity>(this IMatcher<TEntity> matcher) where TEntity : class, IEntity
        {
            return new TriggerOnEvent<TEntity>(matcher, GroupEvent.AddedOrRemoved);
        }
    }
}
