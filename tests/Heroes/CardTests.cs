using System.Collections.Generic;
using System.Linq;
using System.Threading;
using GameServerStandIn;
using SLGGame;
using SLGGame.RefData;
using Xunit;

/// <summary>
/// The heroes' cards and shards: a new player's archer shards (General's initial items) merge in the backpack by their
/// compound button into the archer (006_003); more than one merge's worth through the merge window, for the count chosen
/// (the archer, then its card); the cards a draw shows open their details, whose view button opens the hero's preview; the
/// hero list's manual (open from lord level 5) lists the cards held, each opening its hero's preview; reaching level 5
/// plays the manual's unlock popup once and ungreys its button.
/// </summary>
public class CardTests : HeroTestKit
{
    public override void Dispose()
    {
        SLGBasicUIWnd<GUIWndBackpackView, GUIMonoBackpackView>.instance.discard();
        SLGBasicUIWnd<GUIWndCardDetails, GUIMonoCardDetails>.instance.discard();
        GUIWndHeroInfoPreviewNEW.instance.discard();
        GUIWndItemMerge.instance.discard();
        GUIWndBuildingUpLevel.instance.discard();
        GUIWndPlayerLevelUp.instance.discard();
        SLGBasicUIWnd<GUIWndBtnUnLock, GUIMonoBtnUnLock>.instance.discard();
        base.Dispose();
    }

    [Fact]
    public void AHerosShardsMergeIntoTheHeroInTheBackpack()
    {
        var (_a, _main) = Start("shardlord");
        Assert.False(HeroModule.BizHero.IsHaveHero(9105));
        WindowTestKit.Press(_main.wnd.btnBackpack);
        GUIWndBackpackView _pack = SLGBasicUIWnd<GUIWndBackpackView, GUIMonoBackpackView>.instance;
        // the item tab's items first; the hero tab shows its cards, its shard tab the shards (the main tabs share a group)
        Assert.Equal(ItemTogType.ItemAll, _pack.curItemType);
        _pack.wnd.HeroTog.OnPointerClick(null);
        Assert.False(_pack.wnd.itemTog.isOn);
        Assert.Equal(ItemTogType.HeroCard, _pack.curItemType);
        Assert.Empty(WindowTestKit.ShownCopies(_pack.wnd.backpackGrid.itemTemplate));
        _pack.wnd.HeroCardShardTog.OnPointerClick(null);
        Assert.False(_pack.wnd.HeroCardTog.isOn);
        Assert.Equal(ItemTogType.HeroCardShard, _pack.curItemType);
        List<GUIMonoBackpackItem> _cells = WindowTestKit.ShownCopies(_pack.wnd.backpackGrid.itemTemplate);
        Assert.Single(_cells);
        Assert.Equal("10", _cells[0].number.text);
        Assert.True(_pack.wnd.goCardShardRedIcon.activeSelf);

        WindowTestKit.Press(_cells[0].btnSelect);
        WindowTestKit.Press(_pack.wnd.itemDetails.btnCompound);
        WindowTestKit.RunUntil(() => HeroModule.BizHero.IsHaveHero(9105));
        Assert.Equal(0, ItemMgr.instance.GetItemCount(19105));
        Assert.Empty(WindowTestKit.ShownCopies(_pack.wnd.backpackGrid.itemTemplate));
        lock (host.world)
        {
            Assert.Contains(9105, host.gameServer.heroes[_a.uid].Keys);
            Assert.False(host.gameServer.itemsOf(_a).ContainsKey(19105));
        }
        NoFaults();
    }

    [Fact]
    public void ShardsOfTwoMergesMergeForTheCountTheMergeWindowChooses()
    {
        // a player holding 25 of the archer's shards (the server's items): two merges' worth
        Account _a;
        lock (host.world)
        {
            _a = host.world.createAccount("mergelord", "pw");
            host.gameServer.itemsOf(_a)[19105] = 25;
        }
        GUIWndMain _main = Start("mergelord").main;
        WindowTestKit.Press(_main.wnd.btnBackpack);
        GUIWndBackpackView _pack = SLGBasicUIWnd<GUIWndBackpackView, GUIMonoBackpackView>.instance;
        _pack.wnd.HeroTog.OnPointerClick(null);
        _pack.wnd.HeroCardShardTog.OnPointerClick(null);
        WindowTestKit.Press(WindowTestKit.ShownCopies(_pack.wnd.backpackGrid.itemTemplate).Single().btnSelect);
        WindowTestKit.Press(_pack.wnd.itemDetails.btnCompound);

        // the merge window: one merge chosen, up to two; both merged, the archer and its card
        GUIWndItemMerge _merge = GUIWndItemMerge.instance;
        WindowTestKit.RunUntil(() => _merge.isShow);
        Assert.Equal("1", _merge.wnd.txtCurMergeCount.text);
        Assert.Equal("2", _merge.wnd.txtMaxMergeCount.text);
        WindowTestKit.Press(_merge.wnd.btnAdd);
        WindowTestKit.Press(_merge.wnd.btnMerge);
        WindowTestKit.RunUntil(() => ItemMgr.instance.GetItemCount(9105) == 1);
        Assert.True(HeroModule.BizHero.IsHaveHero(9105));
        Assert.Equal(5, ItemMgr.instance.GetItemCount(19105));
        Assert.False(_merge.isShow);
        lock (host.world)
            Assert.Equal(5, host.gameServer.itemsOf(_a)[19105]);
        NoFaults();
    }

