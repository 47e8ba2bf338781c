/*
 * Describes the ActivityCycleDoc table, whose rows hold only an Id, and its root
 * ActivityCycleDocRefData, which holds the vector of all rows. Reading starts at
 * GetRootAsActivityCycleDocRefData, which follows the root offset at the buffer's position.
 * ActivityCycleDocs(j) then goes through the vector to each row. Writing goes the other way: rows
 * are built first, their offsets are packed into a vector, the root table stores that vector, and
 * Finish records the root offset.
 */
using Google.FlatBuffers;

namespace SLGGame.RefData
{

  public struct ActivityCycleDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public ActivityCycleDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Reads 0 both when the Id field is absent and when it was written as 0.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    public static Offset<ActivityCycleDoc> CreateActivityCycleDoc(FlatBufferBuilder builder,
        int id = 0) {
      // One field, so the vtable has a single slot.
      builder.StartTable(1);
      ActivityCycleDoc.AddId(builder, id);
      return ActivityCycleDoc.EndActivityCycleDoc(builder);
    }

    public static void StartActivityCycleDoc(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static Offset<ActivityCycleDoc> EndActivityCycleDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<ActivityCycleDoc>(o);
    }
  };

  public struct ActivityCycleDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static ActivityCycleDocRefData GetRootAsActivityCycleDocRefData(ByteBuffer _bb) { return GetRootAsActivityCycleDocRefData(_bb, new ActivityCycleDocRefData()); }
    /// <summary>
    /// The first int at the buffer's position is the offset of the root table, relative to that
    /// position.
    /// </summary>
    public static ActivityCycleDocRefData GetRootAsActivityCycleDocRefData(ByteBuffer _bb, ActivityCycleDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public ActivityCycleDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// The vector holds 4-byte offsets to rows, so each element is followed with __indirect. j must
    /// stay below ActivityCycleDocsLength, and the result is null when the root has no vector.
    /// </summary>
    public ActivityCycleDoc? ActivityCycleDocs(int j) { int o = __p.__offset(4); return o != 0 ? (ActivityCycleDoc?)(new ActivityCycleDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    /// <summary>
    /// 0 when the vector field is absent, so a loop up to this length runs no times.
    /// </summary>
    public int ActivityCycleDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<ActivityCycleDocRefData> CreateActivityCycleDocRefData(FlatBufferBuilder builder,
        VectorOffset ActivityCycleDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      ActivityCycleDocRefData.AddActivityCycleDocs(builder, ActivityCycleDocsOffset);
      return ActivityCycleDocRefData.EndActivityCycleDocRefData(builder);
    }

    public static void StartActivityCycleDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddActivityCycleDocs(FlatBufferBuilder builder, VectorOffset ActivityCycleDocsOffset) { builder.AddOffset(0, ActivityCycleDocsOffset.Value, 0); }
    /// <summary>
    /// The builder writes from the end of the buffer toward the start. Adding offsets from last to
    /// first leaves them in array order when read.
    /// </summary>
    public static VectorOffset CreateActivityCycleDocsVector(FlatBufferBuilder builder, Offset<ActivityCycleDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    /// <summary>
    /// For manual building: after this, add numElems offsets in reverse order and then call
    /// EndVector.
    /// </summary>
    public static void StartActivityCycleDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<ActivityCycleDocRefData> EndActivityCycleDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<ActivityCycleDocRefData>(o);
    }
    /// <summary>
    /// Writes the root offset that GetRootAsActivityCycleDocRefData reads first, so it must be the
    /// last step of building.
    /// </summary>
    public static void FinishActivityCycleDocRefDataBuffer(FlatBufferBuilder builder, Offset<ActivityCycleDocRefData> offset) { builder.Finish(offset.Value); }
  };

}
