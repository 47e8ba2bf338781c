// Stand-in for XLua's native layer (XLua.LuaDLL.Lua): the stock Lua 5.4 C API of the native library
// that the KeraLua package ships (lua54), plus the xlua_* helpers of XLua's own plug-in, written here
// in C# over the stock API.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace XLua
{
    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TBOOLEAN = 1,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8,
        LUA_TLIGHTUSERDATA = 2
    }

    public enum LuaGCOptions
    {
        LUA_GCSTOP = 0,
        LUA_GCRESTART = 1,
        LUA_GCCOLLECT = 2,
        LUA_GCCOUNT = 3,
        LUA_GCCOUNTB = 4,
        LUA_GCSTEP = 5,
        LUA_GCSETPAUSE = 6,
        LUA_GCSETSTEPMUL = 7,
    }

    /// <summary>The status codes of Lua 5.4's calls and coroutines (lua_pcall, lua_resume).</summary>
    public enum LuaThreadStatus
    {
        LUA_OK = 0,
        LUA_YIELD = 1,
        LUA_ERRRUN = 2,
        LUA_ERRSYNTAX = 3,
        LUA_ERRMEM = 4,
        LUA_ERRERR = 5,
    }

    /// <summary>Marks a static method that native Lua calls (needed by AOT builds; kept for the generated code).</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }
}

