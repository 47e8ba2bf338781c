/*
 * Reads one BlockedWords row, an Id and a Words string, in place from a FlatBuffers buffer, and
 * writes rows with a builder. CreateSortedVectorOfBlockedWords orders rows by Id so
 * __lookup_by_key can binary-search the vector.
 */
namespace SLGGame.RefData
{

using System;
using Google.FlatBuffers;

public struct BlockedWords : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static BlockedWords GetRootAsBlockedWords(ByteBuffer _bb) { return GetRootAsBlockedWords(_bb, new BlockedWords()); }
  public static BlockedWords GetRootAsBlockedWords(ByteBuffer _bb, BlockedWords obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
  public BlockedWords __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  /// <summary>
  /// Returns null when the field is absent; GetWordsBytes gives the raw UTF-8 bytes of the same
  /// field without building a string.
  /// </summary>
  public string Words { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public ArraySegment<byte>? GetWordsBytes() { return __p.__vector_as_arraysegment(6); }

  public static Offset<BlockedWords> CreateBlockedWords(FlatBufferBuilder builder,
      int id = 0,
      StringOffset wordsOffset = default(StringOffset)) {
    // An Id of 0 or a zero string offset equals the default and is normally left out, so readers
    // get 0 and null.
    builder.StartTable(2);
    AddWords(builder, wordsOffset);
    AddId(builder, id);
    return EndBlockedWords(builder);
  }

  public static void StartBlockedWords(FlatBufferBuilder builder) { builder.StartTable(2); }
  public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
  public static void AddWords(FlatBufferBuilder builder, StringOffset wordsOffset) { builder.AddOffset(1, wordsOffset.Value, 0); }
  public static Offset<BlockedWords> EndBlockedWords(FlatBufferBuilder builder) {
    int o = builder.EndTable();
    return new Offset<BlockedWords>(o);
  }
  public static VectorOffset CreateSortedVectorOfBlockedWords(FlatBufferBuilder builder, Offset<BlockedWords>[] offsets) {
    // Sorts the given array in place by Id, read from the builder's buffer, which the binary
    // search below needs.
    Array.Sort(offsets, (Offset<BlockedWords> o1, Offset<BlockedWords> o2) => builder.DataBuffer.GetInt(Table.__offset(4, o1.Value, builder.DataBuffer)).CompareTo(builder.DataBuffer.GetInt(Table.__offset(4, o2.Value, builder.DataBuffer))));
    return builder.CreateVectorOfTables(offsets);
  }

  public static BlockedWords? __lookup_by_key(int vectorLocation, int key, ByteBuffer bb) {
    int span = bb.GetInt(vectorLocation - 4);
    int start = 0;
    while (span != 0) {
      int middle = span / 2;
      int tableOffset = Table.__indirect(vectorLocation + 4 * (start + middle), bb);
      // Each probe follows the element's offset to its row and reads its Id. A greater Id keeps
      // the lower half, and a smaller one moves start just past the probe. With Ids 1, 4, 9 and
      // key 9, index 1 (4) moves start to 2 and span to 1, and then index 2 matches.
      int comp = bb.GetInt(Table.__offset(4, bb.Length - tableOffset, bb)).CompareTo(key);
      if (comp > 0) {
        span = middle;
      } else if (comp < 0) {
        middle++;
        start += middle;
        span -= middle;
      } else {
        return new BlockedWords().__assign(tableOffset, bb);
      }
    }
    return null;
  }
};


}
