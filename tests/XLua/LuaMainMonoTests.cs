/*
 * Runs LuaMainMono the way the game does, with a minimal _AALMonoMain present so the loaders'
 * coroutines have a main behaviour to run on. LuaInit loads the scripts and reports through its
 * callback, after which the only Lua log line is Launch. A reload logs Teardown and then Launch
 * again, and Application.Quit logs Teardown and leaves LuaEnv null. Log lines are captured through
 * Application.logMessageReceived and matched by their "lua:" prefix. The handler is removed in
 * finally, so a failing assert cannot leave it attached.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using Xunit;

/// <summary>The Lua job as the game runs it: LuaMainMono loads the scripts bundle, Launch, reload, quit.</summary>
public class LuaMainMonoTests
{
    // The framework's main behaviour runs the loaders' coroutines; the game's is WCGMainCameraMono.
    class MonoMain : _AALMonoMain
    {
        /// <summary>
        /// Every hook is empty; the object only has to exist for the loaders.
        /// </summary>
        public override void onClientScreenOnSize(int _newWidth, int _newHeight) { }
        protected override void _onStart() { }
        protected override void _onPreGuiUpdate() { }
        protected override void _onUpdate() { }
        protected override void _onALGUICatchMouse() { }
        protected override void _dealMouseActionWhenALGUIDidNotCatchMouse() { }
    }

    [Fact]
    public void LuaInitLaunchesMainReloadAndQuitTearDown()
    {
        EngineHost.Reset();
        List<string> logs = new List<string>();
        Application.LogCallback onLog = (condition, stackTrace, type) => logs.Add(condition);
        Application.logMessageReceived += onLog;
        try
        {
            new GameObject("main").AddComponent<MonoMain>();
            LuaMainMono lua = new GameObject("lua").AddComponent<LuaMainMono>();
            EngineHost.RunFrame();
            bool loaded = false;
            lua.LuaInit(() => loaded = true);
            // Loading gets at most five frames, and the loop stops as soon as the callback has
            // fired.
            for (int i = 0; i < 5 && !loaded; i++)
                EngineHost.RunFrame();
            Assert.True(loaded);
            Assert.Equal(new[] { "lua: Launch" }, logs.FindAll(l => l.StartsWith("lua:")));
            // Scripts reach the env's owner through its wrap.
            object[] r = lua.LuaEnv.DoString("local main = CS.LuaMainMono.Instance return CS.LuaMainMono.IsValid(), main.LuaEnv, main:LoadLua('main')");
            Assert.Equal(true, r[0]);
            Assert.Same(lua.LuaEnv, r[1]);
            Assert.Contains("function Launch()", (string)r[2]);

            lua.LuaReload();
            // Five frames give the reload time to tear down and launch again before the log is
            // read.
            for (int i = 0; i < 5; i++)
                EngineHost.RunFrame();
            Assert.Equal(new[] { "lua: Launch", "lua: Teardown", "lua: Launch" }, logs.FindAll(l => l.StartsWith("lua:")));

            Application.Quit();
            Assert.Equal("lua: Teardown", logs.FindLast(l => l.StartsWith("lua:")));
            Assert.Null(lua.LuaEnv);
        }
        finally
        {
            Application.logMessageReceived -= onLog;
        }
    }
}
