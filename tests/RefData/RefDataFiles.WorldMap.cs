// The ref data files of the world map part: the map's objects (a player's city on its cell, a resource point),
// the resource points' resources, the monsters, the world cities and their levels, the map's ground.
using Google.FlatBuffers;
using SLGGame.RefData;

public static partial class RefDataFiles
{
    /// <summary>
    /// GrandMapObject.bytes: object 1, a player's city, on one cell (the expedition window reads the city
    /// object on the cell of the city it marches to); object 2, a level 1 sawmill, a resource point of
    /// GrandMapResource 1.
    /// </summary>
    static byte[] BuildGrandMapObject()
    {
        var b = new FlatBufferBuilder(256);
        var city = GrandMapObject.CreateGrandMapObject(b, id: 1, nameOffset: b.CreateString("object_city"), occupy: 1, mapObjectElement: EnumMapObjectElement.City);
        var sawmill = GrandMapObject.CreateGrandMapObject(b, id: 2, nameOffset: b.CreateString("object_sawmill"), occupy: 1, mapObjectElement: EnumMapObjectElement.Sawmill,
            level: 1, relateId: 1);
        GrandMapObjectRefData.FinishGrandMapObjectRefDataBuffer(b, GrandMapObjectRefData.CreateGrandMapObjectRefData(b, GrandMapObjectRefData.CreateGrandMapObjectsVector(b, new[] { city, sawmill })));
        return b.SizedByteArray();
    }

    /// <summary>GrandMapResource.bytes: resource 1, the wood of a level 1 sawmill.</summary>
    static byte[] BuildGrandMapResource()
    {
        var b = new FlatBufferBuilder(64);
        var wood = GrandMapResource.CreateGrandMapResource(b, id: 1, resouceType: (int)EnumItemType.Wood, level: 1, type: EnumMapObjectElement.Sawmill);
        GrandMapResourceRefData.FinishGrandMapResourceRefDataBuffer(b, GrandMapResourceRefData.CreateGrandMapResourceRefData(b, GrandMapResourceRefData.CreateGrandMapResourcesVector(b, new[] { wood })));
        return b.SizedByteArray();
    }

    /// <summary>
    /// GrandMapMonster.bytes: monster 1, a level 1 bandit of one monster team (MonsterTeam 9122, one weak
    /// archer), its drop Reward 2 and 200 wood the first time a player beats it.
    /// </summary>
    static byte[] BuildGrandMapMonster()
    {
        var b = new FlatBufferBuilder(128);
        var bandit = GrandMapMonster.CreateGrandMapMonster(b, id: 1, type: EnumMonsterType.None, rank: EnumMonsterRank.Normal, level: 1,
            iconOffset: Icon(b, 16, 1), recommendPower: 100, nameKeyOffset: b.CreateString("Monster_Bandit"), desOffset: b.CreateString("Monster_Bandit_Des"),
            firstItemId: (int)EnumItemType.Wood, firstDropNum: 200, rewardId: 2, monsterTeamId: 9122, queueNum: 1);
        GrandMapMonsterRefData.FinishGrandMapMonsterRefDataBuffer(b, GrandMapMonsterRefData.CreateGrandMapMonsterRefData(b, GrandMapMonsterRefData.CreateGrandMapMonstersVector(b, new[] { bandit })));
        return b.SizedByteArray();
    }

    /// <summary>
    /// GrandMapCity.bytes: world city 1, a level 1 village of 3 × 3 cells with its corner cell at (520, 480),
    /// south-east of the map centre where the first players' cities are; its visits give Reward 2's drop; its guild's city science 1; its visitors' strength and
    /// charm count (VisitAbility).
    /// </summary>
    static byte[] BuildGrandMapCity()
    {
        var b = new FlatBufferBuilder(128);
        // its cells' picture in the city view (sprite sheet 7), a visit's gifts: Reward 2's drop
        GrandMapCity.StartSpriteNameVector(b, 1);
        StructCommonResource.CreateStructCommonResource(b, 7, 3);
        VectorOffset sprite = b.EndVector();
        var city = GrandMapCity.CreateGrandMapCity(b, id: 1, cityType: EnumCityType.village, defaultLevel: 1, nameOffset: b.CreateString("WorldCity_1"),
            occupy: 3, posX: 520, posY: 480, powerValue: 10, spriteNameOffset: sprite, visitRewardsOffset: GrandMapCity.CreateVisitRewardsVector(b, new[] { 2 }),
            cityScienceOffset: GrandMapCity.CreateCityScienceVector(b, new[] { 1 }),
            visitAbilityOffset: GrandMapCity.CreateVisitAbilityVector(b, new[] { EnumAttribute.strength, EnumAttribute.charm }));
        GrandMapCityRefData.FinishGrandMapCityRefDataBuffer(b, GrandMapCityRefData.CreateGrandMapCityRefData(b, GrandMapCityRefData.CreateGrandMapCitysVector(b, HegemonyCities(b, city))));
        return b.SizedByteArray();
    }

