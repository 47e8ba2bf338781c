#pragma warning disable 414
using System;
using System.Collections.Generic;

using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        public void __Gen_Delegate_Imp359(object p0, object p1, object p2, object p3, System.Int64 p4, object p5, object p6, int p7, int p8)
        {
#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var _obj = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _obj.PushAny(L, p0);
                _obj.PushAny(L, p1);
                _obj.PushAny(L, p2);
                _obj.PushAny(L, p3);
                LuaAPI.lua_pushint64(L, p4);
                _obj.PushAny(L, p5);
                _obj.PushAny(L, p6);
                LuaAPI.xlua_pushinteger(L, p7);
                LuaAPI.xlua_pushinteger(L, p8);
                
                int __gen_error = LuaAPI.lua_pcall(L, 9, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }
        public bool __Gen_Delegate_Imp360(object p0, object p1, int p2)
        {
#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var _obj = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _obj.PushAny(L, p0);
                _obj.PushAny(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }
        public float __Gen_Delegate_Imp361(object p0)
        {
#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var _obj = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _obj.PushAny(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                float __gen_ret = (float)LuaAPI.lua_tonumber(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }
        public void __Gen_Delegate_Imp362(object p0, UnityEngine.NetworkReachability p1)
        {
#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var _obj = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _obj.PushAny(L, p0);
                _obj.Push(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }
        public GarvaFen.IDownloadDealer __Gen_Delegate_Imp363(object p0, object p1, object p2, System.Int64 p3, object p4, object p5)
        {
#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var _obj = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _obj.PushAny(L, p0);
                _obj.PushAny(L, p1);
                _obj.PushAny(L, p2);
                LuaAPI.lua_pushint64(L, p3);
                _obj.PushAny(L, p4);
                _obj.PushAny(L, p5);
                
                int __gen_error = LuaAPI.lua_pcall(L, 6, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GarvaFen.IDownloadDealer __gen_ret = (GarvaFen.IDownloadDealer)_obj.GetObject(L, errFunc + 1, typeof(GarvaFen.IDownloadDealer));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }
        public System.Int64 __Gen_Delegate_Imp364(object p0)
        {
#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var _obj = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _obj.PushAny(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Int64 __gen_ret = LuaAPI.lua_toint64(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }
        public string __Gen_Delegate_Imp365(object p0)
        {
#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var _obj = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _obj.PushAny(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }
        public System.Net.Sockets.TcpClient __Gen_Delegate_Imp366(object p0)
        {
#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var _obj = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _obj.PushAny(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Net.Sockets.TcpClient __gen_ret = (System.Net.Sockets.TcpClient)_obj.GetObject(L, errFunc + 1, typeof(System.Net.Sockets.TcpClient));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }
        public GarvaFen.ClientStat __Gen_Delegate_Imp367(object p0)
        {
#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var _obj = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _obj.PushAny(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GarvaFen.ClientStat __gen_ret;_obj.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }
        public byte[] __Gen_Delegate_Imp368(object p0)
        {
#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var _obj = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _obj.PushAny(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                byte[] __gen_ret = LuaAPI.lua_tobytes(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }
        public void __Gen_Delegate_Imp369(object p0, GarvaFen.DisconnectReason p1)
        {
#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var _obj = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _obj.PushAny(L, p0);
                _obj.PushGarvaFenDisconnectReason(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }
        public void __Gen_Delegate_Imp370(object p0, ref System.Collections.Generic.List<byte[]> p1)
        {
#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var _obj = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _obj.PushAny(L, p0);
                _obj.Push(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                p1 = (System.Collections.Generic.List<byte[]>)_obj.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<byte[]>));
                LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }
        public void __Gen_Delegate_Imp371(object p0, object p1, int p2, int p3, object p4, object p5, object p6)
        {
#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var _obj = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _obj.PushAny(L, p0);
                _obj.PushAny(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                _obj.PushAny(L, p4);
                _obj.PushAny(L, p5);
                _obj.PushAny(L, p6);
                
                int __gen_error = LuaAPI.lua_pcall(L, 7, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }
        public void __Gen_Delegate_Imp372(object p0, object p1, bool p2)
        {
#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var _obj = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _obj.PushAny(L, p0);
                _obj.PushAny(L, p1);
                LuaAPI.lua_pushboolean(L, p2);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }
        public void __Gen_Delegate_Imp373(object p0, int p1, float p2, float p3, float p4, float p5)
        {
#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var _obj = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _obj.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                LuaAPI.lua_pushnumber(L, p3);
                LuaAPI.lua_pushnumber(L, p4);
                LuaAPI.lua_pushnumber(L, p5);
                
                int __gen_error = LuaAPI.lua_pcall(L, 6, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }
        public void __Gen_Delegate_Imp374(object p0, int p1, UnityEngine.Vector3 p2, float p3, float p4)
        {
#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var _obj = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _obj.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                _obj.PushUnityEngineVector3(L, p2);
                LuaAPI.lua_pushnumber(L, p3);
                LuaAPI.lua_pushnumber(L, p4);
                
                int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }
        public void __Gen_Delegate_Imp375(object p0, int p1, UnityEngine.Vector3 p2, float p3, float p4, float p5, float p6, float p7)
        {
#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var _obj = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _obj.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                _obj.PushUnityEngineVector3(L, p2);
                LuaAPI.lua_pushnumber(L, p3);
                LuaAPI.lua_pushnumber(L, p4);
                LuaAPI.lua_pushnumber(L, p5);
                LuaAPI.lua_pushnumber(L, p6);
                LuaAPI.lua_pushnumber(L, p7);
                
                int __gen_error = LuaAPI.lua_pcall(L, 8, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }
        public void __Gen_Delegate_Imp376(object p0, int p1, float p2, float p3, float p4, float p5, float p6, float p7, float p8)
        {
#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var _obj = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _obj.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                LuaAPI.lua_pushnumber(L, p3);
                LuaAPI.lua_pushnumber(L, p4);
                LuaAPI.lua_pushnumber(L, p5);
                LuaAPI.lua_pushnumber(L, p6);
                LuaAPI.lua_pushnumber(L, p7);
                LuaAPI.lua_pushnumber(L, p8);
                
                int __gen_error = LuaAPI.lua_pcall(L, 9, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }
        public void __Gen_Delegate_Imp377(object p0, int p1, float p2, float p3, float p4, float p5, float p6, float p7)
        {
#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var _obj = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _obj.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                LuaAPI.lua_pushnumber(L, p3);
                LuaAPI.lua_pushnumber(L, p4);
                LuaAPI.lua_pushnumber(L, p5);
                LuaAPI.lua_pushnumber(L, p6);
                LuaAPI.lua_pushnumber(L, p7);
                
                int __gen_error = LuaAPI.lua_pcall(L, 8, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }
        public void __Gen_Delegate_Imp378(object p0, int p1, float p2, float p3, float p4)
        {
#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var _obj = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _obj.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                LuaAPI.lua_pushnumber(L, p3);
                LuaAPI.lua_pushnumber(L, p4);
                
                int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }
        public void __Gen_Delegate_Imp379(object p0, int p1, float p2, float p3, float p4, float p5, float p6, float p7, object p8)
        {
#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var _obj = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _obj.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                LuaAPI.lua_pushnumber(L, p3);
                LuaAPI.lua_pushnumber(L, p4);
                LuaAPI.lua_pushnumber(L, p5);
                LuaAPI.lua_pushnumber(L, p6);
                LuaAPI.lua_pushnumber(L, p7);
                _obj.PushAny(L, p8);
                
                int __gen_error = LuaAPI.lua_pcall(L, 9, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }
        public GarvaFen._IALCameraFieldOfViewController __Gen_Delegate_Imp380(object p0)
        {
#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var _obj = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _obj.PushAny(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GarvaFen._IALCameraFieldOfViewController __gen_ret = (GarvaFen._IALCameraFieldOfViewController)_obj.GetObject(L, errFunc + 1, typeof(GarvaFen._IALCameraFieldOfViewController));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }
        public void __Gen_Delegate_Imp381(object p0, float p1)
        {
#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var _obj = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _obj.PushAny(L, p0);
                LuaAPI.lua_pushnumber(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }
        public void __Gen_Delegate_Imp382(object p0, int p1, float p2, float p3, float p4, float p5, float p6, float p7, float p8, float p9, float p10, object p11)
        {
#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var _obj = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _obj.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                LuaAPI.lua_pushnumber(L, p3);
                LuaAPI.lua_pushnumber(L, p4);
                LuaAPI.lua_pushnumber(L, p5);
                LuaAPI.lua_pushnumber(L, p6);
                LuaAPI.lua_pushnumber(L, p7);
                LuaAPI.lua_pushnumber(L, p8);
                LuaAPI.lua_pushnumber(L, p9);
                LuaAPI.lua_pushnumber(L, p10);
                _obj.PushAny(L, p11);
                
                int __gen_error = LuaAPI.lua_pcall(L, 12, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }
        public void __Gen_Delegate_Imp383(object p0, int p1, float p2, float p3, float p4, float p5, float p6)
        {
#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var _obj = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _obj.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                LuaAPI.lua_pushnumber(L, p3);
                LuaAPI.lua_pushnumber(L, p4);
                LuaAPI.lua_pushnumber(L, p5);
                LuaAPI.lua_pushnumber(L, p6);
                
                int __gen_error = LuaAPI.lua_pcall(L, 7, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }
        public GarvaFen._IALCameraFocusController __Gen_Delegate_Imp384(object p0)
        {
#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var _obj = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _obj.PushAny(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GarvaFen._IALCameraFocusController __gen_ret = (GarvaFen._IALCameraFocusController)_obj.GetObject(L, errFunc + 1, typeof(GarvaFen._IALCameraFocusController));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }
        public void __Gen_Delegate_Imp385(object p0, UnityEngine.Vector3 p1)
        {
#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var _obj = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _obj.PushAny(L, p0);
                _obj.PushUnityEngineVector3(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }
        public void __Gen_Delegate_Imp386(object p0, int p1, UnityEngine.Vector3 p2, UnityEngine.Vector3 p3, UnityEngine.Vector3 p4, float p5, float p6, float p7, UnityEngine.Vector3 p8, float p9, float p10)
        {
#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var _obj = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _obj.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                _obj.PushUnityEngineVector3(L, p2);
                _obj.PushUnityEngineVector3(L, p3);
                _obj.PushUnityEngineVector3(L, p4);
                LuaAPI.lua_pushnumber(L, p5);
                LuaAPI.lua_pushnumber(L, p6);
                LuaAPI.lua_pushnumber(L, p7);
                _obj.PushUnityEngineVector3(L, p8);
                LuaAPI.lua_pushnumber(L, p9);
                LuaAPI.lua_pushnumber(L, p10);
                
                int __gen_error = LuaAPI.lua_pcall(L, 11, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }
        public void __Gen_Delegate_Imp387(object p0, int p1, UnityEngine.Vector3 p2, UnityEngine.Vector3 p3, UnityEngine.Vector3 p4, float p5, float p6)
        {
#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var _obj = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _obj.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                _obj.PushUnityEngineVector3(L, p2);
                _obj.PushUnityEngineVector3(L, p3);
                _obj.PushUnityEngineVector3(L, p4);
                LuaAPI.lua_pushnumber(L, p5);
                LuaAPI.lua_pushnumber(L, p6);
                
                int __gen_error = LuaAPI.lua_pcall(L, 7, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }
        public GarvaFen._IALCameraPosController __Gen_Delegate_Imp388(object p0)
        {
#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var _obj = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _obj.PushAny(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GarvaFen._IALCameraPosController __gen_ret = (GarvaFen._IALCameraPosController)_obj.GetObject(L, errFunc + 1, typeof(GarvaFen._IALCameraPosController));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }
        public int __Gen_Delegate_Imp389()
        {
#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }
        public int __Gen_Delegate_Imp390(System.DateTime p0)
        {
#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var _obj = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                _obj.Push(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }
    }
    
}
