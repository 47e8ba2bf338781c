/*
 * Reads and writes the root FlatBuffers table of a buffer whose one field is a vector of AudioHit
 * tables. GetRootAsAudioHitRefData positions a Table view on the buffer, and the accessors read
 * rows through it in place. The static helpers build the same layout in the order: create the
 * vector, start, add, end, finish.
 */
namespace SLGGame.RefData
{
using Google.FlatBuffers;

public struct AudioHitRefData : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static AudioHitRefData GetRootAsAudioHitRefData(ByteBuffer _bb) { return GetRootAsAudioHitRefData(_bb, new AudioHitRefData()); }
  /// <summary>
  /// The int at the buffer's current Position is the root offset, relative to that Position, so
  /// their sum is the table's absolute start.
  /// </summary>
  public static AudioHitRefData GetRootAsAudioHitRefData(ByteBuffer _bb, AudioHitRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
  public AudioHitRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Vtable entry 4 is field slot 0; a zero entry means the vector is absent and gives null. Each
  /// element is a 4-byte offset that __indirect follows to its row.
  /// </summary>
  public AudioHit? AudioHits(int j) { int o = __p.__offset(4); return o != 0 ? (AudioHit?)(new AudioHit()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int AudioHitsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }
  public AudioHit? AudioHitsByKey(int key) { int o = __p.__offset(4); return o != 0 ? AudioHit.__lookup_by_key(__p.__vector(o), key, __p.bb) : null; }

  public static Offset<AudioHitRefData> CreateAudioHitRefData(FlatBufferBuilder builder,
      VectorOffset AudioHitsOffset = default(VectorOffset)) {
    builder.StartTable(1);
    AddAudioHits(builder, AudioHitsOffset);
    return EndAudioHitRefData(builder);
  }

  public static void StartAudioHitRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
  public static void AddAudioHits(FlatBufferBuilder builder, VectorOffset AudioHitsOffset) { builder.AddOffset(0, AudioHitsOffset.Value, 0); }
  /// <summary>
  /// The builder writes back to front, so offsets go in last to first to leave data[0] as element
  /// 0.
  /// </summary>
  public static VectorOffset CreateAudioHitsVector(FlatBufferBuilder builder, Offset<AudioHit>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartAudioHitsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<AudioHitRefData> EndAudioHitRefData(FlatBufferBuilder builder) {
    int o = builder.EndTable();
    return new Offset<AudioHitRefData>(o);
  }
  public static void FinishAudioHitRefDataBuffer(FlatBufferBuilder builder, Offset<AudioHitRefData> offset) { builder.Finish(offset.Value); }
};


}
