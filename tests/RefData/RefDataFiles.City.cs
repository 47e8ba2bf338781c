// The city's tables: every building type the code serves, its upgrade levels and its own table, keyed as the
// code keys them (a level's id: 10000 + building * 100 + level). Building 1 is the castle, 2 the wall, 3 the warehouse
// (the resource buildings read the warehouse as building 3); the others are built from the shop's tabs: 0 the
// resources, 1 the army, 2 the studies.
using System.Linq;
using Google.FlatBuffers;
using SLGGame.RefData;

public static partial class RefDataFiles
{
    /// <summary>A building the shop builds: id, type, the shop's tab, its level columns in the info window (and its property rows in
    /// the upgrade window and building list).</summary>
    internal static readonly (int id, EnumBuildingType type, int tab, string[] columns)[] CityBuildings =
    {
        (3, EnumBuildingType.Warehouse, 0, new[] { "BuildingInfo_Capacity" }),
        (4, EnumBuildingType.Institute, 2, new[] { "BuildingInfo_SpeedUp" }),
        (5, EnumBuildingType.Barracks, 1, new[] { "BuildingInfo_RecruitMax" }),
        (6, EnumBuildingType.MagicBarracks, 1, new[] { "BuildingInfo_RecruitMax" }),
        (7, EnumBuildingType.Hospital, 1, new[] { "BuildingInfo_CureMax" }),
        (8, EnumBuildingType.GoldMine, 0, new[] { "BuildingInfo_Output", "BuildingInfo_Capacity" }),
        (9, EnumBuildingType.Sawmill, 0, new[] { "BuildingInfo_Output", "BuildingInfo_Capacity" }),
        (10, EnumBuildingType.Quarry, 0, new[] { "BuildingInfo_Output", "BuildingInfo_Capacity" }),
        (11, EnumBuildingType.Smelt, 0, new[] { "BuildingInfo_Output", "BuildingInfo_Capacity" }),
        (12, EnumBuildingType.Farm, 0, new[] { "BuildingInfo_Output", "BuildingInfo_Capacity" }),
        (13, EnumBuildingType.Ordnance, 1, new[] { "BuildingInfo_SpeedUp" }),
        (14, EnumBuildingType.PetSchool, 2, new[] { "BuildingInfo_SpeedUp" }),
        (15, EnumBuildingType.Altar, 2, new string[0]),
        (16, EnumBuildingType.Froge, 2, new[] { "BuildingInfo_SpeedUp" }),
        (17, EnumBuildingType.InsightEye, 1, new[] { "BuildingInfo_ScoutSpeed", "BuildingInfo_Capacity" }),
    };

    /// <summary>The levels of a shop building (the upgrade rows 1 and 2; 3 is the top).</summary>
    const int CityBuildingMaxLevel = 3;

    static int LevelId(int _building, int _level) { return 10000 + _building * 100 + _level; }

