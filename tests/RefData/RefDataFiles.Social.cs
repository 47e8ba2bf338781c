// The social part's tables: the shops' goods, the gifts, the random names, the player's levels and
// the guild languages, each built with its table's generated builders from the values written here.
using System.Linq;
using Google.FlatBuffers;
using SLGGame.RefData;

public static partial class RefDataFiles
{
    /// <summary>
    /// Shop.bytes: the goods of the shops, a row each, sold for diamonds (item 12): 1000 wood on the
    /// diamond shop's recommended page (five a day) and 1000 stone on its resource page, both also in
    /// the hero shop.
    /// </summary>
    static byte[] BuildShop()
    {
        var b = new FlatBufferBuilder(256);
        Offset<Shop> goods(int _id, string _name, EnumGoodsType _page, EnumItemType _item, int _price, int _limit)
        {
            return Shop.CreateShop(b, id: _id, nameOffset: b.CreateString(_name), shopType: EnumShopType.HeroShop, goodsType: _page,
                itemId: (int)_item, itemNum: 1000, currencyId: (int)EnumItemType.Diamond, price: _price, limitTimes: _limit);
        }
        var rows = new[] { goods(1, "Shop_Wood", EnumGoodsType.Recommend, EnumItemType.Wood, 50, 5), goods(2, "Shop_Stone", EnumGoodsType.Resource, EnumItemType.Stone, 60, 0) };
        ShopRefData.FinishShopRefDataBuffer(b, ShopRefData.CreateShopRefData(b, ShopRefData.CreateShopsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>
    /// GiftDoc.bytes: gift 20001, a limited-time gift (5000 wood and 300 diamonds), bought through the
    /// platform's billing; the PHP service's config holds its goods.
    /// </summary>
    static byte[] BuildGiftDoc()
    {
        var b = new FlatBufferBuilder(256);
        StringOffset name = b.CreateString("Gift_Starter"), des = b.CreateString("GiftDes_Starter");
        GiftDoc.StartItemVector(b, 1);
        StructRewardItemlList.CreateStructRewardItemlList(b, (int)EnumItemType.Wood, 5000);
        VectorOffset item = b.EndVector();
        GiftDoc.StartBackgroundVector(b, 1);
        StructCommonResource.CreateStructCommonResource(b, 10, 1);
        VectorOffset background = b.EndVector();
        var starter = GiftDoc.CreateGiftDoc(b, id: 20001, type: EnumGiftType.Activity, nameOffset: name, desOffset: des, limit: 1,
            diamondNum: 300, itemOffset: item, backgroundOffset: background);
        GiftDocRefData.FinishGiftDocRefDataBuffer(b, GiftDocRefData.CreateGiftDocRefData(b, GiftDocRefData.CreateGiftDocsVector(b, new[] { starter })));
        return b.SizedByteArray();
    }

    /// <summary>PlayerName.bytes: the random name's parts (a first part and a last part, each row offering both).</summary>
    static byte[] BuildPlayerName()
    {
        var b = new FlatBufferBuilder(256);
        string[][] parts = { new[] { "Arthur", "Stone" }, new[] { "Edmund", "Vale" }, new[] { "Roland", "Hale" } };
        var rows = parts.Select((p, i) => PlayerName.CreatePlayerName(b, i + 1, b.CreateString(p[0]), b.CreateString(p[1]))).ToArray();
        PlayerNameRefData.FinishPlayerNameRefDataBuffer(b, PlayerNameRefData.CreatePlayerNameRefData(b, PlayerNameRefData.CreatePlayerNamesVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>
    /// PlayerExp.bytes: the exp the player needs at levels 1 to 5 for the next level (the castle's first upgrade
    /// gives the first level's); levels 2 to 5 reward 100 VIP exp.
    /// </summary>
    static byte[] BuildPlayerExp()
    {
        var b = new FlatBufferBuilder(256);
        var levels = Enumerable.Range(1, 5).Select(level =>
        {
            // (heroes) and a talent point of each tree (items 30 and 31), the lord's talents' source
            PlayerExp.StartPlayerUpgradeRewardVector(b, level > 1 ? 3 : 0);
            if (level > 1)
            {
                StructPlayerUpgradeReward.CreateStructPlayerUpgradeReward(b, (int)EnumItemType.RusePoint, 1);
                StructPlayerUpgradeReward.CreateStructPlayerUpgradeReward(b, (int)EnumItemType.TalentPoint, 1);
                StructPlayerUpgradeReward.CreateStructPlayerUpgradeReward(b, (int)EnumItemType.VipExp, 100);
            }
            VectorOffset reward = b.EndVector();
            return PlayerExp.CreatePlayerExp(b, id: level, exp: 30 * level, playerUpgradeRewardOffset: reward);
        }).ToArray();
        PlayerExpRefData.FinishPlayerExpRefDataBuffer(b, PlayerExpRefData.CreatePlayerExpRefData(b, PlayerExpRefData.CreatePlayerExpsVector(b, levels)));
        return b.SizedByteArray();
    }

    /// <summary>MasterLevelDoc.bytes: the player's levels 1 to 5 (the player info caps its exp lookup at their count).</summary>
    static byte[] BuildMasterLevelDoc()
    {
        var b = new FlatBufferBuilder(64);
        var levels = Enumerable.Range(1, 5).Select(level => MasterLevelDoc.CreateMasterLevelDoc(b, level)).ToArray();
        MasterLevelDocRefData.FinishMasterLevelDocRefDataBuffer(b, MasterLevelDocRefData.CreateMasterLevelDocRefData(b, MasterLevelDocRefData.CreateMasterLevelDocsVector(b, levels)));
        return b.SizedByteArray();
    }

    /// <summary>GuildLanguageIndex.bytes: a new guild's language by the client's language (1 English, 2 Chinese).</summary>
    static byte[] BuildGuildLanguageIndex()
    {
        var b = new FlatBufferBuilder(128);
        var rows = new[] { 1, 2 }.Select(id => GuildLanguageIndex.CreateGuildLanguageIndex(b, id: id, guildLanguageOffset: b.CreateString("GuildLanguage_" + id))).ToArray();
        GuildLanguageIndexRefData.FinishGuildLanguageIndexRefDataBuffer(b, GuildLanguageIndexRefData.CreateGuildLanguageIndexRefData(b, GuildLanguageIndexRefData.CreateGuildLanguageIndexsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>GuildLevel.bytes: the members a guild takes at levels 1 to 3 (a new guild is at level 1).</summary>
    static byte[] BuildGuildLevel()
    {
        var b = new FlatBufferBuilder(64);
        var levels = Enumerable.Range(1, 3).Select(level => GuildLevel.CreateGuildLevel(b, level, 20 + 10 * level)).ToArray();
        GuildLevelRefData.FinishGuildLevelRefDataBuffer(b, GuildLevelRefData.CreateGuildLevelRefData(b, GuildLevelRefData.CreateGuildLevelsVector(b, levels)));
        return b.SizedByteArray();
    }
}
