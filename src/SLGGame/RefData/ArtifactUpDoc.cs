/*
 * Reads a table of upgrade cost rows from a FlatBuffers file and indexes them by Id. ArtifactUpDoc
 * and ArtifactUpDocRefData are views over one shared ByteBuffer: each accessor finds its field
 * through the table's vtable and falls back to 0 or null when the field is absent, and the static
 * Create/Start/Add/End helpers write the same layout with a FlatBufferBuilder. ArtifactUpDocTable
 * registers itself before the first scene loads. After CLRefDataModule calls Init, LoadData fills
 * the static root and the Id dictionary; until then every lookup reports absent or returns the
 * fallback row.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct ArtifactUpDoc : IFlatbufferObject
  {
    /// <summary>
    /// Holds the row's position inside the shared buffer, not a copy of its bytes, so every
    /// property reads the buffer on each call.
    /// </summary>
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public ArtifactUpDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Vtable slots start at 4 and step by 2 per field, so field n is read at slot 4 + 2n, and Id
    /// is field 0. When __offset returns 0 the field was never written. A stored 0 reads the same
    /// way, because AddInt skips values equal to the default.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public float CostTime { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    /// <summary>锻造（或由前一阶宝物升阶）该宝物消耗的材料道具</summary>
    public StructRewardItemlList? CostItem(int j) { int o = __p.__offset(8); return o != 0 ? (StructRewardItemlList?)(new StructRewardItemlList()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int CostItemLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>锻造消耗的金币</summary>
    public int CostGold { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    /// <summary>
    /// Any vector offset passed in must already be finished in the same builder, because the
    /// builder cannot write a vector while a table is open. Fields are added from the last index to
    /// the first. The vtable records each slot, so readers see the same values whatever the order.
    /// </summary>
    public static Offset<ArtifactUpDoc> CreateArtifactUpDoc(FlatBufferBuilder builder,
        int id = 0,
        float costTime = 0.0f,
        VectorOffset costItemOffset = default(VectorOffset),
        int costGold = 0) {
      builder.StartTable(4);
      ArtifactUpDoc.AddCostGold(builder, costGold);
      ArtifactUpDoc.AddCostItem(builder, costItemOffset);
      ArtifactUpDoc.AddCostTime(builder, costTime);
      ArtifactUpDoc.AddId(builder, id);
      return ArtifactUpDoc.EndArtifactUpDoc(builder);
    }

    public static void StartArtifactUpDoc(FlatBufferBuilder builder) { builder.StartTable(4); }
    /// <summary>
    /// The third argument is the default. A value equal to it is not stored, and the reader returns
    /// that same default.
    /// </summary>
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddCostTime(FlatBufferBuilder builder, float costTime) { builder.AddFloat(1, costTime, 0.0f); }
    public static void AddCostItem(FlatBufferBuilder builder, VectorOffset costItemOffset) { builder.AddOffset(2, costItemOffset.Value, 0); }
    /// <summary>
    /// Each element is 8 bytes aligned to 4, which matches the 8-byte stride CostItem uses when
    /// reading.
    /// </summary>
    public static void StartCostItemVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static void AddCostGold(FlatBufferBuilder builder, int costGold) { builder.AddInt(3, costGold, 0); }
    public static Offset<ArtifactUpDoc> EndArtifactUpDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<ArtifactUpDoc>(o);
    }
  };

  public struct ArtifactUpDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static ArtifactUpDocRefData GetRootAsArtifactUpDocRefData(ByteBuffer _bb) { return GetRootAsArtifactUpDocRefData(_bb, new ArtifactUpDocRefData()); }
    /// <summary>
    /// The buffer begins with an offset to the root table, relative to the current Position; adding
    /// Position gives the table's absolute index. For example, Position 0 with a stored 12 puts the
    /// root at byte 12.
    /// </summary>
    public static ArtifactUpDocRefData GetRootAsArtifactUpDocRefData(ByteBuffer _bb, ArtifactUpDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public ArtifactUpDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// The rows vector stores 4-byte relative offsets: j * 4 finds the slot, and __indirect follows
    /// it to the row's own table.
    /// </summary>
    public ArtifactUpDoc? ArtifactUpDocs(int j) { int o = __p.__offset(4); return o != 0 ? (ArtifactUpDoc?)(new ArtifactUpDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int ArtifactUpDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<ArtifactUpDocRefData> CreateArtifactUpDocRefData(FlatBufferBuilder builder,
        VectorOffset ArtifactUpDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      ArtifactUpDocRefData.AddArtifactUpDocs(builder, ArtifactUpDocsOffset);
      return ArtifactUpDocRefData.EndArtifactUpDocRefData(builder);
    }

    public static void StartArtifactUpDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddArtifactUpDocs(FlatBufferBuilder builder, VectorOffset ArtifactUpDocsOffset) { builder.AddOffset(0, ArtifactUpDocsOffset.Value, 0); }
    /// <summary>
    /// Offsets are pushed from last to first because the builder writes back to front, which leaves
    /// data[0] as element 0.
    /// </summary>
    public static VectorOffset CreateArtifactUpDocsVector(FlatBufferBuilder builder, Offset<ArtifactUpDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartArtifactUpDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<ArtifactUpDocRefData> EndArtifactUpDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<ArtifactUpDocRefData>(o);
    }
    /// <summary>
    /// Writes the root offset that GetRootAsArtifactUpDocRefData reads first; without it the buffer
    /// has no entry point.
    /// </summary>
    public static void FinishArtifactUpDocRefDataBuffer(FlatBufferBuilder builder, Offset<ArtifactUpDocRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over ArtifactUpDoc.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class ArtifactUpDocTable : IRefData
  {
    static string dataFile = "ArtifactUpDoc.bytes";
    /// <summary>
    /// Stays a default struct, with a null ByteBuffer, until LoadData succeeds. Every public
    /// accessor checks that before reading.
    /// </summary>
    static ArtifactUpDocRefData _m_RefData;
    /// <summary>
    /// Caches row 0, set on the first FakeData call after rows exist.
    /// </summary>
    static ArtifactUpDoc _m_FakeData;
    /// <summary>
    /// Filled only by LoadData. Each entry is a struct view into the loaded buffer, not a copy of
    /// the row bytes.
    /// </summary>
    static Dictionary<int, ArtifactUpDoc> _DataDic = new Dictionary<int, ArtifactUpDoc>();
    static ArtifactUpDocTable _m_instace;

    public static bool ContainsKey(int _key)
    {
      // Until LoadData succeeds the buffer is null, so every key reports absent.
      if (_m_RefData.ByteBuffer == null)
        return false;

      return _DataDic.ContainsKey(_key);
    }

    /// <summary>
    /// Falls back to row 0 when the key is absent or nothing is loaded, so callers always get a
    /// row, and the logged error is the only sign the key was missing. For example, with rows in
    /// file order Id 5 then Id 7, key 6 logs and returns the Id 5 row.
    /// </summary>
    public static ArtifactUpDoc ArtifactUpDocsByKey(int _key)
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
          return _m_RefData.ArtifactUpDocsLength;

        return 0;
      }
    }

    public static ArtifactUpDoc ArtifactUpDocs(int _index)
    {
      // Only the upper bound is checked here. An index at or above the row count logs and returns
      // the fallback row.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.ArtifactUpDocsLength)
      {
        ArtifactUpDoc? _struct = _m_RefData.ArtifactUpDocs(_index);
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
    static ArtifactUpDoc FakeData()
    {
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      // The empty row is not cached, so a later successful load still lets row 0 become the
      // fallback.
      if (_m_RefData.ByteBuffer == null || _m_RefData.ArtifactUpDocsLength == 0)
        return CLRefDataModule.EmptyRow<ArtifactUpDoc>();
      _m_FakeData = _m_RefData.ArtifactUpDocs(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity runs this before the first scene loads. It only hands the instance to CLRefDataModule;
    /// no rows are read until that module calls Init.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new ArtifactUpDocTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // A null result leaves the table empty: Count stays 0 and every lookup returns the fallback.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = ArtifactUpDocRefData.GetRootAsArtifactUpDocRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // i is always below Count here, so this returns the real row and never the fallback.
          ArtifactUpDoc _doc = ArtifactUpDocs(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            Debug.LogFormat("{0} Key重复!", _doc.Id);
            continue;
          }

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
