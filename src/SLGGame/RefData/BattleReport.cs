/*
 * Reads one BattleReport row in place from a FlatBuffers buffer and writes such rows with a
 * builder. Scalar, struct, struct-vector and string fields are fetched through the vtable, and an
 * absent field gives its schema default. CreateSortedVectorOfBattleReport orders rows by Id so
 * that __lookup_by_key can binary-search the resulting vector.
 */
namespace SLGGame.RefData
{

using System;
using Google.FlatBuffers;

public struct BattleReport : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static BattleReport GetRootAsBattleReport(ByteBuffer _bb) { return GetRootAsBattleReport(_bb, new BattleReport()); }
  public static BattleReport GetRootAsBattleReport(ByteBuffer _bb, BattleReport obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
  public BattleReport __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Vtable offsets 4, 6, 8 and onward map to field slots 0, 1, 2; an absent Id reads as 0.
  /// </summary>
  public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public EnumBattleReport Type { get { int o = __p.__offset(6); return o != 0 ? (EnumBattleReport)__p.bb.GetSbyte(o + __p.bb_pos) : EnumBattleReport.None; } }
  /// <summary>
  /// Icon is a struct stored inline in the table, so its position is the field itself, with no
  /// offset to follow.
  /// </summary>
  public StructCommonResource? Icon { get { int o = __p.__offset(8); return o != 0 ? (StructCommonResource?)(new StructCommonResource()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  /// <summary>
  /// Struct elements sit inline in the vector at 8 bytes each, hence j * 8 and no __indirect.
  /// </summary>
  public StructCommonResource? BgImage(int j) { int o = __p.__offset(10); return o != 0 ? (StructCommonResource?)(new StructCommonResource()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
  public int BgImageLength { get { int o = __p.__offset(10); return o != 0 ? __p.__vector_len(o) : 0; } }
  public string TypeTitle { get { int o = __p.__offset(12); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public ArraySegment<byte>? GetTypeTitleBytes() { return __p.__vector_as_arraysegment(12); }
  public string MainTitle { get { int o = __p.__offset(14); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public ArraySegment<byte>? GetMainTitleBytes() { return __p.__vector_as_arraysegment(14); }
  public string SubTitle { get { int o = __p.__offset(16); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public ArraySegment<byte>? GetSubTitleBytes() { return __p.__vector_as_arraysegment(16); }
  public string MailContent { get { int o = __p.__offset(18); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public ArraySegment<byte>? GetMailContentBytes() { return __p.__vector_as_arraysegment(18); }

  public static void StartBattleReport(FlatBufferBuilder builder) { builder.StartTable(8); }
  public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
  public static void AddType(FlatBufferBuilder builder, EnumBattleReport type) { builder.AddSbyte(1, (sbyte)type, 0); }
  /// <summary>
  /// Structs are stored inline, so the offset must be that of a struct written just before this
  /// call while the table is open.
  /// </summary>
  public static void AddIcon(FlatBufferBuilder builder, Offset<StructCommonResource> iconOffset) { builder.AddStruct(2, iconOffset.Value, 0); }
  public static void AddBgImage(FlatBufferBuilder builder, VectorOffset bgImageOffset) { builder.AddOffset(3, bgImageOffset.Value, 0); }
  public static void StartBgImageVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
  public static void AddTypeTitle(FlatBufferBuilder builder, StringOffset typeTitleOffset) { builder.AddOffset(4, typeTitleOffset.Value, 0); }
  public static void AddMainTitle(FlatBufferBuilder builder, StringOffset mainTitleOffset) { builder.AddOffset(5, mainTitleOffset.Value, 0); }
  public static void AddSubTitle(FlatBufferBuilder builder, StringOffset subTitleOffset) { builder.AddOffset(6, subTitleOffset.Value, 0); }
  public static void AddMailContent(FlatBufferBuilder builder, StringOffset mailContentOffset) { builder.AddOffset(7, mailContentOffset.Value, 0); }
  public static Offset<BattleReport> EndBattleReport(FlatBufferBuilder builder) {
    int o = builder.EndTable();
    return new Offset<BattleReport>(o);
  }
  public static VectorOffset CreateSortedVectorOfBattleReport(FlatBufferBuilder builder, Offset<BattleReport>[] offsets) {
    // Sorts the caller's array in place by each row's Id, read back from the builder's buffer. The
    // vector is then in ascending Id order, which __lookup_by_key relies on.
    Array.Sort(offsets, (Offset<BattleReport> o1, Offset<BattleReport> o2) => builder.DataBuffer.GetInt(Table.__offset(4, o1.Value, builder.DataBuffer)).CompareTo(builder.DataBuffer.GetInt(Table.__offset(4, o2.Value, builder.DataBuffer))));
    return builder.CreateVectorOfTables(offsets);
  }

  public static BattleReport? __lookup_by_key(int vectorLocation, int key, ByteBuffer bb) {
    // The vector's element count is the int stored just before its first element.
    int span = bb.GetInt(vectorLocation - 4);
    int start = 0;
    while (span != 0) {
      int middle = span / 2;
      int tableOffset = Table.__indirect(vectorLocation + 4 * (start + middle), bb);
      // bb.Length - tableOffset turns the absolute position into the from-the-end form the static
      // __offset takes, which then locates the Id field.
      int comp = bb.GetInt(Table.__offset(4, bb.Length - tableOffset, bb)).CompareTo(key);
      // Example with Ids 10, 20, 30, 40, 50 and key 40: start 0 and span 5 probe index 2 (30 <
      // 40), so start becomes 3 and span 2. Probing index 4 (50 > 40) gives span 1, and then index
      // 3 matches.
      if (comp > 0) {
        span = middle;
      } else if (comp < 0) {
        middle++;
        start += middle;
        span -= middle;
      } else {
        return new BattleReport().__assign(tableOffset, bb);
      }
    }
    // Reached when span shrinks to 0, which includes an empty vector.
    return null;
  }
};


}
