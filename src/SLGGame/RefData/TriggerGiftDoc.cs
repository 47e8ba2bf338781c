/*
 * Defines a FlatBuffers row with only an integer Id, and a root table whose single field is a
 * vector of offsets to such rows. A reader wraps the bytes with GetRootAsTriggerGiftDocRefData,
 * reads TriggerGiftDocsLength, and then fetches rows by index. If the vector was never written,
 * the length reads 0 and every index returns null. Writing goes bottom-up: build each row, collect
 * their offsets into the vector, wrap the vector in the root table, then call Finish on the
 * buffer.
 */
using Google.FlatBuffers;

namespace SLGGame.RefData
{

  public struct TriggerGiftDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public TriggerGiftDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    public static Offset<TriggerGiftDoc> CreateTriggerGiftDoc(FlatBufferBuilder builder,
        int id = 0) {
      builder.StartTable(1);
      TriggerGiftDoc.AddId(builder, id);
      return TriggerGiftDoc.EndTriggerGiftDoc(builder);
    }

    public static void StartTriggerGiftDoc(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static Offset<TriggerGiftDoc> EndTriggerGiftDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<TriggerGiftDoc>(o);
    }
  };

  public struct TriggerGiftDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static TriggerGiftDocRefData GetRootAsTriggerGiftDocRefData(ByteBuffer _bb) { return GetRootAsTriggerGiftDocRefData(_bb, new TriggerGiftDocRefData()); }
    /// <summary>
    /// The int at the buffer's current Position holds the root table's offset relative to that
    /// Position, so the root is found by adding the two.
    /// </summary>
    public static TriggerGiftDocRefData GetRootAsTriggerGiftDocRefData(ByteBuffer _bb, TriggerGiftDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public TriggerGiftDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Each vector slot holds a 4-byte relative offset, which __indirect turns into the row's
    /// absolute position. j must be below TriggerGiftDocsLength.
    /// </summary>
    public TriggerGiftDoc? TriggerGiftDocs(int j) { int o = __p.__offset(4); return o != 0 ? (TriggerGiftDoc?)(new TriggerGiftDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int TriggerGiftDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<TriggerGiftDocRefData> CreateTriggerGiftDocRefData(FlatBufferBuilder builder,
        VectorOffset TriggerGiftDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      TriggerGiftDocRefData.AddTriggerGiftDocs(builder, TriggerGiftDocsOffset);
      return TriggerGiftDocRefData.EndTriggerGiftDocRefData(builder);
    }

    public static void StartTriggerGiftDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddTriggerGiftDocs(FlatBufferBuilder builder, VectorOffset TriggerGiftDocsOffset) { builder.AddOffset(0, TriggerGiftDocsOffset.Value, 0); }
    /// <summary>
    /// The builder writes from the end of the buffer toward the front. The loop therefore adds
    /// offsets last to first, so the vector keeps the array's order.
    /// </summary>
    public static VectorOffset CreateTriggerGiftDocsVector(FlatBufferBuilder builder, Offset<TriggerGiftDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartTriggerGiftDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<TriggerGiftDocRefData> EndTriggerGiftDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<TriggerGiftDocRefData>(o);
    }
    public static void FinishTriggerGiftDocRefDataBuffer(FlatBufferBuilder builder, Offset<TriggerGiftDocRefData> offset) { builder.Finish(offset.Value); }
  };

}
