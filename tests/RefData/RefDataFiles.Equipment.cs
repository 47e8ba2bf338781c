// The heroes' equipment tables: the pieces of equipment and the artifact a new player gets, their
// strengthening and resonance, the artifact's forge.
using System.Linq;
using Google.FlatBuffers;
using SLGGame.RefData;

public static partial class RefDataFiles
{
    /// <summary>
    /// EquipInfo.bytes: the equipment of the four slots (4101 head, 4102 body, 4103 leg, 4104 weapon: their item ids), each
    /// adding an attribute that grows with its strengthen level; the artifact 4301 (series 1), its skill 9132 from star 0.
    /// </summary>
    static byte[] BuildEquipInfo()
    {
        var b = new FlatBufferBuilder(512);
        Offset<EquipInfo> piece(int _id, EnumItemType _type, EnumEquipSlot _slot, EnumAttribute _attr, float _base, float _up, int _series = 0, int _skill = 0)
        {
            EquipInfo.StartBaseValueVector(b, 1);
            StructAttributeType.CreateStructAttributeType(b, _attr, _base);
            VectorOffset baseValue = b.EndVector();
            EquipInfo.StartUpValueVector(b, 1);
            StructAttributeType.CreateStructAttributeType(b, _attr, _up);
            VectorOffset upValue = b.EndVector();
            VectorOffset skills = EquipInfo.CreateSkillIDVector(b, _skill > 0 ? new[] { _skill } : new int[0]);
            return EquipInfo.CreateEquipInfo(b, id: _id, baseValueOffset: baseValue, equipType: _type, seriesId: _series, skillIDOffset: skills, slot: _slot,
                upValueOffset: upValue);
        }
        var rows = new[]
        {
            piece(4101, EnumItemType.Equip, EnumEquipSlot.Head, EnumAttribute.hp, 100, 10), piece(4102, EnumItemType.Equip, EnumEquipSlot.Body, EnumAttribute.heroPhyDef, 10, 2),
            piece(4103, EnumItemType.Equip, EnumEquipSlot.Leg, EnumAttribute.heroPhyDef, 8, 2), piece(4104, EnumItemType.Equip, EnumEquipSlot.Weapon, EnumAttribute.heroPhyAtk, 20, 4),
            piece(4301, EnumItemType.Artifact, EnumEquipSlot.None, EnumAttribute.heroPhyAtk, 30, 5, 1, 9132),
        };
        EquipInfoRefData.FinishEquipInfoRefDataBuffer(b, EquipInfoRefData.CreateEquipInfoRefData(b, EquipInfoRefData.CreateEquipInfosVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>EquipUp.bytes: the gold a strengthen level costs (id: the piece's quality * 1000 + the level reached), levels 1 to 10 of the purple and orange pieces.</summary>
    static byte[] BuildEquipUp()
    {
        var b = new FlatBufferBuilder(256);
        var rows = new[] { EnumQuality.purple, EnumQuality.orange }.SelectMany(q => Enumerable.Range(1, 10)
            .Select(level => EquipUp.CreateEquipUp(b, (int)q * 1000 + level, 100 * level))).ToArray();
        EquipUpRefData.FinishEquipUpRefDataBuffer(b, EquipUpRefData.CreateEquipUpRefData(b, EquipUpRefData.CreateEquipUpsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>EquipRes.bytes: the resonance levels 1 and 2 of a hero's pieces (all at strengthen level 2, 5 at least): their bonus.</summary>
    static byte[] BuildEquipRes()
    {
        var b = new FlatBufferBuilder(128);
        var rows = new[] { (1, 2), (2, 5) }.Select(r =>
        {
            EquipRes.StartBuffabilityVector(b, 1);
            StructAttributeType.CreateStructAttributeType(b, EnumAttribute.hp, 100 * r.Item1);
            VectorOffset bonus = b.EndVector();
            return EquipRes.CreateEquipRes(b, r.Item1, bonus, r.Item2);
        }).ToArray();
        EquipResRefData.FinishEquipResRefDataBuffer(b, EquipResRefData.CreateEquipResRefData(b, EquipResRefData.CreateEquipRessVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>ArtifactUpDoc.bytes: the artifact 4301's forge (keyed by the artifact): 500 gold, 60 seconds.</summary>
    static byte[] BuildArtifactUpDoc()
    {
        var b = new FlatBufferBuilder(64);
        ArtifactUpDoc.StartCostItemVector(b, 0);
        VectorOffset noItems = b.EndVector();
        var rows = new[] { ArtifactUpDoc.CreateArtifactUpDoc(b, id: 4301, costTime: 60, costItemOffset: noItems, costGold: 500) };
        ArtifactUpDocRefData.FinishArtifactUpDocRefDataBuffer(b, ArtifactUpDocRefData.CreateArtifactUpDocRefData(b, ArtifactUpDocRefData.CreateArtifactUpDocsVector(b, rows)));
        return b.SizedByteArray();
    }
}
