/*
 * Serves rows of id, capacity and production speed from BuildingScout.bytes, by id or by file
 * position. BuildingScout and BuildingScoutRefData are views into one shared ByteBuffer that
 * decode a field only when it is read, giving 0 for anything a row omits. The static builder
 * methods write the same three-field layout. BuildingScoutTable registers itself before the first
 * scene, and Init parses the file and indexes the rows by Id. Until then, and for unknown keys,
 * lookups log an error and fall back to a substitute row.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct BuildingScout : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public BuildingScout __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Slots 4, 6 and 8 match field indices 0, 1 and 2. Slot offset 0 means the row lacks the
    /// field, and 0 is returned.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int Capacity { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Read as a 4-byte float, with 0.0f when the field is absent.
    /// </summary>
    public float ProductionSpeed { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }

    /// <summary>
    /// Every field is 4 bytes, so the Add order causes no padding. Values equal to 0 are skipped by
    /// the builder, and an all-zero row reads back the same.
    /// </summary>
    public static Offset<BuildingScout> CreateBuildingScout(FlatBufferBuilder builder,
        int id = 0,
        int capacity = 0,
        float productionSpeed = 0.0f) {
      // Three vtable slots, one per field.
      builder.StartTable(3);
      BuildingScout.AddProductionSpeed(builder, productionSpeed);
      BuildingScout.AddCapacity(builder, capacity);
      BuildingScout.AddId(builder, id);
      return BuildingScout.EndBuildingScout(builder);
    }

    public static void StartBuildingScout(FlatBufferBuilder builder) { builder.StartTable(3); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddCapacity(FlatBufferBuilder builder, int capacity) { builder.AddInt(1, capacity, 0); }
    public static void AddProductionSpeed(FlatBufferBuilder builder, float productionSpeed) { builder.AddFloat(2, productionSpeed, 0.0f); }
    public static Offset<BuildingScout> EndBuildingScout(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<BuildingScout>(o);
    }
  };

  public struct BuildingScoutRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static BuildingScoutRefData GetRootAsBuildingScoutRefData(ByteBuffer _bb) { return GetRootAsBuildingScoutRefData(_bb, new BuildingScoutRefData()); }
    /// <summary>
    /// Adds the 4-byte root offset stored at Position to Position to reach the root table; for
    /// example, 16 at Position 0 gives byte 16.
    /// </summary>
    public static BuildingScoutRefData GetRootAsBuildingScoutRefData(ByteBuffer _bb, BuildingScoutRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public BuildingScoutRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Row j is reached through the 4-byte offset at 4 × j. j is not range-checked, so keep it
    /// below BuildingScoutsLength.
    /// </summary>
    public BuildingScout? BuildingScouts(int j) { int o = __p.__offset(4); return o != 0 ? (BuildingScout?)(new BuildingScout()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int BuildingScoutsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<BuildingScoutRefData> CreateBuildingScoutRefData(FlatBufferBuilder builder,
        VectorOffset BuildingScoutsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      BuildingScoutRefData.AddBuildingScouts(builder, BuildingScoutsOffset);
      return BuildingScoutRefData.EndBuildingScoutRefData(builder);
    }

    public static void StartBuildingScoutRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddBuildingScouts(FlatBufferBuilder builder, VectorOffset BuildingScoutsOffset) { builder.AddOffset(0, BuildingScoutsOffset.Value, 0); }
    /// <summary>
    /// Rows go in last to first because the builder writes backwards, so data[0] ends up as row 0.
    /// </summary>
    public static VectorOffset CreateBuildingScoutsVector(FlatBufferBuilder builder, Offset<BuildingScout>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartBuildingScoutsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<BuildingScoutRefData> EndBuildingScoutRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<BuildingScoutRefData>(o);
    }
    /// <summary>
    /// Writes the root offset that GetRootAsBuildingScoutRefData reads to locate the root.
    /// </summary>
    public static void FinishBuildingScoutRefDataBuffer(FlatBufferBuilder builder, Offset<BuildingScoutRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over BuildingScout.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class BuildingScoutTable : IRefData
  {
    static string dataFile = "BuildingScout.bytes";
    /// <summary>
    /// Its null ByteBuffer marks "not loaded" for every lookup below.
    /// </summary>
    static BuildingScoutRefData _m_RefData;
    static BuildingScout _m_FakeData;
    /// <summary>
    /// Row views keyed by Id, sharing the buffer in _m_RefData.
    /// </summary>
    static Dictionary<int, BuildingScout> _DataDic = new Dictionary<int, BuildingScout>();
    static BuildingScoutTable _m_instace;

    /// <summary>
    /// Misses log an error and return the FakeData row, whose Id will not equal _key. Compare the
    /// two to detect a miss.
    /// </summary>
    public static BuildingScout BuildingScoutsByKey(int _key)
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
        // Counts every row in the file, including rows whose Id repeats.
        if (_m_RefData.ByteBuffer != null)
          return _m_RefData.BuildingScoutsLength;

        return 0;
      }
    }

    public static BuildingScout BuildingScouts(int _index)
    {
      // Accepts indexes below BuildingScoutsLength; anything at or past it is logged and answered
      // with the FakeData row.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.BuildingScoutsLength)
      {
        BuildingScout? _struct = _m_RefData.BuildingScouts(_index);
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
    static BuildingScout FakeData()
    {
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      // The empty row is handed out uncached, so row 0 still becomes the fallback once data
      // arrives.
      if (_m_RefData.ByteBuffer == null || _m_RefData.BuildingScoutsLength == 0)
        return CLRefDataModule.EmptyRow<BuildingScout>();
      _m_FakeData = _m_RefData.BuildingScouts(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Registration only; no rows are read until Init runs.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new BuildingScoutTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // No bytes means no change, so Count stays 0 and lookups keep falling back.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = BuildingScoutRefData.GetRootAsBuildingScoutRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          BuildingScout _doc = BuildingScouts(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            // Logged without an error level. Rows that lack an Id all read as 0 and clash on that
            // key.
            Debug.LogFormat("{0} Key重复!", _doc.Id);
            continue;
          }

          _DataDic.Add(_doc.Id, _doc);
        }
      }
    }

    public void Init()
    {
      // _DataDic keeps what it already holds, so calling this twice reports every id as repeated
      // and keeps the first entries.
      LoadData();
    }
  }

}
