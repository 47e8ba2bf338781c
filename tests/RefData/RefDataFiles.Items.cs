// The tables of the items' effects: the resource bundles, the energy potion and the lord's
// buff items (their Item rows are added to Item.bytes by ItemEffectRows), what each gives when used, and
// the player buffs the buff items start. The buff window's rows name their items in
// ui/ui_game/Win_PlayerBuff.prefab.
using System.Collections.Generic;
using System.Linq;
using Google.FlatBuffers;
using SLGGame.RefData;

public static partial class RefDataFiles
{
    /// <summary>The buff items 3121–3132, in the order of the buff window's rows, with the passive effect each starts
    /// (None for the resources' production rows: no passive effect type names them) and the seconds it lasts.</summary>
    static readonly (int id, EnumPassiveEffectType type, int time)[] BuffItems =
    {
        (3121, EnumPassiveEffectType.Protection, 28800), (3122, EnumPassiveEffectType.FinalDmgBounus, 3600),
        (3123, EnumPassiveEffectType.FinalDmgReduction, 3600), (3124, EnumPassiveEffectType.CritValue, 3600),
        (3125, EnumPassiveEffectType.CritResistValue, 3600), (3126, EnumPassiveEffectType.MarchSpdAllBonusPer, 3600),
        (3127, EnumPassiveEffectType.None, 3600), (3128, EnumPassiveEffectType.None, 3600), (3129, EnumPassiveEffectType.None, 3600),
        (3130, EnumPassiveEffectType.None, 3600), (3131, EnumPassiveEffectType.None, 3600), (3132, EnumPassiveEffectType.WorldCityVisitBuff, 0),
    };

    /// <summary>
    /// The Item rows of the items with an effect, kept in the backpack (sprite sheet 9, the item's id): the wood and stone
    /// bundles (3101, 3102: sold for 100 gold, 50 diamonds to buy and use), the energy potion (3111), the pub's task reels
    /// (3141 basic, 3142 senior), the festival token (3151: the festival shop sells it, its exchange takes it) and the buff items (the shield 3121 for 50 diamonds, the others 20).
    /// </summary>
    static IEnumerable<Offset<Item>> ItemEffectRows(FlatBufferBuilder b)
    {
        Offset<Item> row(int _id, EnumItemType _type, string _name, int _price, int _diamonds, params EnumItemButton[] _buttons)
        {
            VectorOffset icon = Icon(b, 9, _id);
            VectorOffset buttons = Item.CreateItemButtonVector(b, _buttons);
            return Item.CreateItem(b, id: _id, itemType: _type, quality: EnumQuality.purple, price: _price, showInBag: true, nameKeyOffset: b.CreateString(_name),
                iconOffset: icon, desOffset: b.CreateString(_name + "_Des"), ItemButtonOffset: buttons, diamondPrice: _diamonds);
        }
        yield return row(3101, EnumItemType.ResBundle, "Item_WoodBundle", 100, 50, EnumItemButton.Use, EnumItemButton.Sell);
        yield return row(3102, EnumItemType.ResBundle, "Item_StoneBundle", 100, 50, EnumItemButton.Use, EnumItemButton.Sell);
        yield return row(3111, EnumItemType.RecoverPotion, "Item_EnergyPotion", 0, 20, EnumItemButton.Use);
        yield return row(3141, EnumItemType.PubRefresh, "Item_BasicPubReel", 0, 0, EnumItemButton.Use);
        yield return row(3142, EnumItemType.PubRefresh, "Item_SeniorPubReel", 0, 0, EnumItemButton.Use);
        yield return row(3151, EnumItemType.None, "Item_FestivalToken", 0, 0);
        foreach (var buff in BuffItems)
            yield return row(buff.id, EnumItemType.BuffEffect, "Item_Buff_" + buff.id, 0, buff.id == 3121 ? 50 : 20, EnumItemButton.Use);
    }

