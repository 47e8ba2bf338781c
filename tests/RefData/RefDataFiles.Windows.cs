// The ref data files of the city wall's windows: the city wall's table and its repair science (the wall windows read them).
using System.Linq;
using Google.FlatBuffers;
using SLGGame.RefData;

public static partial class RefDataFiles
{
    /// <summary>
    /// WallDoc.bytes: the wall (building 2) at level 1 (keyed as its upgrade id 10000 + building * 100 + level):
    /// two allied teams and one own team may garrison it; 1000 durability, recovering 1 a second.
    /// </summary>
    static byte[] BuildWallDoc()
    {
        var b = new FlatBufferBuilder(128);
        var level1 = WallDoc.CreateWallDoc(b, id: 10201, coopNum: 2, garNum: 1, reWallDur: 1, wallDur: 1000);
        WallDocRefData.FinishWallDocRefDataBuffer(b, WallDocRefData.CreateWallDocRefData(b, WallDocRefData.CreateWallDocsVector(b, new[] { level1 })));
        return b.SizedByteArray();
    }

    /// <summary>
    /// ScienceDoc.bytes: science 2011 (castle defence; the wall durability window prices the wall's repair with the row
    /// of its level, 0 until studied) at levels 0 and 1 (id: science * 100 + level); science 1001 (economics) at levels 0 to 5, each row the cost and time of
    /// the study to the next level (50 wood and 20 stone a level reached; 2 s to level 1, then 30 s), with the institute
    /// at level 1 (its level id 10401); science 6011 (castle defence: the bartizan, which the wall's development button opens, General's
    /// BartizanScienceIdList) likewise, each level a PassiveSkillDoc row of the wall's durability. Each level's effect is its
    /// PassiveSkillDoc row (SciencePlusType PassiveSkill, the same id). Each level's Score is 10 a level (the points a level
    /// reached gives the activities of research).
    /// </summary>
    static byte[] BuildScienceDoc()
    {
        var b = new FlatBufferBuilder(512);
        var wallRepair = Enumerable.Range(0, 2).Select(level =>
            ScienceDoc.CreateScienceDoc(b, id: 201100 + level, scienceId: 2011, scienceLv: level, sciencePlusType: EnumSciencePlusType.PassiveSkill,
                scienceType: EnumScienceType.CastleDefence, score: 10 * level));
        var economics = Enumerable.Range(0, 6).Select(level =>
        {
            ScienceDoc.StartCostTypeVector(b, level < 5 ? 2 : 0);
            if (level < 5)
            {
                StructBuildingUpgradeCost.CreateStructBuildingUpgradeCost(b, (int)EnumItemType.Stone, 20 * (level + 1));
                StructBuildingUpgradeCost.CreateStructBuildingUpgradeCost(b, (int)EnumItemType.Wood, 50 * (level + 1));
            }
            VectorOffset cost = b.EndVector();
            return ScienceDoc.CreateScienceDoc(b, id: 100100 + level, costTypeOffset: cost, scienceId: 1001, scienceLv: level,
                sciencePlusType: EnumSciencePlusType.PassiveSkill, scienceType: EnumScienceType.Economics, requireId1Offset: ScienceDoc.CreateRequireId1Vector(b, new[] { 10401 }), costTime: level == 0 ? 2 : 30, score: 10 * level);
        });
        var bartizan = Enumerable.Range(0, 6).Select(level =>
        {
            ScienceDoc.StartCostTypeVector(b, level < 5 ? 2 : 0);
            if (level < 5)
            {
                StructBuildingUpgradeCost.CreateStructBuildingUpgradeCost(b, (int)EnumItemType.Stone, 20 * (level + 1));
                StructBuildingUpgradeCost.CreateStructBuildingUpgradeCost(b, (int)EnumItemType.Wood, 50 * (level + 1));
            }
            VectorOffset cost = b.EndVector();
            return ScienceDoc.CreateScienceDoc(b, id: 601100 + level, costTypeOffset: cost, scienceId: 6011, scienceLv: level, sciencePlusType: EnumSciencePlusType.PassiveSkill,
                scienceType: EnumScienceType.CastleDefence, requireId1Offset: ScienceDoc.CreateRequireId1Vector(b, new[] { 10401 }), costTime: level == 0 ? 2 : 30, score: 10 * level);
        });
        var rows = economics.Concat(wallRepair).Concat(bartizan).ToArray();
        ScienceDocRefData.FinishScienceDocRefDataBuffer(b, ScienceDocRefData.CreateScienceDocRefData(b, ScienceDocRefData.CreateScienceDocsVector(b, rows)));
        return b.SizedByteArray();
    }
}
