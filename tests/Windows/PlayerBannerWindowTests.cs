using System.Collections.Generic;
using System.IO;
using Google.FlatBuffers;
using GC2GS;
using GC2GS.p100_NoticeOp;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using Xunit;

/// <summary>
/// The player's banner shows gold and diamonds from CurrencyMgr, shortened with K/M, and follows the
/// resource notices while it is shown.
/// </summary>
public class PlayerBannerWindowTests : System.IDisposable
{
    private const int GOLD_ID = 5, DIAMOND_ID = 12, SAFE_GOLD_ID = 18, SAFE_DIAMOND_ID = 17, ENERGY_ID = 10;

    public PlayerBannerWindowTests()
    {
        EngineHost.Reset();
        FlatBufferBuilder _b = new FlatBufferBuilder(256);
        Offset<Item> _gold = Item.CreateItem(_b, id: GOLD_ID, itemType: EnumItemType.Gold);
        Offset<Item> _diamond = Item.CreateItem(_b, id: DIAMOND_ID, itemType: EnumItemType.Diamond);
        Offset<Item> _safeGold = Item.CreateItem(_b, id: SAFE_GOLD_ID, itemType: EnumItemType.Gold_S);
        Offset<Item> _safeDiamond = Item.CreateItem(_b, id: SAFE_DIAMOND_ID, itemType: EnumItemType.Diamond_S);
        Offset<Item> _energy = Item.CreateItem(_b, id: ENERGY_ID, itemType: EnumItemType.Energy);
        ItemRefData.FinishItemRefDataBuffer(_b, ItemRefData.CreateItemRefData(_b, ItemRefData.CreateItemsVector(_b, new[] { _gold, _diamond, _safeGold, _safeDiamond, _energy })));
        _writeTable("Item.bytes", _b.SizedByteArray());
        // the player's VIP level (0) gives the energy and token limits (the shipped Vip.bytes: 60, 20, 10): a new player's, not an earlier test's
        StartChainTests._fresh(typeof(Singleton<CharacterMgr>));
        StartChainTests._fresh(typeof(Singleton<MainCityModel>));
        EngineHost.Boot();
        CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
    }

    public void Dispose()
    {
        GUIWndPlayerInfolBanner.instance.discard();
        RefDataFiles.Restore("Item.bytes");
        EngineHost.Reset();
    }

    private static string _tablePath(string _file)
    {
        return Path.Combine(Application.streamingAssetsPath, CLRefDataModule.RefDataFolder, _file);
    }

    private static void _writeTable(string _file, byte[] _bytes)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(_tablePath(_file)));
        File.WriteAllBytes(_tablePath(_file), _bytes);
        RefDataFiles.Forget(_file);
    }

    private static void _resourceNotice(params (int id, int count)[] _items)
    {
        List<GC2GS_ItemInfo> _list = new List<GC2GS_ItemInfo>();
        foreach ((int id, int count) in _items)
        {
            GC2GS_ItemInfo _info = new GC2GS_ItemInfo();
            _info.setItemId(id);
            _info.setQuanity(count);
            _list.Add(_info);
        }
        GC2GS_100_005_UserResNotice _notice = new GC2GS_100_005_UserResNotice();
        _notice.setItemList(_list);
        Singleton<CurrencyMgr>.instance.UpdateCurrencyValue(_notice);
    }

    [Fact]
    public void BannerShowsShortenedGoldAndDiamondsAndFollowsTheNoticesWhileShown()
    {
        // the banner shows normal and safe amounts together
        _resourceNotice((GOLD_ID, 12000), (SAFE_GOLD_ID, 345), (DIAMOND_ID, 800), (SAFE_DIAMOND_ID, 0), (ENERGY_ID, 7));

        GUIWndPlayerInfolBanner.instance.showWnd();
        GUIMonoPlayerInfolBanner _mono = GUIWndPlayerInfolBanner.instance.wnd;
        Assert.True(GUIWndPlayerInfolBanner.instance.isShow);
        Assert.Equal("12.3K", _mono.goldTxt.text);
        Assert.Equal("800", _mono.diamondTxt.text);
        Assert.Equal("7 / 60", _mono.energyTxt.text);

        _resourceNotice((GOLD_ID, 2000000), (DIAMOND_ID, 1999));
        Assert.Equal("2M", _mono.goldTxt.text);
        Assert.Equal("1.9K", _mono.diamondTxt.text);

        GUIWndPlayerInfolBanner.instance.hideWnd();
        Assert.False(_mono.gameObject.activeSelf);
        _resourceNotice((GOLD_ID, 7));
        Assert.Equal("2M", _mono.goldTxt.text);
    }
}

