// Stand-in for Entitas.CodeGeneration.Attributes: the marks the code generator reads from components (the generated code is written out in src/SLGBattle/Generated).
using System;

namespace Entitas.CodeGeneration.Attributes
{
    /// <summary>Base of the context attributes ([Logic], [Meta], [View]) that the generator writes for each context.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Struct | AttributeTargets.Enum, AllowMultiple = true)]
    public class ContextAttribute : Attribute
    {
        public readonly string contextName;

        public ContextAttribute(string contextName)
        {
            this.contextName = contextName;
        }
    }

    /// <summary>Only one entity in the context may hold the component; the context gets accessors for it.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Struct)]
    public class UniqueAttribute : Attribute
    {
    }

    public enum EventTarget
    {
        Any,
        Self
    }

    public enum EventType
    {
        Added,
        Removed
    }

    /// <summary>Listeners are told when the component is added or replaced (or removed). Bound to the entity: only the entity's own listeners.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Struct, AllowMultiple = true)]
    public class EventAttribute : Attribute
    {
        public readonly bool bindToEntity;
        public readonly EventType eventType;
        public readonly int priority;

        public EventAttribute(bool bindToEntity, EventType eventType = EventType.Added, int priority = 0)
        {
            this.bindToEntity = bindToEntity;
            this.eventType = eventType;
            this.priority = priority;
        }
    }

    /// <summary>The field keys an index of many entities per value.</summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class EntityIndexAttribute : Attribute
    {
    }

    /// <summary>The field keys an index of one entity per value.</summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class PrimaryEntityIndexAttribute : Attribute
    {
    }

    /// <summary>A hand-written entity index class that the generator adds to the context.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class CustomEntityIndexAttribute : Attribute
    {
        public readonly Type contextType;

        public CustomEntityIndexAttribute(Type contextType)
        {
            this.contextType = contextType;
        }
    }

    /// <summary>Marks a custom entity index's lookup that the generator forwards from the context.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class EntityIndexGetMethodAttribute : Attribute
    {
    }
}
