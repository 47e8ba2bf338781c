/*
 * Reads and writes the FlatBuffers root table for activity type records, whose one field is a
 * vector of ActivityTypeDoc tables. A reader wraps the bytes with GetRootAsActivityTypeDocRefData
 * and then indexes the vector or searches it by key. A writer builds each record and the vector
 * first, then starts this table, adds the vector, ends the table and finishes the buffer with it
 * as root.
 */
namespace SLGGame.RefData
{
  using global::System;
  using global::System.Collections.Generic;
  using global::Google.FlatBuffers;

public struct ActivityTypeDocRefData : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ActivityTypeDocRefData GetRootAsActivityTypeDocRefData(ByteBuffer _bb) { return GetRootAsActivityTypeDocRefData(_bb, new ActivityTypeDocRefData()); }
  /// <summary>
  /// The buffer begins with an int giving the root table's offset relative to the buffer's
  /// position, so the table starts at that value plus the position.
  /// </summary>
  public static ActivityTypeDocRefData GetRootAsActivityTypeDocRefData(ByteBuffer _bb, ActivityTypeDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
  public ActivityTypeDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Each slot holds a 4-byte relative offset that __indirect follows to its table. This returns
  /// null when the field was never written, and j is not range-checked.
  /// </summary>
  public ActivityTypeDoc? ActivityTypeDocs(int j) { int o = __p.__offset(4); return o != 0 ? (ActivityTypeDoc?)(new ActivityTypeDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int ActivityTypeDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }
  /// <summary>
  /// Binary search through ActivityTypeDoc, so it only finds records if the vector was sorted by
  /// key when it was built.
  /// </summary>
  public ActivityTypeDoc? ActivityTypeDocsByKey(int key) { int o = __p.__offset(4); return o != 0 ? ActivityTypeDoc.__lookup_by_key(__p.__vector(o), key, __p.bb) : null; }

  public static Offset<ActivityTypeDocRefData> CreateActivityTypeDocRefData(FlatBufferBuilder builder,
      VectorOffset ActivityTypeDocsOffset = default(VectorOffset)) {
    builder.StartTable(1);
    ActivityTypeDocRefData.AddActivityTypeDocs(builder, ActivityTypeDocsOffset);
    return ActivityTypeDocRefData.EndActivityTypeDocRefData(builder);
  }

  public static void StartActivityTypeDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
  public static void AddActivityTypeDocs(FlatBufferBuilder builder, VectorOffset ActivityTypeDocsOffset) { builder.AddOffset(0, ActivityTypeDocsOffset.Value, 0); }
  /// <summary>
  /// Elements are added last to first because the builder writes from the back of the buffer, which
  /// leaves data[0] in the first slot.
  /// </summary>
  public static VectorOffset CreateActivityTypeDocsVector(FlatBufferBuilder builder, Offset<ActivityTypeDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartActivityTypeDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<ActivityTypeDocRefData> EndActivityTypeDocRefData(FlatBufferBuilder builder) {
    int o = builder.EndTable();
    return new Offset<ActivityTypeDocRefData>(o);
  }
  public static void FinishActivityTypeDocRefDataBuffer(FlatBufferBuilder builder, Offset<ActivityTypeDocRefData> offset) { builder.Finish(offset.Value); }
};


}
