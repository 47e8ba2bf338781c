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
        // the player's VIP level (0) gives the energy and token limits (the shipped Vip.bytes: 60, 20, 10)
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
