/*
 * Reads and writes one activity visit record as a FlatBuffers table with five fields: Id,
 * ActivityId, a Type enum and a Source enum each stored in one signed byte, and a vector of
 * RewardId ints. Accessors find each field through the table's vtable and return the default, 0 or
 * None, when the field was not written. A writer builds the RewardId vector first, then starts the
 * table, adds the fields and ends it. CreateSortedVectorOfActivityVisitDoc orders the finished
 * tables by Id so that __lookup_by_key can binary search them.
 */
namespace SLGGame.RefData
{
  using global::System;
  using global::System.Collections.Generic;
  using global::Google.FlatBuffers;

public struct ActivityVisitDoc : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static ActivityVisitDoc GetRootAsActivityVisitDoc(ByteBuffer _bb) { return GetRootAsActivityVisitDoc(_bb, new ActivityVisitDoc()); }
  public static ActivityVisitDoc GetRootAsActivityVisitDoc(ByteBuffer _bb, ActivityVisitDoc obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
  public ActivityVisitDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// The vtable slots 4, 6, 8, 10 and 12 match field indices 0 to 4 used by the Add methods.
  /// __offset returns 0 for an absent field.
  /// </summary>
  public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int ActivityId { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public EnumActivityType Type { get { int o = __p.__offset(8); return o != 0 ? (EnumActivityType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumActivityType.None; } }
  public EnumItemType Source { get { int o = __p.__offset(10); return o != 0 ? (EnumItemType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumItemType.None; } }
  /// <summary>
  /// Element j sits at the vector start plus 4*j. j is not range-checked, so callers keep it below
  /// RewardIdLength.
  /// </summary>
  public int RewardId(int j) { int o = __p.__offset(12); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int RewardIdLength { get { int o = __p.__offset(12); return o != 0 ? __p.__vector_len(o) : 0; } }
  public ArraySegment<byte>? GetRewardIdBytes() { return __p.__vector_as_arraysegment(12); }
  public static Offset<ActivityVisitDoc> CreateActivityVisitDoc(FlatBufferBuilder builder,
      int id = 0,
      int activityId = 0,
      EnumActivityType type = EnumActivityType.None,
      EnumItemType source = EnumItemType.None,
      VectorOffset rewardIdOffset = default(VectorOffset)) {
    // The four-byte fields are added before the one-byte enums, so the builder does not have to
    // pad between them.
    builder.StartTable(5);
    ActivityVisitDoc.AddRewardId(builder, rewardIdOffset);
    ActivityVisitDoc.AddActivityId(builder, activityId);
    ActivityVisitDoc.AddId(builder, id);
    ActivityVisitDoc.AddSource(builder, source);
    ActivityVisitDoc.AddType(builder, type);
    return ActivityVisitDoc.EndActivityVisitDoc(builder);
  }

  public static void StartActivityVisitDoc(FlatBufferBuilder builder) { builder.StartTable(5); }
  public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
  public static void AddActivityId(FlatBufferBuilder builder, int activityId) { builder.AddInt(1, activityId, 0); }
  public static void AddType(FlatBufferBuilder builder, EnumActivityType type) { builder.AddSbyte(2, (sbyte)type, 0); }
  public static void AddSource(FlatBufferBuilder builder, EnumItemType source) { builder.AddSbyte(3, (sbyte)source, 0); }
  public static void AddRewardId(FlatBufferBuilder builder, VectorOffset rewardIdOffset) { builder.AddOffset(4, rewardIdOffset.Value, 0); }
  /// <summary>
  /// Ints are pushed last to first because the builder fills the buffer from the back.
  /// </summary>
  public static VectorOffset CreateRewardIdVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartRewardIdVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<ActivityVisitDoc> EndActivityVisitDoc(FlatBufferBuilder builder) {
    int o = builder.EndTable();
    return new Offset<ActivityVisitDoc>(o);
  }
  public static VectorOffset CreateSortedVectorOfActivityVisitDoc(FlatBufferBuilder builder, Offset<ActivityVisitDoc>[] offsets) {
    Array.Sort(offsets, (Offset<ActivityVisitDoc> o1, Offset<ActivityVisitDoc> o2) => builder.DataBuffer.GetInt(Table.__offset(4, o1.Value, builder.DataBuffer)).CompareTo(builder.DataBuffer.GetInt(Table.__offset(4, o2.Value, builder.DataBuffer))));
    return builder.CreateVectorOfTables(offsets);
  }

  /// <summary>
  /// span is the number of entries still in range, starting from the vector length stored 4 bytes
  /// before the first slot. Example with Ids 1,3,5,7,9 and key 7: middle 2 reads 5, which is too
  /// low, so start becomes 3 and span 2. Middle 1 then reads 9, which is too high, so span becomes
  /// 1. Middle 0 reads index 3, which is 7, and the record is returned. If span reaches 0, the
  /// result is null.
  /// </summary>
  public static ActivityVisitDoc? __lookup_by_key(int vectorLocation, int key, ByteBuffer bb) {
    int span = bb.GetInt(vectorLocation - 4);
    int start = 0;
    while (span != 0) {
      int middle = span / 2;
      int tableOffset = Table.__indirect(vectorLocation + 4 * (start + middle), bb);
      int comp = bb.GetInt(Table.__offset(4, bb.Length - tableOffset, bb)).CompareTo(key);
      if (comp > 0) {
        span = middle;
      } else if (comp < 0) {
        middle++;
        start += middle;
        span -= middle;
      } else {
        return new ActivityVisitDoc().__assign(tableOffset, bb);
      }
    }
    return null;
  }
};


}
