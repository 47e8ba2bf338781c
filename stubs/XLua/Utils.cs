// Stand-in for XLua's Utils: the registration calls that the generated wraps (src/XLua/CSObjectWrap)
// make to build a type's object metatable and its class table (CS.Namespace.Type).
using System;
using XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public static class Utils
    {
        /// <summary>Where BeginObjectRegister leaves the methods, getters and setters tables, counted from the top.</summary>
        public const int METHOD_IDX = -3;
        public const int GETTER_IDX = -2;
        public const int SETTER_IDX = -1;

        /// <summary>Where BeginClassRegister leaves the class table and its static getters, counted from the top.</summary>
        public const int CLS_IDX = -4;
        public const int CLS_GETTER_IDX = -2;

        /// <summary>Pushes the object metatable, then the methods, getters and setters tables that RegisterFunc fills.</summary>
        public static void BeginObjectRegister(Type type, IntPtr L, ObjectTranslator translator, int meta_count, int method_count,
            int getter_count, int setter_count, int type_id = -1)
        {
            translator.NewObjectMetatable(L, type);
            LuaAPI.lua_createtable(L, 0, method_count);
            LuaAPI.lua_createtable(L, 0, getter_count);
            LuaAPI.lua_createtable(L, 0, setter_count);
        }

        /// <summary>Hangs the three member tables on the metatable and pops all four.</summary>
        public static void EndObjectRegister(Type type, IntPtr L, ObjectTranslator translator, lua_CSFunction csIndexer,
            lua_CSFunction csNewIndexer, Type base_type, lua_CSFunction arrayIndexer, lua_CSFunction arrayNewIndexer)
        {
            LuaAPI.xlua_rawsetfield(L, -4, "__xlua_setters");
            LuaAPI.xlua_rawsetfield(L, -3, "__xlua_getters");
            LuaAPI.xlua_rawsetfield(L, -2, "__xlua_methods");
            LuaAPI.lua_pop(L, 1);
        }

        /// <summary>Pushes the class table, its metatable (creator is what calling the class does), and the static getters and setters tables.</summary>
        public static void BeginClassRegister(Type type, IntPtr L, lua_CSFunction creator, int class_field_count,
            int static_getter_count, int static_setter_count)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            translator.NewClassTable(L, type, creator);
            LuaAPI.lua_createtable(L, 0, static_getter_count);
            LuaAPI.lua_createtable(L, 0, static_setter_count);
        }

        /// <summary>Finishes the class table, makes it the type's CS.* table, and pops all four.</summary>
        public static void EndClassRegister(Type type, IntPtr L, ObjectTranslator translator)
        {
            LuaAPI.xlua_rawsetfield(L, -3, "__xlua_setters");
            LuaAPI.xlua_rawsetfield(L, -2, "__xlua_getters");
            LuaAPI.lua_setmetatable(L, -2);
            translator.RegisterClassTable(L, -1, type);
            LuaAPI.lua_pop(L, 1);
        }

        public static void RegisterFunc(IntPtr L, int idx, string name, lua_CSFunction func)
        {
            idx = LuaAPI.lua_absindex(L, idx);
            ObjectTranslatorPool.Instance.Find(L).PushCSFunction(L, func);
            LuaAPI.xlua_rawsetfield(L, idx, name);
        }

        public static void RegisterObject(IntPtr L, ObjectTranslator translator, int idx, string name, object obj)
        {
            idx = LuaAPI.lua_absindex(L, idx);
            translator.PushAny(L, obj);
            LuaAPI.xlua_rawsetfield(L, idx, name);
        }
    }
}
