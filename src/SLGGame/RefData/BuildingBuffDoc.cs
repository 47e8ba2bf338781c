/*
 * Reads and writes building buff rows stored as FlatBuffers tables, along with a root table that
 * holds those rows in one vector. BuildingBuffDoc is a view over a position in a ByteBuffer. Each
 * getter finds its field through the table's vtable and falls back to a default when the field is
 * absent. The static Create, Start, Add and End methods write rows through a FlatBufferBuilder,
 * and CreateSortedVectorOfBuildingBuffDoc orders the rows by Id. BuildingBuffDocRefData wraps the
 * vector with indexed and keyed access, and keyed access is a binary search that only works on a
 * vector in ascending Id order.
 */
namespace SLGGame.RefData
{
using global::System;
using global::Google.FlatBuffers;

public struct BuildingBuffDoc : IFlatbufferObject
{
  /// <summary>
  /// The Table pairs the buffer with this row's absolute start, and every getter reads relative to
  /// it.
  /// </summary>
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static BuildingBuffDoc GetRootAsBuildingBuffDoc(ByteBuffer _bb) { return GetRootAsBuildingBuffDoc(_bb, new BuildingBuffDoc()); }
  /// <summary>
  /// The root is found by reading the 32-bit offset stored at the buffer's current Position and
  /// adding Position to it.
  /// </summary>
  public static BuildingBuffDoc GetRootAsBuildingBuffDoc(ByteBuffer _bb, BuildingBuffDoc obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
  public BuildingBuffDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Vtable slots start at 4 and step by 2, so field index n sits at 4 + 2n: Id is slot 4,
  /// BuildType is 6, and BuffValue (index 4) is 12. A zero slot means the field was not written,
  /// and the getter returns its default.
  /// </summary>
  public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  /// <summary>
  /// BuildType and BuffValueType are stored as single signed bytes and cast to their enums, while
  /// BuffType is stored as a 4-byte int.
  /// </summary>
  public EnumBuildBuffType BuildType { get { int o = __p.__offset(6); return o != 0 ? (EnumBuildBuffType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumBuildBuffType.None; } }
  public EnumPassiveEffectType BuffType { get { int o = __p.__offset(8); return o != 0 ? (EnumPassiveEffectType)__p.bb.GetInt(o + __p.bb_pos) : EnumPassiveEffectType.None; } }
  public EnumBuffValueType BuffValueType { get { int o = __p.__offset(10); return o != 0 ? (EnumBuffValueType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumBuffValueType.None; } }
  public int BuffValue { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

  public static Offset<BuildingBuffDoc> CreateBuildingBuffDoc(FlatBufferBuilder builder,
      int id = 0,
      EnumBuildBuffType buildType = EnumBuildBuffType.None,
      EnumPassiveEffectType buffType = EnumPassiveEffectType.None,
      EnumBuffValueType buffValueType = EnumBuffValueType.None,
      int buffValue = 0) {
    // The 4-byte ints are added first and the 1-byte values last, which keeps the builder's
    // alignment padding small. The order of the Add calls does not change which slot a value lands
    // in.
    builder.StartTable(5);
    AddBuffValue(builder, buffValue);
    AddBuffType(builder, buffType);
    AddId(builder, id);
    AddBuffValueType(builder, buffValueType);
    AddBuildType(builder, buildType);
    return EndBuildingBuffDoc(builder);
  }

  public static void StartBuildingBuffDoc(FlatBufferBuilder builder) { builder.StartTable(5); }
  /// <summary>
  /// The last argument is the default. With the builder's default settings a value equal to it is
  /// not written, and the getter then returns its own default for the empty slot.
  /// </summary>
  public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
  public static void AddBuildType(FlatBufferBuilder builder, EnumBuildBuffType buildType) { builder.AddSbyte(1, (sbyte)buildType, 0); }
  public static void AddBuffType(FlatBufferBuilder builder, EnumPassiveEffectType buffType) { builder.AddInt(2, (int)buffType, 0); }
  public static void AddBuffValueType(FlatBufferBuilder builder, EnumBuffValueType buffValueType) { builder.AddSbyte(3, (sbyte)buffValueType, 0); }
  public static void AddBuffValue(FlatBufferBuilder builder, int buffValue) { builder.AddInt(4, buffValue, 0); }
  public static Offset<BuildingBuffDoc> EndBuildingBuffDoc(FlatBufferBuilder builder) {
    int o = builder.EndTable();
    return new Offset<BuildingBuffDoc>(o);
  }
  public static VectorOffset CreateSortedVectorOfBuildingBuffDoc(FlatBufferBuilder builder, Offset<BuildingBuffDoc>[] offsets) {
    // Sorts the offsets in place by the Id each table holds in slot 4, which __lookup_by_key needs
    // for its binary search.
    Array.Sort(offsets, (Offset<BuildingBuffDoc> o1, Offset<BuildingBuffDoc> o2) => builder.DataBuffer.GetInt(Table.__offset(4, o1.Value, builder.DataBuffer)).CompareTo(builder.DataBuffer.GetInt(Table.__offset(4, o2.Value, builder.DataBuffer))));
    return builder.CreateVectorOfTables(offsets);
  }



  /// <summary>
  /// Searches the range [start, start+span), where span begins as the vector length stored in the 4
  /// bytes before the elements. If the middle Id is larger than the key, the upper half is dropped;
  /// if it is smaller, start moves just past the middle. For example, with 5 rows the first probe
  /// is index 2; if that Id is below the key, start becomes 3 and span becomes 2, so the next probe
  /// is index 4. Returns null once span reaches 0.
  /// </summary>
  public static BuildingBuffDoc? __lookup_by_key(int vectorLocation, int key, ByteBuffer bb) {
    int span = bb.GetInt(vectorLocation - 4);
    int start = 0;
    while (span != 0) {
      int middle = span / 2;
      // Each element is a 4-byte relative offset, which __indirect turns into the row's absolute
      // position.
      int tableOffset = Table.__indirect(vectorLocation + 4 * (start + middle), bb);
      int comp = bb.GetInt(Table.__offset(4, bb.Length - tableOffset, bb)).CompareTo(key);
      if (comp > 0) {
        span = middle;
      } else if (comp < 0) {
        middle++;
        start += middle;
        span -= middle;
      } else {
        var obj = new BuildingBuffDoc();
        return obj.__assign(tableOffset, bb);
      }
    }
    return null;
  }

}


public struct BuildingBuffDocRefData : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static BuildingBuffDocRefData GetRootAsBuildingBuffDocRefData(ByteBuffer _bb) { return GetRootAsBuildingBuffDocRefData(_bb, new BuildingBuffDocRefData()); }
  public static BuildingBuffDocRefData GetRootAsBuildingBuffDocRefData(ByteBuffer _bb, BuildingBuffDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
  public BuildingBuffDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Returns null only when the vector field is absent. j is not range-checked here, so callers
  /// compare it against BuildingBuffDocsLength first.
  /// </summary>
  public BuildingBuffDoc? BuildingBuffDocs(int j) { int o = __p.__offset(4); return o != 0 ? (BuildingBuffDoc?)(new BuildingBuffDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int BuildingBuffDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }
  public BuildingBuffDoc? BuildingBuffDocsByKey(int key) { int o = __p.__offset(4); return o != 0 ? BuildingBuffDoc.__lookup_by_key(__p.__vector(o), key, __p.bb) : null; }

  public static Offset<BuildingBuffDocRefData> CreateBuildingBuffDocRefData(FlatBufferBuilder builder,
      VectorOffset BuildingBuffDocsOffset = default(VectorOffset)) {
    builder.StartTable(1);
    AddBuildingBuffDocs(builder, BuildingBuffDocsOffset);
    return EndBuildingBuffDocRefData(builder);
  }

  public static void StartBuildingBuffDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
  public static void AddBuildingBuffDocs(FlatBufferBuilder builder, VectorOffset BuildingBuffDocsOffset) { builder.AddOffset(0, BuildingBuffDocsOffset.Value, 0); }
  /// <summary>
  /// The builder writes back to front, so elements are added from the last index down, which puts
  /// data[0] first in the finished vector.
  /// </summary>
  public static VectorOffset CreateBuildingBuffDocsVector(FlatBufferBuilder builder, Offset<BuildingBuffDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartBuildingBuffDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<BuildingBuffDocRefData> EndBuildingBuffDocRefData(FlatBufferBuilder builder) {
    int o = builder.EndTable();
    return new Offset<BuildingBuffDocRefData>(o);
  }
  /// <summary>
  /// Writes the root offset that GetRootAsBuildingBuffDocRefData later reads from the buffer start.
  /// </summary>
  public static void FinishBuildingBuffDocRefDataBuffer(FlatBufferBuilder builder, Offset<BuildingBuffDocRefData> offset) { builder.Finish(offset.Value); }
}
}
