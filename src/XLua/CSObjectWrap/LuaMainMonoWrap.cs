// Generated-style wrap that XLua_Gen_Initer_Register__ registers and the first commit lacks: the
// members of LuaMainMono that scripts read and call.
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Binds LuaMainMono for Lua scripts. The instance calls (LuaInit, LuaReload, LoadLua,
    /// LuaHelloWorld and the LuaEnv getter) expect the LuaMainMono object as argument 1, as a colon
    /// call supplies it, and fetch it through the state's ObjectTranslator; the static IsValid
    /// function and Instance getter read no self. Every wrapper runs the C# member inside try and
    /// turns a thrown exception into a Lua error carrying the exception text, so C# failures
    /// surface in the calling script rather than crossing the native callback boundary.
    /// </summary>
    public class LuaMainMonoWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(LuaMainMono);
            // Counts 0, 4, 1, 0 are metamethods, methods, getters and setters: the four
            // RegisterFunc calls at METHOD_IDX and the one at GETTER_IDX below.
            Utils.BeginObjectRegister(type, L, translator, 0, 4, 1, 0);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "LuaInit", _m_LuaInit);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "LuaReload", _m_LuaReload);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "LoadLua", _m_LoadLua);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "LuaHelloWorld", _m_LuaHelloWorld);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "LuaEnv", _g_get_LuaEnv);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // No creator is passed, so no constructor is registered; the class table holds one
            // static function and one static getter, matching the 1 and 1.
            Utils.BeginClassRegister(type, L, null, 1, 1, 0);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "IsValid", _m_IsValid_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Instance", _g_get_Instance);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_IsValid_xlua_st_(IntPtr L)
        {
            try
            {
                // The bool result is pushed as a Lua boolean; the stack is never read, so anything
                // a script passes is ignored.
                LuaAPI.lua_pushboolean(L, LuaMainMono.IsValid());
                return 1;
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_LuaInit(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Argument 1 must be the LuaMainMono; calling with a dot instead of a colon leaves
                // the callback in that slot instead of the object.
                LuaMainMono gen_to_be_invoked = (LuaMainMono)translator.GetObject(L, 1, typeof(LuaMainMono));
                // Whatever the translator yields for argument 2 is passed on only if it is an
                // Action; otherwise the as cast gives null and LuaInit receives that null.
                System.Action __callBack = translator.GetObject(L, 2, typeof(System.Action)) as System.Action;
                gen_to_be_invoked.LuaInit(__callBack);
                // Nothing is pushed, so the Lua call yields no values.
                return 0;
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_LuaReload(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaMainMono gen_to_be_invoked = (LuaMainMono)translator.GetObject(L, 1, typeof(LuaMainMono));
                gen_to_be_invoked.LuaReload();
                return 0;
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        /// <summary>Returns the bytes, then the file name as the loader left it (the ref parameter).</summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_LoadLua(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaMainMono gen_to_be_invoked = (LuaMainMono)translator.GetObject(L, 1, typeof(LuaMainMono));
                // The file name is read as a Lua string and seeds the ref argument handed to
                // LoadLua.
                string __luaFile = LuaAPI.lua_tostring(L, 2);
                byte[] gen_ret = gen_to_be_invoked.LoadLua(ref __luaFile);
                // A null result reaches Lua as nil, so a script can tell a failed load from an
                // empty byte array, which arrives as an empty string.
                if (gen_ret == null)
                    LuaAPI.lua_pushnil(L);
                else
                    LuaAPI.lua_pushbytes(L, gen_ret);
                LuaAPI.lua_pushstring(L, __luaFile);
                // Two results, bytes then name, in that order.
                return 2;
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_LuaHelloWorld(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaMainMono gen_to_be_invoked = (LuaMainMono)translator.GetObject(L, 1, typeof(LuaMainMono));
                gen_to_be_invoked.LuaHelloWorld();
                return 0;
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_LuaEnv(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                LuaMainMono gen_to_be_invoked = (LuaMainMono)translator.GetObject(L, 1, typeof(LuaMainMono));
                // LuaEnv is read fresh on every access and pushed through the translator's general
                // object push.
                translator.Push(L, gen_to_be_invoked.LuaEnv);
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the push succeeded; the catch returns the error before it.
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _g_get_Instance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Static getter: no self argument is read, and the current LuaMainMono.Instance is
                // pushed on every access, so a later change to it shows up on the next read.
                translator.Push(L, LuaMainMono.Instance);
            }
            catch (System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
    }
}
