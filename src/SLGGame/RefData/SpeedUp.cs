/*
 * Reads and writes SpeedUp rows in FlatBuffers form and serves them through static lookups.
 * SpeedUp reads one row's Id, SpeedUpType and Time from a shared buffer, and SpeedUpRefData is the
 * root table whose vector points to every row. SpeedUpTable registers an instance with
 * CLRefDataModule before the first scene loads. When the module later calls Init, the table reads
 * SpeedUp.bytes, keeps the root, and indexes each row by Id. Until that load succeeds, every
 * lookup reports absence; a missing key or index logs an error and returns row 0 or an empty row
 * rather than throwing.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  /// <summary>
  /// A view over one row: it holds a buffer and a position, and every property reads straight from
  /// that buffer, so the row is only as valid as the buffer behind it.
  /// </summary>
  public struct SpeedUp : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public SpeedUp __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Field slots map to vtable offsets 4, 6 and 8 (4 plus 2 per slot, so slot 2 is at 8).
    /// __offset returns 0 when the row omits the field, and the getter then yields its default.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public EnumSpeedUpType SpeedUpType { get { int o = __p.__offset(6); return o != 0 ? (EnumSpeedUpType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumSpeedUpType.General; } }
    public int Time { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    public static Offset<SpeedUp> CreateSpeedUp(FlatBufferBuilder builder,
        int id = 0,
        EnumSpeedUpType speedUpType = EnumSpeedUpType.General,
        int time = 0) {
      // The two 4-byte ints are added before the 1-byte type so the row packs with less padding.
      // An Add call whose value equals its default argument is left out unless the builder forces
      // defaults.
      builder.StartTable(3);
      SpeedUp.AddTime(builder, time);
      SpeedUp.AddId(builder, id);
      SpeedUp.AddSpeedUpType(builder, speedUpType);
      return SpeedUp.EndSpeedUp(builder);
    }

    public static void StartSpeedUp(FlatBufferBuilder builder) { builder.StartTable(3); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddSpeedUpType(FlatBufferBuilder builder, EnumSpeedUpType speedUpType) { builder.AddSbyte(1, (sbyte)speedUpType, 0); }
    public static void AddTime(FlatBufferBuilder builder, int time) { builder.AddInt(2, time, 0); }
    public static Offset<SpeedUp> EndSpeedUp(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<SpeedUp>(o);
    }
  };

  public struct SpeedUpRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static SpeedUpRefData GetRootAsSpeedUpRefData(ByteBuffer _bb) { return GetRootAsSpeedUpRefData(_bb, new SpeedUpRefData()); }
    /// <summary>
    /// The 4 bytes at Position hold the relative offset of the root table, and adding Position
    /// turns it into an absolute index.
    /// </summary>
    public static SpeedUpRefData GetRootAsSpeedUpRefData(ByteBuffer _bb, SpeedUpRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public SpeedUpRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Each vector element is a 4-byte offset to a row, so row j is found by following the offset
    /// at vector start + j*4; for j = 2 that is 8 bytes in. j must lie below SpeedUpsLength. The
    /// result is null only when the root has no vector.
    /// </summary>
    public SpeedUp? SpeedUps(int j) { int o = __p.__offset(4); return o != 0 ? (SpeedUp?)(new SpeedUp()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int SpeedUpsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<SpeedUpRefData> CreateSpeedUpRefData(FlatBufferBuilder builder,
        VectorOffset SpeedUpsOffset = default(VectorOffset)) {
      // SpeedUpsOffset must be finished before StartTable, because the builder cannot build a
      // vector while a table is open.
      builder.StartTable(1);
      SpeedUpRefData.AddSpeedUps(builder, SpeedUpsOffset);
      return SpeedUpRefData.EndSpeedUpRefData(builder);
    }

    public static void StartSpeedUpRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddSpeedUps(FlatBufferBuilder builder, VectorOffset SpeedUpsOffset) { builder.AddOffset(0, SpeedUpsOffset.Value, 0); }
    /// <summary>
    /// Offsets are pushed last to first because the builder fills backwards, which leaves data[0]
    /// first in the finished vector.
    /// </summary>
    public static VectorOffset CreateSpeedUpsVector(FlatBufferBuilder builder, Offset<SpeedUp>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartSpeedUpsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<SpeedUpRefData> EndSpeedUpRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<SpeedUpRefData>(o);
    }
    /// <summary>
    /// Finish writes the root offset that GetRootAsSpeedUpRefData later reads at the buffer start.
    /// </summary>
    public static void FinishSpeedUpRefDataBuffer(FlatBufferBuilder builder, Offset<SpeedUpRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over SpeedUp.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class SpeedUpTable : IRefData
  {
    static string dataFile = "SpeedUp.bytes";
    /// <summary>
    /// Stays default until LoadData succeeds; its null ByteBuffer is the not-loaded flag that every
    /// accessor checks.
    /// </summary>
    static SpeedUpRefData _m_RefData;
    static SpeedUp _m_FakeData;
    /// <summary>
    /// Maps Id to row and is filled only by LoadData.
    /// </summary>
    static Dictionary<int, SpeedUp> _DataDic = new Dictionary<int, SpeedUp>();
    static SpeedUpTable _m_instace;

    public static bool ContainsKey(int _key)
    {
      // Until LoadData succeeds the buffer is null, so every key reports absent.
      if (_m_RefData.ByteBuffer == null)
        return false;

      return _DataDic.ContainsKey(_key);
    }

    public static SpeedUp SpeedUpsByKey(int _key)
    {
      // A miss returns row 0 or an empty row, so a caller cannot tell a miss from a real row
      // without ContainsKey.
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
          return _m_RefData.SpeedUpsLength;

        return 0;
      }
    }

    public static SpeedUp SpeedUps(int _index)
    {
      // Only the upper bound is tested: with 5 rows, index 5 falls through to the error log and
      // FakeData.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.SpeedUpsLength)
      {
        SpeedUp? _struct = _m_RefData.SpeedUps(_index);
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
    static SpeedUp FakeData()
    {
      // Once row 0 is cached it is returned at once. The empty-row result is not cached, so after
      // a later load row 0 can still be picked up.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.SpeedUpsLength == 0)
        return CLRefDataModule.EmptyRow<SpeedUp>();
      // Has a value here because the check above proved the vector exists with at least one row.
      _m_FakeData = _m_RefData.SpeedUps(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity runs this before the first scene loads. It only registers the instance; the file is
    /// read later, when CLRefDataModule calls Init.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new SpeedUpTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // A null result leaves _m_RefData at its default, so Count stays 0 and every lookup falls
      // back.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = SpeedUpRefData.GetRootAsSpeedUpRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // i is below Count, so this returns the real row and never reaches FakeData.
          SpeedUp _doc = SpeedUps(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            Debug.LogFormat("{0} Key重复!", _doc.Id);
            continue;
          }

          // _DataDic is only ever added to. If LoadData ran again, every id would be logged as
          // repeated, and the rows from the first buffer would be kept.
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
