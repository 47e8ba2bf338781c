/*
 * Reads the wall rows from the FlatBuffers file WallDoc.bytes and serves them by id or by
 * position. WallDocRefData is the root table and holds a vector of WallDoc tables. WallDocTable
 * parses the file once, walks that vector in order and fills a dictionary keyed by Id. Both
 * lookups share one fallback, row 0 or an empty row, and log an error whenever they use it. The
 * builder methods write the same layout, but the lookup path never calls them.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct WallDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public WallDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Each getter asks the vtable for its slot: 4 for field 0, then 2 more per field, so 16 is
    /// field 6. An absent field reads as 0.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int CoopNum { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public float CrystalMax { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public int GarNum { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int Recrystal { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int ReWallDur { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int WallDur { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    public static Offset<WallDoc> CreateWallDoc(FlatBufferBuilder builder,
        int id = 0,
        int coopNum = 0,
        float crystalMax = 0.0f,
        int garNum = 0,
        int recrystal = 0,
        int reWallDur = 0,
        int wallDur = 0) {
      // Readers find fields through the vtable, so the Add calls can come in any order and only
      // the byte layout changes. StartTable(7) must match the seven slots the Add methods use.
      builder.StartTable(7);
      WallDoc.AddWallDur(builder, wallDur);
      WallDoc.AddReWallDur(builder, reWallDur);
      WallDoc.AddRecrystal(builder, recrystal);
      WallDoc.AddGarNum(builder, garNum);
      WallDoc.AddCrystalMax(builder, crystalMax);
      WallDoc.AddCoopNum(builder, coopNum);
      WallDoc.AddId(builder, id);
      return WallDoc.EndWallDoc(builder);
    }

    public static void StartWallDoc(FlatBufferBuilder builder) { builder.StartTable(7); }
    /// <summary>
    /// The third argument is the default, and the builder leaves a field out when the value equals
    /// it, so writing 0 and writing nothing read back alike.
    /// </summary>
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddCoopNum(FlatBufferBuilder builder, int coopNum) { builder.AddInt(1, coopNum, 0); }
    public static void AddCrystalMax(FlatBufferBuilder builder, float crystalMax) { builder.AddFloat(2, crystalMax, 0.0f); }
    public static void AddGarNum(FlatBufferBuilder builder, int garNum) { builder.AddInt(3, garNum, 0); }
    public static void AddRecrystal(FlatBufferBuilder builder, int recrystal) { builder.AddInt(4, recrystal, 0); }
    public static void AddReWallDur(FlatBufferBuilder builder, int reWallDur) { builder.AddInt(5, reWallDur, 0); }
    public static void AddWallDur(FlatBufferBuilder builder, int wallDur) { builder.AddInt(6, wallDur, 0); }
    public static Offset<WallDoc> EndWallDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<WallDoc>(o);
    }
  };

  public struct WallDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static WallDocRefData GetRootAsWallDocRefData(ByteBuffer _bb) { return GetRootAsWallDocRefData(_bb, new WallDocRefData()); }
    /// <summary>
    /// The buffer begins, at its current position, with a 4-byte offset to the root table, written
    /// by FinishWallDocRefDataBuffer; adding the position gives the table's absolute location.
    /// </summary>
    public static WallDocRefData GetRootAsWallDocRefData(ByteBuffer _bb, WallDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public WallDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// The vector holds 4-byte relative offsets: element j sits at the vector start plus j * 4, and
    /// __indirect follows that offset to the row table. WallDocTable.WallDocs compares j with
    /// WallDocsLength before calling.
    /// </summary>
    public WallDoc? WallDocs(int j) { int o = __p.__offset(4); return o != 0 ? (WallDoc?)(new WallDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int WallDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<WallDocRefData> CreateWallDocRefData(FlatBufferBuilder builder,
        VectorOffset WallDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      WallDocRefData.AddWallDocs(builder, WallDocsOffset);
      return WallDocRefData.EndWallDocRefData(builder);
    }

    public static void StartWallDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddWallDocs(FlatBufferBuilder builder, VectorOffset WallDocsOffset) { builder.AddOffset(0, WallDocsOffset.Value, 0); }
    /// <summary>
    /// The builder writes back to front, so elements are added from the last one down and read back
    /// in array order. Each row table must be finished before the vector is started.
    /// </summary>
    public static VectorOffset CreateWallDocsVector(FlatBufferBuilder builder, Offset<WallDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartWallDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<WallDocRefData> EndWallDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<WallDocRefData>(o);
    }
    public static void FinishWallDocRefDataBuffer(FlatBufferBuilder builder, Offset<WallDocRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over WallDoc.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class WallDocTable : IRefData
  {
    static string dataFile = "WallDoc.bytes";
    /// <summary>
    /// Stays default, with a null ByteBuffer, until LoadData parses the file; every lookup tests
    /// that first.
    /// </summary>
    static WallDocRefData _m_RefData;
    static WallDoc _m_FakeData;
    static Dictionary<int, WallDoc> _DataDic = new Dictionary<int, WallDoc>();
    static WallDocTable _m_instace;

    public static WallDoc WallDocsByKey(int _key)
    {
      // A missing key and a table not yet loaded both end in the fallback row. For example, asking
      // for key 42 when no row has Id 42 logs the key and returns row 0, whose Id is not 42.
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
          return _m_RefData.WallDocsLength;

        return 0;
      }
    }

    public static WallDoc WallDocs(int _index)
    {
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.WallDocsLength)
      {
        WallDoc? _struct = _m_RefData.WallDocs(_index);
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
    static WallDoc FakeData()
    {
      // Before anything is cached the ByteBuffer is null. The empty row is returned without being
      // cached, so a later load still gets row 0 cached.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.WallDocsLength == 0)
        return CLRefDataModule.EmptyRow<WallDoc>();
      _m_FakeData = _m_RefData.WallDocs(0).Value;
      return _m_FakeData;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      // Unity calls a BeforeSceneLoad method once at startup, before the first scene loads, so the
      // table is registered before scene code runs; the rows are read later, when Init runs.
      _m_instace = new WallDocTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      // A null result leaves _m_RefData unset, so Count stays 0 and every lookup logs and falls
      // back.
      if (_data != null)
      {
        _m_RefData = WallDocRefData.GetRootAsWallDocRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          WallDoc _doc = WallDocs(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            // A duplicate is only logged, not reported as an error, and the skipped row can still
            // be reached through WallDocs by its index.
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
