/*
 * Reads and writes the root table of the altar activity data as a FlatBuffers table with one
 * field, a vector of ActivityAltarDoc tables. Reading starts from GetRootAs, which places a Table
 * at the root, and the field accessors find the vector through vtable slot 4. The builder helpers
 * write the same layout: the vector is built first, then the table is started, the field is added
 * and the table is ended, and Finish writes the root offset.
 */
namespace SLGGame.RefData
{
  using global::System;
  using global::System.Collections.Generic;
  using global::Google.FlatBuffers;

/// <summary>
/// Read-only view of the root table of ActivityAltarDoc.bytes. Its single field is a vector of
/// ActivityAltarDoc tables, read straight from the ByteBuffer.
/// </summary>
public struct ActivityAltarDocRefData : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ActivityAltarDocRefData GetRootAsActivityAltarDocRefData(ByteBuffer _bb) { return GetRootAsActivityAltarDocRefData(_bb, new ActivityAltarDocRefData()); }
  /// <summary>
  /// The buffer starts with a 4-byte offset to the root table, counted from Position. For example,
  /// with Position 0 and a stored value of 12, the table starts at byte 12.
  /// </summary>
  public static ActivityAltarDocRefData GetRootAsActivityAltarDocRefData(ByteBuffer _bb, ActivityAltarDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
  public ActivityAltarDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Elements are 4-byte offsets, so entry j sits at vector start + j * 4. j is not range-checked;
  /// keep it below ActivityAltarDocsLength.
  /// </summary>
  public ActivityAltarDoc? ActivityAltarDocs(int j) { int o = __p.__offset(4); return o != 0 ? (ActivityAltarDoc?)(new ActivityAltarDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  /// <summary>
  /// An absent field has a vtable offset of 0 and reads as length 0, so loops over it run zero
  /// times.
  /// </summary>
  public int ActivityAltarDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }
  /// <summary>
  /// This returns null when the field is absent. Otherwise ActivityAltarDoc.__lookup_by_key
  /// searches from the vector's start.
  /// </summary>
  public ActivityAltarDoc? ActivityAltarDocsByKey(int key) { int o = __p.__offset(4); return o != 0 ? ActivityAltarDoc.__lookup_by_key(__p.__vector(o), key, __p.bb) : null; }

  public static Offset<ActivityAltarDocRefData> CreateActivityAltarDocRefData(FlatBufferBuilder builder,
      VectorOffset ActivityAltarDocsOffset = default(VectorOffset)) {
    // The table has one field slot. The vector offset must already be finished, because a
    // FlatBufferBuilder cannot build one object while inside another.
    builder.StartTable(1);
    ActivityAltarDocRefData.AddActivityAltarDocs(builder, ActivityAltarDocsOffset);
    return ActivityAltarDocRefData.EndActivityAltarDocRefData(builder);
  }

  public static void StartActivityAltarDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
  /// <summary>
  /// Field slot 0 is the one read back at vtable offset 4. With a default of 0, a zero offset is
  /// left out of the table.
  /// </summary>
  public static void AddActivityAltarDocs(FlatBufferBuilder builder, VectorOffset ActivityAltarDocsOffset) { builder.AddOffset(0, ActivityAltarDocsOffset.Value, 0); }
  /// <summary>
  /// The builder grows from the end of the buffer backward, so elements are added in reverse to
  /// leave data[0] first. Each element is a 4-byte offset with 4-byte alignment.
  /// </summary>
  public static VectorOffset CreateActivityAltarDocsVector(FlatBufferBuilder builder, Offset<ActivityAltarDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartActivityAltarDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<ActivityAltarDocRefData> EndActivityAltarDocRefData(FlatBufferBuilder builder) {
    int o = builder.EndTable();
    return new Offset<ActivityAltarDocRefData>(o);
  }
  /// <summary>
  /// This writes the root offset that GetRootAsActivityAltarDocRefData reads back.
  /// </summary>
  public static void FinishActivityAltarDocRefDataBuffer(FlatBufferBuilder builder, Offset<ActivityAltarDocRefData> offset) { builder.Finish(offset.Value); }
};


}
