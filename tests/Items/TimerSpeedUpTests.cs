// The timers' speed-ups (023_001–003) of the barracks' recruit and the hospital's cure, as a player does, on
// the stand-in's recruit and cure of ten minutes a soldier: the barracks' recruit of two soldiers is sped up
// from its window's speed-up button with a speed-up item (five minutes off), then with the window's diamonds
// (a diamond a minute of the fifteen left) and the soldiers come. The hospital's cure of a wounded soldier is sped up with diamonds and it is cured.
// The forge's speed-up (the treasure window's accelerate button, shown while the forge is beyond the free time):
// the test's own ArtifactUpDoc forges the artifact 4301 in twenty minutes, picked in the forge's select window (as
// CityForgeTests does); an item and the diamonds end it.
using System.IO;
using System.Linq;
using Google.FlatBuffers;
using GameServerStandIn;
using SLGGame;
using SLGGame.RefData;
using Tests.City;
using UnityEngine;
using Xunit;

public class TimerSpeedUpTests : CityStage
{
    public TimerSpeedUpTests() : base("speedylord", h =>
    {
        lock (h.world)
        {
            Account a = h.world.createAccount("speedylord", "pw");
            h.gameServer.startingBuildings = h.gameServer.startingBuildings.Concat(new[] { new[] { 7, 1, 1, 0, 0 }, new[] { 5, 1, 1, 2, 0 }, new[] { 16, 1, 1, 4, 0 } }).ToArray();
            h.gameServer.startingItems = new[] { new[] { 101, 1 } };
            h.gameServer.recruitSecPerSoldier = h.gameServer.cureSecPerSoldier = 600;
            h.gameServer.woundSoldiers(a, 9102, 1);
        }
    }) { }

    public override void Dispose()
    {
        SLGBasicUIWnd<GuiWndSpeedUp, GuiMonoSpeedUp>.instance.discard();
        SLGBasicUIWnd<GuiWndSoliderManage, GuiMonoSoliderManage>.instance.discard();
        SLGBasicUIWnd<GUIWndBarracks, GUIMonoBarracks>.instance.discard();
        GUIWndHospital.instance.discard();
        GUIWndBuildingTreasure.instance.discard();
        SLGBasicUIWnd<GUIWndBuildingTreasureForgeSelect, GUIMonoBuildingTreasureForgeSelect>.instance.discard();
        GUIWndBuildingTreasureForge.instance.discard();
        base.Dispose();
        RefDataFiles.Restore("ArtifactUpDoc.bytes");
        PlayerPrefs.DeleteKey("TreasureTogSelect");
    }

    /// <summary>The shown speed-up window's first row whose button is shown.</summary>
    static GameObject SpeedUpRow(System.Func<GuiMonoSpeedUpItem, GameObject> _button)
    {
        GuiWndSpeedUp speed = SLGBasicUIWnd<GuiWndSpeedUp, GuiMonoSpeedUp>.instance;
        Until(() => speed.isShow);
        return WindowTestKit.ShownCopies(speed.wnd.listGird.itemTemplate).Select(_button).First(b => b.activeSelf);
    }

    static int Ready() { return ((ArmyBuildingModel)Building(EnumBuildingType.Barracks)).GetCanUseArmyModel(9102).soliderNum; }

