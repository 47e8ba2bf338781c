/*
 * Reads and writes StratocracySkill rows in FlatBuffers form. StratocracySkill views one row: an
 * id, a vector of inline StructCommonResource icons, introduce and name strings, a level limit and
 * a plus type. StratocracySkillRefData is the root table whose vector points to each row. Reading
 * starts at GetRootAsStratocracySkillRefData and goes through StratocracySkills by index. Writing
 * runs the other way: strings, icon vectors and rows are built first, then the root, and the
 * buffer is finished last.
 */
using Google.FlatBuffers;

namespace SLGGame.RefData
{

  /// <summary>
  /// Holds a position into the shared buffer. Each getter finds its field through the row's vtable
  /// (slots 0 to 5 at offsets 4 to 14) and returns 0, null or None when the row leaves the field
  /// out.
  /// </summary>
  public struct StratocracySkill : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public StratocracySkill __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Icon entries are 8-byte structs stored inline, so entry j is read at vector start + j*8 with
    /// no indirection; j = 3 reads 24 bytes in. The result is null only when the row has no icon
    /// vector.
    /// </summary>
    public StructCommonResource? ScienceIcon(int j) { int o = __p.__offset(6); return o != 0 ? (StructCommonResource?)(new StructCommonResource()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int ScienceIconLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// Returns null, not an empty string, when the field is absent, and builds a new string from
    /// the buffer on each call.
    /// </summary>
    public string ScienceIntroduce { get { int o = __p.__offset(8); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    public int ScienceLvLimt { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public string ScienceName { get { int o = __p.__offset(12); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    public EnumSciencePlusType SciencePlusType { get { int o = __p.__offset(14); return o != 0 ? (EnumSciencePlusType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumSciencePlusType.None; } }

    public static Offset<StratocracySkill> CreateStratocracySkill(FlatBufferBuilder builder,
        int id = 0,
        VectorOffset scienceIconOffset = default(VectorOffset),
        StringOffset scienceIntroduceOffset = default(StringOffset),
        int scienceLvLimt = 0,
        StringOffset scienceNameOffset = default(StringOffset),
        EnumSciencePlusType sciencePlusType = EnumSciencePlusType.None) {
      // Strings and the icon vector must already exist, because the builder cannot create them
      // while this table is open. Offsets and ints go in before the 1-byte plus type so the row
      // needs less padding.
      builder.StartTable(6);
      StratocracySkill.AddScienceName(builder, scienceNameOffset);
      StratocracySkill.AddScienceLvLimt(builder, scienceLvLimt);
      StratocracySkill.AddScienceIntroduce(builder, scienceIntroduceOffset);
      StratocracySkill.AddScienceIcon(builder, scienceIconOffset);
      StratocracySkill.AddId(builder, id);
      StratocracySkill.AddSciencePlusType(builder, sciencePlusType);
      return StratocracySkill.EndStratocracySkill(builder);
    }

    public static void StartStratocracySkill(FlatBufferBuilder builder) { builder.StartTable(6); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddScienceIcon(FlatBufferBuilder builder, VectorOffset scienceIconOffset) { builder.AddOffset(1, scienceIconOffset.Value, 0); }
    /// <summary>
    /// Element size 8 matches one StructCommonResource. Write the entries last to first with
    /// CreateStructCommonResource, then close with the builder's EndVector to get the VectorOffset
    /// for AddScienceIcon.
    /// </summary>
    public static void StartScienceIconVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static void AddScienceIntroduce(FlatBufferBuilder builder, StringOffset scienceIntroduceOffset) { builder.AddOffset(2, scienceIntroduceOffset.Value, 0); }
    public static void AddScienceLvLimt(FlatBufferBuilder builder, int scienceLvLimt) { builder.AddInt(3, scienceLvLimt, 0); }
    public static void AddScienceName(FlatBufferBuilder builder, StringOffset scienceNameOffset) { builder.AddOffset(4, scienceNameOffset.Value, 0); }
    public static void AddSciencePlusType(FlatBufferBuilder builder, EnumSciencePlusType sciencePlusType) { builder.AddSbyte(5, (sbyte)sciencePlusType, 0); }
    public static Offset<StratocracySkill> EndStratocracySkill(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<StratocracySkill>(o);
    }
  };

  public struct StratocracySkillRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static StratocracySkillRefData GetRootAsStratocracySkillRefData(ByteBuffer _bb) { return GetRootAsStratocracySkillRefData(_bb, new StratocracySkillRefData()); }
    public static StratocracySkillRefData GetRootAsStratocracySkillRefData(ByteBuffer _bb, StratocracySkillRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public StratocracySkillRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Row j is found by following the 4-byte offset stored at vector start + j*4; j must be below
    /// StratocracySkillsLength.
    /// </summary>
    public StratocracySkill? StratocracySkills(int j) { int o = __p.__offset(4); return o != 0 ? (StratocracySkill?)(new StratocracySkill()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int StratocracySkillsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<StratocracySkillRefData> CreateStratocracySkillRefData(FlatBufferBuilder builder,
        VectorOffset StratocracySkillsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      StratocracySkillRefData.AddStratocracySkills(builder, StratocracySkillsOffset);
      return StratocracySkillRefData.EndStratocracySkillRefData(builder);
    }

    public static void StartStratocracySkillRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddStratocracySkills(FlatBufferBuilder builder, VectorOffset StratocracySkillsOffset) { builder.AddOffset(0, StratocracySkillsOffset.Value, 0); }
    /// <summary>
    /// Offsets are pushed last to first because the builder grows backwards, so data[0] ends up
    /// first.
    /// </summary>
    public static VectorOffset CreateStratocracySkillsVector(FlatBufferBuilder builder, Offset<StratocracySkill>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartStratocracySkillsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<StratocracySkillRefData> EndStratocracySkillRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<StratocracySkillRefData>(o);
    }
    /// <summary>
    /// Writes the root offset that GetRootAsStratocracySkillRefData reads at the buffer start.
    /// </summary>
    public static void FinishStratocracySkillRefDataBuffer(FlatBufferBuilder builder, Offset<StratocracySkillRefData> offset) { builder.Finish(offset.Value); }
  };

}