/// <summary>
/// The main window's head button opens the player's own info; its rename button opens the name input
/// with a random name. Each name typed is checked in the window, then by the game server stand-in
/// (007_002): a short one, or one holding a blocked word (BlockedWords), is refused in the window and the confirm
/// does nothing, a name another player holds is refused by the server, a valid one passes and the confirm renames
/// the player (001_012).
/// </summary>
public class PlayerRenameTests : System.IDisposable
{
    private readonly GameServerStandIn.GameServerHost _host;

    public PlayerRenameTests()
    {
        EngineHost.Reset();
        EngineHost.Boot();
        CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
        bool _language = false;
        SLGLanguageSqlite.instance.initDB(() => _language = true);
        WindowTestKit.RunUntil(() => _language);
        _host = new GameServerStandIn.GameServerHost("127.0.0.1", 0, 0);
        WCGGSClientListener.reloginKey = null;
    }

    public void Dispose()
    {
        GUIWndGeneralTextInput.instance.discard();
        GUIWndPlayerInfoDetail.instance.discard();
        SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.discard();
        WCGGSClientListener.instance?.logout();
        _host.Dispose();
        SLGLanguageSqlite.instance.clear();
        EngineHost.Reset();
    }

    [Fact]
    public void TheHeadButtonsInfoRenamesToAValidNameAndRefusesAShortOrAHeldOne()
    {
        lock (_host.world)
        {
            _host.world.createAccount("renamer", "pw").gold = 5151;
            _host.world.createAccount("holder", "pw").name = "Ironhand";
        }
        new Tests.Protocol.LoginClient("127.0.0.1", _host.loginPort, "renamer", "pw").start();
        // the player info and the city that follows it
        WindowTestKit.RunUntil(() => WCGGSClientListener.instance != null && Singleton<CurrencyMgr>.instance.NormalGold == 5151
            && Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Castle) != null);
        GUIWndMain _main = SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance;
        _main.showWnd();
        WindowTestKit.RunUntil(() => _main.isShow && _main.wnd != null);

        WindowTestKit.Press(_main.wnd.headBtn);
        GUIWndPlayerInfoDetail _detail = GUIWndPlayerInfoDetail.instance;
        WindowTestKit.RunUntil(() => _detail.isShow && _detail.wnd != null);
        Assert.False(_main.isShow);
        Assert.Equal(Singleton<CharacterMgr>.instance.PlayerName, _detail.wnd.playerInfoItem.nameTxt.text);

        WindowTestKit.Press(_detail.wnd.playerInfoItem.changeNameBtn);
        GUIWndGeneralTextInput _input = GUIWndGeneralTextInput.instance;
        WindowTestKit.RunUntil(() => _input.isShow && _input.wnd != null);
        // the random name is made of the shipped name parts, and passes the server's check
        Assert.Matches("^(Arthur|Edmund|Roland) (Stone|Vale|Hale)$", _input.wnd.inputName.text);
        WindowTestKit.RunUntil(() => _input.wnd.goLegal.activeSelf);

        // held by another player: the server refuses it
        _input.wnd.inputName.text = "Ironhand";
        WindowTestKit.RunUntil(() => _input.wnd.goIllegal.activeSelf && !_input.wnd.goLegal.activeSelf);

        // too short: refused in the window, and the confirm sends nothing
        _input.wnd.inputName.text = new string('a', GeneralTable.Instance.MasterNameMin - 1);
        Assert.True(_input.wnd.goIllegal.activeSelf);
        WindowTestKit.Press(_input.wnd.btnSure);
        Assert.True(_input.isShow);
        // a blocked word in any case: the tip in words, nothing sent
        _input.wnd.inputName.text = "TheAdmin";
        Assert.True(_input.wnd.goIllegal.activeSelf);
        Assert.Equal("The name holds a word that is not allowed.", _input.wnd.txtTips.text);
        // no server's check comes to pass it
        for (int i = 0; i < 10; i++) { EngineHost.RunFrame(); System.Threading.Thread.Sleep(10); }
        Assert.True(_input.wnd.goIllegal.activeSelf);
        WindowTestKit.Press(_input.wnd.btnSure);
        Assert.True(_input.isShow);

        _input.wnd.inputName.text = "Valiant";
        WindowTestKit.RunUntil(() => _input.wnd.goLegal.activeSelf);
        WindowTestKit.Press(_input.wnd.btnSure);
        Assert.False(_input.isShow);
        WindowTestKit.RunUntil(() => Singleton<CharacterMgr>.instance.PlayerName == "Valiant");
        Assert.Equal("Valiant", _detail.wnd.playerInfoItem.nameTxt.text);
        lock (_host.world)
        {
            Assert.Equal("Valiant", _host.world.accountsByUser["renamer"].name);
            Assert.Equal(1, _host.world.accountsByUser["renamer"].renameTimes);
        }
    }
}
