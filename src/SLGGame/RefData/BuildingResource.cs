/*
 * Serves rows of id, capacity and production speed from BuildingResource.bytes, looked up by id or
 * by position. BuildingResource and BuildingResourceRefData decode fields on demand from one
 * shared ByteBuffer, returning 0 for any field a row omits. Their static builder methods write
 * that same three-field layout. BuildingResourceTable registers itself before the first scene, and
 * Init then parses the file and indexes the rows by Id. Until that happens, Count is 0 and every
 * lookup logs an error and returns an empty row.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct BuildingResource : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public BuildingResource __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Slots 4, 6 and 8 belong to field indices 0, 1 and 2. Each Add passes 0 as its default, so a
    /// written 0 is left out and reads back as 0 anyway.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int Capacity { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Stored as a 4-byte float; an absent field gives 0.0f.
    /// </summary>
    public float ProductionSpeed { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }

    /// <summary>
    /// All three fields are 4 bytes, so the Add order here adds no padding. A row built with every
    /// value at 0 stores no fields and still reads back as zeros.
    /// </summary>
    public static Offset<BuildingResource> CreateBuildingResource(FlatBufferBuilder builder,
        int id = 0,
        int capacity = 0,
        float productionSpeed = 0.0f) {
      builder.StartTable(3);
      BuildingResource.AddProductionSpeed(builder, productionSpeed);
      BuildingResource.AddCapacity(builder, capacity);
      BuildingResource.AddId(builder, id);
      return BuildingResource.EndBuildingResource(builder);
    }

    public static void StartBuildingResource(FlatBufferBuilder builder) { builder.StartTable(3); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddCapacity(FlatBufferBuilder builder, int capacity) { builder.AddInt(1, capacity, 0); }
    public static void AddProductionSpeed(FlatBufferBuilder builder, float productionSpeed) { builder.AddFloat(2, productionSpeed, 0.0f); }
    public static Offset<BuildingResource> EndBuildingResource(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<BuildingResource>(o);
    }
  };

  public struct BuildingResourceRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static BuildingResourceRefData GetRootAsBuildingResourceRefData(ByteBuffer _bb) { return GetRootAsBuildingResourceRefData(_bb, new BuildingResourceRefData()); }
    /// <summary>
    /// The first 4 bytes at Position are the root offset relative to Position. A stored 8 at
    /// Position 4, for example, places the root at byte 12.
    /// </summary>
    public static BuildingResourceRefData GetRootAsBuildingResourceRefData(ByteBuffer _bb, BuildingResourceRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public BuildingResourceRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Element j is found through the 4-byte offset at 4 × j in the vector. j is not range-checked,
    /// so keep it below BuildingResourcesLength.
    /// </summary>
    public BuildingResource? BuildingResources(int j) { int o = __p.__offset(4); return o != 0 ? (BuildingResource?)(new BuildingResource()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int BuildingResourcesLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<BuildingResourceRefData> CreateBuildingResourceRefData(FlatBufferBuilder builder,
        VectorOffset BuildingResourcesOffset = default(VectorOffset)) {
      builder.StartTable(1);
      BuildingResourceRefData.AddBuildingResources(builder, BuildingResourcesOffset);
      return BuildingResourceRefData.EndBuildingResourceRefData(builder);
    }

    public static void StartBuildingResourceRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddBuildingResources(FlatBufferBuilder builder, VectorOffset BuildingResourcesOffset) { builder.AddOffset(0, BuildingResourcesOffset.Value, 0); }
    /// <summary>
    /// Rows are written last to first because the builder grows the buffer backwards, which keeps
    /// data[0] as row 0.
    /// </summary>
    public static VectorOffset CreateBuildingResourcesVector(FlatBufferBuilder builder, Offset<BuildingResource>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartBuildingResourcesVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<BuildingResourceRefData> EndBuildingResourceRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<BuildingResourceRefData>(o);
    }
    /// <summary>
    /// Writes the root offset that GetRootAsBuildingResourceRefData needs in order to find the root
    /// table.
    /// </summary>
    public static void FinishBuildingResourceRefDataBuffer(FlatBufferBuilder builder, Offset<BuildingResourceRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over BuildingResource.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class BuildingResourceTable : IRefData
  {
    static string dataFile = "BuildingResource.bytes";
    /// <summary>
    /// Its ByteBuffer stays null until a file is parsed, and every lookup tests that.
    /// </summary>
    static BuildingResourceRefData _m_RefData;
    static BuildingResource _m_FakeData;
    /// <summary>
    /// Holds row views keyed by Id, all reading from the buffer in _m_RefData.
    /// </summary>
    static Dictionary<int, BuildingResource> _DataDic = new Dictionary<int, BuildingResource>();
    static BuildingResourceTable _m_instace;

    /// <summary>
    /// On a miss, this logs an error and returns a FakeData row whose Id differs from _key, so
    /// callers can spot the miss by comparing the two.
    /// </summary>
    public static BuildingResource BuildingResourcesByKey(int _key)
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
        // Counts all rows in the file, including rows whose Id repeats.
        if (_m_RefData.ByteBuffer != null)
          return _m_RefData.BuildingResourcesLength;

        return 0;
      }
    }

    public static BuildingResource BuildingResources(int _index)
    {
      // Indexes from 0 to Count − 1 are served; anything at or past Count is logged and answered
      // with FakeData.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.BuildingResourcesLength)
      {
        BuildingResource? _struct = _m_RefData.BuildingResources(_index);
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
    static BuildingResource FakeData()
    {
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      // Without data, a fresh empty row is returned and not cached, so row 0 is still picked up
      // after a later load.
      if (_m_RefData.ByteBuffer == null || _m_RefData.BuildingResourcesLength == 0)
        return CLRefDataModule.EmptyRow<BuildingResource>();
      _m_FakeData = _m_RefData.BuildingResources(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Registers before the first scene loads; rows are read later, when Init runs.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new BuildingResourceTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // When the file yields no bytes, nothing changes and all lookups keep falling back.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = BuildingResourceRefData.GetRootAsBuildingResourceRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          BuildingResource _doc = BuildingResources(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            // Logged as information, not as an error. Rows with no Id field all read as 0 and
            // collide on that key.
            Debug.LogFormat("{0} Key重复!", _doc.Id);
            continue;
          }

          _DataDic.Add(_doc.Id, _doc);
        }
      }
    }

    public void Init()
    {
      // _DataDic is not cleared, so calling this again keeps the earlier entries and reports each
      // id as repeated.
      LoadData();
    }
  }

}
