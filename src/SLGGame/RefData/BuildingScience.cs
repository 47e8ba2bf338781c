/*
 * Serves rows of an id and a science speed-up factor from BuildingScience.bytes, by id or by
 * position. BuildingScience and BuildingScienceRefData decode fields lazily from one shared
 * ByteBuffer, returning 0 for any absent field. Their static builder methods write the same
 * two-field layout. BuildingScienceTable registers itself before the first scene, and Init parses
 * the file once and fills the id dictionary. Before that, and for unknown keys, lookups log an
 * error and return a fallback row.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct BuildingScience : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public BuildingScience __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Id sits in slot 4 (field index 0) and ScienceSpeedUp in slot 6 (index 1). A missing field
    /// returns 0, the same value the Add methods treat as their default.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public float ScienceSpeedUp { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }

    /// <summary>
    /// Both fields are 4 bytes wide, and values equal to their defaults are not stored. A call with
    /// id 0 and speed-up 0.0f therefore writes an empty row that reads back as zeros.
    /// </summary>
    public static Offset<BuildingScience> CreateBuildingScience(FlatBufferBuilder builder,
        int id = 0,
        float scienceSpeedUp = 0.0f) {
      // Two vtable slots, one for each field.
      builder.StartTable(2);
      BuildingScience.AddScienceSpeedUp(builder, scienceSpeedUp);
      BuildingScience.AddId(builder, id);
      return BuildingScience.EndBuildingScience(builder);
    }

    public static void StartBuildingScience(FlatBufferBuilder builder) { builder.StartTable(2); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddScienceSpeedUp(FlatBufferBuilder builder, float scienceSpeedUp) { builder.AddFloat(1, scienceSpeedUp, 0.0f); }
    public static Offset<BuildingScience> EndBuildingScience(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<BuildingScience>(o);
    }
  };

  public struct BuildingScienceRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static BuildingScienceRefData GetRootAsBuildingScienceRefData(ByteBuffer _bb) { return GetRootAsBuildingScienceRefData(_bb, new BuildingScienceRefData()); }
    /// <summary>
    /// The root table lies at Position plus the 4-byte offset stored at Position.
    /// </summary>
    public static BuildingScienceRefData GetRootAsBuildingScienceRefData(ByteBuffer _bb, BuildingScienceRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public BuildingScienceRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Follows the 4-byte offset at 4 × j in the vector to reach row j. The index is not checked
    /// against BuildingSciencesLength.
    /// </summary>
    public BuildingScience? BuildingSciences(int j) { int o = __p.__offset(4); return o != 0 ? (BuildingScience?)(new BuildingScience()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int BuildingSciencesLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<BuildingScienceRefData> CreateBuildingScienceRefData(FlatBufferBuilder builder,
        VectorOffset BuildingSciencesOffset = default(VectorOffset)) {
      builder.StartTable(1);
      BuildingScienceRefData.AddBuildingSciences(builder, BuildingSciencesOffset);
      return BuildingScienceRefData.EndBuildingScienceRefData(builder);
    }

    public static void StartBuildingScienceRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddBuildingSciences(FlatBufferBuilder builder, VectorOffset BuildingSciencesOffset) { builder.AddOffset(0, BuildingSciencesOffset.Value, 0); }
    /// <summary>
    /// Adding rows in reverse leaves data[0] first in the finished vector.
    /// </summary>
    public static VectorOffset CreateBuildingSciencesVector(FlatBufferBuilder builder, Offset<BuildingScience>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartBuildingSciencesVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<BuildingScienceRefData> EndBuildingScienceRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<BuildingScienceRefData>(o);
    }
    /// <summary>
    /// Writes the root offset that GetRootAsBuildingScienceRefData reads.
    /// </summary>
    public static void FinishBuildingScienceRefDataBuffer(FlatBufferBuilder builder, Offset<BuildingScienceRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over BuildingScience.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class BuildingScienceTable : IRefData
  {
    static string dataFile = "BuildingScience.bytes";
    /// <summary>
    /// Default, with a null ByteBuffer, until a load succeeds; lookups test that null.
    /// </summary>
    static BuildingScienceRefData _m_RefData;
    static BuildingScience _m_FakeData;
    /// <summary>
    /// Row views keyed by Id, all reading from the buffer held in _m_RefData.
    /// </summary>
    static Dictionary<int, BuildingScience> _DataDic = new Dictionary<int, BuildingScience>();
    static BuildingScienceTable _m_instace;

    /// <summary>
    /// Before a load, or on an unknown key, this logs an error and returns the FakeData row. That
    /// row carries its own Id rather than _key.
    /// </summary>
    public static BuildingScience BuildingSciencesByKey(int _key)
    {
      if (_m_RefData.ByteBuffer != null && _DataDic.ContainsKey(_key))
        return _DataDic[_key];

      Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);
      return FakeData();
    }

    /// <summary>
    /// Returns 0 before a load; afterwards, every row in the file, so rows with repeated ids are
    /// all counted.
    /// </summary>
    public static int Count
    {
      get
      {
        if (_m_RefData.ByteBuffer != null)
          return _m_RefData.BuildingSciencesLength;

        return 0;
      }
    }

    public static BuildingScience BuildingSciences(int _index)
    {
      // Any index from 0 to Count − 1 is served directly; anything at or past Count is logged and
      // answered with FakeData.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.BuildingSciencesLength)
      {
        BuildingScience? _struct = _m_RefData.BuildingSciences(_index);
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
    static BuildingScience FakeData()
    {
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      // This fallback is not stored in _m_FakeData, so row 0 can still become the cached fallback
      // once the file has been read.
      if (_m_RefData.ByteBuffer == null || _m_RefData.BuildingSciencesLength == 0)
        return CLRefDataModule.EmptyRow<BuildingScience>();
      _m_FakeData = _m_RefData.BuildingSciences(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Runs before the first scene loads and only registers the table; the file is parsed later, in
    /// Init.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new BuildingScienceTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // If no bytes come back, the table stays empty and every lookup keeps returning the empty
      // row.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = BuildingScienceRefData.GetRootAsBuildingScienceRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          BuildingScience _doc = BuildingSciences(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            // A repeated id is logged without an error level. Rows that omit Id read as 0 and so
            // compete for key 0.
            Debug.LogFormat("{0} Key重复!", _doc.Id);
            continue;
          }

          _DataDic.Add(_doc.Id, _doc);
        }
      }
    }

    public void Init()
    {
      // Nothing is cleared first, so a repeat call keeps the first load's keyed entries and logs
      // every id as repeated.
      LoadData();
    }
  }

}
