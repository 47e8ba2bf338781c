// The ref data files of the world city awards and the hegemony: a hegemony area and the capital it holds, with the
// capital's two sub-cities (world city 1 and village 2), its level, and the capital's awards (General).
using System.Linq;
using Google.FlatBuffers;
using SLGGame.RefData;

public static partial class RefDataFiles
{
    /// <summary>General's CapitalRewardNum and CapitalRewardId: a capital's awards, NormalReward 1 for two members, NormalReward 2 for one.</summary>
    static readonly int[] HegemonyCapitalRewardNum = { 2, 1 }, HegemonyCapitalRewardId = { 1, 2 };

    /// <summary>
    /// GrandMapHegemonyArea.bytes: area 1 (the border), holding capital 26 (DmConstant.WorldCityMainList's first); area 2
    /// (the rich lands), holding no city yet (an open hegemony window shows its opening).
    /// </summary>
    static byte[] BuildGrandMapHegemonyArea()
    {
        var b = new FlatBufferBuilder(64);
        var border = GrandMapHegemonyArea.CreateGrandMapHegemonyArea(b, id: (int)EnumHegemonyAreaType.Border, areaNameOffset: b.CreateString("HegemonyArea_1"),
            containCityListOffset: GrandMapHegemonyArea.CreateContainCityListVector(b, new[] { 26 }));
        var rich = GrandMapHegemonyArea.CreateGrandMapHegemonyArea(b, id: (int)EnumHegemonyAreaType.Rich, areaNameOffset: b.CreateString("HegemonyArea_2"));
        GrandMapHegemonyAreaRefData.FinishGrandMapHegemonyAreaRefDataBuffer(b, GrandMapHegemonyAreaRefData.CreateGrandMapHegemonyAreaRefData(b,
            GrandMapHegemonyAreaRefData.CreateGrandMapHegemonyAreasVector(b, new[] { border, rich })));
        return b.SizedByteArray();
    }

    /// <summary>
    /// GrandMapCity.bytes' rows after world city 1: village 2 (3 × 3 cells ending at (480, 520)) and capital 26 (3 × 3 cells
    /// ending at (480, 480)), whose sub-cities are 1 and 2; both level 1, drawn as world city 1; their city sciences 2, and 1 and 2; the village's visitors' intellect and
    /// physique count, the capital's all four attributes (VisitAbility).
    /// </summary>
    static Offset<GrandMapCity>[] HegemonyCities(FlatBufferBuilder b, Offset<GrandMapCity> city1)
    {
        var village = GrandMapCity.CreateGrandMapCity(b, id: 2, cityType: EnumCityType.village, defaultLevel: 1, nameOffset: b.CreateString("WorldCity_2"),
            occupy: 3, posX: 480, posY: 520, powerValue: 10, spriteNameOffset: HegemonyCitySprite(b), cityScienceOffset: GrandMapCity.CreateCityScienceVector(b, new[] { 2 }),
            visitAbilityOffset: GrandMapCity.CreateVisitAbilityVector(b, new[] { EnumAttribute.intellect, EnumAttribute.physique }));
        var capital = GrandMapCity.CreateGrandMapCity(b, id: 26, cityType: EnumCityType.Capital, defaultLevel: 1, nameOffset: b.CreateString("WorldCity_26"),
            occupy: 3, posX: 480, posY: 480, powerValue: 30, spriteNameOffset: HegemonyCitySprite(b), subCityIdOffset: GrandMapCity.CreateSubCityIdVector(b, new[] { 1, 2 }),
            cityScienceOffset: GrandMapCity.CreateCityScienceVector(b, new[] { 1, 2 }),
            visitAbilityOffset: GrandMapCity.CreateVisitAbilityVector(b, new[] { EnumAttribute.strength, EnumAttribute.intellect, EnumAttribute.physique, EnumAttribute.charm }));
        return new[] { city1, village, capital };
    }

    static VectorOffset HegemonyCitySprite(FlatBufferBuilder b)
    {
        GrandMapCity.StartSpriteNameVector(b, 1);
        StructCommonResource.CreateStructCommonResource(b, 7, 3);
        return b.EndVector();
    }

    /// <summary>GrandMapCityLevelInfo.bytes' rows after the village's: a capital at level 1, 3 defending teams, its wall, 3 garrison teams a cell.</summary>
    static Offset<GrandMapCityLevelInfo>[] HegemonyCityLevels(FlatBufferBuilder b, params Offset<GrandMapCityLevelInfo>[] villages)
    {
        var capital = GrandMapCityLevelInfo.CreateGrandMapCityLevelInfo(b, id: (int)EnumCityType.Capital * 100 + 1, army: 3, armyPower: 300, hp: 3000, playerTeam: 3);
        return villages.Append(capital).ToArray();
    }
}
