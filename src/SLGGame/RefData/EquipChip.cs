/*
 * Reads and builds the EquipChip FlatBuffers schema and serves its rows from a static table keyed
 * by Id. EquipChip views one row's three int fields, EquipChipRefData is the buffer root holding a
 * vector of those rows, and EquipChipTable keeps the parsed root plus an Id dictionary. Register
 * runs before the first scene; when Init later runs, LoadData parses EquipChip.bytes and indexes
 * every row. Until then Count is 0, and each lookup logs an error and returns FakeData().
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct EquipChip : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public EquipChip __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Each getter asks the vtable for slot k at offset 4 + 2k (Id 4, ChipCount 6, CostGold 8); a 0
    /// there means the field was not written, and the default 0 is returned.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int ChipCount { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int CostGold { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    /// <summary>
    /// Builds a row in one call, so no other table or vector may be open on the builder; the slot
    /// index in each Add, not the call order, decides which getter sees the value.
    /// </summary>
    public static Offset<EquipChip> CreateEquipChip(FlatBufferBuilder builder,
        int id = 0,
        int chipCount = 0,
        int costGold = 0) {
      builder.StartTable(3);
      EquipChip.AddCostGold(builder, costGold);
      EquipChip.AddChipCount(builder, chipCount);
      EquipChip.AddId(builder, id);
      return EquipChip.EndEquipChip(builder);
    }

    public static void StartEquipChip(FlatBufferBuilder builder) { builder.StartTable(3); }
    /// <summary>
    /// AddInt skips a value equal to its default 0 unless the builder forces defaults, so an Id of
    /// 0 takes no space and still reads back as 0.
    /// </summary>
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddChipCount(FlatBufferBuilder builder, int chipCount) { builder.AddInt(1, chipCount, 0); }
    public static void AddCostGold(FlatBufferBuilder builder, int costGold) { builder.AddInt(2, costGold, 0); }
    public static Offset<EquipChip> EndEquipChip(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<EquipChip>(o);
    }
  };

  public struct EquipChipRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static EquipChipRefData GetRootAsEquipChipRefData(ByteBuffer _bb) { return GetRootAsEquipChipRefData(_bb, new EquipChipRefData()); }
    /// <summary>
    /// The int at Position is the root's offset counted from Position; for example, Position 0
    /// holding 12 puts the root table at byte 12.
    /// </summary>
    public static EquipChipRefData GetRootAsEquipChipRefData(ByteBuffer _bb, EquipChipRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public EquipChipRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Elements are 4-byte offsets, so element j sits at vector start + 4j and __indirect follows
    /// it to the row; callers keep j below EquipChipsLength, as EquipChipTable.EquipChips does.
    /// </summary>
    public EquipChip? EquipChips(int j) { int o = __p.__offset(4); return o != 0 ? (EquipChip?)(new EquipChip()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int EquipChipsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<EquipChipRefData> CreateEquipChipRefData(FlatBufferBuilder builder,
        VectorOffset EquipChipsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      EquipChipRefData.AddEquipChips(builder, EquipChipsOffset);
      return EquipChipRefData.EndEquipChipRefData(builder);
    }

    public static void StartEquipChipRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddEquipChips(FlatBufferBuilder builder, VectorOffset EquipChipsOffset) { builder.AddOffset(0, EquipChipsOffset.Value, 0); }
    /// <summary>
    /// The builder grows backward, so adding from the last element down leaves the offsets in array
    /// order; every Offset must already exist in this builder.
    /// </summary>
    public static VectorOffset CreateEquipChipsVector(FlatBufferBuilder builder, Offset<EquipChip>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartEquipChipsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<EquipChipRefData> EndEquipChipRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<EquipChipRefData>(o);
    }
    public static void FinishEquipChipRefDataBuffer(FlatBufferBuilder builder, Offset<EquipChipRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over EquipChip.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class EquipChipTable : IRefData
  {
    static string dataFile = "EquipChip.bytes";
    /// <summary>
    /// Left default until a load succeeds; its null ByteBuffer is the not-loaded test that every
    /// accessor makes.
    /// </summary>
    static EquipChipRefData _m_RefData;
    static EquipChip _m_FakeData;
    static Dictionary<int, EquipChip> _DataDic = new Dictionary<int, EquipChip>();
    static EquipChipTable _m_instace;

    /// <summary>
    /// Looks the key up in _DataDic; a miss or an unloaded table logs an error and returns
    /// FakeData(). Example: with rows in file order Id 5 then Id 9, asking for 7 logs and returns
    /// the Id 5 row, so the result alone cannot tell a miss from a hit.
    /// </summary>
    public static EquipChip EquipChipsByKey(int _key)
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
          return _m_RefData.EquipChipsLength;

        return 0;
      }
    }

    /// <summary>
    /// Indexes by file position, not by Id; an index at or past Count logs an error and returns
    /// FakeData().
    /// </summary>
    public static EquipChip EquipChips(int _index)
    {
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.EquipChipsLength)
      {
        EquipChip? _struct = _m_RefData.EquipChips(_index);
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
    static EquipChip FakeData()
    {
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      // The EmptyRow result is not cached, so this branch runs again on every call until rows
      // load.
      if (_m_RefData.ByteBuffer == null || _m_RefData.EquipChipsLength == 0)
        return CLRefDataModule.EmptyRow<EquipChip>();
      _m_FakeData = _m_RefData.EquipChips(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity runs this itself before the first scene loads, so no caller is needed.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new EquipChipTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // A null result leaves _m_RefData default, so the table then acts as empty.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = EquipChipRefData.GetRootAsEquipChipRefData(new ByteBuffer(_data));
        // Count reads _m_RefData, so the root must be assigned before this line.
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          EquipChip _doc = EquipChips(i);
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
