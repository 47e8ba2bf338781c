using System.IO;
using GarvaFen;
using SLGGame.Lua;
using UnityEngine;
using Xunit;

/// <summary>A window whose behaviour is a Lua script: LuaBasicWnd loads it in its own table, runs its hooks, and tears it down when Lua quits.</summary>
public class LuaBasicWndTests
{
    const string Script = @"
        function monoAssetPath() return 'ui/ui_game' end
        function monoObjName() return 'Win_LuaTest' end
        function Awake() owner = self.UIName end
        function onShowWnd() shown = (shown or 0) + 1 end
        function onDiscard() CS.UnityEngine.Debug.Log('lua: wnd discard ' .. shown) end";

    [Fact]
    public void ScriptDrivesTheWindowUntilLuaQuits()
    {
        EngineHost.Reset();
        // The window's script sits in the scripts bundle beside main.lua, as the game ships it.
        string file = Path.Combine(Application.streamingAssetsPath, "internal/refdata/luascripts.unity3d/testwnd.lua");
        File.WriteAllText(file, Script);
        // A scripts bundle that an earlier test left loaded is let go, so that the one read here lists the new file.
        SLGGame.SLGGameResModule.instance.GetLoadedAssetBundle("internal/refdata/luascripts.unity3d")?.discard();
        string discarded = null;
        Application.LogCallback onLog = (condition, stackTrace, type) => { if (condition.StartsWith("lua: wnd")) discarded = condition; };
        Application.logMessageReceived += onLog;
        try
        {
            new GameObject("main").AddComponent<TestMainMono>();
            LuaMainMono lua = new GameObject("lua").AddComponent<LuaMainMono>();
            EngineHost.RunFrame();
            bool loaded = false;
            lua.LuaInit(() => loaded = true);
            for (int i = 0; i < 5 && !loaded; i++)
                EngineHost.RunFrame();
            Assert.True(loaded);

            LuaBasicWnd wnd = LuaBasicWnd.GetWnd("LuaTest", "ui.testwnd", EALUIWndLayer.NORMAL);
            Assert.Same(wnd, LuaBasicWnd.GetWnd("LuaTest", "other", EALUIWndLayer.TOP));
            wnd.showWnd();
            Assert.True(wnd.isShow);
            Assert.IsType<LuaBasicUIMono>(wnd.wnd);
            Assert.StartsWith("Win_LuaTest", wnd.wnd.gameObject.name);
            // Definitions stay in the window's table; globals are still visible through it.
            Assert.Equal("LuaTest", wnd.LuaUIController.Get<string>("owner"));
            Assert.Equal(1, wnd.LuaUIController.Get<int>("shown"));
            Assert.Null(lua.LuaEnv.Global.Get<object>("onShowWnd"));
            Assert.NotNull(wnd.LuaUIController.Get<object>("Launch"));

            Application.Quit();
            Assert.Equal("lua: wnd discard 1", discarded);
            Assert.Null(wnd.LuaUIController);
        }
        finally
        {
            Application.logMessageReceived -= onLog;
            File.Delete(file);
        }
    }
}
