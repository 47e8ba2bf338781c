// Stand-in for SLua's CustomLuaClass attribute: it marks a class for SLua's binding generator and does nothing at run time.
using System;

namespace SLua
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface)]
    public class CustomLuaClassAttribute : Attribute
    {
    }
}
