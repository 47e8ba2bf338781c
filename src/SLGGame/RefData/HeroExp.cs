/*
 * Stores hero experience rows in a FlatBuffers binary and serves them through a static lookup.
 * Each HeroExp row table holds two ints, Id and Exp. HeroExpRefData is the root and holds the
 * vector of offsets to those rows. HeroExpTable registers before the first scene loads, loads
 * HeroExp.bytes in Init, and indexes the rows by Id. Both lookups fall back to FakeData after
 * logging whenever a row is not found.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct HeroExp : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public HeroExp __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Id reads vtable slot 4 (field 0) and Exp reads slot 6 (field 1). An absent field gives 0.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int Exp { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    public static Offset<HeroExp> CreateHeroExp(FlatBufferBuilder builder,
        int id = 0,
        int exp = 0) {
      // The two fields are added Exp first, then Id. A value of 0 is not written, and since it
      // reads back as 0 anyway the row still reads correctly.
      builder.StartTable(2);
      HeroExp.AddExp(builder, exp);
      HeroExp.AddId(builder, id);
      return HeroExp.EndHeroExp(builder);
    }

    public static void StartHeroExp(FlatBufferBuilder builder) { builder.StartTable(2); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddExp(FlatBufferBuilder builder, int exp) { builder.AddInt(1, exp, 0); }
    public static Offset<HeroExp> EndHeroExp(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<HeroExp>(o);
    }
  };

  public struct HeroExpRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static HeroExpRefData GetRootAsHeroExpRefData(ByteBuffer _bb) { return GetRootAsHeroExpRefData(_bb, new HeroExpRefData()); }
    /// <summary>
    /// The root position is the 4-byte offset stored at the buffer's Position plus that Position.
    /// </summary>
    public static HeroExpRefData GetRootAsHeroExpRefData(ByteBuffer _bb, HeroExpRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public HeroExpRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// The row offset for index j is read at the vector start plus j*4 and followed with
    /// __indirect. The result is null when the root has no vector.
    /// </summary>
    public HeroExp? HeroExps(int j) { int o = __p.__offset(4); return o != 0 ? (HeroExp?)(new HeroExp()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int HeroExpsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<HeroExpRefData> CreateHeroExpRefData(FlatBufferBuilder builder,
        VectorOffset HeroExpsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      HeroExpRefData.AddHeroExps(builder, HeroExpsOffset);
      return HeroExpRefData.EndHeroExpRefData(builder);
    }

    public static void StartHeroExpRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddHeroExps(FlatBufferBuilder builder, VectorOffset HeroExpsOffset) { builder.AddOffset(0, HeroExpsOffset.Value, 0); }
    /// <summary>
    /// The reverse loop matters because the builder writes from the end, so data[0] ends up as
    /// element 0.
    /// </summary>
    public static VectorOffset CreateHeroExpsVector(FlatBufferBuilder builder, Offset<HeroExp>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartHeroExpsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<HeroExpRefData> EndHeroExpRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<HeroExpRefData>(o);
    }
    public static void FinishHeroExpRefDataBuffer(FlatBufferBuilder builder, Offset<HeroExpRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over HeroExp.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class HeroExpTable : IRefData
  {
    static string dataFile = "HeroExp.bytes";
    static HeroExpRefData _m_RefData;
    static HeroExp _m_FakeData;
    /// <summary>
    /// Filled once by LoadData with the first row per Id. Until then it is empty.
    /// </summary>
    static Dictionary<int, HeroExp> _DataDic = new Dictionary<int, HeroExp>();
    static HeroExpTable _m_instace;

    public static HeroExp HeroExpsByKey(int _key)
    {
      // Before loading, the buffer test fails and the error path runs even when the dictionary
      // happens to be empty as well.
      if (_m_RefData.ByteBuffer != null && _DataDic.ContainsKey(_key))
        return _DataDic[_key];

      Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);
      return FakeData();
    }

    public static int Count
    {
      get
      {
        // While no file is loaded the count is 0, so loops over Count do nothing.
        if (_m_RefData.ByteBuffer != null)
          return _m_RefData.HeroExpsLength;

        return 0;
      }
    }

    public static HeroExp HeroExps(int _index)
    {
      // An index at or past HeroExpsLength goes to the error log and FakeData.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.HeroExpsLength)
      {
        HeroExp? _struct = _m_RefData.HeroExps(_index);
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
    static HeroExp FakeData()
    {
      // Row 0 is cached on first use once rows exist. An empty or unloaded table is checked again
      // on every call.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.HeroExpsLength == 0)
        return CLRefDataModule.EmptyRow<HeroExp>();
      _m_FakeData = _m_RefData.HeroExps(0).Value;
      return _m_FakeData;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      // Runs before the first scene loads, so CLRefDataModule has this table when it later calls
      // Init.
      _m_instace = new HeroExpTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        // The root must be set first, because Count and HeroExps both read through _m_RefData.
        _m_RefData = HeroExpRefData.GetRootAsHeroExpRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          HeroExp _doc = HeroExps(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            // The repeated Id is logged with a plain log call, not an error, and only that row is
            // skipped.
            Debug.LogFormat("{0} Key重复!", _doc.Id);
            continue;
          }

          _DataDic.Add(_doc.Id, _doc);
        }
      }
    }

    /// <summary>
    /// Init is the only path that loads data, and every static lookup depends on it having run.
    /// </summary>
    public void Init()
    {
      LoadData();
    }
  }

}
