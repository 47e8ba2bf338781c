/*
 * Reads GrandMapCity rows from a FlatBuffers data file and builds such files. Each city holds an
 * Id, a CityType, level limits, a name, a map position and offset, a power value, and lists of
 * science values, sprite resources, sub-city ids, visit attributes and visit rewards.
 * GrandMapCityTable registers itself with CLRefDataModule before the first scene loads. The
 * module's later Init call runs LoadData, which roots GrandMapCityRefData over the bytes and walks
 * every row once to fill _DataDic keyed by Id. Callers then find rows by Id through ContainsKey
 * and GrandMapCitysByKey, or by position through GrandMapCitys. A miss never throws; it logs an
 * error and returns FakeData.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct GrandMapCity : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public GrandMapCity __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Scalar getters read their vtable slot, 4 + 2 × field index. An unwritten field returns the
    /// default shown in the getter instead of reading the buffer.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// __vector gives the first element's position, and element j is read at + 4j. When the list is
    /// absent, every j yields 0, so j is only meaningful below CityScienceLength. SubCityId and
    /// VisitRewards follow the same layout.
    /// </summary>
    public int CityScience(int j) { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int CityScienceLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// CityType is stored as one signed byte and cast to EnumCityType. An absent byte reads as
    /// EnumCityType.village, which is also the builder's default, so a village city may carry no
    /// byte at all.
    /// </summary>
    public EnumCityType CityType { get { int o = __p.__offset(8); return o != 0 ? (EnumCityType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumCityType.village; } }
    public int DefaultLevel { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int GuildLevelLimit { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Returns null, not an empty string, when the row has no name, so callers must check for null
    /// before using it.
    /// </summary>
    public string Name { get { int o = __p.__offset(14); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    public int Occupy { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public float OffsetX { get { int o = __p.__offset(18); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float OffsetY { get { int o = __p.__offset(20); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public int PosX { get { int o = __p.__offset(22); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int PosY { get { int o = __p.__offset(24); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int PowerValue { get { int o = __p.__offset(26); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// SpriteName elements are StructCommonResource structs stored inline, 8 bytes each. Element j
    /// is at start + 8j and needs no __indirect hop, unlike the row offsets in GrandMapCitys.
    /// </summary>
    public StructCommonResource? SpriteName(int j) { int o = __p.__offset(28); return o != 0 ? (StructCommonResource?)(new StructCommonResource()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int SpriteNameLength { get { int o = __p.__offset(28); return o != 0 ? __p.__vector_len(o) : 0; } }
    public int SubCityId(int j) { int o = __p.__offset(30); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int SubCityIdLength { get { int o = __p.__offset(30); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// This is a byte vector, so element j is the signed byte at start + j, cast to EnumAttribute.
    /// </summary>
    public EnumAttribute VisitAbility(int j) { int o = __p.__offset(32); return o != 0 ? (EnumAttribute)__p.bb.GetSbyte(__p.__vector(o) + j) : (EnumAttribute)0; }
    public int VisitAbilityLength { get { int o = __p.__offset(32); return o != 0 ? __p.__vector_len(o) : 0; } }
    public int VisitRewards(int j) { int o = __p.__offset(34); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int VisitRewardsLength { get { int o = __p.__offset(34); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<GrandMapCity> CreateGrandMapCity(FlatBufferBuilder builder,
        int id = 0,
        VectorOffset cityScienceOffset = default(VectorOffset),
        EnumCityType cityType = EnumCityType.village,
        int defaultLevel = 0,
        int guildLevelLimit = 0,
        StringOffset nameOffset = default(StringOffset),
        int occupy = 0,
        float offsetX = 0.0f,
        float offsetY = 0.0f,
        int posX = 0,
        int posY = 0,
        int powerValue = 0,
        VectorOffset spriteNameOffset = default(VectorOffset),
        VectorOffset subCityIdOffset = default(VectorOffset),
        VectorOffset visitAbilityOffset = default(VectorOffset),
        VectorOffset visitRewardsOffset = default(VectorOffset)) {
      // The 4-byte values and offsets go in first and the 1-byte CityType goes in last. This lets
      // the builder place the single byte at the end without padding gaps between the wider
      // fields. The name string and all vectors must be built before this call, because only their
      // offsets are stored here.
      builder.StartTable(16);
      GrandMapCity.AddVisitRewards(builder, visitRewardsOffset);
      GrandMapCity.AddVisitAbility(builder, visitAbilityOffset);
      GrandMapCity.AddSubCityId(builder, subCityIdOffset);
      GrandMapCity.AddSpriteName(builder, spriteNameOffset);
      GrandMapCity.AddPowerValue(builder, powerValue);
      GrandMapCity.AddPosY(builder, posY);
      GrandMapCity.AddPosX(builder, posX);
      GrandMapCity.AddOffsetY(builder, offsetY);
      GrandMapCity.AddOffsetX(builder, offsetX);
      GrandMapCity.AddOccupy(builder, occupy);
      GrandMapCity.AddName(builder, nameOffset);
      GrandMapCity.AddGuildLevelLimit(builder, guildLevelLimit);
      GrandMapCity.AddDefaultLevel(builder, defaultLevel);
      GrandMapCity.AddCityScience(builder, cityScienceOffset);
      GrandMapCity.AddId(builder, id);
      GrandMapCity.AddCityType(builder, cityType);
      return GrandMapCity.EndGrandMapCity(builder);
    }

    public static void StartGrandMapCity(FlatBufferBuilder builder) { builder.StartTable(16); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddCityScience(FlatBufferBuilder builder, VectorOffset cityScienceOffset) { builder.AddOffset(1, cityScienceOffset.Value, 0); }
    /// <summary>
    /// Pushes from last to first because the builder grows toward the front of the buffer, so
    /// data[0] ends up as element 0.
    /// </summary>
    public static VectorOffset CreateCityScienceVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartCityScienceVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddCityType(FlatBufferBuilder builder, EnumCityType cityType) { builder.AddSbyte(2, (sbyte)cityType, 0); }
    public static void AddDefaultLevel(FlatBufferBuilder builder, int defaultLevel) { builder.AddInt(3, defaultLevel, 0); }
    public static void AddGuildLevelLimit(FlatBufferBuilder builder, int guildLevelLimit) { builder.AddInt(4, guildLevelLimit, 0); }
    public static void AddName(FlatBufferBuilder builder, StringOffset nameOffset) { builder.AddOffset(5, nameOffset.Value, 0); }
    public static void AddOccupy(FlatBufferBuilder builder, int occupy) { builder.AddInt(6, occupy, 0); }
    public static void AddOffsetX(FlatBufferBuilder builder, float offsetX) { builder.AddFloat(7, offsetX, 0.0f); }
    public static void AddOffsetY(FlatBufferBuilder builder, float offsetY) { builder.AddFloat(8, offsetY, 0.0f); }
    public static void AddPosX(FlatBufferBuilder builder, int posX) { builder.AddInt(9, posX, 0); }
    public static void AddPosY(FlatBufferBuilder builder, int posY) { builder.AddInt(10, posY, 0); }
    public static void AddPowerValue(FlatBufferBuilder builder, int powerValue) { builder.AddInt(11, powerValue, 0); }
    public static void AddSpriteName(FlatBufferBuilder builder, VectorOffset spriteNameOffset) { builder.AddOffset(12, spriteNameOffset.Value, 0); }
    /// <summary>
    /// The caller writes struct elements inline between this call and EndVector, in reverse order,
    /// 8 bytes each with 4-byte alignment.
    /// </summary>
    public static void StartSpriteNameVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static void AddSubCityId(FlatBufferBuilder builder, VectorOffset subCityIdOffset) { builder.AddOffset(13, subCityIdOffset.Value, 0); }
    public static VectorOffset CreateSubCityIdVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartSubCityIdVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddVisitAbility(FlatBufferBuilder builder, VectorOffset visitAbilityOffset) { builder.AddOffset(14, visitAbilityOffset.Value, 0); }
    /// <summary>
    /// Each element takes 1 byte with 1-byte alignment, and each enum is narrowed to sbyte, so its
    /// value must fit in -128..127.
    /// </summary>
    public static VectorOffset CreateVisitAbilityVector(FlatBufferBuilder builder, EnumAttribute[] data) { builder.StartVector(1, data.Length, 1); for (int i = data.Length - 1; i >= 0; i--) builder.AddSbyte((sbyte)data[i]); return builder.EndVector(); }
    public static void StartVisitAbilityVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(1, numElems, 1); }
    public static void AddVisitRewards(FlatBufferBuilder builder, VectorOffset visitRewardsOffset) { builder.AddOffset(15, visitRewardsOffset.Value, 0); }
    public static VectorOffset CreateVisitRewardsVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartVisitRewardsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<GrandMapCity> EndGrandMapCity(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<GrandMapCity>(o);
    }
  };

  public struct GrandMapCityRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static GrandMapCityRefData GetRootAsGrandMapCityRefData(ByteBuffer _bb) { return GetRootAsGrandMapCityRefData(_bb, new GrandMapCityRefData()); }
    /// <summary>
    /// At Position the buffer starts with a 32-bit offset to the root table, and adding Position
    /// makes that offset an absolute index.
    /// </summary>
    public static GrandMapCityRefData GetRootAsGrandMapCityRefData(ByteBuffer _bb, GrandMapCityRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public GrandMapCityRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Each element is a 4-byte offset to a row table, and __indirect turns it into the row's
    /// absolute position. j must stay below GrandMapCitysLength.
    /// </summary>
    public GrandMapCity? GrandMapCitys(int j) { int o = __p.__offset(4); return o != 0 ? (GrandMapCity?)(new GrandMapCity()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int GrandMapCitysLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<GrandMapCityRefData> CreateGrandMapCityRefData(FlatBufferBuilder builder,
        VectorOffset GrandMapCitysOffset = default(VectorOffset)) {
      builder.StartTable(1);
      GrandMapCityRefData.AddGrandMapCitys(builder, GrandMapCitysOffset);
      return GrandMapCityRefData.EndGrandMapCityRefData(builder);
    }

    public static void StartGrandMapCityRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddGrandMapCitys(FlatBufferBuilder builder, VectorOffset GrandMapCitysOffset) { builder.AddOffset(0, GrandMapCitysOffset.Value, 0); }
    public static VectorOffset CreateGrandMapCitysVector(FlatBufferBuilder builder, Offset<GrandMapCity>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartGrandMapCitysVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<GrandMapCityRefData> EndGrandMapCityRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<GrandMapCityRefData>(o);
    }
    public static void FinishGrandMapCityRefDataBuffer(FlatBufferBuilder builder, Offset<GrandMapCityRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over GrandMapCity.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class GrandMapCityTable : IRefData
  {
    static string dataFile = "GrandMapCity.bytes";
    static GrandMapCityRefData _m_RefData;
    static GrandMapCity _m_FakeData;
    /// <summary>
    /// Filled once by LoadData. Its structs point into the same buffer as _m_RefData, so no row
    /// data is copied.
    /// </summary>
    static Dictionary<int, GrandMapCity> _DataDic = new Dictionary<int, GrandMapCity>();
    static GrandMapCityTable _m_instace;

    public static bool ContainsKey(int _key)
    {
      // Until LoadData succeeds the buffer is null, so every key reports absent.
      if (_m_RefData.ByteBuffer == null)
        return false;

      return _DataDic.ContainsKey(_key);
    }

    public static GrandMapCity GrandMapCitysByKey(int _key)
    {
      // Before Init, _DataDic is empty and every key misses. An unknown Id, such as 999 when no
      // row has it, gets row 0 once data is loaded, so callers can tell a miss from row 0 only
      // through ContainsKey.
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
          return _m_RefData.GrandMapCitysLength;

        return 0;
      }
    }

    public static GrandMapCity GrandMapCitys(int _index)
    {
      // An unloaded table, or an _index at or past Count, logs an error and returns FakeData. For
      // example, index 5 fails in a file of 5 cities.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.GrandMapCitysLength)
      {
        GrandMapCity? _struct = _m_RefData.GrandMapCitys(_index);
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
    static GrandMapCity FakeData()
    {
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.GrandMapCitysLength == 0)
        return CLRefDataModule.EmptyRow<GrandMapCity>();
      // Row 0 is cached only after rows exist, so an early call made before Init does not pin the
      // empty row. .Value is sound here because the length check proved the vector is present.
      _m_FakeData = _m_RefData.GrandMapCitys(0).Value;
      return _m_FakeData;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      // Runs before the first scene loads and only registers the table. The file is read when
      // CLRefDataModule later calls Init.
      _m_instace = new GrandMapCityTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        // This must be assigned before Count and GrandMapCitys run below, since both read
        // _m_RefData. Every i in the loop is then in range, so no fallback row enters the
        // dictionary.
        _m_RefData = GrandMapCityRefData.GetRootAsGrandMapCityRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          GrandMapCity _doc = GrandMapCitys(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            // A duplicate is logged at normal level, not as an error, and the later row with that
            // Id stays reachable only by index.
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