    /// <summary>
    /// BuildingInfo.bytes: the castle (4x4 cells, upgradable to level 25), the wall (2x2, level 1), and each shop
    /// building (2x2, levels 1 to 3, built for 50 wood and 20 stone once the castle stands).
    /// </summary>
    static byte[] BuildBuildingInfo()
    {
        var b = new FlatBufferBuilder(2048);
        VectorOffset columns(params string[] _keys) { return BuildingInfo.CreateUpgradeInfoKeyVector(b, _keys.Select(k => b.CreateString(k)).ToArray()); }
        var rows = new System.Collections.Generic.List<Offset<BuildingInfo>>
        {
            BuildingInfo.CreateBuildingInfo(b, id: 1, buildingNameOffset: b.CreateString("Building_Castle"), buildingType: EnumBuildingType.Castle,
                orderId: 1, updateAble: true, maxLevel: 25, sizeX: 4, sizeY: 4, buildingDesOffset: b.CreateString("BuildingDes_Castle"),
                upgradeInfoKeyOffset: columns("BuildingInfo_AppointUnlock", "BuildingInfo_GuildHelp")),
            BuildingInfo.CreateBuildingInfo(b, id: 2, buildingNameOffset: b.CreateString("Building_CityWall"), buildingType: EnumBuildingType.CityWall,
                orderId: 2, maxLevel: 1, sizeX: 2, sizeY: 2, buildingDesOffset: b.CreateString("BuildingDes_CityWall"),
                upgradeInfoKeyOffset: columns("BuildingInfo_WallDur"), upgradeDesOffset: BuildingInfo.CreateUpgradeDesVector(b, new[] { b.CreateString("BuildingInfo_WallDur") })),
        };
        foreach (var (id, type, tab, keys) in CityBuildings)
        {
            BuildingInfo.StartBuildingCostVector(b, 2);
            StructBuildingCost.CreateStructBuildingCost(b, (int)EnumItemType.Stone, 20);
            StructBuildingCost.CreateStructBuildingCost(b, (int)EnumItemType.Wood, 50);
            VectorOffset cost = b.EndVector();
            rows.Add(BuildingInfo.CreateBuildingInfo(b, id: id, buildAble: true, buildAttributeType: (EnumBuildAttributeType)tab, buildingCostOffset: cost,
                buildingNameOffset: b.CreateString("Building_" + type), buildingType: type, orderId: id, requireType: EnumRequireType.MainCityLevel,
                requireValueOffset: BuildingInfo.CreateRequireValueVector(b, new[] { 1 }), updateAble: true, maxLevel: CityBuildingMaxLevel,
                sizeX: 2, sizeY: 2, buildingDesOffset: b.CreateString("BuildingDes_" + type), upgradeInfoKeyOffset: columns(keys),
                upgradeDesOffset: BuildingInfo.CreateUpgradeDesVector(b, keys.Select(k => b.CreateString(k)).ToArray())));
        }
        BuildingInfoRefData.FinishBuildingInfoRefDataBuffer(b, BuildingInfoRefData.CreateBuildingInfoRefData(b, BuildingInfoRefData.CreateBuildingInfosVector(b, rows.ToArray())));
        return b.SizedByteArray();
    }

    /// <summary>
    /// BuildingUpgrade.bytes: the castle's levels 1 to 25 (id 10000 + building * 100 + level): the cost and time
    /// of the upgrade to the next level, and what the level gives (the window shows the next row's exp and prosperity);
    /// each shop building's levels 1 to 3: level 1's time is its building time (2 s), level 2's upgrade takes 30 s; 5 prosperity a level.
    /// </summary>
    static byte[] BuildBuildingUpgrade()
    {
        var b = new FlatBufferBuilder(4096);
        var rows = new System.Collections.Generic.List<Offset<BuildingUpgrade>>();
        for (int level = 1; level <= 25; level++)
        {
            BuildingUpgrade.StartBuildingUpgradeCostVector(b, 2);
            StructBuildingUpgradeCost.CreateStructBuildingUpgradeCost(b, (int)EnumItemType.Stone, level == 1 ? 100 : 300 * (level - 1));
            StructBuildingUpgradeCost.CreateStructBuildingUpgradeCost(b, (int)EnumItemType.Wood, level == 1 ? 200 : 600 * (level - 1));
            VectorOffset cost = b.EndVector();
            rows.Add(BuildingUpgrade.CreateBuildingUpgrade(b, id: 10100 + level, buildingUpgradeCostOffset: cost,
                costTime: level == 1 ? 3 : 60 * (level - 1), playerExp: level * 15, prosperity: level * 10, score: level * 100));
        }
        foreach (var (id, _, _, _) in CityBuildings)
            for (int level = 1; level <= CityBuildingMaxLevel; level++)
            {
                BuildingUpgrade.StartBuildingUpgradeCostVector(b, 2);
                StructBuildingUpgradeCost.CreateStructBuildingUpgradeCost(b, (int)EnumItemType.Stone, 20 * level);
                StructBuildingUpgradeCost.CreateStructBuildingUpgradeCost(b, (int)EnumItemType.Wood, 50 * level);
                VectorOffset cost = b.EndVector();
                rows.Add(BuildingUpgrade.CreateBuildingUpgrade(b, id: LevelId(id, level), buildingUpgradeCostOffset: cost,
                    costTime: level == 1 ? 2 : 30, playerExp: 5, prosperity: 5 * level, score: 10 * level));
            }
        BuildingUpgradeRefData.FinishBuildingUpgradeRefDataBuffer(b, BuildingUpgradeRefData.CreateBuildingUpgradeRefData(b, BuildingUpgradeRefData.CreateBuildingUpgradesVector(b, rows.ToArray())));
        return b.SizedByteArray();
    }

