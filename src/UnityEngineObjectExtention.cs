/*
 * Gives Lua a null test using Unity's ==, so destroyed objects count as null.
 */
using XLua;
using UnityEngine;

[LuaCallCSharp(GenFlag.No)]
[ReflectionUse]
public static class UnityEngineObjectExtention {
    public static bool IsNull(this UnityEngine.Object o) {
        return o == null;
    }
}
