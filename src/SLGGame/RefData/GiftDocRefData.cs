/*
 * Reads and builds the FlatBuffers root table of the gift document data, whose single field is a
 * vector of GiftDoc tables. GetRootAsGiftDocRefData finds the root from the buffer's leading
 * offset. After that, GiftDocs reads rows by position and GiftDocsByKey finds them by Id through
 * GiftDoc.__lookup_by_key.
 */
namespace SLGGame.RefData
{

using global::System;
using global::System.Collections.Generic;
using global::Google.FlatBuffers;

public struct GiftDocRefData : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GiftDocRefData GetRootAsGiftDocRefData(ByteBuffer _bb) { return GetRootAsGiftDocRefData(_bb, new GiftDocRefData()); }
  public static GiftDocRefData GetRootAsGiftDocRefData(ByteBuffer _bb, GiftDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
  public GiftDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Each element is a 4-byte offset that __indirect follows to its GiftDoc table; j is not checked
  /// against GiftDocsLength.
  /// </summary>
  public GiftDoc? GiftDocs(int j) { int o = __p.__offset(4); return o != 0 ? (GiftDoc?)(new GiftDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int GiftDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }
  /// <summary>
  /// Finds rows only if the vector is sorted by ascending Id, as CreateSortedVectorOfGiftDoc
  /// produces; returns null when the field or the key is absent.
  /// </summary>
  public GiftDoc? GiftDocsByKey(int key) { int o = __p.__offset(4); return o != 0 ? GiftDoc.__lookup_by_key(__p.__vector(o), key, __p.bb) : null; }

  public static Offset<GiftDocRefData> CreateGiftDocRefData(FlatBufferBuilder builder,
      VectorOffset GiftDocsOffset = default(VectorOffset)) {
    builder.StartTable(1);
    GiftDocRefData.AddGiftDocs(builder, GiftDocsOffset);
    return GiftDocRefData.EndGiftDocRefData(builder);
  }

  public static void StartGiftDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
  public static void AddGiftDocs(FlatBufferBuilder builder, VectorOffset GiftDocsOffset) { builder.AddOffset(0, GiftDocsOffset.Value, 0); }
  /// <summary>
  /// Adds elements last to first because the builder writes backwards, which keeps data[0] at index
  /// 0 without sorting.
  /// </summary>
  public static VectorOffset CreateGiftDocsVector(FlatBufferBuilder builder, Offset<GiftDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartGiftDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<GiftDocRefData> EndGiftDocRefData(FlatBufferBuilder builder) {
    int o = builder.EndTable();
    return new Offset<GiftDocRefData>(o);
  }
  public static void FinishGiftDocRefDataBuffer(FlatBufferBuilder builder, Offset<GiftDocRefData> offset) { builder.Finish(offset.Value); }
};

};
