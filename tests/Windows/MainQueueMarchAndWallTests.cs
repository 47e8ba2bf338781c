// The main window's queue lists a march and the wall's repair, as a player sees them after a new player's login on
// the city. The march: the first team sent from the main window's world map button against the monster beside the
// city, slowly (a cell each 100 s, so its time reads in minutes); the wall: damaged by 600 as a fight on the city
// damages it (the stand-in's damageWall), recovering 1 a second. Each row reads words and its time; its speed-up
// opens its window (the march speed-up items; the wall's speed-up), whose item used shortens the row's time.
using System;
using System.Linq;
using GameServerStandIn;
using GarvaFen;
using SLGGame;
using SLGGame.RefData;
using Tests.City;
using UnityEngine;
using Xunit;

public class MainQueueMarchAndWallTests : CityStage
{
    public MainQueueMarchAndWallTests() : base("queuelord", h =>
    {
        lock (h.world)
        {
            h.gameServer.marchSpeed = 10;
            // a march speed-up and a wall repair speed-up
            h.gameServer.startingItems = new[] { new[] { 29, 1 }, new[] { 101, 1 } };
        }
    }) { }

    public override void Dispose()
    {
        foreach (_AALUGUIBasicWnd w in new _AALUGUIBasicWnd[] { GUIWndItemUse.instance, SLGBasicUIWnd<GuiWndSpeedUp, GuiMonoSpeedUp>.instance,
            GUIWndTeamExpedition.instance, GUIWndWorldMapSelect.instance, SLGBasicUIWnd<GUIWndMarchInformation, GUIMonoMarchInformation>.instance })
        {
            if (w.isShow)
                w.hideWnd();
            w.discard();
        }
        base.Dispose();
        // what the march set
        HeroModule.BizHero.InitServerHero(new System.Collections.Generic.List<GC2GS.GC2GS_ActorInfo>());
        foreach (Type t in new[] { typeof(Singleton<BattleTeamMgr>), typeof(Singleton<MarchingPathCacheMgr>), typeof(Singleton<WorldMapCityMgr>), typeof(Singleton<PlayerInvadeMgr>),
            typeof(Singleton<ItemMgr>), typeof(Singleton<CurrencyMgr>), typeof(Singleton<WCGInputListener>), typeof(Singleton<WorldMapCameraControl>) })
            StartChainTests._fresh(t);
    }

    /// <summary>The main window's queue shown, and its row titled _title once it shows.</summary>
    private static GuiMonoQueueItem _row(string _title)
    {
        GUIMonoMain _main = GUIWndMain.instance.wnd;
        if (!_main.queueRootGo.activeSelf)
            WindowTestKit.Press(_main.queueBtn);
        GuiMonoQueueItem _found = null;
        Until(() => (_found = _main.queueItemList.FirstOrDefault(r => r.gameObject.activeInHierarchy && r.typeTxt.text == _title)) != null);
        return _found;
    }

    [Fact]
    public void AMarchShowsInTheQueueWithItsTimeAndItsSpeedUpSpendsAMarchSpeedUp()
    {
        // the world map: the monster beside the city, attacked by the first team
        WindowTestKit.Press(GUIWndMain.instance.wnd.btnWorldMapBtn);
        Until(() => WorldMapMgr.instance.isInit && WorldMapResource.instance.MonsterDic.Count > 0);
        Vector2 monster;
        lock (host.world) monster = CharacterMgr.instance.Pos + host.gameServer.monsterOffset;
        WorldMapMgr.instance.SelectCoordinate(monster);
        Until(() => GUIWndWorldMapSelect.instance.isShow);
        WindowTestKit.Press(GUIWndWorldMapSelect.instance.wnd.btnAttackMob);
        Until(() => GUIWndTeamExpedition.instance.isShow);
        BattleTeamInfo team = BattleTeamMgr.instance.GetBattleTeamInfo(0);
        Until(() => team.GetBattleTeamHeroCount() > 0 && team.SearchHeroHasSoldier() && team.IsMarchingFree());
        WindowTestKit.Press(GUIWndTeamExpedition.instance.wnd.btnBattle);

        // its row: marching to the monster, 283 s (2.83 cells at 0.01 a second) shown to the minute
        GuiMonoQueueItem row = _row("Marching");
        Assert.Equal(SLGLanguageSqlite.instance.getLanguage("Reconnaissaning2", monster.x, monster.y), row.contentTxt.text);
        Assert.Equal("00:04", row.timeTxt.text);
        Assert.InRange(row.progressSld.value, 0f, 0.1f);

        // its speed-up: the march speed-up items; the one held used, the rest of the way twice as fast
        WindowTestKit.Press(row.speedBtn);
        Until(() => GUIWndItemUse.instance.isShow);
        GUIMonoItemUseItem use = null;
        Until(() => (use = GUIWndItemUse.instance.wnd.GetComponentsInChildren<GUIMonoItemUseItem>().FirstOrDefault(r => r.gameObject.activeInHierarchy && r.btnUse.activeSelf)) != null);
        WindowTestKit.Press(use.btnUse);
        Until(() => ItemMgr.instance.GetItemCount(29) == 0 && BattleTeamMgr.instance.GetMyMarchInfo(0).SeverMarchInfo.getAcceleCount() == 1);
        Until(() => row.timeTxt.text == "00:02");
        Assert.Equal("Marching", row.typeTxt.text);
    }

    [Fact]
    public void TheWallsRepairShowsInTheQueueWithItsTimeAndItsSpeedUpOpensTheWallsSpeedUp()
    {
        WallBuidlingModel wall = (WallBuidlingModel)Building(EnumBuildingType.CityWall);
        lock (host.world) host.gameServer.damageWall(lord, 600);

        // its row: the wall repairing, 600 s shown to the minute
        GuiMonoQueueItem row = _row("Repairing");
        Assert.Equal("City Wall", row.contentTxt.text);
        Until(() => row.timeTxt.text == "00:09" || row.timeTxt.text == "00:10");
        Assert.True(wall.IsRecover);

        // its speed-up: the wall's speed-up window, whose item gives 5 minutes' recovery
        WindowTestKit.Press(row.speedBtn);
        GuiWndSpeedUp speed = SLGBasicUIWnd<GuiWndSpeedUp, GuiMonoSpeedUp>.instance;
        Until(() => speed.isShow);
        WindowTestKit.Press(WindowTestKit.ShownCopies(speed.wnd.listGird.itemTemplate).Select(r => r.doneBtn).First(b => b.activeSelf));
        Until(() => wall.CurrentDurable >= 700);
        Until(() => row.timeTxt.text == "00:04" || row.timeTxt.text == "00:05");
        Assert.Equal("Repairing", row.typeTxt.text);
    }
}