    /// <summary>The level ids 1 to 3 of the shop buildings of the given types.</summary>
    static System.Collections.Generic.IEnumerable<(int id, int level)> LevelsOf(params EnumBuildingType[] _types)
    {
        return CityBuildings.Where(c => _types.Contains(c.type)).SelectMany(c => Enumerable.Range(1, CityBuildingMaxLevel).Select(l => (LevelId(c.id, l), l)));
    }

    /// <summary>
    /// BuildingCastle.bytes: the castle's levels 1 to 25: a job of the castle unlocked every 5 levels, a guild help more every level;
    /// the war fever's time, 10 minutes more every 10 levels (10 to 30 minutes).
    /// </summary>
    static byte[] BuildBuildingCastle()
    {
        var b = new FlatBufferBuilder(1024);
        var rows = Enumerable.Range(1, 25).Select(level => BuildingCastle.CreateBuildingCastle(b, id: LevelId(1, level),
            castleAppointUnlock: level % 5 == 1 ? level / 5 + 1 : 0, guildHelpChance: level, warFeverTime: 600 * (level / 10 + 1))).ToArray();
        BuildingCastleRefData.FinishBuildingCastleRefDataBuffer(b, BuildingCastleRefData.CreateBuildingCastleRefData(b, BuildingCastleRefData.CreateBuildingCastlesVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>
    /// BuildingResource.bytes: the resource buildings' levels: 10 a second a level (the gold mine 2), holding 200 a level
    /// (the gold mine 100); level 0, while it is being built, makes nothing.
    /// </summary>
    static byte[] BuildBuildingResource()
    {
        var b = new FlatBufferBuilder(1024);
        var rows = CityBuildings.Where(c => c.type >= EnumBuildingType.GoldMine && c.type <= EnumBuildingType.Farm).SelectMany(c =>
            Enumerable.Range(0, CityBuildingMaxLevel + 1).Select(level => BuildingResource.CreateBuildingResource(b, id: LevelId(c.id, level),
                capacity: (c.type == EnumBuildingType.GoldMine ? 100 : 200) * level, productionSpeed: (c.type == EnumBuildingType.GoldMine ? 2f : 10f) * level))).ToArray();
        BuildingResourceRefData.FinishBuildingResourceRefDataBuffer(b, BuildingResourceRefData.CreateBuildingResourceRefData(b, BuildingResourceRefData.CreateBuildingResourcesVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>BuildingSoldiers.bytes: the barracks', magic barracks' and hospital's levels: 100 soldiers at a time a level.</summary>
    static byte[] BuildBuildingSoldiers()
    {
        var b = new FlatBufferBuilder(512);
        var rows = LevelsOf(EnumBuildingType.Barracks, EnumBuildingType.MagicBarracks, EnumBuildingType.Hospital)
            .Select(l => BuildingSoldiers.CreateBuildingSoldiers(b, id: l.id, productionMaxLimit: 100 * l.level)).ToArray();
        BuildingSoldiersRefData.FinishBuildingSoldiersRefDataBuffer(b, BuildingSoldiersRefData.CreateBuildingSoldiersRefData(b, BuildingSoldiersRefData.CreateBuildingSoldierssVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>BuildingScience.bytes: the institute's, ordnance's, pet school's and forge's levels: 5% faster a level (in hundredths of a percent, as the windows show it).</summary>
    static byte[] BuildBuildingScience()
    {
        var b = new FlatBufferBuilder(512);
        var rows = LevelsOf(EnumBuildingType.Institute, EnumBuildingType.Ordnance, EnumBuildingType.PetSchool, EnumBuildingType.Froge)
            .Select(l => BuildingScience.CreateBuildingScience(b, id: l.id, scienceSpeedUp: 500f * l.level)).ToArray();
        BuildingScienceRefData.FinishBuildingScienceRefDataBuffer(b, BuildingScienceRefData.CreateBuildingScienceRefData(b, BuildingScienceRefData.CreateBuildingSciencesVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>BuildingWarehouse.bytes: the warehouse's levels: each resource stored up to 5000 a level.</summary>
    static byte[] BuildBuildingWarehouse()
    {
        var b = new FlatBufferBuilder(256);
        var rows = LevelsOf(EnumBuildingType.Warehouse).Select(l => BuildingWarehouse.CreateBuildingWarehouse(b, id: l.id, capacity: 5000 * l.level)).ToArray();
        BuildingWarehouseRefData.FinishBuildingWarehouseRefDataBuffer(b, BuildingWarehouseRefData.CreateBuildingWarehouseRefData(b, BuildingWarehouseRefData.CreateBuildingWarehousesVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>BuildingScout.bytes: the insight eye's levels: scouting 1% faster and 10 reports more a level.</summary>
    static byte[] BuildBuildingScout()
    {
        var b = new FlatBufferBuilder(256);
        var rows = LevelsOf(EnumBuildingType.InsightEye).Select(l => BuildingScout.CreateBuildingScout(b, id: l.id, capacity: 10 * l.level, productionSpeed: 100f * l.level)).ToArray();
        BuildingScoutRefData.FinishBuildingScoutRefDataBuffer(b, BuildingScoutRefData.CreateBuildingScoutRefData(b, BuildingScoutRefData.CreateBuildingScoutsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>SpeedUp.bytes: the speed-up items: 101 any queue by 5 minutes, 102 a building, 103 a research, 104 an apparatus by 10.</summary>
    static byte[] BuildSpeedUp()
    {
        var b = new FlatBufferBuilder(256);
        var rows = new[]
        {
            SpeedUp.CreateSpeedUp(b, id: 101, speedUpType: EnumSpeedUpType.General, time: 300),
            SpeedUp.CreateSpeedUp(b, id: 102, speedUpType: EnumSpeedUpType.Build, time: 600),
            SpeedUp.CreateSpeedUp(b, id: 103, speedUpType: EnumSpeedUpType.Research, time: 600),
            SpeedUp.CreateSpeedUp(b, id: 104, speedUpType: EnumSpeedUpType.ArmyApparatus, time: 600),
        };
        SpeedUpRefData.FinishSpeedUpRefDataBuffer(b, SpeedUpRefData.CreateSpeedUpRefData(b, SpeedUpRefData.CreateSpeedUpsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>TimePriceExchange.bytes: a time finished at once costs a diamond a minute begun.</summary>
    static byte[] BuildTimePriceExchange()
    {
        var b = new FlatBufferBuilder(64);
        var rows = new[] { TimePriceExchange.CreateTimePriceExchange(b, id: 1, maxValue: int.MaxValue, minValue: 1, price: 1f) };
        TimePriceExchangeRefData.FinishTimePriceExchangeRefDataBuffer(b, TimePriceExchangeRefData.CreateTimePriceExchangeRefData(b, TimePriceExchangeRefData.CreateTimePriceExchangesVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>
    /// ArmyApparatus.bytes: the ordnance's four kinds of apparatus (id: kind * 100 + level) at levels 0 to 3; a level row
    /// says what reaching it costs (100 wood and 50 stone a level) with the ordnance at level 1, and its attack; its actor 9105 + kind.
    /// </summary>
    static byte[] BuildArmyApparatus()
    {
        var b = new FlatBufferBuilder(2048);
        var rows = Enumerable.Range(1, 4).SelectMany(kind => Enumerable.Range(0, 4).Select(level =>
        {
            ArmyApparatus.StartAppAttributeVector(b, 1);
            StructAppAttribute.CreateStructAppAttribute(b, EnumAppAttribute.Attack, 10 * level);
            VectorOffset attack = b.EndVector();
            ArmyApparatus.StartCostTypeVector(b, 2);
            StructBuildingUpgradeCost.CreateStructBuildingUpgradeCost(b, (int)EnumItemType.Stone, 50 * level);
            StructBuildingUpgradeCost.CreateStructBuildingUpgradeCost(b, (int)EnumItemType.Wood, 100 * level);
            VectorOffset cost = b.EndVector();
            return ArmyApparatus.CreateArmyApparatus(b, id: kind * 100 + level, actorId: 9105 + kind, appAttributeOffset: attack, appLv: level,
                appnameOffset: b.CreateString("Apparatus_Name_" + kind), appType: (EnumAppType)kind, costTypeOffset: cost,
                requireBuildingOffset: ArmyApparatus.CreateRequireBuildingVector(b, new[] { LevelId(13, 1) }));
        })).ToArray();
        ArmyApparatusRefData.FinishArmyApparatusRefDataBuffer(b, ArmyApparatusRefData.CreateArmyApparatusRefData(b, ArmyApparatusRefData.CreateArmyApparatussVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>
    /// CastleAppointDoc.bytes: the castle's five jobs (a job's index is its row's), open at castle levels 1, 6, 11, 16 and 21
    /// as BuildingCastle's rows unlock them, each adding politics to its hero (2.5% a job).
    /// </summary>
    static byte[] BuildCastleAppointDoc()
    {
        var b = new FlatBufferBuilder(512);
        var rows = Enumerable.Range(0, 5).Select(i =>
        {
            CastleAppointDoc.StartAttributeVector(b, 1);
            StructAttributeType.CreateStructAttributeType(b, EnumAttribute.politics, 250f * (i + 1));
            VectorOffset attribute = b.EndVector();
            return CastleAppointDoc.CreateCastleAppointDoc(b, id: i + 1, attributeOffset: attribute, castleLevel: 5 * i + 1, level: 5 * i + 1,
                nameOffset: b.CreateString("CastleAppoint_" + (i + 1)));
        }).ToArray();
        CastleAppointDocRefData.FinishCastleAppointDocRefDataBuffer(b, CastleAppointDocRefData.CreateCastleAppointDocRefData(b, CastleAppointDocRefData.CreateCastleAppointDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>AttributeIconDoc.bytes: the icon of the attribute the castle's jobs add; the icons (sheet 9, 9400 +
    /// attribute) of the attributes the equipment, runes and rune stages add (keyed by the attribute).</summary>
    static byte[] BuildAttributeIconDoc()
    {
        var b = new FlatBufferBuilder(128);
        var rows = new[] { AttributeIconDoc.CreateAttributeIconDoc(b, id: (int)EnumAttribute.politics, iconOffset: Icon(b, 8, 70 + (int)EnumAttribute.politics)) }
            .Concat(new[] { EnumAttribute.heroPhyAtk, EnumAttribute.heroPhyDef, EnumAttribute.hp }
            .Select(a => AttributeIconDoc.CreateAttributeIconDoc(b, (int)a, Icon(b, 9, 9400 + (int)a)))).ToArray();
        AttributeIconDocRefData.FinishAttributeIconDocRefDataBuffer(b, AttributeIconDocRefData.CreateAttributeIconDocRefData(b, AttributeIconDocRefData.CreateAttributeIconDocsVector(b, rows)));
        return b.SizedByteArray();
    }
}
