/*
 * Reads festival shop entries from FestivalShopDoc.bytes, each with an Id, a Goods vector of
 * StructRewardItemlList structs, a Price and a Times count. FestivalShopDocRefData is the root
 * table and holds offsets to the entry tables. FestivalShopDocTable registers with CLRefDataModule
 * before the first scene loads and indexes the entries by Id in Init. Lookups by key or by index
 * fall back to the FakeData row, with an error log, when the data is not loaded or the entry is
 * absent.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct FestivalShopDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public FestivalShopDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Goods holds structs inline, 8 bytes each, so element j sits at base + j * 8. The returned
    /// struct reads from the same buffer, and j must stay below GoodsLength.
    /// </summary>
    public StructRewardItemlList? Goods(int j) { int o = __p.__offset(6); return o != 0 ? (StructRewardItemlList?)(new StructRewardItemlList()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int GoodsLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// Price and Times read as 0 when absent, and AddPrice and AddTimes drop a 0 value, so a
    /// written 0 and a missing field look the same.
    /// </summary>
    public int Price { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int Times { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    public static Offset<FestivalShopDoc> CreateFestivalShopDoc(FlatBufferBuilder builder,
        int id = 0,
        VectorOffset goodsOffset = default(VectorOffset),
        int price = 0,
        int times = 0) {
      // StartTable(4) sizes the vtable for slots 0..3, which map to reader offsets 4, 6, 8 and 10.
      // All four fields are 4 bytes wide.
      builder.StartTable(4);
      FestivalShopDoc.AddTimes(builder, times);
      FestivalShopDoc.AddPrice(builder, price);
      FestivalShopDoc.AddGoods(builder, goodsOffset);
      FestivalShopDoc.AddId(builder, id);
      return FestivalShopDoc.EndFestivalShopDoc(builder);
    }

    public static void StartFestivalShopDoc(FlatBufferBuilder builder) { builder.StartTable(4); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddGoods(FlatBufferBuilder builder, VectorOffset goodsOffset) { builder.AddOffset(1, goodsOffset.Value, 0); }
    /// <summary>
    /// Element size 8 and alignment 4 match the 8-byte stride that Goods reads with. The caller
    /// writes each struct from last to first and then calls EndVector.
    /// </summary>
    public static void StartGoodsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static void AddPrice(FlatBufferBuilder builder, int price) { builder.AddInt(2, price, 0); }
    public static void AddTimes(FlatBufferBuilder builder, int times) { builder.AddInt(3, times, 0); }
    public static Offset<FestivalShopDoc> EndFestivalShopDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<FestivalShopDoc>(o);
    }
  };

  public struct FestivalShopDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static FestivalShopDocRefData GetRootAsFestivalShopDocRefData(ByteBuffer _bb) { return GetRootAsFestivalShopDocRefData(_bb, new FestivalShopDocRefData()); }
    /// <summary>
    /// The uoffset at the buffer position, added to that position, locates the root table.
    /// </summary>
    public static FestivalShopDocRefData GetRootAsFestivalShopDocRefData(ByteBuffer _bb, FestivalShopDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public FestivalShopDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Element j is an offset, not a row, so __indirect is needed to reach the FestivalShopDoc
    /// table.
    /// </summary>
    public FestivalShopDoc? FestivalShopDocs(int j) { int o = __p.__offset(4); return o != 0 ? (FestivalShopDoc?)(new FestivalShopDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int FestivalShopDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<FestivalShopDocRefData> CreateFestivalShopDocRefData(FlatBufferBuilder builder,
        VectorOffset FestivalShopDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      FestivalShopDocRefData.AddFestivalShopDocs(builder, FestivalShopDocsOffset);
      return FestivalShopDocRefData.EndFestivalShopDocRefData(builder);
    }

    public static void StartFestivalShopDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddFestivalShopDocs(FlatBufferBuilder builder, VectorOffset FestivalShopDocsOffset) { builder.AddOffset(0, FestivalShopDocsOffset.Value, 0); }
    /// <summary>
    /// With two entries {a, b} the loop adds b then a, because the builder grows backwards, and
    /// FestivalShopDocs(0) returns a.
    /// </summary>
    public static VectorOffset CreateFestivalShopDocsVector(FlatBufferBuilder builder, Offset<FestivalShopDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartFestivalShopDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<FestivalShopDocRefData> EndFestivalShopDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<FestivalShopDocRefData>(o);
    }
    public static void FinishFestivalShopDocRefDataBuffer(FlatBufferBuilder builder, Offset<FestivalShopDocRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over FestivalShopDoc.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class FestivalShopDocTable : IRefData
  {
    static string dataFile = "FestivalShopDoc.bytes";
    static FestivalShopDocRefData _m_RefData;
    static FestivalShopDoc _m_FakeData;
    static Dictionary<int, FestivalShopDoc> _DataDic = new Dictionary<int, FestivalShopDoc>();
    static FestivalShopDocTable _m_instace;

    /// <summary>
    /// On a miss the key is logged and FakeData returns row 0, or an all-zero row with no data, so
    /// a caller never gets an exception.
    /// </summary>
    public static FestivalShopDoc FestivalShopDocsByKey(int _key)
    {
      if (_m_RefData.ByteBuffer != null && _DataDic.ContainsKey(_key))
        return _DataDic[_key];

      Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);
      return FakeData();
    }

    public static int Count
    {
      get
      {
        if (_m_RefData.ByteBuffer != null)
          return _m_RefData.FestivalShopDocsLength;

        return 0;
      }
    }

    /// <summary>
    /// Only the upper bound is tested: with 12 entries, index 12 logs and falls back to FakeData.
    /// </summary>
    public static FestivalShopDoc FestivalShopDocs(int _index)
    {
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.FestivalShopDocsLength)
      {
        FestivalShopDoc? _struct = _m_RefData.FestivalShopDocs(_index);
        if (_struct.HasValue)
          return _struct.Value;
      }

      Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
      return FakeData();
    }

    /// <summary>
    /// Row 0 stands in for a missing row, as in the other tables.
    /// With no rows loaded, it is an empty row whose fields read as 0.
    /// </summary>
    static FestivalShopDoc FakeData()
    {
      // A non-null buffer means row 0 is already cached, since a default struct carries a null
      // buffer.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      // The empty row is deliberately not stored, so a later load can still fill the cache with
      // row 0.
      if (_m_RefData.ByteBuffer == null || _m_RefData.FestivalShopDocsLength == 0)
        return CLRefDataModule.EmptyRow<FestivalShopDoc>();
      _m_FakeData = _m_RefData.FestivalShopDocs(0).Value;
      return _m_FakeData;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new FestivalShopDocTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // When the bytes are null, _m_RefData keeps its null buffer, Count stays 0 and the
      // dictionary stays empty.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = FestivalShopDocRefData.GetRootAsFestivalShopDocRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // i is below Count here, so the real row comes back and no error is logged.
          FestivalShopDoc _doc = FestivalShopDocs(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            Debug.LogFormat("{0} Key重复!", _doc.Id);
            continue;
          }

          // The stored struct only points into the loaded byte array, so Goods, Price and Times
          // are decoded again on each access.
          _DataDic.Add(_doc.Id, _doc);
        }
      }
    }

    public void Init()
    {
      LoadData();
    }
  }

}
