// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// members of SLGGame.Lua.LuaBasicUIMono that scripts read, set and call.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Gives Lua scripts access to a SLGGame.Lua.LuaBasicUIMono object: one method, LuaQuit, read
    /// access to LuaUIView, luaFilePath and injections, and write access to the last two. Every
    /// wrapper takes the object from argument 1 through the state's ObjectTranslator, so scripts
    /// use colon calls or field access on the object; setters read the new value from argument 2.
    /// Exceptions thrown inside any member become Lua errors with the exception text, and nothing
    /// static is exposed.
    /// </summary>
    public class SLGGameLuaLuaBasicUIMonoWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(SLGGame.Lua.LuaBasicUIMono);
            // 0, 1, 3, 2 are metamethods, methods, getters and setters, matching the one
            // METHOD_IDX, three GETTER_IDX and two SETTER_IDX calls below; LuaUIView has a getter
            // only, so assigning it from Lua is not wired here.
            Utils.BeginObjectRegister(type, L, translator, 0, 1, 3, 2);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "LuaQuit", _m_LuaQuit);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "LuaUIView", _g_get_LuaUIView);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "luaFilePath", _g_get_luaFilePath);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "injections", _g_get_injections);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "luaFilePath", _s_set_luaFilePath);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "injections", _s_set_injections);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // Null creator and zero counts: the class table carries no constructor and no static
            // members.
            Utils.BeginClassRegister(type, L, null, 0, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_LuaQuit(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Argument 1 is the object whose LuaQuit runs; no other arguments are read.
                SLGGame.Lua.LuaBasicUIMono gen_to_be_invoked = (SLGGame.Lua.LuaBasicUIMono)translator.GetObject(L, 1, typeof(SLGGame.Lua.LuaBasicUIMono));
                gen_to_be_invoked.LuaQuit();
                return 0;
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_LuaUIView(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SLGGame.Lua.LuaBasicUIMono gen_to_be_invoked = (SLGGame.Lua.LuaBasicUIMono)translator.GetObject(L, 1, typeof(SLGGame.Lua.LuaBasicUIMono));
                // LuaUIView is read from the object on each access rather than cached on the Lua
                // side.
                translator.Push(L, gen_to_be_invoked.LuaUIView);
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_luaFilePath(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SLGGame.Lua.LuaBasicUIMono gen_to_be_invoked = (SLGGame.Lua.LuaBasicUIMono)translator.GetObject(L, 1, typeof(SLGGame.Lua.LuaBasicUIMono));
                // The path is pushed as a Lua string, read from the object on every access.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.luaFilePath);
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_injections(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SLGGame.Lua.LuaBasicUIMono gen_to_be_invoked = (SLGGame.Lua.LuaBasicUIMono)translator.GetObject(L, 1, typeof(SLGGame.Lua.LuaBasicUIMono));
                // The injections array goes out through the translator's general object push, read
                // on each access.
                translator.Push(L, gen_to_be_invoked.injections);
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _s_set_luaFilePath(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SLGGame.Lua.LuaBasicUIMono gen_to_be_invoked = (SLGGame.Lua.LuaBasicUIMono)translator.GetObject(L, 1, typeof(SLGGame.Lua.LuaBasicUIMono));
                // The new path comes from argument 2 as a Lua string; a number there is converted
                // to its text by the Lua string conversion.
                gen_to_be_invoked.luaFilePath = LuaAPI.lua_tostring(L, 2);
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _s_set_injections(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                SLGGame.Lua.LuaBasicUIMono gen_to_be_invoked = (SLGGame.Lua.LuaBasicUIMono)translator.GetObject(L, 1, typeof(SLGGame.Lua.LuaBasicUIMono));
                // Argument 2 is converted by the translator and then cast to
                // SLGGame.Lua.Injection[]; a result of another type makes the cast throw, the
                // catch reports it as a Lua error and injections stays unchanged, while a null
                // result sets the field to null.
                gen_to_be_invoked.injections = (SLGGame.Lua.Injection[])translator.GetObject(L, 2, typeof(SLGGame.Lua.Injection[]));
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Setters return no results.
            return 0;
        }
    }
}