    [Fact]
    public void TheCardsHeldOpenTheirDetailsAndTheManualsPreview()
    {
        // a lord of level 5, past the forced tutorials (which hide the main window's functions)
        lock (host.world)
        {
            Account _lord = host.world.createAccount("manuallord", "pw");
            _lord.level = 5;
            _lord.guideInfo = DmConstant.ForceTutorialEndId;
        }
        GUIWndMain _main = DrawTheArcherAndTenCards("manuallord").main;
        Assert.False(Singleton<TutorialMgr>.instance.hideMainUI);
        string _name = SLGLanguageSqlite.instance.GetLanguage("ActorName_9105");

        // a card the draw shows: its details, their view button the hero's preview
        GUIWndAltarAcquire _acquire = SLGBasicUIWnd<GUIWndAltarAcquire, GUIMonoAltarAcquire>.instance;
        GUIMonoBackpackItem _card = WindowTestKit.ShownCopies(_acquire.wnd.monoGrid.itemTemplate).First();
        WindowTestKit.Press(_card.btnSelect);
        GUIWndCardDetails _details = SLGBasicUIWnd<GUIWndCardDetails, GUIMonoCardDetails>.instance;
        Assert.True(_details.isShow);
        Assert.Equal(HeroModule.BizHero.GetCampTypeDesc(EnumActorCampType.Fantasy), _details.wnd.txtClamp.text);
        WindowTestKit.Press(_details.wnd.btnView);
        Assert.True(GUIWndHeroInfoPreviewNEW.instance.isShow);
        Assert.Contains(_name, GUIWndHeroInfoPreviewNEW.instance.wnd.monoHeroPreview.txtName.text);
        WindowTestKit.Press(GUIWndHeroInfoPreviewNEW.instance.wnd.btnClose);
        WindowTestKit.Press(_acquire.wnd.btnSure);

        // the manual: the cards held, here the archer's, at the heroes' highest level
        WindowTestKit.Press(_main.wnd.btnHeroInfo);
        GUIWndHeroListNew _list = SLGBasicUIWnd<GUIWndHeroListNew, GUIMonoHeroListNew>.instance;
        WindowTestKit.Press(_list.wnd.btnHeroManual);
        List<GUIMonoHeroManualListItem> _manual = WindowTestKit.ShownCopies(_list.wnd.monoHeroManualGrid.itemTemplate);
        Assert.Single(_manual);
        Assert.Contains(_name, _manual[0].monoItem.name.text);
        Assert.Equal("5", _manual[0].txtLevel.text);
        WindowTestKit.Press(_manual[0].btnGo);
        Assert.True(GUIWndHeroInfoPreviewNEW.instance.isShow);
        Assert.Contains(_name, GUIWndHeroInfoPreviewNEW.instance.wnd.monoHeroPreview.txtName.text);
        NoFaults();
    }

    [Fact]
    public void ReachingLevel5PlaysTheManualsUnlockPopupOnceAndUngreysItsButton()
    {
        // a lord of level 4, 30 exp short of 5 (the castle's first upgrade gives 30), past the forced tutorials
        lock (host.world)
        {
            Account _lord = host.world.createAccount("unlocklord", "pw");
            _lord.level = 4;
            _lord.guideInfo = DmConstant.ForceTutorialEndId;
            host.gameServer.growthOf(_lord).exp = 90;
        }
        bool _language = false;
        SLGLanguageSqlite.instance.initDB(() => _language = true);
        WindowTestKit.RunUntil(() => _language);
        GUIWndMain _main = Start("unlocklord").main;
        WindowTestKit.Press(_main.wnd.btnHeroInfo);
        GUIWndHeroListNew _list = SLGBasicUIWnd<GUIWndHeroListNew, GUIMonoHeroListNew>.instance;
        UnityEngine.UI.Image _manual = _list.wnd.btnHeroManual.GetComponent<UnityEngine.UI.Image>();
        Assert.Equal(SLGGameCommonInfo.instance.obj.guiGrayMat, _manual.material);
        WindowTestKit.Press(_list.wnd.btnClose);

        BaseBuildingModel _castle = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Castle);
        GUIWndBuildingUpLevel.instance.OpenWnd(_castle);
        WindowTestKit.RunUntil(() => GUIWndBuildingUpLevel.instance.isShow && GUIWndBuildingUpLevel.instance.wnd != null);
        WindowTestKit.Press(GUIWndBuildingUpLevel.instance.wnd.upgradeReadyFunction.upgradeBtn);
        WindowTestKit.RunUntil(() => _castle.IsUpgrade);
        Thread.Sleep(3000);
        WindowTestKit.RunUntil(() => Singleton<CharacterMgr>.instance.PlayerLevel == 5);

        // the hero list again: the popup names the manual, then the button is ungreyed
        GUIWndBtnUnLock _popup = SLGBasicUIWnd<GUIWndBtnUnLock, GUIMonoBtnUnLock>.instance;
        WindowTestKit.Press(_main.wnd.btnHeroInfo);
        WindowTestKit.RunUntil(() => _popup.isShow);
        Assert.Equal("Hero Manual", _popup.wnd.txtName.text);
        WindowTestKit.RunUntil(() => _manual.material == null && !Singleton<UnlockFunctionMgr>.instance.isUnlocking);
        Assert.False(_popup.isShow);
        // opened once more, it plays no more
        WindowTestKit.Press(_list.wnd.btnClose);
        WindowTestKit.Press(_main.wnd.btnHeroInfo);
        Assert.False(Singleton<UnlockFunctionMgr>.instance.isUnlocking);
        Assert.False(_popup.isShow);
        NoFaults();
    }
}
