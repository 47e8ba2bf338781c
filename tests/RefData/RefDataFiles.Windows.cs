// The ref data files of the windows part: the city wall's table and its repair science (the wall windows read them).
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
    /// ScienceDoc.bytes: science 2011 (castle defence; the wall durability window prices the wall's repair with its row)
    /// at level 1 (id: science * 100 + level).
    /// </summary>
    static byte[] BuildScienceDoc()
    {
        var b = new FlatBufferBuilder(128);
        var wallRepair = ScienceDoc.CreateScienceDoc(b, id: 201101, scienceId: 2011, scienceLv: 1, scienceType: EnumScienceType.CastleDefence);
        ScienceDocRefData.FinishScienceDocRefDataBuffer(b, ScienceDocRefData.CreateScienceDocRefData(b, ScienceDocRefData.CreateScienceDocsVector(b, new[] { wallRepair })));
        return b.SizedByteArray();
    }
}
