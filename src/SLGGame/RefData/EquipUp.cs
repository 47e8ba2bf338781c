/*
 * Holds equipment strengthen costs read from EquipUp.bytes, one EquipUp row per key with its
 * CostGold. EquipUpRefData is the root table and holds a vector of offsets to EquipUp tables.
 * EquipUpTable is registered with CLRefDataModule before the first scene loads and fills a
 * key-to-row dictionary in Init. ContainsKey lets callers test whether a strengthen level exists
 * without the error log that EquipUpsByKey writes on a miss.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  /// <summary>
  /// One strengthen level of equipment: the gold it costs to strengthen an item of a quality to
  /// that level. Keyed quality * 1000 + level (TransitionUtil.GetEquipUpID); a level with no row is
  /// past the strengthen line of that quality.
  /// </summary>
  public struct EquipUp : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public EquipUp __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// An absent CostGold reads as 0, and AddCostGold never writes a 0, so a free level and a
    /// missing field look the same.
    /// </summary>
    public int CostGold { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    public static Offset<EquipUp> CreateEquipUp(FlatBufferBuilder builder,
        int id = 0,
        int costGold = 0) {
      // Slots 0 and 1 map to reader offsets 4 and 6, and both fields are 4-byte ints, so no
      // padding falls between them.
      builder.StartTable(2);
      EquipUp.AddCostGold(builder, costGold);
      EquipUp.AddId(builder, id);
      return EquipUp.EndEquipUp(builder);
    }

    public static void StartEquipUp(FlatBufferBuilder builder) { builder.StartTable(2); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddCostGold(FlatBufferBuilder builder, int costGold) { builder.AddInt(1, costGold, 0); }
    public static Offset<EquipUp> EndEquipUp(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<EquipUp>(o);
    }
  };

  public struct EquipUpRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static EquipUpRefData GetRootAsEquipUpRefData(ByteBuffer _bb) { return GetRootAsEquipUpRefData(_bb, new EquipUpRefData()); }
    /// <summary>
    /// The uoffset at the buffer position, plus that position, gives the absolute index of the root
    /// table.
    /// </summary>
    public static EquipUpRefData GetRootAsEquipUpRefData(ByteBuffer _bb, EquipUpRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public EquipUpRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Element j is a 4-byte offset; __indirect follows it to the EquipUp table. j is not
    /// range-checked here.
    /// </summary>
    public EquipUp? EquipUps(int j) { int o = __p.__offset(4); return o != 0 ? (EquipUp?)(new EquipUp()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int EquipUpsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<EquipUpRefData> CreateEquipUpRefData(FlatBufferBuilder builder,
        VectorOffset EquipUpsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      EquipUpRefData.AddEquipUps(builder, EquipUpsOffset);
      return EquipUpRefData.EndEquipUpRefData(builder);
    }

    public static void StartEquipUpRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddEquipUps(FlatBufferBuilder builder, VectorOffset EquipUpsOffset) { builder.AddOffset(0, EquipUpsOffset.Value, 0); }
    /// <summary>
    /// Offsets are pushed last to first because the builder writes backwards; for {a, b, c} it
    /// pushes c, b, a, and EquipUps(0) reads back a.
    /// </summary>
    public static VectorOffset CreateEquipUpsVector(FlatBufferBuilder builder, Offset<EquipUp>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartEquipUpsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<EquipUpRefData> EndEquipUpRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<EquipUpRefData>(o);
    }
    public static void FinishEquipUpRefDataBuffer(FlatBufferBuilder builder, Offset<EquipUpRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over EquipUp.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class EquipUpTable : IRefData
  {
    static string dataFile = "EquipUp.bytes";
    static EquipUpRefData _m_RefData;
    static EquipUp _m_FakeData;
    static Dictionary<int, EquipUp> _DataDic = new Dictionary<int, EquipUp>();
    static EquipUpTable _m_instace;

    /// <summary>
    /// Under the key scheme, quality 3 level 7 asks for 3007, and a false result means that level
    /// lies past the strengthen line of quality 3.
    /// </summary>
    public static bool ContainsKey(int _key)
    {
      // Until LoadData succeeds the buffer is null, so every key reports absent.
      if (_m_RefData.ByteBuffer == null)
        return false;

      return _DataDic.ContainsKey(_key);
    }

    /// <summary>
    /// A miss logs an error and returns FakeData, whose CostGold is row 0's cost, or 0 when there
    /// are no rows. Where a missing level is expected, test ContainsKey first.
    /// </summary>
    public static EquipUp EquipUpsByKey(int _key)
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
          return _m_RefData.EquipUpsLength;

        return 0;
      }
    }

    public static EquipUp EquipUps(int _index)
    {
      // Only the upper bound is checked: with 40 rows, index 40 logs and falls back to FakeData.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.EquipUpsLength)
      {
        EquipUp? _struct = _m_RefData.EquipUps(_index);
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
    static EquipUp FakeData()
    {
      // A non-null buffer marks row 0 as already cached, since a default struct carries a null
      // buffer.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      // This branch leaves the cache unset, so a later successful load can still supply row 0.
      if (_m_RefData.ByteBuffer == null || _m_RefData.EquipUpsLength == 0)
        return CLRefDataModule.EmptyRow<EquipUp>();
      _m_FakeData = _m_RefData.EquipUps(0).Value;
      return _m_FakeData;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new EquipUpTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // A null result keeps the buffer null, so ContainsKey stays false and Count stays 0.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = EquipUpRefData.GetRootAsEquipUpRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // i stays below Count, so this returns a real row rather than the fallback.
          EquipUp _doc = EquipUps(i);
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
