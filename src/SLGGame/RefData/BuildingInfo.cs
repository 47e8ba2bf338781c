/*
 * Reads building rows from a FlatBuffers binary and serves them by id or by position in the file.
 * BuildingInfo and BuildingInfoRefData are thin views: each holds a buffer position into one
 * shared ByteBuffer and decodes a field only when its property is read, falling back to a fixed
 * default when the row omits that field. The static Start, Add, Create and End methods write the
 * same layout through a FlatBufferBuilder. BuildingInfoTable registers itself before the first
 * scene loads, and its Init parses BuildingInfo.bytes and fills an id dictionary that later
 * lookups read.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  /// <summary>
  /// A view over one building row. Copying it copies only the buffer reference and position, so
  /// every copy reads the same bytes.
  /// </summary>
  public struct BuildingInfo : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    /// <summary>
    /// Returns the struct after pointing it at _i, which lets the vector accessors build an element
    /// view in one expression.
    /// </summary>
    public BuildingInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Each accessor asks the vtable for its slot, which is 4 + 2 × the field index: Id (index 0)
    /// uses 4 and UpgradeInfoKey (index 17) uses 38. A result of 0 means the row left the field
    /// out, and the value after the colon is returned instead.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public bool BuildAble { get { int o = __p.__offset(6); return o != 0 ? 0!=__p.bb.Get(o + __p.bb_pos) : (bool)false; } }
    public EnumBuildAttributeType BuildAttributeType { get { int o = __p.__offset(8); return o != 0 ? (EnumBuildAttributeType)__p.bb.GetSbyte(o + __p.bb_pos) : (EnumBuildAttributeType)0; } }
    /// <summary>
    /// Cost entries are inline 8-byte structs, so entry j starts 8 × j bytes past the first
    /// element; for example, j = 2 starts at byte 16. j is not checked and must stay below
    /// BuildingCostLength. Null comes back only when the row has no cost vector at all.
    /// </summary>
    public StructBuildingCost? BuildingCost(int j) { int o = __p.__offset(10); return o != 0 ? (StructBuildingCost?)(new StructBuildingCost()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int BuildingCostLength { get { int o = __p.__offset(10); return o != 0 ? __p.__vector_len(o) : 0; } }
    public string BuildingName { get { int o = __p.__offset(12); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    /// <summary>
    /// An absent field reads as Castle. AddBuildingType passes 0 as the builder default, so writing
    /// 0 leaves the field out and it reads back as Castle.
    /// </summary>
    public EnumBuildingType BuildingType { get { int o = __p.__offset(14); return o != 0 ? (EnumBuildingType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumBuildingType.Castle; } }
    public bool LimitShow { get { int o = __p.__offset(16); return o != 0 ? 0!=__p.bb.Get(o + __p.bb_pos) : (bool)false; } }
    public int OrderId { get { int o = __p.__offset(18); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// An absent field reads as MainCityLevel. AddRequireType likewise passes 0 as its default, so
    /// a written 0 is left out of the row.
    /// </summary>
    public EnumRequireType RequireType { get { int o = __p.__offset(20); return o != 0 ? (EnumRequireType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumRequireType.MainCityLevel; } }
    /// <summary>
    /// Each value is a 4-byte int, with element j at 4 × j past the vector start. With no vector
    /// present the result is 0, which looks the same as a stored 0, so check RequireValueLength
    /// first.
    /// </summary>
    public int RequireValue(int j) { int o = __p.__offset(22); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int RequireValueLength { get { int o = __p.__offset(22); return o != 0 ? __p.__vector_len(o) : 0; } }
    public bool UpdateAble { get { int o = __p.__offset(24); return o != 0 ? 0!=__p.bb.Get(o + __p.bb_pos) : (bool)false; } }

    public int MaxLevel { get { int o = __p.__offset(26); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int SizeX { get { int o = __p.__offset(28); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int SizeY { get { int o = __p.__offset(30); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Icon entries are inline 8-byte structs with the same stride and the same unchecked index as
    /// the cost entries.
    /// </summary>
    public StructCommonResource? Icon(int j) { int o = __p.__offset(32); return o != 0 ? (StructCommonResource?)(new StructCommonResource()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int IconLength { get { int o = __p.__offset(32); return o != 0 ? __p.__vector_len(o) : 0; } }
    public string BuildingDes { get { int o = __p.__offset(34); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    /// <summary>
    /// The vector holds 4-byte offsets, and __string follows the one at 4 × j to its text. Null
    /// means the row has no such vector.
    /// </summary>
    public string UpgradeDes(int j) { int o = __p.__offset(36); return o != 0 ? __p.__string(__p.__vector(o) + j * 4) : null; }
    public int UpgradeDesLength { get { int o = __p.__offset(36); return o != 0 ? __p.__vector_len(o) : 0; } }
    public string UpgradeInfoKey(int j) { int o = __p.__offset(38); return o != 0 ? __p.__string(__p.__vector(o) + j * 4) : null; }
    public int UpgradeInfoKeyLength { get { int o = __p.__offset(38); return o != 0 ? __p.__vector_len(o) : 0; } }

    /// <summary>
    /// Writes a whole row in one call. Strings and vectors must be created before this call,
    /// because the builder cannot begin another object while a table is open. Their offsets are
    /// passed in, and an offset left at default omits that field.
    /// </summary>
    public static Offset<BuildingInfo> CreateBuildingInfo(FlatBufferBuilder builder,
        int id = 0,
        bool buildAble = false,
        EnumBuildAttributeType buildAttributeType = (EnumBuildAttributeType)0,
        VectorOffset buildingCostOffset = default(VectorOffset),
        StringOffset buildingNameOffset = default(StringOffset),
        EnumBuildingType buildingType = EnumBuildingType.Castle,
        bool limitShow = false,
        int orderId = 0,
        EnumRequireType requireType = EnumRequireType.MainCityLevel,
        VectorOffset requireValueOffset = default(VectorOffset),
        bool updateAble = false,
        int maxLevel = 0,
        int sizeX = 0,
        int sizeY = 0,
        VectorOffset iconOffset = default(VectorOffset),
        StringOffset buildingDesOffset = default(StringOffset),
        VectorOffset upgradeDesOffset = default(VectorOffset),
        VectorOffset upgradeInfoKeyOffset = default(VectorOffset)) {
      // 18 is the number of vtable slots, indices 0 to 17, as used by the Add methods below.
      builder.StartTable(18);
      // Offsets and ints (4 bytes) are added first and the 1-byte bools and enums last, which cuts
      // alignment padding. The call order does not change which slot a value lands in, since each
      // Add names its slot.
      BuildingInfo.AddUpgradeInfoKey(builder, upgradeInfoKeyOffset);
      BuildingInfo.AddUpgradeDes(builder, upgradeDesOffset);
      BuildingInfo.AddBuildingDes(builder, buildingDesOffset);
      BuildingInfo.AddMaxLevel(builder, maxLevel);
      BuildingInfo.AddSizeX(builder, sizeX);
      BuildingInfo.AddSizeY(builder, sizeY);
      BuildingInfo.AddIcon(builder, iconOffset);
      BuildingInfo.AddRequireValue(builder, requireValueOffset);
      BuildingInfo.AddOrderId(builder, orderId);
      BuildingInfo.AddBuildingName(builder, buildingNameOffset);
      BuildingInfo.AddBuildingCost(builder, buildingCostOffset);
      BuildingInfo.AddId(builder, id);
      BuildingInfo.AddUpdateAble(builder, updateAble);
      BuildingInfo.AddRequireType(builder, requireType);
      BuildingInfo.AddLimitShow(builder, limitShow);
      BuildingInfo.AddBuildingType(builder, buildingType);
      BuildingInfo.AddBuildAttributeType(builder, buildAttributeType);
      BuildingInfo.AddBuildAble(builder, buildAble);
      return BuildingInfo.EndBuildingInfo(builder);
    }

    public static void StartBuildingInfo(FlatBufferBuilder builder) { builder.StartTable(18); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddBuildAble(FlatBufferBuilder builder, bool buildAble) { builder.AddBool(1, buildAble, false); }
    public static void AddBuildAttributeType(FlatBufferBuilder builder, EnumBuildAttributeType buildAttributeType) { builder.AddSbyte(2, (sbyte)buildAttributeType, 0); }
    public static void AddBuildingCost(FlatBufferBuilder builder, VectorOffset buildingCostOffset) { builder.AddOffset(3, buildingCostOffset.Value, 0); }
    /// <summary>
    /// Only opens the vector. The caller must then write numElems 8-byte structs in reverse order
    /// and call EndVector. No Create helper exists here because struct elements are written inline.
    /// </summary>
    public static void StartBuildingCostVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static void AddBuildingName(FlatBufferBuilder builder, StringOffset buildingNameOffset) { builder.AddOffset(4, buildingNameOffset.Value, 0); }
    public static void AddBuildingType(FlatBufferBuilder builder, EnumBuildingType buildingType) { builder.AddSbyte(5, (sbyte)buildingType, 0); }
    public static void AddLimitShow(FlatBufferBuilder builder, bool limitShow) { builder.AddBool(6, limitShow, false); }
    public static void AddOrderId(FlatBufferBuilder builder, int orderId) { builder.AddInt(7, orderId, 0); }
    public static void AddRequireType(FlatBufferBuilder builder, EnumRequireType requireType) { builder.AddSbyte(8, (sbyte)requireType, 0); }
    public static void AddRequireValue(FlatBufferBuilder builder, VectorOffset requireValueOffset) { builder.AddOffset(9, requireValueOffset.Value, 0); }
    /// <summary>
    /// Elements go in last to first because the builder fills the buffer backwards, which leaves
    /// data[0] at index 0. An empty array gives length 0, and RequireValueLength reads that the
    /// same as an absent vector.
    /// </summary>
    public static VectorOffset CreateRequireValueVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartRequireValueVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddUpdateAble(FlatBufferBuilder builder, bool updateAble) { builder.AddBool(10, updateAble, false); }
    public static void AddMaxLevel(FlatBufferBuilder builder, int maxLevel) { builder.AddInt(11, maxLevel, 0); }
    public static void AddSizeX(FlatBufferBuilder builder, int sizeX) { builder.AddInt(12, sizeX, 0); }
    public static void AddSizeY(FlatBufferBuilder builder, int sizeY) { builder.AddInt(13, sizeY, 0); }
    public static void AddIcon(FlatBufferBuilder builder, VectorOffset iconOffset) { builder.AddOffset(14, iconOffset.Value, 0); }
    public static void StartIconVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static void AddBuildingDes(FlatBufferBuilder builder, StringOffset buildingDesOffset) { builder.AddOffset(15, buildingDesOffset.Value, 0); }
    public static void AddUpgradeDes(FlatBufferBuilder builder, VectorOffset upgradeDesOffset) { builder.AddOffset(16, upgradeDesOffset.Value, 0); }
    /// <summary>
    /// Takes string offsets already made with the builder's CreateString and adds them in reverse
    /// for the same reason as the int vector.
    /// </summary>
    public static VectorOffset CreateUpgradeDesVector(FlatBufferBuilder builder, StringOffset[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartUpgradeDesVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddUpgradeInfoKey(FlatBufferBuilder builder, VectorOffset upgradeInfoKeyOffset) { builder.AddOffset(17, upgradeInfoKeyOffset.Value, 0); }
    public static VectorOffset CreateUpgradeInfoKeyVector(FlatBufferBuilder builder, StringOffset[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartUpgradeInfoKeyVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    /// <summary>
    /// EndTable writes the vtable for the fields added since StartTable and returns the table's
    /// offset. No other object may be started between those two calls.
    /// </summary>
    public static Offset<BuildingInfo> EndBuildingInfo(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<BuildingInfo>(o);
    }
  };

  /// <summary>
  /// Root of the file: a table holding one vector of building rows.
  /// </summary>
  public struct BuildingInfoRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static BuildingInfoRefData GetRootAsBuildingInfoRefData(ByteBuffer _bb) { return GetRootAsBuildingInfoRefData(_bb, new BuildingInfoRefData()); }
    /// <summary>
    /// The 4 bytes at Position hold the root table's offset relative to that point, so the root
    /// lies at Position plus that value. For example, a stored 12 with Position 0 puts the root at
    /// byte 12.
    /// </summary>
    public static BuildingInfoRefData GetRootAsBuildingInfoRefData(ByteBuffer _bb, BuildingInfoRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public BuildingInfoRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// The vector stores 4-byte offsets to rows rather than the rows themselves, and __indirect
    /// follows the offset at 4 × j to the row's table. j is not checked against
    /// BuildingInfosLength.
    /// </summary>
    public BuildingInfo? BuildingInfos(int j) { int o = __p.__offset(4); return o != 0 ? (BuildingInfo?)(new BuildingInfo()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int BuildingInfosLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<BuildingInfoRefData> CreateBuildingInfoRefData(FlatBufferBuilder builder,
        VectorOffset BuildingInfosOffset = default(VectorOffset)) {
      builder.StartTable(1);
      BuildingInfoRefData.AddBuildingInfos(builder, BuildingInfosOffset);
      return BuildingInfoRefData.EndBuildingInfoRefData(builder);
    }

    public static void StartBuildingInfoRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddBuildingInfos(FlatBufferBuilder builder, VectorOffset BuildingInfosOffset) { builder.AddOffset(0, BuildingInfosOffset.Value, 0); }
    /// <summary>
    /// Takes row offsets returned by CreateBuildingInfo or EndBuildingInfo and writes them in
    /// reverse, so that data[0] becomes row 0.
    /// </summary>
    public static VectorOffset CreateBuildingInfosVector(FlatBufferBuilder builder, Offset<BuildingInfo>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartBuildingInfosVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<BuildingInfoRefData> EndBuildingInfoRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<BuildingInfoRefData>(o);
    }
    /// <summary>
    /// Writes the leading root offset that GetRootAsBuildingInfoRefData reads back. A buffer that
    /// was never finished has no root offset for it to read.
    /// </summary>
    public static void FinishBuildingInfoRefDataBuffer(FlatBufferBuilder builder, Offset<BuildingInfoRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over BuildingInfo.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class BuildingInfoTable : IRefData
  {
    static string dataFile = "BuildingInfo.bytes";
    /// <summary>
    /// Stays default, with a null ByteBuffer, until a file has been parsed. Every lookup tests that
    /// null to tell whether data exists.
    /// </summary>
    static BuildingInfoRefData _m_RefData;
    /// <summary>
    /// Holds row 0 once FakeData has read it after a load. While its ByteBuffer is null, nothing
    /// has been cached yet.
    /// </summary>
    static BuildingInfo _m_FakeData;
    /// <summary>
    /// Maps Id to row views that all point into the buffer held by _m_RefData.
    /// </summary>
    static Dictionary<int, BuildingInfo> _DataDic = new Dictionary<int, BuildingInfo>();
    static BuildingInfoTable _m_instace;

    /// <summary>
    /// Before a load, or for an id not in the file, this logs an error and returns the FakeData row
    /// instead of throwing. Callers that must detect a miss can compare the returned Id with _key.
    /// </summary>
    public static BuildingInfo BuildingInfosByKey(int _key)
    {
      if (_m_RefData.ByteBuffer != null && _DataDic.ContainsKey(_key))
        return _DataDic[_key];

      Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);
      return FakeData();
    }

    /// <summary>
    /// Counts every row in the file, duplicates included, so it can exceed the number of keys in
    /// _DataDic.
    /// </summary>
    public static int Count
    {
      get
      {
        if (_m_RefData.ByteBuffer != null)
          return _m_RefData.BuildingInfosLength;

        return 0;
      }
    }

    /// <summary>
    /// Valid for indexes 0 to Count − 1. An index at or past Count logs an error and returns the
    /// FakeData row. Unlike the key lookup, every row with a repeated id is still reachable here.
    /// </summary>
    public static BuildingInfo BuildingInfos(int _index)
    {
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.BuildingInfosLength)
      {
        BuildingInfo? _struct = _m_RefData.BuildingInfos(_index);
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
    static BuildingInfo FakeData()
    {
      // After row 0 has been read once, every later call returns the cached copy.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      // The empty row is not cached, so a call made before loading does not prevent row 0 from
      // being used once the file is read.
      if (_m_RefData.ByteBuffer == null || _m_RefData.BuildingInfosLength == 0)
        return CLRefDataModule.EmptyRow<BuildingInfo>();
      _m_FakeData = _m_RefData.BuildingInfos(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity runs this before the first scene loads, so the table is registered before scene code
    /// can query it. The rows themselves are read only later, in Init.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new BuildingInfoTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // A null result leaves _m_RefData unset, so Count stays 0 and every lookup logs an error and
      // returns the empty row.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = BuildingInfoRefData.GetRootAsBuildingInfoRefData(new ByteBuffer(_data));
        // Count is read only after _m_RefData is assigned, so it reflects the file just parsed.
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          BuildingInfo _doc = BuildingInfos(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            // Repeated ids are logged at information level, not as errors. A row with no Id field
            // reads as 0, so several such rows share key 0.
            Debug.LogFormat("{0} Key重复!", _doc.Id);
            continue;
          }

          _DataDic.Add(_doc.Id, _doc);
        }
      }
    }

    public void Init()
    {
      // Nothing is reset first. A second call keeps the first load's dictionary entries and logs
      // every id as repeated, while index lookups switch to the new file.
      LoadData();
    }
  }

}
