/*
 * Reads and builds the FlatBuffers root table of the gift bundle data, whose only field is a
 * vector of GiftBundle tables. Reading starts at GetRootAsGiftBundleRefData, and each accessor
 * finds the vector through the table's vtable, giving null or 0 when the field is absent. To build
 * one, write the GiftBundle tables first, then make the vector and add it with
 * CreateGiftBundleRefData or between Start and End, then call FinishGiftBundleRefDataBuffer.
 */
namespace SLGGame.RefData
{

using global::System;
using global::System.Collections.Generic;
using global::Google.FlatBuffers;

public struct GiftBundleRefData : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static GiftBundleRefData GetRootAsGiftBundleRefData(ByteBuffer _bb) { return GetRootAsGiftBundleRefData(_bb, new GiftBundleRefData()); }
  /// <summary>
  /// The 4 bytes at Position hold the root table's offset relative to Position, so adding Position
  /// gives its absolute location.
  /// </summary>
  public static GiftBundleRefData GetRootAsGiftBundleRefData(ByteBuffer _bb, GiftBundleRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
  public GiftBundleRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Each element is a 4-byte offset that __indirect follows to its GiftBundle table; j is not
  /// checked against GiftBundlesLength.
  /// </summary>
  public GiftBundle? GiftBundles(int j) { int o = __p.__offset(4); return o != 0 ? (GiftBundle?)(new GiftBundle()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int GiftBundlesLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }
  /// <summary>
  /// Hands the vector's data position to GiftBundle's own key lookup, and returns null when the
  /// field is absent.
  /// </summary>
  public GiftBundle? GiftBundlesByKey(int key) { int o = __p.__offset(4); return o != 0 ? GiftBundle.__lookup_by_key(__p.__vector(o), key, __p.bb) : null; }

  public static Offset<GiftBundleRefData> CreateGiftBundleRefData(FlatBufferBuilder builder,
      VectorOffset GiftBundlesOffset = default(VectorOffset)) {
    builder.StartTable(1);
    GiftBundleRefData.AddGiftBundles(builder, GiftBundlesOffset);
    return GiftBundleRefData.EndGiftBundleRefData(builder);
  }

  public static void StartGiftBundleRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
  public static void AddGiftBundles(FlatBufferBuilder builder, VectorOffset GiftBundlesOffset) { builder.AddOffset(0, GiftBundlesOffset.Value, 0); }
  /// <summary>
  /// Elements are added last to first because the builder writes back to front, which leaves
  /// data[0] at index 0; the array's order is kept, not sorted by key.
  /// </summary>
  public static VectorOffset CreateGiftBundlesVector(FlatBufferBuilder builder, Offset<GiftBundle>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartGiftBundlesVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<GiftBundleRefData> EndGiftBundleRefData(FlatBufferBuilder builder) {
    int o = builder.EndTable();
    return new Offset<GiftBundleRefData>(o);
  }
  public static void FinishGiftBundleRefDataBuffer(FlatBufferBuilder builder, Offset<GiftBundleRefData> offset) { builder.Finish(offset.Value); }
};

};
