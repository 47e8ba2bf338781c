// The activity lists and a points activity, on the city (the points come from a building's upgrade): the activity
// button lists the five activities that are not daily, the daily button the daily one, whose row opens its points;
// the infernal challenge's row opens its points, which the castle's upgrade from its menu raises past its first tier
// (its reward given), and its rank rewards. Each challenge's rule button shows its rule lines. Economics researched
// at once in the institute raises the single challenge's points; its open points show none of the castle upgrade's
// infernal points.
using System.Linq;
using GameServerStandIn;
using SLGGame;
using SLGGame.RefData;
using Tests.City;
using UnityEngine;
using Xunit;

public class ActivityPointsTests : CityStage
{
    public ActivityPointsTests() : base("activitylord", h =>
    {
        lock (h.world)
        {
            h.world.createAccount("activitylord", "pw").guideInfo = DmConstant.ForceTutorialEndId;
            // the institute at level 1 (the research of the single challenge)
            h.gameServer.startingBuildings = h.gameServer.startingBuildings.Concat(new[] { new[] { 4, 1, 1, 0, 0 } }).ToArray();
        }
    }) { }

    public override void Dispose()
    {
        GUIWndBuildingUpLevel.instance.discard();
        SLGBasicUIWnd<GUIWndScience, GUIMonoScience>.instance.discard();
        GUIWndScienceTreeEconomics.instance.discard();
        SLGBasicUIWnd<GUIWndScienceResearch, GUIMonoScienceResearch>.instance.discard();
        SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.discard();
        GUIWndRule.instance.discard();
        SLGBasicUIWnd<GUIWndActivityLeaderBoard, GUIMonoActivityLeaderBoard>.instance.discard();
        SLGBasicUIWnd<GUIWndActivityDetail, GUIMonoActivityDetail>.instance.discard();
        SLGBasicUIWnd<GUIWndActivityResident, GUIMonoActivityResident>.instance.discard();
        SLGBasicUIWnd<GUIWndActivity, GUIMonoActivity>.instance.discard();
        base.Dispose();
        StartChainTests._fresh(typeof(Singleton<ActivityMgr>));
    }

