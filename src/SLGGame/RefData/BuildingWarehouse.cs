/*
 * Loads warehouse rows, each an Id and a capacity, from a FlatBuffers file and serves them by Id,
 * by position or as a membership test. BuildingWarehouseRefData is the root table, and its vector
 * of offsets leads to BuildingWarehouse tables. Reads are computed from the shared ByteBuffer each
 * time a property is used. BuildingWarehouseTable registers before the first scene loads, and its
 * Init runs LoadData, which builds the Id dictionary that the static lookups use.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct BuildingWarehouse : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public BuildingWarehouse __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// __offset(4) returns 0 when the field is missing from the row's vtable, so a missing Id or
    /// Capacity reads as 0.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int Capacity { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    public static Offset<BuildingWarehouse> CreateBuildingWarehouse(FlatBufferBuilder builder,
        int id = 0,
        int capacity = 0) {
      // StartTable(2) opens a table with two field slots. Capacity goes in first because the
      // builder writes from the back, though either order gives a valid table.
      builder.StartTable(2);
      BuildingWarehouse.AddCapacity(builder, capacity);
      BuildingWarehouse.AddId(builder, id);
      return BuildingWarehouse.EndBuildingWarehouse(builder);
    }

    public static void StartBuildingWarehouse(FlatBufferBuilder builder) { builder.StartTable(2); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddCapacity(FlatBufferBuilder builder, int capacity) { builder.AddInt(1, capacity, 0); }
    public static Offset<BuildingWarehouse> EndBuildingWarehouse(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<BuildingWarehouse>(o);
    }
  };

  public struct BuildingWarehouseRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static BuildingWarehouseRefData GetRootAsBuildingWarehouseRefData(ByteBuffer _bb) { return GetRootAsBuildingWarehouseRefData(_bb, new BuildingWarehouseRefData()); }
    /// <summary>
    /// The first int at Position is the root table's distance from that point. A stored 12 at
    /// Position 0 puts the root at byte 12.
    /// </summary>
    public static BuildingWarehouseRefData GetRootAsBuildingWarehouseRefData(ByteBuffer _bb, BuildingWarehouseRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public BuildingWarehouseRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Slot j is j*4 bytes into the vector, and __indirect adds the offset found there to reach the
    /// row table. No range check is made, so callers compare j with BuildingWarehousesLength first.
    /// </summary>
    public BuildingWarehouse? BuildingWarehouses(int j) { int o = __p.__offset(4); return o != 0 ? (BuildingWarehouse?)(new BuildingWarehouse()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int BuildingWarehousesLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<BuildingWarehouseRefData> CreateBuildingWarehouseRefData(FlatBufferBuilder builder,
        VectorOffset BuildingWarehousesOffset = default(VectorOffset)) {
      builder.StartTable(1);
      BuildingWarehouseRefData.AddBuildingWarehouses(builder, BuildingWarehousesOffset);
      return BuildingWarehouseRefData.EndBuildingWarehouseRefData(builder);
    }

    public static void StartBuildingWarehouseRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddBuildingWarehouses(FlatBufferBuilder builder, VectorOffset BuildingWarehousesOffset) { builder.AddOffset(0, BuildingWarehousesOffset.Value, 0); }
    /// <summary>
    /// Offsets are added last to first so that the finished vector keeps the array's order.
    /// </summary>
    public static VectorOffset CreateBuildingWarehousesVector(FlatBufferBuilder builder, Offset<BuildingWarehouse>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartBuildingWarehousesVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<BuildingWarehouseRefData> EndBuildingWarehouseRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<BuildingWarehouseRefData>(o);
    }
    /// <summary>
    /// Finish places the root offset at the front of the buffer, where
    /// GetRootAsBuildingWarehouseRefData looks for it.
    /// </summary>
    public static void FinishBuildingWarehouseRefDataBuffer(FlatBufferBuilder builder, Offset<BuildingWarehouseRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over BuildingWarehouse.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class BuildingWarehouseTable : IRefData
  {
    static string dataFile = "BuildingWarehouse.bytes";
    static BuildingWarehouseRefData _m_RefData;
    static BuildingWarehouse _m_FakeData;
    /// <summary>
    /// Maps Id to a row view, and every stored view reads from the same ByteBuffer as _m_RefData.
    /// </summary>
    static Dictionary<int, BuildingWarehouse> _DataDic = new Dictionary<int, BuildingWarehouse>();
    static BuildingWarehouseTable _m_instace;

    public static bool ContainsKey(int _key)
    {
      // Until LoadData succeeds the buffer is null, so every key reports absent.
      if (_m_RefData.ByteBuffer == null)
        return false;

      return _DataDic.ContainsKey(_key);
    }

    public static BuildingWarehouse BuildingWarehousesByKey(int _key)
    {
      // Both conditions must hold: a loaded buffer and a known key. Otherwise the key is logged as
      // missing.
      if (_m_RefData.ByteBuffer != null && _DataDic.ContainsKey(_key))
        return _DataDic[_key];

      Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);
      return FakeData();
    }

    public static int Count
    {
      get
      {
        // Reads the vector length from the buffer on every call. The vector is read-only, so the
        // result stays the same until _m_RefData changes.
        if (_m_RefData.ByteBuffer != null)
          return _m_RefData.BuildingWarehousesLength;

        return 0;
      }
    }

    public static BuildingWarehouse BuildingWarehouses(int _index)
    {
      // Any index below a non-zero length finds the vector field present, so the nullable always
      // has a value here.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.BuildingWarehousesLength)
      {
        BuildingWarehouse? _struct = _m_RefData.BuildingWarehouses(_index);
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
    static BuildingWarehouse FakeData()
    {
      // The cache holds row 0 only after rows exist, so an early call made before loading falls
      // back without fixing the result.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.BuildingWarehousesLength == 0)
        return CLRefDataModule.EmptyRow<BuildingWarehouse>();
      _m_FakeData = _m_RefData.BuildingWarehouses(0).Value;
      return _m_FakeData;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      // Unity runs this before the first scene loads, which hands the instance to CLRefDataModule
      // ahead of any scene code.
      _m_instace = new BuildingWarehouseTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // When no bytes come back, _m_RefData keeps a null buffer, so ContainsKey reports every key
      // absent and the lookups fall back.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = BuildingWarehouseRefData.GetRootAsBuildingWarehouseRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // i is always below Count, so no fallback occurs here. A row with no Id field is keyed
          // under 0.
          BuildingWarehouse _doc = BuildingWarehouses(i);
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
