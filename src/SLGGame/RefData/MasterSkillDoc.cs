/*
 * Describes rows that tie an Id to a ScienceId and ScienceLv, a one-byte SciencePlusType, a vector
 * of prerequisite ids and a Cost, along with the FlatBuffers container that holds them. Each
 * getter reads its value lazily from the shared buffer. MasterSkillDocRefData is the root table
 * and holds the rows as a vector of offsets. Writing a buffer takes Start, the Add calls and End
 * for each row, then the row vector, the root table and Finish, or the Create shortcuts for the
 * same steps.
 */
using Google.FlatBuffers;

namespace SLGGame.RefData
{

  public struct MasterSkillDoc : IFlatbufferObject
  {
    /// <summary>
    /// Holds the position of the row's table in the buffer. The struct stores no field values of
    /// its own.
    /// </summary>
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public MasterSkillDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Slots run 4, 6, 8, 10, 12, 14 for field indices 0 to 5. A slot result of 0 means the field
    /// is absent, and the getter returns its default.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int ScienceId { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int ScienceLv { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// The value is stored as a signed byte, and an absent field reads as EnumSciencePlusType.None.
    /// The cast does not check that the byte names a defined member.
    /// </summary>
    public EnumSciencePlusType SciencePlusType { get { int o = __p.__offset(10); return o != 0 ? (EnumSciencePlusType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumSciencePlusType.None; } }
    /// <summary>升到下一级前须达到的天赋：其它天赋某一级的 MasterSkillDoc id（该天赋 ScienceId 达到 ScienceLv）</summary>
    public int RequireId2(int j) { int o = __p.__offset(12); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    /// <summary>
    /// Returns 0 when the vector was not written, so a row without prerequisites looks like an
    /// empty list. RequireId2(j) reads the int at the vector start + j × 4 without a bounds check,
    /// so j must stay below this length.
    /// </summary>
    public int RequireId2Length { get { int o = __p.__offset(12); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>从本级升到下一级消耗的天赋点（内政天赋为天赋点，战略天赋为战略点）；满级为 0</summary>
    public int Cost { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    /// <summary>
    /// The default arguments match the getters' defaults, so an omitted argument produces a field
    /// that is left out and reads back the same. The vector behind requireId2Offset must be built
    /// before this call, because a vector cannot be written while a table is open.
    /// </summary>
    public static Offset<MasterSkillDoc> CreateMasterSkillDoc(FlatBufferBuilder builder,
        int id = 0,
        int scienceId = 0,
        int scienceLv = 0,
        EnumSciencePlusType sciencePlusType = EnumSciencePlusType.None,
        VectorOffset requireId2Offset = default(VectorOffset),
        int cost = 0) {
      builder.StartTable(6);
      // The four-byte values and the offset go in before the one-byte SciencePlusType, which keeps
      // alignment padding low. The order of fields in the buffer does not change what the getters
      // read.
      MasterSkillDoc.AddCost(builder, cost);
      MasterSkillDoc.AddRequireId2(builder, requireId2Offset);
      MasterSkillDoc.AddScienceLv(builder, scienceLv);
      MasterSkillDoc.AddScienceId(builder, scienceId);
      MasterSkillDoc.AddId(builder, id);
      MasterSkillDoc.AddSciencePlusType(builder, sciencePlusType);
      return MasterSkillDoc.EndMasterSkillDoc(builder);
    }

    public static void StartMasterSkillDoc(FlatBufferBuilder builder) { builder.StartTable(6); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddScienceId(FlatBufferBuilder builder, int scienceId) { builder.AddInt(1, scienceId, 0); }
    public static void AddScienceLv(FlatBufferBuilder builder, int scienceLv) { builder.AddInt(2, scienceLv, 0); }
    /// <summary>
    /// The enum is narrowed to sbyte, so only underlying values from -128 to 127 round-trip.
    /// </summary>
    public static void AddSciencePlusType(FlatBufferBuilder builder, EnumSciencePlusType sciencePlusType) { builder.AddSbyte(3, (sbyte)sciencePlusType, 0); }
    public static void AddRequireId2(FlatBufferBuilder builder, VectorOffset requireId2Offset) { builder.AddOffset(4, requireId2Offset.Value, 0); }
    /// <summary>
    /// Ints are pushed last to first because the builder writes backwards. For example, new[] {5,
    /// 9} gives RequireId2(0) = 5 and RequireId2(1) = 9.
    /// </summary>
    public static VectorOffset CreateRequireId2Vector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void AddCost(FlatBufferBuilder builder, int cost) { builder.AddInt(5, cost, 0); }
    public static Offset<MasterSkillDoc> EndMasterSkillDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<MasterSkillDoc>(o);
    }
  };

  public struct MasterSkillDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static MasterSkillDocRefData GetRootAsMasterSkillDocRefData(ByteBuffer _bb) { return GetRootAsMasterSkillDocRefData(_bb, new MasterSkillDocRefData()); }
    /// <summary>
    /// The first int at Position is the offset of the root table from that Position.
    /// </summary>
    public static MasterSkillDocRefData GetRootAsMasterSkillDocRefData(ByteBuffer _bb, MasterSkillDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public MasterSkillDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Each element is a 4-byte offset that __indirect follows to a row table. j is not checked
    /// against MasterSkillDocsLength.
    /// </summary>
    public MasterSkillDoc? MasterSkillDocs(int j) { int o = __p.__offset(4); return o != 0 ? (MasterSkillDoc?)(new MasterSkillDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int MasterSkillDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<MasterSkillDocRefData> CreateMasterSkillDocRefData(FlatBufferBuilder builder,
        VectorOffset MasterSkillDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      MasterSkillDocRefData.AddMasterSkillDocs(builder, MasterSkillDocsOffset);
      return MasterSkillDocRefData.EndMasterSkillDocRefData(builder);
    }

    public static void StartMasterSkillDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddMasterSkillDocs(FlatBufferBuilder builder, VectorOffset MasterSkillDocsOffset) { builder.AddOffset(0, MasterSkillDocsOffset.Value, 0); }
    /// <summary>
    /// The builder fills backwards, so offsets are added from the end, which keeps data[0] as
    /// element 0.
    /// </summary>
    public static VectorOffset CreateMasterSkillDocsVector(FlatBufferBuilder builder, Offset<MasterSkillDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartMasterSkillDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<MasterSkillDocRefData> EndMasterSkillDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<MasterSkillDocRefData>(o);
    }
    /// <summary>
    /// Finish writes the root offset at the front of the buffer, which is the value
    /// GetRootAsMasterSkillDocRefData reads back.
    /// </summary>
    public static void FinishMasterSkillDocRefDataBuffer(FlatBufferBuilder builder, Offset<MasterSkillDocRefData> offset) { builder.Finish(offset.Value); }
  };

}
