/*
 * Reads skill level rows from a FlatBuffers file and serves them by index or by Id. SkillLevel is
 * a view over one row table whose scalars, strings and vectors are decoded from the shared buffer
 * on each read. SkillLevelRefData is the root that holds the vector of row offsets.
 * SkillLevelTable keeps the root, a cached row 0 and an Id-to-row dictionary in static fields.
 * Register runs before the first scene and passes an instance to CLRefDataModule. When that module
 * calls Init, the file is loaded and the dictionary filled; any lookup made earlier, or after a
 * failed load, logs an error and returns FakeData.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct SkillLevel : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public SkillLevel __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Id is the dictionary key used by SkillLevelTable. A row written without it reads 0 and
    /// shares key 0 with any other such row.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public float ActionTime { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float CastDistance { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    /// <summary>
    /// Strings are stored by offset and decoded from UTF-8 on every read. An absent field gives
    /// null, not an empty string, and the same holds for GrowthDesc and Name.
    /// </summary>
    public string Desc { get { int o = __p.__offset(10); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    /// <summary>
    /// DescArgs holds floats at a 4-byte stride. With no vector, every j reads 0.0, so bound reads
    /// by DescArgsLength.
    /// </summary>
    public float DescArgs(int j) { int o = __p.__offset(12); return o != 0 ? __p.bb.GetFloat(__p.__vector(o) + j * 4) : (float)0.0f; }
    public int DescArgsLength { get { int o = __p.__offset(12); return o != 0 ? __p.__vector_len(o) : 0; } }
    public string GrowthDesc { get { int o = __p.__offset(14); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    /// <summary>
    /// Icon entries are 8-byte inline structs read in place at start + j*8. The result is null only
    /// when the row has no Icon vector, and j is not range-checked.
    /// </summary>
    public StructCommonResource? Icon(int j) { int o = __p.__offset(16); return o != 0 ? (StructCommonResource?)(new StructCommonResource()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int IconLength { get { int o = __p.__offset(16); return o != 0 ? __p.__vector_len(o) : 0; } }
    public int IntoSkillTriggerEffect(int j) { int o = __p.__offset(18); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int IntoSkillTriggerEffectLength { get { int o = __p.__offset(18); return o != 0 ? __p.__vector_len(o) : 0; } }
    public int Level { get { int o = __p.__offset(20); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public string Name { get { int o = __p.__offset(22); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }

    /// <summary>
    /// Strings and vectors must be created before this call, because the builder refuses nested
    /// objects while a table is open. Each value equal to its default (0, 0.0 or a zero offset) is
    /// skipped, and the getters turn that back into 0, 0.0 or null.
    /// </summary>
    public static Offset<SkillLevel> CreateSkillLevel(FlatBufferBuilder builder,
        int id = 0,
        float actionTime = 0.0f,
        float castDistance = 0.0f,
        StringOffset descOffset = default(StringOffset),
        VectorOffset descArgsOffset = default(VectorOffset),
        StringOffset growthDescOffset = default(StringOffset),
        VectorOffset iconOffset = default(VectorOffset),
        VectorOffset intoSkillTriggerEffectOffset = default(VectorOffset),
        int level = 0,
        StringOffset nameOffset = default(StringOffset)) {
      // Ten slots, matching the getters' vtable offsets 4 through 22 (slot n is read at 4 + 2n, so
      // slot 9 is Name at 22).
      builder.StartTable(10);
      SkillLevel.AddName(builder, nameOffset);
      SkillLevel.AddLevel(builder, level);
      SkillLevel.AddIntoSkillTriggerEffect(builder, intoSkillTriggerEffectOffset);
      SkillLevel.AddIcon(builder, iconOffset);
      SkillLevel.AddGrowthDesc(builder, growthDescOffset);
      SkillLevel.AddDescArgs(builder, descArgsOffset);
      SkillLevel.AddDesc(builder, descOffset);
      SkillLevel.AddCastDistance(builder, castDistance);
      SkillLevel.AddActionTime(builder, actionTime);
      SkillLevel.AddId(builder, id);
      return SkillLevel.EndSkillLevel(builder);
    }

    public static void StartSkillLevel(FlatBufferBuilder builder) { builder.StartTable(10); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddActionTime(FlatBufferBuilder builder, float actionTime) { builder.AddFloat(1, actionTime, 0.0f); }
    public static void AddCastDistance(FlatBufferBuilder builder, float castDistance) { builder.AddFloat(2, castDistance, 0.0f); }
    public static void AddDesc(FlatBufferBuilder builder, StringOffset descOffset) { builder.AddOffset(3, descOffset.Value, 0); }
    public static void AddDescArgs(FlatBufferBuilder builder, VectorOffset descArgsOffset) { builder.AddOffset(4, descArgsOffset.Value, 0); }
    /// <summary>
    /// Pushes floats last-first, so data[0] reads back as DescArgs(0).
    /// </summary>
    public static VectorOffset CreateDescArgsVector(FlatBufferBuilder builder, float[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddFloat(data[i]); return builder.EndVector(); }
    public static void StartDescArgsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddGrowthDesc(FlatBufferBuilder builder, StringOffset growthDescOffset) { builder.AddOffset(5, growthDescOffset.Value, 0); }
    public static void AddIcon(FlatBufferBuilder builder, VectorOffset iconOffset) { builder.AddOffset(6, iconOffset.Value, 0); }
    /// <summary>
    /// There is no Create helper for this struct vector. After this call, push each 8-byte
    /// StructCommonResource in reverse, then end with the builder's EndVector.
    /// </summary>
    public static void StartIconVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static void AddIntoSkillTriggerEffect(FlatBufferBuilder builder, VectorOffset intoSkillTriggerEffectOffset) { builder.AddOffset(7, intoSkillTriggerEffectOffset.Value, 0); }
    public static VectorOffset CreateIntoSkillTriggerEffectVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartIntoSkillTriggerEffectVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddLevel(FlatBufferBuilder builder, int level) { builder.AddInt(8, level, 0); }
    public static void AddName(FlatBufferBuilder builder, StringOffset nameOffset) { builder.AddOffset(9, nameOffset.Value, 0); }
    public static Offset<SkillLevel> EndSkillLevel(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<SkillLevel>(o);
    }
  };

  public struct SkillLevelRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static SkillLevelRefData GetRootAsSkillLevelRefData(ByteBuffer _bb) { return GetRootAsSkillLevelRefData(_bb, new SkillLevelRefData()); }
    /// <summary>
    /// The root offset is read relative to Position, so the data may begin part way into the
    /// buffer's array.
    /// </summary>
    public static SkillLevelRefData GetRootAsSkillLevelRefData(ByteBuffer _bb, SkillLevelRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public SkillLevelRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Element j is a 4-byte offset at start + j*4, followed to its row table.
    /// </summary>
    public SkillLevel? SkillLevels(int j) { int o = __p.__offset(4); return o != 0 ? (SkillLevel?)(new SkillLevel()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int SkillLevelsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<SkillLevelRefData> CreateSkillLevelRefData(FlatBufferBuilder builder,
        VectorOffset SkillLevelsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      SkillLevelRefData.AddSkillLevels(builder, SkillLevelsOffset);
      return SkillLevelRefData.EndSkillLevelRefData(builder);
    }

    public static void StartSkillLevelRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddSkillLevels(FlatBufferBuilder builder, VectorOffset SkillLevelsOffset) { builder.AddOffset(0, SkillLevelsOffset.Value, 0); }
    /// <summary>
    /// The reverse loop keeps data[0] as row 0, the row that SkillLevelTable.FakeData falls back
    /// to.
    /// </summary>
    public static VectorOffset CreateSkillLevelsVector(FlatBufferBuilder builder, Offset<SkillLevel>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartSkillLevelsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<SkillLevelRefData> EndSkillLevelRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<SkillLevelRefData>(o);
    }
    /// <summary>
    /// Writes the root offset that GetRootAsSkillLevelRefData reads back.
    /// </summary>
    public static void FinishSkillLevelRefDataBuffer(FlatBufferBuilder builder, Offset<SkillLevelRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over SkillLevel.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class SkillLevelTable : IRefData
  {
    static string dataFile = "SkillLevel.bytes";
    /// <summary>
    /// Stays default until LoadData succeeds. Its null ByteBuffer is the not-loaded signal that
    /// every member checks.
    /// </summary>
    static SkillLevelRefData _m_RefData;
    static SkillLevel _m_FakeData;
    /// <summary>
    /// Filled only by LoadData. Each value points into the loaded buffer, so strings such as Name
    /// are decoded when read, not when stored.
    /// </summary>
    static Dictionary<int, SkillLevel> _DataDic = new Dictionary<int, SkillLevel>();
    static SkillLevelTable _m_instace;

    public static bool ContainsKey(int _key)
    {
      // Until LoadData succeeds the buffer is null, so every key reports absent.
      if (_m_RefData.ByteBuffer == null)
        return false;

      return _DataDic.ContainsKey(_key);
    }

    /// <summary>
    /// A miss still returns a row (row 0 once data exists) with only an error log to mark it. Check
    /// ContainsKey first when absence matters.
    /// </summary>
    public static SkillLevel SkillLevelsByKey(int _key)
    {
      if (_m_RefData.ByteBuffer != null && _DataDic.ContainsKey(_key))
        return _DataDic[_key];

      Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);
      return FakeData();
    }

    /// <summary>
    /// Reads the vector length from the buffer on each call, and gives 0 before loading.
    /// </summary>
    public static int Count
    {
      get
      {
        if (_m_RefData.ByteBuffer != null)
          return _m_RefData.SkillLevelsLength;

        return 0;
      }
    }

    public static SkillLevel SkillLevels(int _index)
    {
      // An index at or past the row count skips to the error log and FakeData.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.SkillLevelsLength)
      {
        SkillLevel? _struct = _m_RefData.SkillLevels(_index);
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
    static SkillLevel FakeData()
    {
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.SkillLevelsLength == 0)
        return CLRefDataModule.EmptyRow<SkillLevel>();
      // .Value cannot throw here, since the check above ensures at least one row. The row is
      // cached so later misses reuse it.
      _m_FakeData = _m_RefData.SkillLevels(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// BeforeSceneLoad runs this at startup without any scene object, so the table is registered
    /// before scene code can ask for it.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new SkillLevelTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // A null result leaves the table empty: Count stays 0 and every lookup returns FakeData.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        // Set before the loop, so Count and SkillLevels see the buffer.
        _m_RefData = SkillLevelRefData.GetRootAsSkillLevelRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // i stays below Count and the row vector exists, so this call does not reach the
          // fallback path.
          SkillLevel _doc = SkillLevels(i);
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