    /// <summary>
    /// GrandMapCityLevelInfo.bytes: a village at level 1 (id city type × 100 + level): 2 defending teams, its wall, 3 garrison
    /// teams a cell; at level 2, for 100 of its guild's prosperity, 3 stronger teams, a stronger wall, 4 garrison teams.
    /// </summary>
    static byte[] BuildGrandMapCityLevelInfo()
    {
        var b = new FlatBufferBuilder(64);
        var level1 = GrandMapCityLevelInfo.CreateGrandMapCityLevelInfo(b, id: (int)EnumCityType.village * 100 + 1, army: 2, armyPower: 200, hp: 1000, playerTeam: 3);
        var level2 = GrandMapCityLevelInfo.CreateGrandMapCityLevelInfo(b, id: (int)EnumCityType.village * 100 + 2, army: 3, armyPower: 300, hp: 1500, playerTeam: 4, upgradeProsperity: 100);
        GrandMapCityLevelInfoRefData.FinishGrandMapCityLevelInfoRefDataBuffer(b, GrandMapCityLevelInfoRefData.CreateGrandMapCityLevelInfoRefData(b,
            GrandMapCityLevelInfoRefData.CreateGrandMapCityLevelInfosVector(b, HegemonyCityLevels(b, level1, level2))));
        return b.SizedByteArray();
    }

    /// <summary>
    /// GrandMapSurface.bytes: ground 1, grassland, where a city may be placed. The shipped map blocks hold no cells, so
    /// every cell's ground is the table's first row (WorldMapMgr.GetGroundMapSurface), as a blank cell's share names it.
    /// </summary>
    static byte[] BuildGrandMapSurface()
    {
        var b = new FlatBufferBuilder(64);
        var grass = GrandMapSurface.CreateGrandMapSurface(b, id: 1, isPlace: true, nameOffset: b.CreateString("GrandMapSurface_1"), spriteNameOffset: Icon(b, 1000, 1));
        GrandMapSurfaceRefData.FinishGrandMapSurfaceRefDataBuffer(b, GrandMapSurfaceRefData.CreateGrandMapSurfaceRefData(b, GrandMapSurfaceRefData.CreateGrandMapSurfacesVector(b, new[] { grass })));
        return b.SizedByteArray();
    }

    /// <summary>
    /// BattleReport.bytes: the war reports of the map's fights, visits and scouting (id: the report type's
    /// number): their kind, title, second line (the mail list's, the record's result) and text keys; the mail list's icon (sheet 7, 3).
    /// </summary>
    static byte[] BuildBattleReport()
    {
        var b = new FlatBufferBuilder(1024);
        var types = new[]
        {
            EnumBattleReport.WCPlayerBattleLose_Army, EnumBattleReport.WCPlayerBattleWin_Army, EnumBattleReport.WCNpcBattleLose_Army,
            EnumBattleReport.WCNpcBattleWin_Army, EnumBattleReport.PCAtkedBattle_Lose, EnumBattleReport.PCAtkedBattle_Win, EnumBattleReport.PCBattle_Lose,
            EnumBattleReport.PCBattle_Win, EnumBattleReport.MobBattle_Lose, EnumBattleReport.MobBattle_Win, EnumBattleReport.CityVisit_Gift_over,
            EnumBattleReport.ScoutTerritory_Success, EnumBattleReport.ScoutTerritoryBeSpied,
        };
        var rows = new Offset<BattleReport>[types.Length];
        for (int i = 0; i < types.Length; i++)
        {
            string kind = types[i] == EnumBattleReport.CityVisit_Gift_over ? "Report_Visit" : types[i].ToString().StartsWith("Scout") ? "Report_Scout" : "Report_Battle";
            StringOffset typeTitle = b.CreateString(kind), title = b.CreateString("Report_" + types[i]), content = b.CreateString("Report_" + types[i] + "_Content");
            StringOffset subTitle = b.CreateString("Report_" + types[i] + "_SubTitle");
            BattleReport.StartBattleReport(b);
            BattleReport.AddId(b, (int)types[i]);
            BattleReport.AddType(b, types[i]);
            BattleReport.AddIcon(b, StructCommonResource.CreateStructCommonResource(b, 7, 3));
            BattleReport.AddTypeTitle(b, typeTitle);
            BattleReport.AddMainTitle(b, title);
            BattleReport.AddSubTitle(b, subTitle);
            BattleReport.AddMailContent(b, content);
            rows[i] = BattleReport.EndBattleReport(b);
        }
        BattleReportRefData.FinishBattleReportRefDataBuffer(b, BattleReportRefData.CreateBattleReportRefData(b, BattleReportRefData.CreateBattleReportsVector(b, rows)));
        return b.SizedByteArray();
    }
}
