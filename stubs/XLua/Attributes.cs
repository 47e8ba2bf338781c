// Stand-in for XLua's configuration attributes and flags: the marks the game puts on its types for
// XLua's code generator and hotfix injector. The runtime here reaches any type through reflection,
// so the marks only have to exist.
using System;

namespace XLua
{
    public enum GenFlag
    {
        No = 0,
    }

    [Flags]
    public enum HotfixFlag
    {
        Stateless = 0,
        ValueTypeBoxing = 1,
        IgnoreProperty = 2,
        IgnoreNotPublic = 4,
        Inline = 8,
        IntKey = 16,
    }

    public enum OptimizeFlag
    {
        Default,
        PackAsTable
    }

    /// <summary>The kinds of member that reach Lua through reflection when a type's wrap leaves them out.</summary>
    public enum LazyMemberTypes
    {
        Method,
        FieldGet,
        FieldSet,
        PropertyGet,
        PropertySet,
        Event,
    }

    /// <summary>The type is called from Lua.</summary>
    public class LuaCallCSharpAttribute : Attribute
    {
        public LuaCallCSharpAttribute(GenFlag flag = GenFlag.No)
        {
        }
    }

    /// <summary>The type is reached from Lua through reflection.</summary>
    public class ReflectionUseAttribute : Attribute
    {
    }

    /// <summary>Its methods get a bridge that Lua can set to replace their bodies (xlua.hotfix).</summary>
    public class HotfixAttribute : Attribute
    {
    }

    /// <summary>The member is left out of the generated Lua bindings.</summary>
    public class DoNotToLuaAttribute : Attribute
    {
    }

    /// <summary>The member gets a hotfix bridge.</summary>
    public class XLuaHotfixAttribute : Attribute
    {
    }
}

namespace XLua.TemplateEngine
{
    /// <summary>The pieces of the code generator's templates: plain text, code to run, a value to write.</summary>
    public enum TokenType
    {
        Code,
        Eval,
        Text,
    }
}
