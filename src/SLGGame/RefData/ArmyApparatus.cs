/*
 * Reads and writes the army apparatus table from ArmyApparatus.bytes and serves its rows by Id or
 * by position. An ArmyApparatus row holds ints, a name string, a one-byte EnumAppType, two vectors
 * of 8-byte structs and a vector of ints; ArmyApparatusRefData is the root table holding the
 * vector of row offsets. ArmyApparatusTable keeps the parsed root, a cached row 0 and an Id-keyed
 * dictionary in static fields. Register hands an instance to CLRefDataModule before the first
 * scene loads, and that module's Init parses the file and fills the dictionary. Until then every
 * lookup logs an error and returns an empty row.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct ArmyApparatus : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public ArmyApparatus __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Each vtable offset is 4 + 2 × slot, so Id at 4 is slot 0 and RequireBuilding at 20 is slot
    /// 8; an absent field reads as its default.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int ActorId { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Struct elements are 8 bytes and stored inline, so element j starts at vector start + j * 8.
    /// j is unchecked, so keep it below AppAttributeLength; with no vector every j gives null.
    /// </summary>
    public StructAppAttribute? AppAttribute(int j) { int o = __p.__offset(8); return o != 0 ? (StructAppAttribute?)(new StructAppAttribute()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int AppAttributeLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
    public int AppLv { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Returns null, not an empty string, when the row has no name, so callers must check before
    /// using it.
    /// </summary>
    public string Appname { get { int o = __p.__offset(12); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    public int AppQuality { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Stored as one signed byte and cast to EnumAppType; a missing field reads as
    /// EnumAppType.None.
    /// </summary>
    public EnumAppType AppType { get { int o = __p.__offset(16); return o != 0 ? (EnumAppType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumAppType.None; } }
    /// <summary>
    /// Same 8-byte inline layout as AppAttribute: element j starts at vector start + j * 8.
    /// </summary>
    public StructBuildingUpgradeCost? CostType(int j) { int o = __p.__offset(18); return o != 0 ? (StructBuildingUpgradeCost?)(new StructBuildingUpgradeCost()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int CostTypeLength { get { int o = __p.__offset(18); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// Ints are inline at 4 bytes each, so element j is at vector start + j * 4; without the vector
    /// every j gives 0.
    /// </summary>
    public int RequireBuilding(int j) { int o = __p.__offset(20); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int RequireBuildingLength { get { int o = __p.__offset(20); return o != 0 ? __p.__vector_len(o) : 0; } }

    /// <summary>
    /// Build every vector and the name string before this call, because the builder cannot create
    /// them while the table is open.
    /// </summary>
    public static Offset<ArmyApparatus> CreateArmyApparatus(FlatBufferBuilder builder,
        int id = 0,
        int actorId = 0,
        VectorOffset appAttributeOffset = default(VectorOffset),
        int appLv = 0,
        StringOffset appnameOffset = default(StringOffset),
        int appQuality = 0,
        EnumAppType appType = EnumAppType.None,
        VectorOffset costTypeOffset = default(VectorOffset),
        VectorOffset requireBuildingOffset = default(VectorOffset)) {
      builder.StartTable(9);
      // The 4-byte offsets and ints are added first and the 1-byte AppType last, so aligning each
      // value leaves no padding between the 4-byte fields.
      ArmyApparatus.AddRequireBuilding(builder, requireBuildingOffset);
      ArmyApparatus.AddCostType(builder, costTypeOffset);
      ArmyApparatus.AddAppQuality(builder, appQuality);
      ArmyApparatus.AddAppname(builder, appnameOffset);
      ArmyApparatus.AddAppLv(builder, appLv);
      ArmyApparatus.AddAppAttribute(builder, appAttributeOffset);
      ArmyApparatus.AddActorId(builder, actorId);
      ArmyApparatus.AddId(builder, id);
      ArmyApparatus.AddAppType(builder, appType);
      return ArmyApparatus.EndArmyApparatus(builder);
    }

    public static void StartArmyApparatus(FlatBufferBuilder builder) { builder.StartTable(9); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddActorId(FlatBufferBuilder builder, int actorId) { builder.AddInt(1, actorId, 0); }
    public static void AddAppAttribute(FlatBufferBuilder builder, VectorOffset appAttributeOffset) { builder.AddOffset(2, appAttributeOffset.Value, 0); }
    /// <summary>
    /// The caller writes the attribute structs: after this, add each 8-byte StructAppAttribute last
    /// element first, then call builder.EndVector for the offset passed to AddAppAttribute.
    /// </summary>
    public static void StartAppAttributeVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static void AddAppLv(FlatBufferBuilder builder, int appLv) { builder.AddInt(3, appLv, 0); }
    public static void AddAppname(FlatBufferBuilder builder, StringOffset appnameOffset) { builder.AddOffset(4, appnameOffset.Value, 0); }
    public static void AddAppQuality(FlatBufferBuilder builder, int appQuality) { builder.AddInt(5, appQuality, 0); }
    /// <summary>
    /// A value whose sbyte is 0 is not written, and the reader returns EnumAppType.None for the
    /// missing field.
    /// </summary>
    public static void AddAppType(FlatBufferBuilder builder, EnumAppType appType) { builder.AddSbyte(6, (sbyte)appType, 0); }
    public static void AddCostType(FlatBufferBuilder builder, VectorOffset costTypeOffset) { builder.AddOffset(7, costTypeOffset.Value, 0); }
    /// <summary>
    /// Works like StartAppAttributeVector, with 8-byte StructBuildingUpgradeCost elements written
    /// by the caller last to first.
    /// </summary>
    public static void StartCostTypeVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static void AddRequireBuilding(FlatBufferBuilder builder, VectorOffset requireBuildingOffset) { builder.AddOffset(8, requireBuildingOffset.Value, 0); }
    /// <summary>
    /// Ints go in last to first because the builder writes back to front, so data[0] reads back as
    /// RequireBuilding(0).
    /// </summary>
    public static VectorOffset CreateRequireBuildingVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartRequireBuildingVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<ArmyApparatus> EndArmyApparatus(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<ArmyApparatus>(o);
    }
  };

  public struct ArmyApparatusRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static ArmyApparatusRefData GetRootAsArmyApparatusRefData(ByteBuffer _bb) { return GetRootAsArmyApparatusRefData(_bb, new ArmyApparatusRefData()); }
    /// <summary>
    /// The root is at the 4-byte offset stored at Position, plus Position. For example, Position 0
    /// holding 16 puts the root at byte 16.
    /// </summary>
    public static ArmyApparatusRefData GetRootAsArmyApparatusRefData(ByteBuffer _bb, ArmyApparatusRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public ArmyApparatusRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// The row vector stores 4-byte offsets to separate tables, and __indirect follows the one at
    /// vector start + j * 4; j is unchecked.
    /// </summary>
    public ArmyApparatus? ArmyApparatuss(int j) { int o = __p.__offset(4); return o != 0 ? (ArmyApparatus?)(new ArmyApparatus()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int ArmyApparatussLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<ArmyApparatusRefData> CreateArmyApparatusRefData(FlatBufferBuilder builder,
        VectorOffset ArmyApparatussOffset = default(VectorOffset)) {
      builder.StartTable(1);
      ArmyApparatusRefData.AddArmyApparatuss(builder, ArmyApparatussOffset);
      return ArmyApparatusRefData.EndArmyApparatusRefData(builder);
    }

    public static void StartArmyApparatusRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddArmyApparatuss(FlatBufferBuilder builder, VectorOffset ArmyApparatussOffset) { builder.AddOffset(0, ArmyApparatussOffset.Value, 0); }
    /// <summary>
    /// Row offsets go in last to first so that data[0] ends up as row 0.
    /// </summary>
    public static VectorOffset CreateArmyApparatussVector(FlatBufferBuilder builder, Offset<ArmyApparatus>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartArmyApparatussVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<ArmyApparatusRefData> EndArmyApparatusRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<ArmyApparatusRefData>(o);
    }
    /// <summary>
    /// Writes the root offset that GetRootAsArmyApparatusRefData reads; call it once, after the
    /// root table is ended.
    /// </summary>
    public static void FinishArmyApparatusRefDataBuffer(FlatBufferBuilder builder, Offset<ArmyApparatusRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over ArmyApparatus.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class ArmyApparatusTable : IRefData
  {
    static string dataFile = "ArmyApparatus.bytes";
    /// <summary>
    /// Stays default until a file is parsed; its null ByteBuffer is the not-loaded test used by
    /// every lookup.
    /// </summary>
    static ArmyApparatusRefData _m_RefData;
    /// <summary>
    /// Row 0, cached on the first FakeData call that finds rows.
    /// </summary>
    static ArmyApparatus _m_FakeData;
    /// <summary>
    /// Id to row, filled by LoadData and never cleared, so on a repeated Init an Id already present
    /// keeps its earlier row.
    /// </summary>
    static Dictionary<int, ArmyApparatus> _DataDic = new Dictionary<int, ArmyApparatus>();
    static ArmyApparatusTable _m_instace;

    /// <summary>
    /// An unknown Id, or a call before loading, logs an error and returns row 0 or an empty row, so
    /// the returned row's Id can differ from the key asked for.
    /// </summary>
    public static ArmyApparatus ArmyApparatussByKey(int _key)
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
          return _m_RefData.ArmyApparatussLength;

        return 0;
      }
    }

    /// <summary>
    /// Reads straight from the buffer, so rows that lost a duplicate-Id clash in the dictionary are
    /// still reachable at indexes 0 to Count - 1.
    /// </summary>
    public static ArmyApparatus ArmyApparatuss(int _index)
    {
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.ArmyApparatussLength)
      {
        ArmyApparatus? _struct = _m_RefData.ArmyApparatuss(_index);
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
    static ArmyApparatus FakeData()
    {
      // Once row 0 is cached, it is returned with no further checks.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      // The empty row is not cached, so row 0 can still be cached after a later load.
      if (_m_RefData.ByteBuffer == null || _m_RefData.ArmyApparatussLength == 0)
        return CLRefDataModule.EmptyRow<ArmyApparatus>();
      // Length is above 0 here, so .Value always holds a row.
      _m_FakeData = _m_RefData.ArmyApparatuss(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity runs this before the first scene loads; it only registers the table and leaves loading
    /// to Init.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new ArmyApparatusTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // A null result leaves _m_RefData at its default; Count is then 0 and nothing enters the
      // dictionary.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = ArmyApparatusRefData.GetRootAsArmyApparatusRefData(new ByteBuffer(_data));
        // Read after the root is assigned, because Count is 0 until then.
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          ArmyApparatus _doc = ArmyApparatuss(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            // Logged at normal level rather than as an error; loading continues with the next row.
            Debug.LogFormat("{0} Key重复!", _doc.Id);
            continue;
          }

          _DataDic.Add(_doc.Id, _doc);
        }
      }
    }

    /// <summary>
    /// CLRefDataModule calls this for the instance from Register; each call parses the file again.
    /// </summary>
    public void Init()
    {
      LoadData();
    }
  }

}