    /// <summary>ResBundle.bytes: the wood bundle (3101) gives 1000 wood, the stone bundle (3102) 1000 stone.</summary>
    static byte[] BuildResBundle()
    {
        var b = new FlatBufferBuilder(128);
        var rows = new[]
        {
            ResBundle.CreateResBundle(b, id: 3101, itemType: EnumItemType.Wood, quantity: 1000),
            ResBundle.CreateResBundle(b, id: 3102, itemType: EnumItemType.Stone, quantity: 1000),
        };
        ResBundleRefData.FinishResBundleRefDataBuffer(b, ResBundleRefData.CreateResBundleRefData(b, ResBundleRefData.CreateResBundlesVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>RecoverPotion.bytes: the energy potion (3111) gives 20 energy.</summary>
    static byte[] BuildRecoverPotion()
    {
        var b = new FlatBufferBuilder(64);
        var rows = new[] { RecoverPotion.CreateRecoverPotion(b, id: 3111, recoverPotionType: EnumItemType.Energy, recoverPotionValue: 20) };
        RecoverPotionRefData.FinishRecoverPotionRefDataBuffer(b, RecoverPotionRefData.CreateRecoverPotionRefData(b, RecoverPotionRefData.CreateRecoverPotionsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>BuffEffect.bytes: what each buff item starts (keyed by the item's id): its player buff (the same id) for its time.</summary>
    static byte[] BuildBuffEffect()
    {
        var b = new FlatBufferBuilder(512);
        var rows = BuffItems.Select(buff => BuffEffect.CreateBuffEffect(b, id: buff.id, nameOffset: b.CreateString("Item_Buff_" + buff.id),
            playerBuffOffset: BuffEffect.CreatePlayerBuffVector(b, new[] { buff.id }), time: buff.time)).ToArray();
        BuffEffectRefData.FinishBuffEffectRefDataBuffer(b, BuffEffectRefData.CreateBuffEffectRefData(b, BuffEffectRefData.CreateBuffEffectsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>PlayerBuff.bytes: the buff items' player buffs (keyed by the item's id): their passive effect type, 20% each.</summary>
    static byte[] BuildPlayerBuff()
    {
        var b = new FlatBufferBuilder(512);
        var rows = BuffItems.Select(buff => PlayerBuff.CreatePlayerBuff(b, id: buff.id, buffType: buff.type, buffValueType: EnumPlayerBuffValueType.Percent,
            buffValue: 2000, desOffset: b.CreateString("Item_Buff_" + buff.id + "_Des"))).ToArray();
        PlayerBuffRefData.FinishPlayerBuffRefDataBuffer(b, PlayerBuffRefData.CreatePlayerBuffRefData(b, PlayerBuffRefData.CreatePlayerBuffsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>ProduceDoc.bytes: the items' sources their rows list: the altar's draws (1, the altar's reels).</summary>
    static byte[] BuildProduceDoc()
    {
        var b = new FlatBufferBuilder(64);
        var rows = new[] { ProduceDoc.CreateProduceDoc(b, id: 1, descOffset: b.CreateString("Produce_Summon"), produceType: EnumProduceType.Summon, functionType: EnumFunctionType.Altar) };
        ProduceDocRefData.FinishProduceDocRefDataBuffer(b, ProduceDocRefData.CreateProduceDocRefData(b, ProduceDocRefData.CreateProduceDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>
    /// The gift window's other tabs (GiftDoc rows, each with its goods in the PHP config): the week gift 40001 (three wood
    /// bundles, 100 diamonds), the month gift 50001 (ten wood bundles, 500 diamonds), the diamond gift 70001 (600
    /// diamonds), and the monthly cards 60001 (the noble card: 100 diamonds a day) and 60002 (the king's card: 200).
    /// </summary>
    static IEnumerable<Offset<GiftDoc>> GiftTabRows(FlatBufferBuilder b)
    {
        Offset<GiftDoc> gift(int _id, EnumGiftType _type, string _name, int _diamonds, params (int id, int num)[] _items)
        {
            VectorOffset items = Rewards(b, _items);
            b.StartVector(8, 1, 4);
            StructCommonResource.CreateStructCommonResource(b, 10, 1);
            VectorOffset background = b.EndVector();
            return GiftDoc.CreateGiftDoc(b, id: _id, type: _type, nameOffset: b.CreateString(_name), desOffset: b.CreateString(_name + "_Des"), limit: 1,
                diamondNum: _diamonds, itemOffset: items, backgroundOffset: background);
        }
        yield return gift(40001, EnumGiftType.WeekGift, "Gift_Week", 100, (3101, 3));
        yield return gift(50001, EnumGiftType.MonthGift, "Gift_Month", 500, (3101, 10));
        yield return gift(60001, EnumGiftType.Month, "Gift_NobleCard", 0, ((int)EnumItemType.Diamond_S, 100));
        yield return gift(60002, EnumGiftType.Month, "Gift_KingCard", 0, ((int)EnumItemType.Diamond_S, 200));
        yield return gift(70001, EnumGiftType.Pay, "Gift_Diamonds", 600);
    }

    /// <summary>
    /// PubTaskDoc.bytes: the pub tasks General's LowPubRefresh (1001–1003) and SeniorPubRefresh (1004) draw: a
    /// hero for a minute (1001: 500 wood), two minutes (1002: 500 stone), two heroes for five (1003: two wood bundles);
    /// the senior task, two heroes for ten minutes (1004: a shield). Each gives its guild a gift of 100 wood (its
    /// members' normal guild gifts).
    /// </summary>
    static byte[] BuildPubTaskDoc()
    {
        var b = new FlatBufferBuilder(512);
        Offset<PubTaskDoc> task(int _id, int _star, int _time, int _heroes, int _reward, int _num)
        {
            VectorOffset require = PubTaskDoc.CreatePubTaskRequireVector(b, new[] { EnumPubTaskRequire.OneStar });
            VectorOffset reward = Rewards(b, (_reward, _num));
            VectorOffset guildReward = Rewards(b, ((int)EnumItemType.Wood, 100));
            return PubTaskDoc.CreatePubTaskDoc(b, id: _id, pubTaskNameOffset: b.CreateString("PubTask_" + _id), pubTaskStar: _star, pubTaskTime: _time,
                pubTaskNeedHeros: _heroes, pubTaskNeedPowers: 0, pubTaskRequireOffset: require, pubTaskRewardOffset: reward, pubTaskGuildRewardOffset: guildReward);
        }
        var rows = new[] { task(1001, 1, 60, 1, (int)EnumItemType.Wood, 500), task(1002, 1, 120, 1, (int)EnumItemType.Stone, 500),
            task(1003, 2, 300, 2, 3101, 2), task(1004, 3, 600, 2, 3121, 1) };
        PubTaskDocRefData.FinishPubTaskDocRefDataBuffer(b, PubTaskDocRefData.CreatePubTaskDocRefData(b, PubTaskDocRefData.CreatePubTaskDocsVector(b, rows)));
        return b.SizedByteArray();
    }
}
