/*
 * Wraps the FlatBuffers root table for activity visit records, whose only field is a vector of
 * ActivityVisitDoc tables. A reader passes the loaded bytes to GetRootAsActivityVisitDocRefData
 * and then reads the vector by index or by Id. A writer creates every record and the vector before
 * starting this table, adds the vector, ends the table and finishes the buffer with it as root.
 */
namespace SLGGame.RefData
{
  using global::System;
  using global::System.Collections.Generic;
  using global::Google.FlatBuffers;

public struct ActivityVisitDocRefData : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ActivityVisitDocRefData GetRootAsActivityVisitDocRefData(ByteBuffer _bb) { return GetRootAsActivityVisitDocRefData(_bb, new ActivityVisitDocRefData()); }
  /// <summary>
  /// The buffer begins with a 4-byte offset to the root table, counted from the buffer's current
  /// position.
  /// </summary>
  public static ActivityVisitDocRefData GetRootAsActivityVisitDocRefData(ByteBuffer _bb, ActivityVisitDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
  public ActivityVisitDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public ActivityVisitDoc? ActivityVisitDocs(int j) { int o = __p.__offset(4); return o != 0 ? (ActivityVisitDoc?)(new ActivityVisitDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int ActivityVisitDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }
  /// <summary>
  /// Uses the binary search in ActivityVisitDoc, so the vector must have been built with
  /// CreateSortedVectorOfActivityVisitDoc or otherwise ordered by Id.
  /// </summary>
  public ActivityVisitDoc? ActivityVisitDocsByKey(int key) { int o = __p.__offset(4); return o != 0 ? ActivityVisitDoc.__lookup_by_key(__p.__vector(o), key, __p.bb) : null; }

  public static Offset<ActivityVisitDocRefData> CreateActivityVisitDocRefData(FlatBufferBuilder builder,
      VectorOffset ActivityVisitDocsOffset = default(VectorOffset)) {
    builder.StartTable(1);
    ActivityVisitDocRefData.AddActivityVisitDocs(builder, ActivityVisitDocsOffset);
    return ActivityVisitDocRefData.EndActivityVisitDocRefData(builder);
  }

  public static void StartActivityVisitDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
  public static void AddActivityVisitDocs(FlatBufferBuilder builder, VectorOffset ActivityVisitDocsOffset) { builder.AddOffset(0, ActivityVisitDocsOffset.Value, 0); }
  /// <summary>
  /// The loop runs backwards because the builder grows toward the front, which leaves data[0] in
  /// slot 0.
  /// </summary>
  public static VectorOffset CreateActivityVisitDocsVector(FlatBufferBuilder builder, Offset<ActivityVisitDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartActivityVisitDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<ActivityVisitDocRefData> EndActivityVisitDocRefData(FlatBufferBuilder builder) {
    int o = builder.EndTable();
    return new Offset<ActivityVisitDocRefData>(o);
  }
  public static void FinishActivityVisitDocRefDataBuffer(FlatBufferBuilder builder, Offset<ActivityVisitDocRefData> offset) { builder.Finish(offset.Value); }
};


}