    [Fact]
    public void TheRecruitAndTheCureAreSpedUpFromTheirWindows()
    {
        ArmyBuildingModel barracks = (ArmyBuildingModel)Building(EnumBuildingType.Barracks);
        GuiWndSoliderManage manage = SLGBasicUIWnd<GuiWndSoliderManage, GuiMonoSoliderManage>.instance;
        WindowTestKit.Press(TapBuilding(EnumBuildingType.Barracks).recruitBtn);
        Until(() => manage.isShow);
        WindowTestKit.Press(manage.wnd.subBarrack.barrackGroupItemList[0].soliderItem[0].goBtn);
        GUIMonoBarracks wnd = SLGBasicUIWnd<GUIWndBarracks, GUIMonoBarracks>.instance.wnd;
        Until(() => SLGBasicUIWnd<GUIWndBarracks, GUIMonoBarracks>.instance.isShow);
        int had = Ready();
        wnd.readyManageInfo.inputField.text = "2";
        wnd.readyManageInfo.inputField.onEndEdit.Invoke("2");
        WindowTestKit.Press(wnd.readyManageInfo.doneBtn);
        Until(() => wnd.managingInfo.parentGo.activeSelf && barracks.ManageTime > 1100);

        // the item takes its five minutes off the twenty, the diamonds the fifteen left
        WindowTestKit.Press(wnd.managingInfo.speedBtn);
        WindowTestKit.Press(SpeedUpRow(r => r.doneBtn));
        Until(() => barracks.ManageTime < 901);
        Assert.True(barracks.ManageTime > 800 && SLGBasicUIWnd<GuiWndSpeedUp, GuiMonoSpeedUp>.instance.isShow);
        lock (host.world) Assert.False(host.gameServer.itemsOf(lord).ContainsKey(101));
        WindowTestKit.Press(SpeedUpRow(r => r.diamondSpeedBtn));
        Until(() => Ready() == had + 2 && !SLGBasicUIWnd<GuiWndSpeedUp, GuiMonoSpeedUp>.instance.isShow);
        Assert.True(wnd.readyManageInfo.parentGo.activeSelf);
        lock (host.world) Assert.Equal(100 - 15, lord.diamondFree);

        // the hospital's cure of ten minutes, finished with ten diamonds
        ArmyBuildingModel hospital = (ArmyBuildingModel)Building(EnumBuildingType.Hospital);
        WindowTestKit.Press(TapBuilding(EnumBuildingType.Hospital).cureBtn);
        GUIMonoHospital cure = GUIWndHospital.instance.wnd;
        Until(() => GUIWndHospital.instance.isShow);
        WindowTestKit.Press(cure.readyManageFunction.doneBtn);
        Until(() => cure.managingInfo.parentGo.activeSelf && hospital.ManageTime > 500);
        WindowTestKit.Press(cure.managingFunction.speedBtn);
        WindowTestKit.Press(SpeedUpRow(r => r.diamondSpeedBtn));
        Until(() => Ready() == had + 3 && hospital.ManageTime == 0);
        lock (host.world) Assert.Equal(100 - 25, lord.diamondFree);
    }

    [Fact]
    public void TheForgeIsSpedUpFromTheTreasureWindow()
    {
        // a forge of twenty minutes (beyond the free time), begun from the forge's select window
        FlatBufferBuilder b = new FlatBufferBuilder(128);
        Offset<ArtifactUpDoc> row = ArtifactUpDoc.CreateArtifactUpDoc(b, id: 4301, costTime: 1200);
        ArtifactUpDocRefData.FinishArtifactUpDocRefDataBuffer(b, ArtifactUpDocRefData.CreateArtifactUpDocRefData(b, ArtifactUpDocRefData.CreateArtifactUpDocsVector(b, new[] { row })));
        File.WriteAllBytes(Path.Combine(Application.streamingAssetsPath, CLRefDataModule.RefDataFolder, "ArtifactUpDoc.bytes"), b.SizedByteArray());
        RefDataFiles.Forget("ArtifactUpDoc.bytes");
        CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
        WindowTestKit.Press(TapBuilding(EnumBuildingType.Froge).treasureBtn);
        GUIWndBuildingTreasure treasure = GUIWndBuildingTreasure.instance;
        Until(() => treasure.isShow);
        WindowTestKit.Press(treasure.wnd.btnForge);
        GUIWndBuildingTreasureForgeSelect select = SLGBasicUIWnd<GUIWndBuildingTreasureForgeSelect, GUIMonoBuildingTreasureForgeSelect>.instance;
        Until(() => select.isShow);
        WindowTestKit.Press(select.wnd.togList.Single(t => t.quality == EnumQuality.orange).togType.gameObject);
        WindowTestKit.Press(WindowTestKit.ShownCopies(select.wnd.monoGrid.itemTemplate).Single().btnSelect);
        Until(() => select.wnd.goCanForge.activeSelf);
        WindowTestKit.Press(select.wnd.btnForge);
        Until(() => GUIWndBuildingTreasureForge.instance.isShow);
        WindowTestKit.Press(GUIWndBuildingTreasureForge.instance.wnd.btnForge);
        Until(() => Singleton<ItemMgr>.instance.IsArtifactForging());
        // back through the windows' close buttons: the select window's opens the treasure window again
        WindowTestKit.Press(GUIWndBuildingTreasureForge.instance.wnd.btnClose);
        WindowTestKit.Press(select.wnd.btnClose);
        Until(() => treasure.wnd.btnAccelerate.activeInHierarchy);
        WindowTestKit.Press(treasure.wnd.btnAccelerate);
        WindowTestKit.Press(SpeedUpRow(r => r.doneBtn));
        Until(() => Singleton<ItemMgr>.instance.GetArtifactForgingRemainTime() < 901);
        Assert.True(Singleton<ItemMgr>.instance.IsArtifactForging());
        WindowTestKit.Press(SpeedUpRow(r => r.diamondSpeedBtn));
        Until(() => !Singleton<ItemMgr>.instance.IsArtifactForging() && !SLGBasicUIWnd<GuiWndSpeedUp, GuiMonoSpeedUp>.instance.isShow);
        Assert.False(treasure.wnd.goTreasureForging.activeSelf);
        lock (host.world) Assert.Equal(100 - 15, lord.diamondFree);
    }
}
