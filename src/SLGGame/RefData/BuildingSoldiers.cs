/*
 * Reads building-soldier rows from a FlatBuffers file and serves them by Id or by position.
 * BuildingSoldiersRefData is the root table and holds a vector of BuildingSoldiers tables. Both
 * structs are thin views that work out each field's place in the shared ByteBuffer on every read.
 * BuildingSoldiersTable registers itself before the first scene loads, and its Init runs LoadData.
 * LoadData roots the buffer and indexes every row by Id, and until it succeeds every lookup logs
 * an error and returns FakeData's row.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct BuildingSoldiers : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public BuildingSoldiers __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// __offset(4) reads the first field's vtable slot and returns 0 when the row left the field
    /// out, so an absent Id reads as 0. Field n uses vtable offset 4 + 2n, so the second field
    /// reads slot 6.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int ProductionMaxLimit { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    public static Offset<BuildingSoldiers> CreateBuildingSoldiers(FlatBufferBuilder builder,
        int id = 0,
        int productionMaxLimit = 0) {
      // StartTable(2) reserves two vtable slots. A value equal to its default of 0 is not written,
      // and readers report 0 for it anyway.
      builder.StartTable(2);
      BuildingSoldiers.AddProductionMaxLimit(builder, productionMaxLimit);
      BuildingSoldiers.AddId(builder, id);
      return BuildingSoldiers.EndBuildingSoldiers(builder);
    }

    public static void StartBuildingSoldiers(FlatBufferBuilder builder) { builder.StartTable(2); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddProductionMaxLimit(FlatBufferBuilder builder, int productionMaxLimit) { builder.AddInt(1, productionMaxLimit, 0); }
    public static Offset<BuildingSoldiers> EndBuildingSoldiers(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<BuildingSoldiers>(o);
    }
  };

  public struct BuildingSoldiersRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static BuildingSoldiersRefData GetRootAsBuildingSoldiersRefData(ByteBuffer _bb) { return GetRootAsBuildingSoldiersRefData(_bb, new BuildingSoldiersRefData()); }
    /// <summary>
    /// The four bytes at Position hold the root table's offset relative to that point. With
    /// Position 0 and a stored 12, the root starts at byte 12.
    /// </summary>
    public static BuildingSoldiersRefData GetRootAsBuildingSoldiersRefData(ByteBuffer _bb, BuildingSoldiersRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public BuildingSoldiersRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Element j's 4-byte slot lies j*4 bytes into the vector, so j = 3 is 12 bytes in. __indirect
    /// then adds the offset stored there to reach the row table. j is not checked here, so callers
    /// compare it with BuildingSoldierssLength first.
    /// </summary>
    public BuildingSoldiers? BuildingSoldierss(int j) { int o = __p.__offset(4); return o != 0 ? (BuildingSoldiers?)(new BuildingSoldiers()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int BuildingSoldierssLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<BuildingSoldiersRefData> CreateBuildingSoldiersRefData(FlatBufferBuilder builder,
        VectorOffset BuildingSoldierssOffset = default(VectorOffset)) {
      builder.StartTable(1);
      BuildingSoldiersRefData.AddBuildingSoldierss(builder, BuildingSoldierssOffset);
      return BuildingSoldiersRefData.EndBuildingSoldiersRefData(builder);
    }

    public static void StartBuildingSoldiersRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddBuildingSoldierss(FlatBufferBuilder builder, VectorOffset BuildingSoldierssOffset) { builder.AddOffset(0, BuildingSoldierssOffset.Value, 0); }
    /// <summary>
    /// The builder grows downward, so offsets are pushed last element first and the vector reads
    /// back in array order.
    /// </summary>
    public static VectorOffset CreateBuildingSoldierssVector(FlatBufferBuilder builder, Offset<BuildingSoldiers>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartBuildingSoldierssVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<BuildingSoldiersRefData> EndBuildingSoldiersRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<BuildingSoldiersRefData>(o);
    }
    public static void FinishBuildingSoldiersRefDataBuffer(FlatBufferBuilder builder, Offset<BuildingSoldiersRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over BuildingSoldiers.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class BuildingSoldiersTable : IRefData
  {
    static string dataFile = "BuildingSoldiers.bytes";
    static BuildingSoldiersRefData _m_RefData;
    static BuildingSoldiers _m_FakeData;
    static Dictionary<int, BuildingSoldiers> _DataDic = new Dictionary<int, BuildingSoldiers>();
    static BuildingSoldiersTable _m_instace;

    public static BuildingSoldiers BuildingSoldierssByKey(int _key)
    {
      // A default _m_RefData has a null ByteBuffer, and every lookup uses that to tell that no
      // file has been loaded.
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
          return _m_RefData.BuildingSoldierssLength;

        return 0;
      }
    }

    public static BuildingSoldiers BuildingSoldierss(int _index)
    {
      // A non-zero length means the vector field is present, so any index below it yields a value.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.BuildingSoldierssLength)
      {
        BuildingSoldiers? _struct = _m_RefData.BuildingSoldierss(_index);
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
    static BuildingSoldiers FakeData()
    {
      // The cache is set only once rows exist, so a call made before loading does not block row 0
      // from being picked up later.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.BuildingSoldierssLength == 0)
        return CLRefDataModule.EmptyRow<BuildingSoldiers>();
      _m_FakeData = _m_RefData.BuildingSoldierss(0).Value;
      return _m_FakeData;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new BuildingSoldiersTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      // A null result leaves _m_RefData at its default, so Count stays 0 and every lookup falls
      // back to FakeData.
      if (_data != null)
      {
        _m_RefData = BuildingSoldiersRefData.GetRootAsBuildingSoldiersRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // i stays below Count, so this never takes the error path. A row with no Id field is
          // keyed under 0.
          BuildingSoldiers _doc = BuildingSoldierss(i);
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