    [Fact]
    public void TheListsShowTheActivitiesAndTheInfernalChallengesPointsComeFromACastleUpgrade()
    {
        GUIWndMain _main = GUIWndMain.instance;
        Until(() => Singleton<ActivityMgr>.instance.activityDic.Count == 6 && Singleton<ActivityMgr>.instance.infernalRewardId == 1);
        WindowTestKit.Press(_main.wnd.btnActivityDaily);
        GUIWndActivityResident _daily = SLGBasicUIWnd<GUIWndActivityResident, GUIMonoActivityResident>.instance;
        Until(() => _daily.isShow);
        GUIMonoActivityItem _single = Assert.Single(WindowTestKit.ShownCopies(_daily.wnd.monoActivityContainer.itemTemplate));
        Assert.Equal(SLGLanguageSqlite.instance.GetLanguage("ActivityName_Single"), _single.txtActivityName.text);
        // the single challenge's row opens its points
        WindowTestKit.Press(_single.btnActivity);
        GUIWndActivityDetail _detail = SLGBasicUIWnd<GUIWndActivityDetail, GUIMonoActivityDetail>.instance;
        Until(() => _detail.isShow);
        Assert.Equal("0", _detail.wnd.txtCurIntegral.text);
        // its rule button: the single challenge's three rule lines
        WindowTestKit.Press(_detail.wnd.btnRule);
        Until(() => GUIWndRule.instance.isShow);
        Assert.Equal(3, GUIWndRule.instance.wnd.txtContent.text.Split('\n').Length);
        Assert.StartsWith("The Lone Challenge is held every day", GUIWndRule.instance.wnd.txtContent.text);
        GUIWndRule.instance.hideWnd();
        _detail.hideWnd();
        _daily.hideWnd();
        WindowTestKit.Press(_main.wnd.btnActivity);
        Assert.Equal(5, WindowTestKit.ShownCopies(SLGBasicUIWnd<GUIWndActivity, GUIMonoActivity>.instance.wnd.monoActivityContainer.itemTemplate).Count);

        // The infernal challenge: no points yet; opened, it is clicked (its red mark gone for good).
        ActivityTests._open(_main, EnumActivityType.Infernal);
        Until(() => _detail.isShow);
        Assert.Equal("0", _detail.wnd.txtCurIntegral.text);
        Assert.Equal("100", _detail.wnd.txtFirstIntegralStage.text);
        WindowTestKit.Press(_detail.wnd.btnRule);
        Until(() => GUIWndRule.instance.isShow);
        Assert.StartsWith("Upgrade buildings while the Infernal Challenge runs", GUIWndRule.instance.wnd.txtContent.text);
        GUIWndRule.instance.hideWnd();
        // the click reaches the server on its own thread
        Until(() => { lock (host.world) return host.gameServer.activities[lord.uid].clicked.Contains(1); });
        _detail.hideWnd();
        SLGBasicUIWnd<GUIWndActivity, GUIMonoActivity>.instance.hideWnd();

        // The castle to level 2 from its menu (its BuildingUpgrade row's score, 200): past the first tier, whose 500 wood come.
        int _wood = Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Wood);
        WindowTestKit.Press(TapBuilding(EnumBuildingType.Castle).updateBtn);
        Until(() => GUIWndBuildingUpLevel.instance.isShow);
        WindowTestKit.Press(GUIWndBuildingUpLevel.instance.wnd.upgradeReadyFunction.upgradeBtn);
        Until(() => Singleton<ActivityMgr>.instance.infernalIntegral == 200);
        Until(() => Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Wood) == _wood - 200 + 500);
        GUIWndBuildingUpLevel.instance.hideWnd();

        // Its rank rewards: the first place and places 2 to 10.
        ActivityTests._open(_main, EnumActivityType.Infernal);
        Assert.Equal("200", _detail.wnd.txtCurIntegral.text);
        WindowTestKit.Press(_detail.wnd.btnRank);
        GUIWndActivityLeaderBoard _board = SLGBasicUIWnd<GUIWndActivityLeaderBoard, GUIMonoActivityLeaderBoard>.instance;
        Until(() => _board.isShow);
        Assert.Equal(2, _board.wnd.goReward.GetComponentsInChildren<GUIMonoSubActivityLeaderBoardItem>().Length);
    }

    [Fact]
    public void TheSingleChallengesPointsShowNoneOfTheInfernalChallengesPoints()
    {
        GUIWndMain _main = GUIWndMain.instance;
        Until(() => Singleton<ActivityMgr>.instance.activityDic.Count == 6 && Singleton<ActivityMgr>.instance.infernalRewardId == 1);
        WindowTestKit.Press(_main.wnd.btnActivityDaily);
        GUIWndActivityResident _daily = SLGBasicUIWnd<GUIWndActivityResident, GUIMonoActivityResident>.instance;
        Until(() => _daily.isShow);
        WindowTestKit.Press(Assert.Single(WindowTestKit.ShownCopies(_daily.wnd.monoActivityContainer.itemTemplate)).btnActivity);
        GUIWndActivityDetail _detail = SLGBasicUIWnd<GUIWndActivityDetail, GUIMonoActivityDetail>.instance;
        Until(() => _detail.isShow && _detail.wnd.txtCurIntegral.text == "0");
        // the castle's upgrade while it shows: the infernal challenge's points (200) rise, the single's stay
        WindowTestKit.Press(TapBuilding(EnumBuildingType.Castle).updateBtn);
        Until(() => GUIWndBuildingUpLevel.instance.isShow);
        WindowTestKit.Press(GUIWndBuildingUpLevel.instance.wnd.upgradeReadyFunction.upgradeBtn);
        Until(() => Singleton<ActivityMgr>.instance.infernalIntegral == 200);
        Assert.True(_detail.isShow);
        Assert.Equal("0", _detail.wnd.txtCurIntegral.text);
    }

    [Fact]
    public void ResearchingEconomicsRaisesTheSingleChallengesPoints()
    {
        GUIWndMain _main = GUIWndMain.instance;
        Until(() => Singleton<ActivityMgr>.instance.activityDic.Count == 6);
        // economics to level 1 at once (within the free time): its ScienceDoc row's score, 10
        WindowTestKit.Press(TapBuilding(EnumBuildingType.Institute).scienceBtn);
        GUIWndScience _academy = SLGBasicUIWnd<GUIWndScience, GUIMonoScience>.instance;
        Until(() => _academy.isShow);
        WindowTestKit.Press(_academy.wnd.subSciences[0].enterBtn);
        Until(() => GUIWndScienceTreeEconomics.instance.isShow);
        WindowTestKit.Press(GUIWndScienceTreeEconomics.instance.wnd.monoItemlist[0].enterBtn);
        GUIWndScienceResearch _research = SLGBasicUIWnd<GUIWndScienceResearch, GUIMonoScienceResearch>.instance;
        Until(() => _research.isShow);
        WindowTestKit.Press(_research.wnd.readyUpgradeInfo.gradeInstantlyBtn);
        WindowTestKit.Press(SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.wnd.btnConfirm);
        Until(() => Singleton<ScienceModel>.instance.GetScienceItemModelBySciencId(1001).Level == 1);

        WindowTestKit.Press(_main.wnd.btnActivityDaily);
        GUIWndActivityResident _daily = SLGBasicUIWnd<GUIWndActivityResident, GUIMonoActivityResident>.instance;
        Until(() => _daily.isShow);
        WindowTestKit.Press(Assert.Single(WindowTestKit.ShownCopies(_daily.wnd.monoActivityContainer.itemTemplate)).btnActivity);
        GUIWndActivityDetail _detail = SLGBasicUIWnd<GUIWndActivityDetail, GUIMonoActivityDetail>.instance;
        Until(() => _detail.isShow && _detail.wnd.txtCurIntegral.text == "10");
    }
}
