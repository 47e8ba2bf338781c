// The social windows' tables: the shops' goods, the gifts, the random names, the words no name may hold, the player's levels and
// the guild languages, each built with its table's generated builders from the values written here.
using System.Linq;
using Google.FlatBuffers;
using SLGGame.RefData;

public static partial class RefDataFiles
{
    /// <summary>
    /// Shop.bytes: the goods of the shops, a row each, sold for diamonds (item 12): 1000 wood on the
    /// diamond shop's recommended page (five a day) and 1000 stone on its resource page, both also in
    /// the hero shop; the guild shop's 500 wood and 500 stone for the guild currency (item 32) the
    /// donations give, three of each a day; the mystery shop's (the activity altar's shop button) 1000 wood, once a day.
    /// </summary>
    static byte[] BuildShop()
    {
        var b = new FlatBufferBuilder(256);
        Offset<Shop> goods(int _id, string _name, EnumGoodsType _page, EnumItemType _item, int _price, int _limit)
        {
            return Shop.CreateShop(b, id: _id, nameOffset: b.CreateString(_name), shopType: EnumShopType.HeroShop, goodsType: _page,
                itemId: (int)_item, itemNum: 1000, currencyId: (int)EnumItemType.Diamond, price: _price, limitTimes: _limit);
        }
        Offset<Shop> guildGoods(int _id, string _name, EnumItemType _item, int _price)
        {
            return Shop.CreateShop(b, id: _id, nameOffset: b.CreateString(_name), shopType: EnumShopType.GuildShop, goodsType: EnumGoodsType.Resource,
                itemId: (int)_item, itemNum: 500, currencyId: (int)EnumItemType.GuildCurrency, price: _price, limitTimes: 3);
        }
        var rows = new[] { goods(1, "Shop_Wood", EnumGoodsType.Recommend, EnumItemType.Wood, 50, 5), goods(2, "Shop_Stone", EnumGoodsType.Resource, EnumItemType.Stone, 60, 0),
            guildGoods(3, "Shop_GuildWood", EnumItemType.Wood, 10), guildGoods(4, "Shop_GuildStone", EnumItemType.Stone, 20),
            Shop.CreateShop(b, id: 5, nameOffset: b.CreateString("Shop_Wood"), shopType: EnumShopType.Mystery, goodsType: EnumGoodsType.Resource,
                itemId: (int)EnumItemType.Wood, itemNum: 1000, currencyId: (int)EnumItemType.Diamond, price: 50, limitTimes: 1),
            // the recall token (item 37) on the diamond shop's warfare page, General's RecallTokenGoodId
            Shop.CreateShop(b, id: 37, nameOffset: b.CreateString("Shop_RecallToken"), shopType: EnumShopType.HeroShop, goodsType: EnumGoodsType.Warfare,
                itemId: 37, itemNum: 1, currencyId: (int)EnumItemType.Diamond, price: 20, limitTimes: 0),
            // the march speed-up (item 29) on the same page, General's MarchSpeedUpGoodId
            Shop.CreateShop(b, id: 29, nameOffset: b.CreateString("Shop_MarchSpeedUp"), shopType: EnumShopType.HeroShop, goodsType: EnumGoodsType.Warfare,
                itemId: 29, itemNum: 1, currencyId: (int)EnumItemType.Diamond, price: 20, limitTimes: 0) };
        ShopRefData.FinishShopRefDataBuffer(b, ShopRefData.CreateShopRefData(b, ShopRefData.CreateShopsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>
    /// GiftDoc.bytes: gift 20001, a limited-time gift (5000 wood and 300 diamonds), bought through the
    /// platform's billing; the PHP service's config holds its goods. The gift window's other tabs' gifts
    /// and the monthly cards follow (RefDataFiles.Items.cs).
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
        GiftDocRefData.FinishGiftDocRefDataBuffer(b, GiftDocRefData.CreateGiftDocRefData(b, GiftDocRefData.CreateGiftDocsVector(b, new[] { starter }.Concat(GiftTabRows(b)).ToArray())));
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

    /// <summary>BlockedWords.bytes: the words no player or guild name may hold (FilterWord, in any case).</summary>
    static byte[] BuildBlockedWords()
    {
        var b = new FlatBufferBuilder(128);
        string[] words = { "admin", "moderator", "gamemaster", "管理员", "客服" };
        var rows = words.Select((w, i) => BlockedWords.CreateBlockedWords(b, i + 1, b.CreateString(w))).ToArray();
        BlockedWordsRefData.FinishBlockedWordsRefDataBuffer(b, BlockedWordsRefData.CreateBlockedWordsRefData(b, BlockedWordsRefData.CreateBlockedWordssVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>
    /// PlayerExp.bytes: the exp the player needs at levels 1 to 5 for the next level (the castle's first upgrade
    /// gives the first level's); levels 2 to 5 reward 100 VIP exp. The caps a level puts on the heroes' levels (the
    /// player's level) and the equipment's (twice it), and the hour a player who left a guild waits to join one.
    /// </summary>
    static byte[] BuildPlayerExp()
    {
        var b = new FlatBufferBuilder(256);
        var levels = Enumerable.Range(1, 5).Select(level =>
        {
            // Each level above 1 gives a rune point, a talent point (items 30 and 31, the lord's talents' source)
            // and 100 VIP exp.
            PlayerExp.StartPlayerUpgradeRewardVector(b, level > 1 ? 3 : 0);
            if (level > 1)
            {
                StructPlayerUpgradeReward.CreateStructPlayerUpgradeReward(b, (int)EnumItemType.RusePoint, 1);
                StructPlayerUpgradeReward.CreateStructPlayerUpgradeReward(b, (int)EnumItemType.TalentPoint, 1);
                StructPlayerUpgradeReward.CreateStructPlayerUpgradeReward(b, (int)EnumItemType.VipExp, 100);
            }
            VectorOffset reward = b.EndVector();
            return PlayerExp.CreatePlayerExp(b, id: level, equipMax: 2 * level, exp: 30 * level, heroLv: level, quitGuildPunishment: 3600,
                playerUpgradeRewardOffset: reward);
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

    /// <summary>ServerNameDoc.bytes: server 1, the game server stand-in's (a guild member's row shows its server's name).</summary>
    static byte[] BuildServerNameDoc()
    {
        var b = new FlatBufferBuilder(64);
        var rows = new[] { ServerNameDoc.CreateServerNameDoc(b, 1, b.CreateString("ServerName_1")) };
        ServerNameDocRefData.FinishServerNameDocRefDataBuffer(b, ServerNameDocRefData.CreateServerNameDocRefData(b, ServerNameDocRefData.CreateServerNameDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>
    /// GuildGoals.bytes: the guild's daily goals and their stages: 1, the members' donations (1, 3, 5), and 2, their
    /// helps to each other's requests (5, 10, 20), as the game server stand-in counts them.
    /// </summary>
    static byte[] BuildGuildGoals()
    {
        var b = new FlatBufferBuilder(128);
        var rows = new[]
        {
            GuildGoals.CreateGuildGoals(b, 1, GuildGoals.CreateGuildGoalsRequireListVector(b, new[] { 1, 3, 5 })),
            GuildGoals.CreateGuildGoals(b, 2, GuildGoals.CreateGuildGoalsRequireListVector(b, new[] { 5, 10, 20 })),
        };
        GuildGoalsRefData.FinishGuildGoalsRefDataBuffer(b, GuildGoalsRefData.CreateGuildGoalsRefData(b, GuildGoalsRefData.CreateGuildGoalssVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>GuildGift.bytes: the guild exp a gift gives its guild when a member gets it, by the gift's item: wood 10, stone 20.</summary>
    static byte[] BuildGuildGift()
    {
        var b = new FlatBufferBuilder(64);
        var rows = new[] { GuildGift.CreateGuildGift(b, (int)EnumItemType.Wood, 10), GuildGift.CreateGuildGift(b, (int)EnumItemType.Stone, 20) };
        GuildGiftRefData.FinishGuildGiftRefDataBuffer(b, GuildGiftRefData.CreateGuildGiftRefData(b, GuildGiftRefData.CreateGuildGiftsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>CityScienceTypeDoc.bytes: the city sciences the world cities give their guild: 1 and 2 (name, text, icon on sheet 14).</summary>
    static byte[] BuildCityScienceTypeDoc()
    {
        var b = new FlatBufferBuilder(256);
        var rows = new[] { 1, 2 }.Select(id => CityScienceTypeDoc.CreateCityScienceTypeDoc(b, id, b.CreateString("CityScienceType_" + id), Icon(b, 14, 100 + id),
            b.CreateString("CityScienceDes_" + id), b.CreateString("CityScience_" + id))).ToArray();
        CityScienceTypeDocRefData.FinishCityScienceTypeDocRefDataBuffer(b, CityScienceTypeDocRefData.CreateCityScienceTypeDocRefData(b, CityScienceTypeDocRefData.CreateCityScienceTypeDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>
    /// CityScienceDoc.bytes: the city sciences 1 and 2 at a world city's levels 1 and 2 (id city science * 100 + level), each
    /// its PassiveSkillDoc row's effect (4900 + the city science, StudyEffectRows).
    /// </summary>
    static byte[] BuildCityScienceDoc()
    {
        var b = new FlatBufferBuilder(128);
        var rows = new[] { 1, 2 }.SelectMany(type => new[] { 1, 2 }.Select(level => CityScienceDoc.CreateCityScienceDoc(b, type * 100 + level,
            EnumSciencePlusType.PassiveSkill, (4900 + type) * 100 + level))).ToArray();
        CityScienceDocRefData.FinishCityScienceDocRefDataBuffer(b, CityScienceDocRefData.CreateCityScienceDocRefData(b, CityScienceDocRefData.CreateCityScienceDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>Arena1RankRewardDoc.bytes: the arena's daily medals by rank: the first 100, the 2nd to 10th 50, the 11th to 1000th 10.</summary>
    static byte[] BuildArena1RankRewardDoc()
    {
        var b = new FlatBufferBuilder(128);
        Offset<Arena1RankRewardDoc> row(int _id, int _from, int _to, int _medals)
        {
            return Arena1RankRewardDoc.CreateArena1RankRewardDoc(b, _id, Arena1RankRewardDoc.CreateArena1PlayerRankingVector(b, new[] { _from, _to }), _medals);
        }
        var rows = new[] { row(1, 1, 1, 100), row(2, 2, 10, 50), row(3, 11, 1000, 10) };
        Arena1RankRewardDocRefData.FinishArena1RankRewardDocRefDataBuffer(b, Arena1RankRewardDocRefData.CreateArena1RankRewardDocRefData(b, Arena1RankRewardDocRefData.CreateArena1RankRewardDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>
    /// PushMessageSwitch.bytes: the pushes the settings page lists, each a switch, open at first: 1 a building's upgrade
    /// done, 2 a research done, 3 the city under attack (the push types are numbers; no enum names them).
    /// </summary>
    static byte[] BuildPushMessageSwitch()
    {
        var b = new FlatBufferBuilder(128);
        var rows = new[] { "PushSwitch_Building", "PushSwitch_Research", "PushSwitch_Attack" }.Select((key, i) =>
            PushMessageSwitch.CreatePushMessageSwitch(b, i + 1, (EnumPushType)(i + 1), b.CreateString(key), 1)).ToArray();
        PushMessageSwitchRefData.FinishPushMessageSwitchRefDataBuffer(b, PushMessageSwitchRefData.CreatePushMessageSwitchRefData(b, PushMessageSwitchRefData.CreatePushMessageSwitchsVector(b, rows)));
        return b.SizedByteArray();
    }
}
