// The activities' tables: the activities the stand-in runs, one of each type whose window the
// code holds (ActivityTypeDoc), each type's own rows, the points activities' reward and rank reward rows,
// the festival exchange's rows and the festival shop's goods. The exchange window's rows show two pieces
// each (ui/ui_game/Win_ActivityExchange.prefab); the points activities' rule lines (RuleDoc).
using System.Linq;
using Google.FlatBuffers;
using SLGGame.RefData;

public static partial class RefDataFiles
{
    /// <summary>
    /// ActivityTypeDoc.bytes: the infernal challenge (1) and the hunt (3), points activities; the single
    /// challenge (2), a daily one; the activity altar (8); the festival exchange (9) and the festival shop (10).
    /// </summary>
    static byte[] BuildActivityTypeDoc()
    {
        var b = new FlatBufferBuilder(256);
        Offset<ActivityTypeDoc> row(int _id, EnumActivityType _type, EnumActivitySumary _sumary, bool _daily = false)
        {
            return ActivityTypeDoc.CreateActivityTypeDoc(b, id: _id, nameOffset: b.CreateString("ActivityName_" + _type), activityType: _type,
                activitySumary: _sumary, isDailyActivity: _daily, sort: _id);
        }
        var rows = new[] { row(1, EnumActivityType.Infernal, EnumActivitySumary.Point), row(2, EnumActivityType.Single, EnumActivitySumary.Point, true),
            row(3, EnumActivityType.Hunt, EnumActivitySumary.Point), row(8, EnumActivityType.Altar, EnumActivitySumary.None), row(9, EnumActivityType.FestivalExchange, EnumActivitySumary.Exchange),
            row(10, EnumActivityType.FestivalShop, EnumActivitySumary.Shop) };
        ActivityTypeDocRefData.FinishActivityTypeDocRefDataBuffer(b, ActivityTypeDocRefData.CreateActivityTypeDocRefData(b, ActivityTypeDocRefData.CreateActivityTypeDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>
    /// ActivityAltarDoc.bytes: the activity altar's door 1, the history door, drawing from AltarDoc 3 (the activity
    /// altar's pool), its hero 9101 shown at it.
    /// </summary>
    static byte[] BuildActivityAltarDoc()
    {
        var b = new FlatBufferBuilder(128);
        var rows = new[] { ActivityAltarDoc.CreateActivityAltarDoc(b, id: 1, altarType: EnumActivityAltarType.History, altarId: (int)EnumAltarType.Activity,
            displayHeroId: 9101, nameOffset: b.CreateString("ActivityAltarName_1"), tipsOffset: b.CreateString("ActivityAltarTips_1")) };
        ActivityAltarDocRefData.FinishActivityAltarDocRefDataBuffer(b, ActivityAltarDocRefData.CreateActivityAltarDocRefData(b, ActivityAltarDocRefData.CreateActivityAltarDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>ActivityInfernalDoc.bytes: the infernal challenge 1, its points from building.</summary>
    static byte[] BuildActivityInfernalDoc()
    {
        var b = new FlatBufferBuilder(64);
        var rows = new[] { ActivityInfernalDoc.CreateActivityInfernalDoc(b, id: 1, sourceOffset: ActivityInfernalDoc.CreateSourceVector(b, new[] { EnumSource.Building })) };
        ActivityInfernalDocRefData.FinishActivityInfernalDocRefDataBuffer(b, ActivityInfernalDocRefData.CreateActivityInfernalDocRefData(b, ActivityInfernalDocRefData.CreateActivityInfernalDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>ActivitySingleDoc.bytes: the single challenge 1, its points from research.</summary>
    static byte[] BuildActivitySingleDoc()
    {
        var b = new FlatBufferBuilder(64);
        var rows = new[] { ActivitySingleDoc.CreateActivitySingleDoc(b, id: 1, sourceOffset: ActivitySingleDoc.CreateSourceVector(b, new[] { EnumSource.Research })) };
        ActivitySingleDocRefData.FinishActivitySingleDocRefDataBuffer(b, ActivitySingleDocRefData.CreateActivitySingleDocRefData(b, ActivitySingleDocRefData.CreateActivitySingleDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>
    /// ActivityRewardDoc.bytes: the points activities' rewards (keyed by their activity's id, from castle level 0): tiers at
    /// 100, 300 and 600 points (NormalReward 1, 2, 1), the rank rewards 1 and 2.
    /// </summary>
    static byte[] BuildActivityRewardDoc()
    {
        var b = new FlatBufferBuilder(256);
        var rows = new[] { 1, 2, 3 }.Select(activity =>
        {
            ActivityRewardDoc.StartRewardListVector(b, 3);
            StructPointRewardList.CreateStructPointRewardList(b, 1, 600);
            StructPointRewardList.CreateStructPointRewardList(b, 2, 300);
            StructPointRewardList.CreateStructPointRewardList(b, 1, 100);
            VectorOffset tiers = b.EndVector();
            return ActivityRewardDoc.CreateActivityRewardDoc(b, id: activity, rewardId: activity, rewardListOffset: tiers,
                rankRewardOffset: ActivityRewardDoc.CreateRankRewardVector(b, new[] { 1, 2 }));
        }).ToArray();
        ActivityRewardDocRefData.FinishActivityRewardDocRefDataBuffer(b, ActivityRewardDocRefData.CreateActivityRewardDocRefData(b, ActivityRewardDocRefData.CreateActivityRewardDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>ActivityRankRewardDoc.bytes: the first place (NormalReward 1) and places 2 to 10 (NormalReward 2).</summary>
    static byte[] BuildActivityRankRewardDoc()
    {
        var b = new FlatBufferBuilder(64);
        var rows = new[] { ActivityRankRewardDoc.CreateActivityRankRewardDoc(b, id: 1, normalRewadId: 1, rankMax: 1, rankMin: 1),
            ActivityRankRewardDoc.CreateActivityRankRewardDoc(b, id: 2, normalRewadId: 2, rankMax: 10, rankMin: 2) };
        ActivityRankRewardDocRefData.FinishActivityRankRewardDocRefDataBuffer(b, ActivityRankRewardDocRefData.CreateActivityRankRewardDocRefData(b, ActivityRankRewardDocRefData.CreateActivityRankRewardDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    static VectorOffset Background(FlatBufferBuilder b)
    {
        b.StartVector(8, 1, 4);
        StructCommonResource.CreateStructCommonResource(b, 10, 1);
        return b.EndVector();
    }

    /// <summary>ActivityFestivalExchangeDoc.bytes: the festival exchange 1 of festival tokens (3151), its rows 1 and 2.</summary>
    static byte[] BuildActivityFestivalExchangeDoc()
    {
        var b = new FlatBufferBuilder(128);
        VectorOffset background = Background(b);
        var rows = new[] { ActivityFestivalExchangeDoc.CreateActivityFestivalExchangeDoc(b, id: 1, itemId: 3151, backgroundOffset: background,
            explainOffset: b.CreateString("ActivityExchangeExplain_1"), exchangeListOffset: ActivityFestivalExchangeDoc.CreateExchangeListVector(b, new[] { 1, 2 })) };
        ActivityFestivalExchangeDocRefData.FinishActivityFestivalExchangeDocRefDataBuffer(b, ActivityFestivalExchangeDocRefData.CreateActivityFestivalExchangeDocRefData(b,
            ActivityFestivalExchangeDocRefData.CreateActivityFestivalExchangeDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>ActivityExchangeListDoc.bytes: two tokens for a wood bundle (three times), five for a shield (once).</summary>
    static byte[] BuildActivityExchangeListDoc()
    {
        var b = new FlatBufferBuilder(128);
        var rows = new[]
        {
            ActivityExchangeListDoc.CreateActivityExchangeListDoc(b, id: 1, exchangeRewardOffset: Rewards(b, (3101, 1)), exchangePiecesOffset: Rewards(b, (3151, 2)), exchangeTimes: 3),
            ActivityExchangeListDoc.CreateActivityExchangeListDoc(b, id: 2, exchangeRewardOffset: Rewards(b, (3121, 1)), exchangePiecesOffset: Rewards(b, (3151, 5)), exchangeTimes: 1),
        };
        ActivityExchangeListDocRefData.FinishActivityExchangeListDocRefDataBuffer(b, ActivityExchangeListDocRefData.CreateActivityExchangeListDocRefData(b,
            ActivityExchangeListDocRefData.CreateActivityExchangeListDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>ActivityFestivalShopDoc.bytes: the festival shop 1, selling for wood, its goods 1 and 2.</summary>
    static byte[] BuildActivityFestivalShopDoc()
    {
        var b = new FlatBufferBuilder(128);
        VectorOffset background = Background(b);
        var rows = new[] { ActivityFestivalShopDoc.CreateActivityFestivalShopDoc(b, id: 1, backgroundOffset: background, coinId: (int)EnumItemType.Wood,
            explainOffset: b.CreateString("ActivityShopExplain_1"), goodsIdOffset: ActivityFestivalShopDoc.CreateGoodsIdVector(b, new[] { 1, 2 })) };
        ActivityFestivalShopDocRefData.FinishActivityFestivalShopDocRefDataBuffer(b, ActivityFestivalShopDocRefData.CreateActivityFestivalShopDocRefData(b,
            ActivityFestivalShopDocRefData.CreateActivityFestivalShopDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>FestivalShopDoc.bytes: a festival token for 100 wood (ten times), an energy potion for 500 (twice).</summary>
    static byte[] BuildFestivalShopDoc()
    {
        var b = new FlatBufferBuilder(128);
        var rows = new[] { FestivalShopDoc.CreateFestivalShopDoc(b, id: 1, goodsOffset: Rewards(b, (3151, 1)), price: 100, times: 10),
            FestivalShopDoc.CreateFestivalShopDoc(b, id: 2, goodsOffset: Rewards(b, (3111, 1)), price: 500, times: 2) };
        FestivalShopDocRefData.FinishFestivalShopDocRefDataBuffer(b, FestivalShopDocRefData.CreateFestivalShopDocRefData(b, FestivalShopDocRefData.CreateFestivalShopDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>
    /// RuleDoc.bytes: the rule lines the activity detail's rule button shows (language keys Rule_id_n): 6, the infernal
    /// challenge's (points from building), 7, the single challenge's (points from research, each day); their tiers at 100,
    /// 300 and 600 points and their rank rewards, as ActivityRewardDoc and ActivityRankRewardDoc give them.
    /// </summary>
    static byte[] BuildRuleDoc()
    {
        var b = new FlatBufferBuilder(256);
        var rows = new[] { 6, 7 }.Select(id => RuleDoc.CreateRuleDoc(b, id, RuleDoc.CreateRulekeyVector(b,
            Enumerable.Range(1, 3).Select(n => b.CreateString("Rule_" + id + "_" + n)).ToArray()))).ToArray();
        RuleDocRefData.FinishRuleDocRefDataBuffer(b, RuleDocRefData.CreateRuleDocRefData(b, RuleDocRefData.CreateRuleDocsVector(b, rows)));
        return b.SizedByteArray();
    }
}
