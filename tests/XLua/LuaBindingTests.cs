/*
 * Exercises xLua in both directions, each test inside its own LuaEnv disposed by using. The first
 * test has Lua create, rename, deactivate and destroy a GameObject, read enum values and drive a
 * LuaBasicUIMono. It then checks DoString's returned values and the errors for a bad enum string,
 * bad arguments, and a C# exception caught by pcall. The second test calls a Lua function from C#,
 * both through a DelegateBridge session and through a cached delegate, and shows a Lua error
 * surfacing as LuaException. The third installs and removes a constructor hotfix.
 */
using System;
using UnityEngine;
using Xunit;
using XLua;

/// <summary>Lua to C# through the generated wraps and reflection, C# to Lua through DelegateBridge, hotfix bridges.</summary>
public class LuaBindingTests
{
    [Fact]
    public void LuaReadsSetsAndCallsCSharp()
    {
        EngineHost.Reset();
        using (LuaEnv env = new LuaEnv())
        {
            // DoString returns the Lua results in order as an object array; r[0] to r[7] follow
            // the return list.
            object[] r = env.DoString(@"
                local T = CS.XLua.LuaTypes
                local go = CS.UnityEngine.GameObject('first')
                go.name = 'renamed'
                go:SetActive(false)
                local alive = not go:IsNull()
                CS.UnityEngine.Object.DestroyImmediate(go)
                return T.LUA_TSTRING, T.__CastFrom('LUA_TTABLE') == T.LUA_TTABLE, T.__CastFrom(6), go.name, go.activeSelf, go, alive, go:IsNull()");
            Assert.Equal(LuaTypes.LUA_TSTRING, r[0]);
            Assert.Equal(true, r[1]);
            Assert.Equal(LuaTypes.LUA_TFUNCTION, r[2]);
            Assert.Equal("renamed", r[3]);
            Assert.Equal(false, r[4]);
            Assert.Equal("renamed", ((GameObject)r[5]).name);
            // UnityEngineObjectExtention.IsNull: a destroyed object is null to C# though Lua still holds it.
            Assert.Equal(true, r[6]);
            Assert.Equal(true, r[7]);

            // LuaBasicUIMono through its wrap: a field set and read back, a method called.
            r = env.DoString(@"
                local go = CS.UnityEngine.GameObject('view')
                go:SetActive(false)
                local view = go:AddComponent(typeof(CS.SLGGame.Lua.LuaBasicUIMono))
                view.luaFilePath = 'ui.view'
                view:LuaQuit()
                return view.luaFilePath, view.LuaUIView, view");
            Assert.Equal("ui.view", r[0]);
            Assert.Null(r[1]);
            Assert.Equal("ui.view", ((SLGGame.Lua.LuaBasicUIMono)r[2]).luaFilePath);

            // __CastFrom throws on a string that names no LuaTypes member.
            LuaException e = Assert.Throws<LuaException>(() => env.DoString("CS.XLua.LuaTypes.__CastFrom('number')"));
            Assert.Contains("invalid string for XLua.LuaTypes", e.Message);
            // A Lua string where SetActive takes a bool matches no overload, which raises the
            // invalid-arguments error.
            e = Assert.Throws<LuaException>(() => env.DoString("CS.UnityEngine.GameObject('x'):SetActive('yes')"));
            Assert.Contains("invalid arguments", e.Message);
            // A C# exception comes back to Lua as an error that pcall catches, and the state stays usable.
            r = env.DoString("return pcall(CS.System.Int32.Parse, 'x'), 1 + 1");
            Assert.Equal(false, r[0]);
            // Lua integers come back as long, so 1 + 1 arrives as 2L.
            Assert.Equal(2L, r[1]);
        }
    }

    [Fact]
    public void CSharpCallsLuaThroughDelegateBridge()
    {
        using (LuaEnv env = new LuaEnv())
        {
            env.DoString("function add(a, b) return a + b end function fail() error('boom') end");
            DelegateBridge bridge = env.Global.Get<DelegateBridge>("add");
            // A bridge call is a session: start it, push each argument, Invoke with the result
            // count, then end it and read the result, so 2 + 3 gives 5.
            bridge.InvokeSessionStart();
            bridge.InParam(2);
            bridge.InParam(3);
            bridge.Invoke(1);
            Assert.Equal(5, bridge.InvokeSessionEndWithResult<int>());

            Func<int, int, int> add = env.Global.Get<Func<int, int, int>>("add");
            Assert.Equal(9, add(4, 5));
            // Getting the same function as the same delegate type again returns the cached
            // delegate instance.
            Assert.Same(add, env.Global.Get<Func<int, int, int>>("add"));

            Action fail = env.Global.Get<Action>("fail");
            LuaException e = Assert.Throws<LuaException>(() => fail());
            Assert.Contains("boom", e.Message);
            // The state survives the error: add still runs, and 3 + 4 comes back as 7L.
            Assert.Equal(7L, env.DoString("return add(3, 4)")[0]);
        }
    }

    [Fact]
    public void HotfixBridgeSetFromLuaRunsInstead()
    {
        using (LuaEnv env = new LuaEnv())
        {
            // The hotfix replaces the constructor with a Lua function that stores the new object
            // in a global. Setting it to nil restores the C# constructor, so the global stays nil,
            // and naming a member that does not exist raises LuaException.
            env.DoString("xlua.hotfix(CS.SLGGame.GUIMonoBlankMask, '.ctor', function(self) constructed = self end)");
            SLGGame.GUIMonoBlankMask mask = new SLGGame.GUIMonoBlankMask();
            Assert.Same(mask, env.Global.Get<object>("constructed"));

            env.DoString("constructed = nil xlua.hotfix(CS.SLGGame.GUIMonoBlankMask, '.ctor', nil)");
            new SLGGame.GUIMonoBlankMask();
            Assert.Null(env.Global.Get<object>("constructed"));
            Assert.Throws<LuaException>(() => env.DoString("xlua.hotfix(CS.SLGGame.GUIMonoBlankMask, 'nothing', function() end)"));
        }
    }
}