namespace XLua.LuaDLL
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int lua_CSFunction(IntPtr L);

    public partial class Lua
    {
        const string LUADLL = "lua54";

        public const int LUA_REGISTRYINDEX = -1000000 - 1000;
        public const int LUA_RIDX_MAINTHREAD = 1;
        public const int LUA_MULTRET = -1;

        /// <summary>
        /// What luaL_error leaves as a C# function's first result. The Lua wrapper around every C#
        /// function (see ObjectTranslator) raises the message that follows it as a Lua error, so no
        /// error ever unwinds through managed frames.
        /// </summary>
        internal static readonly IntPtr ErrorMarker = new IntPtr(0x7e11a);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr luaL_newstate();

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void luaL_openlibs(IntPtr L);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_close(IntPtr L);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_gettop(IntPtr L);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_settop(IntPtr L, int newTop);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_absindex(IntPtr L, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushvalue(IntPtr L, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_rotate(IntPtr L, int idx, int n);

        public static void lua_insert(IntPtr L, int idx)
        {
            lua_rotate(L, idx, 1);
        }

        public static void lua_remove(IntPtr L, int idx)
        {
            lua_rotate(L, idx, -1);
            lua_settop(L, -2);
        }

        public static void lua_pop(IntPtr L, int n)
        {
            lua_settop(L, -n - 1);
        }

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_type")]
        static extern int lua_type_raw(IntPtr L, int idx);

        public static LuaTypes lua_type(IntPtr L, int idx)
        {
            return (LuaTypes)lua_type_raw(L, idx);
        }

        public static bool lua_isnil(IntPtr L, int idx)
        {
            return lua_type(L, idx) == LuaTypes.LUA_TNIL;
        }

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_isinteger(IntPtr L, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern double lua_tonumberx(IntPtr L, int idx, IntPtr isnum);

        public static double lua_tonumber(IntPtr L, int idx)
        {
            return lua_tonumberx(L, idx, IntPtr.Zero);
        }

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern long lua_tointegerx(IntPtr L, int idx, IntPtr isnum);

        /// <summary>A float argument is truncated, as a C cast would (Lua's own conversion refuses non-integral floats).</summary>
        public static long lua_toint64(IntPtr L, int idx)
        {
            if (lua_isinteger(L, idx) != 0)
                return lua_tointegerx(L, idx, IntPtr.Zero);
            return (long)lua_tonumberx(L, idx, IntPtr.Zero);
        }

        public static int xlua_tointeger(IntPtr L, int idx)
        {
            return (int)lua_toint64(L, idx);
        }

        public static ulong lua_touint64(IntPtr L, int idx)
        {
            return (ulong)lua_toint64(L, idx);
        }

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_toboolean")]
        static extern int lua_toboolean_raw(IntPtr L, int idx);

        public static bool lua_toboolean(IntPtr L, int idx)
        {
            return lua_toboolean_raw(L, idx) != 0;
        }

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr lua_tolstring(IntPtr L, int idx, out UIntPtr len);

        /// <summary>The bytes of a string (or of a number, which Lua turns into a string in place); null for other values.</summary>
        public static byte[] lua_tobytes(IntPtr L, int idx)
        {
            LuaTypes t = lua_type(L, idx);
            if (t != LuaTypes.LUA_TSTRING && t != LuaTypes.LUA_TNUMBER)
                return null;
            UIntPtr len;
            IntPtr p = lua_tolstring(L, idx, out len);
            if (p == IntPtr.Zero)
                return null;
            byte[] bytes = new byte[(int)len];
            Marshal.Copy(p, bytes, 0, bytes.Length);
            return bytes;
        }

        public static string lua_tostring(IntPtr L, int idx)
        {
            byte[] bytes = lua_tobytes(L, idx);
            return bytes == null ? null : Encoding.UTF8.GetString(bytes);
        }

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr lua_touserdata(IntPtr L, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr lua_tothread(IntPtr L, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_rawequal(IntPtr L, int idx1, int idx2);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushnil(IntPtr L);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushnumber(IntPtr L, double n);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushinteger(IntPtr L, long n);

        public static void xlua_pushinteger(IntPtr L, int n)
        {
            lua_pushinteger(L, n);
        }

        public static void xlua_pushuint(IntPtr L, uint n)
        {
            lua_pushinteger(L, n);
        }

        public static void lua_pushint64(IntPtr L, long n)
        {
            lua_pushinteger(L, n);
        }

        /// <summary>Lua 5.4 integers are signed 64-bit; values past long.MaxValue wrap, as in C.</summary>
        public static void lua_pushuint64(IntPtr L, ulong n)
        {
            lua_pushinteger(L, unchecked((long)n));
        }

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_pushboolean")]
        static extern void lua_pushboolean_raw(IntPtr L, int b);

        public static void lua_pushboolean(IntPtr L, bool b)
        {
            lua_pushboolean_raw(L, b ? 1 : 0);
        }

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr lua_pushlstring(IntPtr L, byte[] s, UIntPtr len);

        public static void lua_pushstring(IntPtr L, string s)
        {
            if (s == null)
            {
                lua_pushnil(L);
                return;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(s);
            lua_pushlstring(L, bytes, (UIntPtr)bytes.Length);
        }

        /// <summary>The bytes as a Lua string (nil for null), as the generated bridges hand byte arrays to scripts.</summary>
        public static void lua_pushstring(IntPtr L, byte[] bytes)
        {
            if (bytes == null)
            {
                lua_pushnil(L);
                return;
            }
            lua_pushlstring(L, bytes, (UIntPtr)bytes.Length);
        }

        public static void lua_pushbytes(IntPtr L, byte[] bytes)
        {
            lua_pushlstring(L, bytes, (UIntPtr)bytes.Length);
        }

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushlightuserdata(IntPtr L, IntPtr p);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushcclosure(IntPtr L, IntPtr fn, int n);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_createtable(IntPtr L, int narr, int nrec);

        public static void lua_newtable(IntPtr L)
        {
            lua_createtable(L, 0, 0);
        }

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr lua_newuserdatauv(IntPtr L, UIntPtr size, int nuvalue);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_getmetatable(IntPtr L, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_setmetatable(IntPtr L, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_rawget(IntPtr L, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_rawset(IntPtr L, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_rawgeti(IntPtr L, int idx, long n);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_rawseti(IntPtr L, int idx, long n);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_next(IntPtr L, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr lua_setupvalue(IntPtr L, int funcindex, int n);

        /// <summary>Reads a field without metamethods: t[k] with t at idx.</summary>
        public static void xlua_rawgetfield(IntPtr L, int idx, string k)
        {
            idx = lua_absindex(L, idx);
            lua_pushstring(L, k);
            lua_rawget(L, idx);
        }

        /// <summary>Sets t[k] to the value on top (popped) without metamethods.</summary>
        public static void xlua_rawsetfield(IntPtr L, int idx, string k)
        {
            idx = lua_absindex(L, idx);
            lua_pushstring(L, k);
            lua_insert(L, -2);
            lua_rawset(L, idx);
        }

        /// <summary>
        /// Reads _G[name] raw, skipping any __index on the globals table, and returns nothing,
        /// unlike XLua's native xlua_getglobal, which reads through metamethods in protected mode
        /// and returns the call status.
        /// </summary>
        public static void xlua_getglobal(IntPtr L, string name)
        {
            lua_rawgeti(L, LUA_REGISTRYINDEX, 2); // LUA_RIDX_GLOBALS
            xlua_rawgetfield(L, -1, name);
            lua_remove(L, -2);
        }

        /// <summary>
        /// Pops the value on top into _G[name] raw, skipping any __newindex, and returns nothing,
        /// unlike XLua's native xlua_setglobal, which sets through metamethods in protected mode
        /// and returns the call status.
        /// </summary>
        public static void xlua_setglobal(IntPtr L, string name)
        {
            lua_rawgeti(L, LUA_REGISTRYINDEX, 2);
            lua_insert(L, -2);
            xlua_rawsetfield(L, -2, name);
            lua_pop(L, 1);
        }

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_pcallk(IntPtr L, int nargs, int nresults, int errfunc, IntPtr ctx, IntPtr k);

        public static int lua_pcall(IntPtr L, int nArgs, int nResults, int errfunc)
        {
            return lua_pcallk(L, nArgs, nResults, errfunc, IntPtr.Zero, IntPtr.Zero);
        }

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int luaL_loadbufferx(IntPtr L, byte[] buff, UIntPtr size, string name, string mode);

        public static int xluaL_loadbuffer(IntPtr L, byte[] buff, string name)
        {
            return luaL_loadbufferx(L, buff, (UIntPtr)buff.Length, name, null);
        }

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int luaL_ref(IntPtr L, int t);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void luaL_unref(IntPtr L, int t, int reference);

        /// <summary>Pops the value on top and keeps it in the registry; the reference is for lua_getref.</summary>
        public static int luaL_ref(IntPtr L)
        {
            return luaL_ref(L, LUA_REGISTRYINDEX);
        }

        public static void lua_getref(IntPtr L, int reference)
        {
            lua_rawgeti(L, LUA_REGISTRYINDEX, reference);
        }

        public static void lua_unref(IntPtr L, int reference)
        {
            luaL_unref(L, LUA_REGISTRYINDEX, reference);
        }

        /// <summary>Pushes the error handler kept under reference and returns its stack index.</summary>
        public static int load_error_func(IntPtr L, int reference)
        {
            lua_rawgeti(L, LUA_REGISTRYINDEX, reference);
            return lua_gettop(L);
        }

        public static bool xlua_is_eq_str(IntPtr L, int idx, string str)
        {
            if (lua_type(L, idx) != LuaTypes.LUA_TSTRING)
                return false;
            return lua_tostring(L, idx) == str;
        }

        public static int lua_upvalueindex(int i)
        {
            return LUA_REGISTRYINDEX - i;
        }

        /// <summary>
        /// Reports an error from a C# function: the function returns this value, and the Lua wrapper
        /// around it raises the message (with the caller's position) as a Lua error.
        /// </summary>
        public static int luaL_error(IntPtr L, string message)
        {
            lua_pushlightuserdata(L, ErrorMarker);
            lua_pushstring(L, message);
            return 2;
        }
    }
}
