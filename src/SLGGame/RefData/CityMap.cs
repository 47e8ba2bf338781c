/*
 * Loads city map rows from a FlatBuffers binary and serves them by position or by Id.
 * CityMapRefData is the root table, holding a vector of CityMap rows. Each row has ints, strings,
 * two inline StructBulletPos fields and one inline StructCommonResource field, all read lazily
 * from the shared buffer. CityMapTable registers before the first scene loads, and its Init parses
 * the file and indexes every row by Id in _DataDic. Before loading, Count is 0 and every lookup
 * returns the fallback row.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  /// <summary>
  /// A read-only view over one map row. Each accessor looks up its vtable slot and reads the field
  /// in place on every call.
  /// </summary>
  public struct CityMap : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public CityMap __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Inline struct fields start at the field offset itself, with no indirection. BossPos,
    /// CameraPos and FileName are null only when the row never wrote them.
    /// </summary>
    public StructBulletPos? BossPos { get { int o = __p.__offset(6); return o != 0 ? (StructBulletPos?)(new StructBulletPos()).__assign(o + __p.bb_pos, __p.bb) : null; } }
    public StructBulletPos? CameraPos { get { int o = __p.__offset(8); return o != 0 ? (StructBulletPos?)(new StructBulletPos()).__assign(o + __p.bb_pos, __p.bb) : null; } }
    public StructCommonResource? FileName { get { int o = __p.__offset(10); return o != 0 ? (StructCommonResource?)(new StructCommonResource()).__assign(o + __p.bb_pos, __p.bb) : null; } }
    /// <summary>
    /// String fields read as null, not empty, when absent. Each read builds a new string from the
    /// buffer, so callers that read one often can keep the result.
    /// </summary>
    public string Go { get { int o = __p.__offset(12); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    public int MainCtiyLevel { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public string MapTag { get { int o = __p.__offset(16); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    public int MonsterPower { get { int o = __p.__offset(18); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public string Name { get { int o = __p.__offset(20); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    public int PlayerLevel { get { int o = __p.__offset(22); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int RankId { get { int o = __p.__offset(24); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public string Talk { get { int o = __p.__offset(26); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    public string Title { get { int o = __p.__offset(28); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }

    /// <summary>
    /// The 13 here matches the slot indexes 0 to 12 used by the Add methods below. All strings must
    /// be created before this call, because the builder cannot nest objects.
    /// </summary>
    public static void StartCityMap(FlatBufferBuilder builder) { builder.StartTable(13); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    /// <summary>
    /// The StructBulletPos must be written immediately before this call, since AddStruct only
    /// accepts a struct that ends at the builder's current offset. The same holds for AddCameraPos
    /// and AddFileName.
    /// </summary>
    public static void AddBossPos(FlatBufferBuilder builder, Offset<StructBulletPos> bossPosOffset) { builder.AddStruct(1, bossPosOffset.Value, 0); }
    public static void AddCameraPos(FlatBufferBuilder builder, Offset<StructBulletPos> cameraPosOffset) { builder.AddStruct(2, cameraPosOffset.Value, 0); }
    public static void AddFileName(FlatBufferBuilder builder, Offset<StructCommonResource> fileNameOffset) { builder.AddStruct(3, fileNameOffset.Value, 0); }
    public static void AddGo(FlatBufferBuilder builder, StringOffset goOffset) { builder.AddOffset(4, goOffset.Value, 0); }
    public static void AddMainCtiyLevel(FlatBufferBuilder builder, int mainCtiyLevel) { builder.AddInt(5, mainCtiyLevel, 0); }
    public static void AddMapTag(FlatBufferBuilder builder, StringOffset mapTagOffset) { builder.AddOffset(6, mapTagOffset.Value, 0); }
    /// <summary>
    /// The builder omits an int equal to its default of 0, and the reader returns 0 for an omitted
    /// field, so a zero power round-trips correctly.
    /// </summary>
    public static void AddMonsterPower(FlatBufferBuilder builder, int monsterPower) { builder.AddInt(7, monsterPower, 0); }
    public static void AddName(FlatBufferBuilder builder, StringOffset nameOffset) { builder.AddOffset(8, nameOffset.Value, 0); }
    public static void AddPlayerLevel(FlatBufferBuilder builder, int playerLevel) { builder.AddInt(9, playerLevel, 0); }
    public static void AddRankId(FlatBufferBuilder builder, int rankId) { builder.AddInt(10, rankId, 0); }
    public static void AddTalk(FlatBufferBuilder builder, StringOffset talkOffset) { builder.AddOffset(11, talkOffset.Value, 0); }
    public static void AddTitle(FlatBufferBuilder builder, StringOffset titleOffset) { builder.AddOffset(12, titleOffset.Value, 0); }
    public static Offset<CityMap> EndCityMap(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<CityMap>(o);
    }
  };

  public struct CityMapRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static CityMapRefData GetRootAsCityMapRefData(ByteBuffer _bb) { return GetRootAsCityMapRefData(_bb, new CityMapRefData()); }
    /// <summary>
    /// The four bytes at Position give the root table's offset relative to Position.
    /// </summary>
    public static CityMapRefData GetRootAsCityMapRefData(ByteBuffer _bb, CityMapRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public CityMapRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Slot j of the offset vector is at the vector start plus j*4, and __indirect follows it to
    /// the row. For example, j=2 reads 8 bytes in.
    /// </summary>
    public CityMap? CityMaps(int j) { int o = __p.__offset(4); return o != 0 ? (CityMap?)(new CityMap()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int CityMapsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<CityMapRefData> CreateCityMapRefData(FlatBufferBuilder builder,
        VectorOffset CityMapsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      CityMapRefData.AddCityMaps(builder, CityMapsOffset);
      return CityMapRefData.EndCityMapRefData(builder);
    }

    public static void StartCityMapRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddCityMaps(FlatBufferBuilder builder, VectorOffset CityMapsOffset) { builder.AddOffset(0, CityMapsOffset.Value, 0); }
    /// <summary>
    /// Offsets are added from the last index down because the builder writes back to front. This
    /// keeps the finished vector in array order.
    /// </summary>
    public static VectorOffset CreateCityMapsVector(FlatBufferBuilder builder, Offset<CityMap>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartCityMapsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<CityMapRefData> EndCityMapRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<CityMapRefData>(o);
    }
    public static void FinishCityMapRefDataBuffer(FlatBufferBuilder builder, Offset<CityMapRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over CityMap.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class CityMapTable : IRefData
  {
    static string dataFile = "CityMap.bytes";
    static CityMapRefData _m_RefData;
    static CityMap _m_FakeData;
    /// <summary>
    /// Filled once by LoadData. Each value is a small view that points into the buffer held by
    /// _m_RefData.
    /// </summary>
    static Dictionary<int, CityMap> _DataDic = new Dictionary<int, CityMap>();
    static CityMapTable _m_instace;

    public static CityMap CityMapsByKey(int _key)
    {
      // A missing key, or any key before loading, logs an error and returns the fallback row
      // instead of throwing.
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
          return _m_RefData.CityMapsLength;

        return 0;
      }
    }

    public static CityMap CityMaps(int _index)
    {
      // Only the upper bound is checked here, so callers keep indexes from 0 up.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.CityMapsLength)
      {
        CityMap? _struct = _m_RefData.CityMaps(_index);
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
    static CityMap FakeData()
    {
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.CityMapsLength == 0)
        return CLRefDataModule.EmptyRow<CityMap>();
      // Reaching this line means at least one row exists, so index 0 always has a value. It is
      // then cached for later calls.
      _m_FakeData = _m_RefData.CityMaps(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity calls this before the first scene loads. It only registers the instance, and loading
    /// waits for Init.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new CityMapTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = CityMapRefData.GetRootAsCityMapRefData(new ByteBuffer(_data));
        // Count now reflects the parsed vector, so each CityMaps(i) below stays in range and never
        // takes the fallback path.
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // A row without a stored Id reads as 0, so several such rows would all compete for key
          // 0.
          CityMap _doc = CityMaps(i);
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
