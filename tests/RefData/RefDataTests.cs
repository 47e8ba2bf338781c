// The ref data job: tables load from their FlatBuffers files through CLRefDataModule and answer
// the game's lookups.
using System;
using System.IO;
using Google.FlatBuffers;
using SLGGame.RefData;
using UnityEngine;
using Xunit;

/// <summary>
/// Checks that FlatBuffers tables written into the streaming-assets ref data folder load through
/// CLRefDataModule and answer keyed, indexed and missing-key lookups, and that shipped files equal
/// the bytes rebuilt from their values. The first test writes Item.bytes and CityMap.bytes with the
/// generated builders, boots the engine, loads and then inits, and calls RefDataFiles.Restore for
/// both files once its asserts pass. The last test compares every shipped file, or rewrites the
/// source copies when REFDATA_WRITE is 1.
/// </summary>
public class RefDataTests
{
    static string RefDataDir { get { return Path.Combine(Application.streamingAssetsPath, CLRefDataModule.RefDataFolder); } }

    /// <summary>
    /// Writes the builder's finished bytes under the ref data folder, creating it if needed, then
    /// hands the name to RefDataFiles.Forget. SizedByteArray copies from the buffer's current
    /// position to its end, so the builder must be finished first.
    /// </summary>
    static void Write(string file, FlatBufferBuilder b)
    {
        Directory.CreateDirectory(RefDataDir);
        File.WriteAllBytes(Path.Combine(RefDataDir, file), b.SizedByteArray());
        RefDataFiles.Forget(file);
    }

    [Fact]
    public void TablesBuiltWithTheGeneratedBuildersAnswerTheGameLookups()
    {
        var b = new FlatBufferBuilder(512);
        var name = b.CreateString("Item_Gold");
        var produce = Item.CreateProduceIdListVector(b, new[] { 3, 4 });
        var gold = Item.CreateItem(b, id: 1001, itemNameOffset: name, itemType: EnumItemType.Gold, quality: EnumQuality.gold,
            price: 5, showInBag: true, produceIdListOffset: produce);
        var wood = Item.CreateItem(b, id: 1002, itemType: EnumItemType.Wood);
        // A third row reuses id 1001 with price 99, so the file holds three rows but only two
        // distinct keys.
        var repeated = Item.CreateItem(b, id: 1001, price: 99);
        ItemRefData.FinishItemRefDataBuffer(b, ItemRefData.CreateItemRefData(b, ItemRefData.CreateItemsVector(b, new[] { gold, wood, repeated })));
        Write("Item.bytes", b);

        b = new FlatBufferBuilder(512);
        var tag = b.CreateString("main");
        // The table is built by hand because the BossPos struct is written inline between
        // StartCityMap and EndCityMap. CameraPos is never added, which the HasValue assert checks.
        CityMap.StartCityMap(b);
        CityMap.AddId(b, 5);
        CityMap.AddMapTag(b, tag);
        CityMap.AddBossPos(b, StructBulletPos.CreateStructBulletPos(b, 1.5f, 0f, -2f));
        var map = CityMap.EndCityMap(b);
        CityMapRefData.FinishCityMapRefDataBuffer(b, CityMapRefData.CreateCityMapRefData(b, CityMapRefData.CreateCityMapsVector(b, new[] { map })));
        Write("CityMap.bytes", b);

        EngineHost.Boot();
        bool inited = false;
        // Init runs from LoadRefData's callback, and the asserts right after expect both callbacks
        // to have run before LoadRefData returns.
        CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(() => inited = true));

        Assert.True(inited);
        Assert.True(CLRefDataModule.Inited);
        Assert.True(ItemTable.IsLoaded);
        Assert.Equal(3, ItemTable.Count);
        Item item = ItemTable.ItemsByKey(1001);
        Assert.Equal("Item_Gold", item.ItemName);
        Assert.Equal(EnumItemType.Gold, item.ItemType);
        Assert.Equal(EnumQuality.gold, item.Quality);
        Assert.True(item.ShowInBag);
        Assert.Equal(2, item.ProduceIdListLength);
        Assert.Equal(4, item.ProduceIdList(1));
        // Of two rows with one id the first in the file is kept.
        Assert.Equal(5, item.Price);
        // Items indexes by row position, so index 1 is the second row written, the wood item.
        Assert.Equal(EnumItemType.Wood, ItemTable.Items(1).ItemType);
        // A key that no row has is absent, and its lookup answers the first row.
        Assert.False(ItemTable.ContainsKey(7));
        Assert.Equal(1001, ItemTable.ItemsByKey(7).Id);

        CityMap city = CityMapTable.CityMapsByKey(5);
        Assert.Equal("main", city.MapTag);
        Assert.Equal(1.5f, city.BossPos.Value.X);
        Assert.Equal(-2f, city.BossPos.Value.Z);
        Assert.False(city.CameraPos.HasValue);

        // The shipped General.bytes, copied beside the program, loaded with them.
        Assert.True(GeneralTable.IsLoaded);
        Assert.Equal(16, GeneralTable.Instance.GuildNameMax);
        // These calls come after the asserts, so a failing assert skips them.
        RefDataFiles.Restore("Item.bytes");
        RefDataFiles.Restore("CityMap.bytes");
    }

    [Fact]
    public void ATableThatDoesNotShipAnswersALookupWithARowOfNoFields()
    {
        EngineHost.Boot();
        // Init takes a null callback here because this test only checks lookups.
        CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
        // no BuildingBuffDoc.bytes ships: the science and talent windows read its rows' values as 0
        Assert.False(BuildingBuffDocTable.ContainsKey(101));
        Assert.Equal(0, BuildingBuffDocTable.BuildingBuffDocsByKey(101).BuffValue);
    }

    [Fact]
    public void ShippedRefDataFilesAreBuiltFromTheirValues()
    {
        string src = null;
        // With REFDATA_WRITE set to 1, the test writes the rebuilt bytes into the source tree
        // instead of comparing them.
        if (Environment.GetEnvironmentVariable("REFDATA_WRITE") == "1")
        {
            string dir = AppContext.BaseDirectory;
            // Walks up the parent directories from the test binary until one holds
            // src/Program.csproj.
            while (!File.Exists(Path.Combine(dir, "src", "Program.csproj")))
                dir = Path.GetDirectoryName(dir);
            src = Path.Combine(dir, "src", "StreamingAssets", CLRefDataModule.RefDataFolder);
        }
        // Each shipped entry pairs a file name with a function that builds its bytes.
        foreach (var (file, build) in RefDataFiles.Shipped)
        {
            byte[] bytes = build();
            if (src != null)
                File.WriteAllBytes(Path.Combine(src, file), bytes);
            else
                Assert.Equal(bytes, File.ReadAllBytes(Path.Combine(RefDataDir, file)));
        }
    }
}
