/*
 * Views the root FlatBuffers table of a blocked-words data file, which holds one vector of
 * BlockedWords rows, and offers builder helpers that write that table. Rows are reached in place
 * by index or by Id.
 */
namespace SLGGame.RefData
{
using Google.FlatBuffers;

public struct BlockedWordsRefData : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static BlockedWordsRefData GetRootAsBlockedWordsRefData(ByteBuffer _bb) { return GetRootAsBlockedWordsRefData(_bb, new BlockedWordsRefData()); }
  /// <summary>
  /// Adding the root offset read at Position to Position gives the absolute table start.
  /// </summary>
  public static BlockedWordsRefData GetRootAsBlockedWordsRefData(ByteBuffer _bb, BlockedWordsRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
  public BlockedWordsRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Gives null only when the vector field is absent. j is used as given, so callers such as
  /// BlockedWordsTable bound it by BlockedWordssLength first.
  /// </summary>
  public BlockedWords? BlockedWordss(int j) { int o = __p.__offset(4); return o != 0 ? (BlockedWords?)(new BlockedWords()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int BlockedWordssLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }
  /// <summary>
  /// BlockedWords.__lookup_by_key binary-searches by Id, so this finds rows only in a vector built
  /// by CreateSortedVectorOfBlockedWords; CreateBlockedWordssVector keeps the given order.
  /// </summary>
  public BlockedWords? BlockedWordssByKey(int key) { int o = __p.__offset(4); return o != 0 ? BlockedWords.__lookup_by_key(__p.__vector(o), key, __p.bb) : null; }

  public static Offset<BlockedWordsRefData> CreateBlockedWordsRefData(FlatBufferBuilder builder,
      VectorOffset BlockedWordssOffset = default(VectorOffset)) {
    builder.StartTable(1);
    AddBlockedWordss(builder, BlockedWordssOffset);
    return EndBlockedWordsRefData(builder);
  }

  public static void StartBlockedWordsRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
  public static void AddBlockedWordss(FlatBufferBuilder builder, VectorOffset BlockedWordssOffset) { builder.AddOffset(0, BlockedWordssOffset.Value, 0); }
  /// <summary>
  /// Offsets are added from last to first because the builder grows toward the front, which leaves
  /// data[0] first.
  /// </summary>
  public static VectorOffset CreateBlockedWordssVector(FlatBufferBuilder builder, Offset<BlockedWords>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartBlockedWordssVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<BlockedWordsRefData> EndBlockedWordsRefData(FlatBufferBuilder builder) {
    int o = builder.EndTable();
    return new Offset<BlockedWordsRefData>(o);
  }
  public static void FinishBlockedWordsRefDataBuffer(FlatBufferBuilder builder, Offset<BlockedWordsRefData> offset) { builder.Finish(offset.Value); }
};


}
