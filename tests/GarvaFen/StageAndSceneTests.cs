/*
 * Drives scene and stage switching through test subclasses whose enter, quit and inited hooks all
 * write to one shared log. A normal scene entered on a layer quits the scene currently on that
 * layer, while addition scenes on the same layer stay entered. Entering a stage quits the current
 * stage, and an init delegate registered after a stage has been inited runs at once.
 */
using System.Collections.Generic;
using GarvaFen;
using Xunit;

public class StageAndSceneTests
{
    /// <summary>
    /// Static so that the nested scene and stage classes can all write to it; each test clears it
    /// before it starts.
    /// </summary>
    static readonly List<string> s_log = new List<string>();

    // The game's _AWCGBasicUIScene and _AWCGBasicAdditionUIScene play these parts, on layer 1.
    class UIScene : _AALBasicScene
    {
        readonly string _name;
        public UIScene(string _n) : base(1) { _name = _n; }
        protected override void _onEnterScene() { s_log.Add("enter " + _name); }
        protected override void _onQuitScene() { s_log.Add("quit " + _name); }
        protected override void _onSceneInited() { s_log.Add("inited " + _name); }
    }

    class AddScene : _AALBasicAdditionScene
    {
        readonly string _name;
        public AddScene(string _n) : base(1) { _name = _n; }
        protected override void _onEnterScene() { s_log.Add("enter " + _name); }
        protected override void _onQuitScene() { s_log.Add("quit " + _name); }
        protected override void _onSceneInited() { }
    }

    class Stage : _AALBasicGameStage
    {
        readonly string _name;
        public Stage(string _n) { _name = _n; }
        /// <summary>
        /// Marking the stage inited as soon as it is entered is what makes a delegate registered
        /// later run immediately.
        /// </summary>
        protected override void _onEnterStage() { s_log.Add("enter " + _name); setStageInited(); }
        protected override void _onQuitStage() { s_log.Add("quit " + _name); }
    }

    [Fact]
    public void SceneReplacesTheCurrentOneOfItsLayerWhileAdditionScenesStack()
    {
        s_log.Clear();
        var login = new UIScene("login");
        var main = new UIScene("main");
        var version = new AddScene("version");
        var loading = new AddScene("loading");

        login.enterScene();
        version.enterScene();
        loading.enterScene();
        // Registered before setSceneInited, so the delegate runs right after the inited hook, as
        // the expected log shows.
        login.regInitDelegate(() => s_log.Add("login ready"));
        login.setSceneInited();
        main.enterScene();

        Assert.Same(main, ALSceneCore.instance.getCurScene(EALSceneLayer.NORMAL));
        Assert.True(version.isEntered && loading.isEntered);
        Assert.False(login.isEntered);
        Assert.Equal(new[] { "enter login", "enter version", "enter loading", "inited login", "login ready", "quit login", "enter main" }, s_log);

        // Quitting layer 1, the layer every scene here uses, leaves no current scene on it; the
        // addition scenes are quit by hand because switching scenes never quit them.
        ALSceneCore.instance.quitCurScene(1);
        Assert.Null(ALSceneCore.instance.getCurScene(1));
        version.quitScene();
        loading.quitScene();
    }

    [Fact]
    public void EnteringAStageQuitsTheOldOneAndLateInitDelegatesRunAtOnce()
    {
        s_log.Clear();
        var login = new Stage("login stage");
        var battle = new Stage("battle stage");

        login.enterStage();
        bool ready = false;
        login.regInitDelegate(() => ready = true);
        battle.enterStage();

        Assert.True(ready);
        Assert.Same(battle, ALGameStageCore.instance.curGameStage);
        Assert.False(login.isEntered);
        Assert.Equal(new[] { "enter login stage", "quit login stage", "enter battle stage" }, s_log);
    }
}
