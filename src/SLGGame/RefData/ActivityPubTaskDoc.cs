/*
 * Reads and builds one FlatBuffers row with an Id, three int vectors and a description string. The
 * getters read straight from the buffer the row was assigned to, and the static methods write a
 * row into a FlatBufferBuilder.
 */
using Google.FlatBuffers;

namespace SLGGame.RefData
{

  /// <summary>
  /// Holds only a buffer position. Fields are decoded on each access, and a default value has a
  /// null ByteBuffer.
  /// </summary>
  public struct ActivityPubTaskDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public ActivityPubTaskDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Element j of each int vector is read j × 4 bytes into it. A missing vector yields 0 for
    /// every j and a length of 0, so callers should loop up to the matching Length.
    /// </summary>
    public int RequireNum(int j) { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int RequireNumLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
    public int RewardId(int j) { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int RewardIdLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
    public int RequireStar(int j) { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int RequireStarLength { get { int o = __p.__offset(10); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// Null, not an empty string, when the row has no TaskDesc.
    /// </summary>
    public string TaskDesc { get { int o = __p.__offset(12); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }

    /// <summary>
    /// Vectors and the string must be built before this call opens the table. Each Add writes its
    /// own slot, so the reverse order has no effect on reads; defaults are left out and read back
    /// as 0 or null.
    /// </summary>
    public static Offset<ActivityPubTaskDoc> CreateActivityPubTaskDoc(FlatBufferBuilder builder,
        int id = 0,
        VectorOffset requireNumOffset = default(VectorOffset),
        VectorOffset rewardIdOffset = default(VectorOffset),
        VectorOffset requireStarOffset = default(VectorOffset),
        StringOffset taskDescOffset = default(StringOffset)) {
      builder.StartTable(5);
      ActivityPubTaskDoc.AddTaskDesc(builder, taskDescOffset);
      ActivityPubTaskDoc.AddRequireStar(builder, requireStarOffset);
      ActivityPubTaskDoc.AddRewardId(builder, rewardIdOffset);
      ActivityPubTaskDoc.AddRequireNum(builder, requireNumOffset);
      ActivityPubTaskDoc.AddId(builder, id);
      return ActivityPubTaskDoc.EndActivityPubTaskDoc(builder);
    }

    public static void StartActivityPubTaskDoc(FlatBufferBuilder builder) { builder.StartTable(5); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddRequireNum(FlatBufferBuilder builder, VectorOffset requireNumOffset) { builder.AddOffset(1, requireNumOffset.Value, 0); }
    /// <summary>
    /// The builder writes backward, so the loop runs from the last element: {1, 2, 3} is written 3,
    /// 2, 1, and RequireNum(0) reads 1.
    /// </summary>
    public static VectorOffset CreateRequireNumVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartRequireNumVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddRewardId(FlatBufferBuilder builder, VectorOffset rewardIdOffset) { builder.AddOffset(2, rewardIdOffset.Value, 0); }
    public static VectorOffset CreateRewardIdVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartRewardIdVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddRequireStar(FlatBufferBuilder builder, VectorOffset requireStarOffset) { builder.AddOffset(3, requireStarOffset.Value, 0); }
    public static VectorOffset CreateRequireStarVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartRequireStarVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    /// <summary>
    /// TaskDesc is field 4, so the reader finds it at vtable offset 4 + 2 × 4 = 12.
    /// </summary>
    public static void AddTaskDesc(FlatBufferBuilder builder, StringOffset taskDescOffset) { builder.AddOffset(4, taskDescOffset.Value, 0); }
    public static Offset<ActivityPubTaskDoc> EndActivityPubTaskDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<ActivityPubTaskDoc>(o);
    }
  };

}
