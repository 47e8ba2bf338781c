/*
 * Exposes the HeroStar.bytes FlatBuffers file, with one row per star step holding an id, a star
 * level, several float combat values and a list of material costs. HeroStar reads each field
 * directly from the shared ByteBuffer. HeroStarRefData is the root and holds the row vector.
 * HeroStarTable keeps that root and an Id-keyed dictionary in static fields. CLRefDataModule
 * receives the table from Register before the first scene and later calls Init, which loads the
 * file. Until then ContainsKey is false, Count is 0, and other lookups log and return FakeData.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct HeroStar : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public HeroStar __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Floats follow the same vtable rule as ints. Anger is field 1, so its slot is 4 + 2 * 1 = 6,
    /// and an omitted value reads as 0.0f.
    /// </summary>
    public float Anger { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float CritResistValue { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float CritValue { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float DodgeValue { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float PercisionValue { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    /// <summary>
    /// StarLv and Id are separate fields. The dictionary is keyed by Id only, so finding a row by
    /// star level means scanning the rows.
    /// </summary>
    public int StarLv { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public float Troops { get { int o = __p.__offset(18); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    /// <summary>
    /// What it costs to reach this star from the one below: item id (ItemType) and count (ItemNum).
    /// </summary>
    public StructCostMaterialList? StarCost(int j) { int o = __p.__offset(20); return o != 0 ? (StructCostMaterialList?)(new StructCostMaterialList()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    /// <summary>
    /// Returns 0 when the row has no cost vector, which is also the case for a row written with the
    /// default offset.
    /// </summary>
    public int StarCostLength { get { int o = __p.__offset(20); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<HeroStar> CreateHeroStar(FlatBufferBuilder builder,
        int id = 0,
        float anger = 0.0f,
        float critResistValue = 0.0f,
        float critValue = 0.0f,
        float dodgeValue = 0.0f,
        float percisionValue = 0.0f,
        int starLv = 0,
        float troops = 0.0f,
        VectorOffset starCostOffset = default(VectorOffset)) {
      // Adds the nine fields in reverse slot order, and each is four bytes wide. The builder skips
      // a float equal to 0.0f or an int equal to 0, and such a value reads back the same through
      // the accessors' defaults.
      builder.StartTable(9);
      HeroStar.AddStarCost(builder, starCostOffset);
      HeroStar.AddTroops(builder, troops);
      HeroStar.AddStarLv(builder, starLv);
      HeroStar.AddPercisionValue(builder, percisionValue);
      HeroStar.AddDodgeValue(builder, dodgeValue);
      HeroStar.AddCritValue(builder, critValue);
      HeroStar.AddCritResistValue(builder, critResistValue);
      HeroStar.AddAnger(builder, anger);
      HeroStar.AddId(builder, id);
      return HeroStar.EndHeroStar(builder);
    }

    public static void StartHeroStar(FlatBufferBuilder builder) { builder.StartTable(9); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddAnger(FlatBufferBuilder builder, float anger) { builder.AddFloat(1, anger, 0.0f); }
    public static void AddCritResistValue(FlatBufferBuilder builder, float critResistValue) { builder.AddFloat(2, critResistValue, 0.0f); }
    public static void AddCritValue(FlatBufferBuilder builder, float critValue) { builder.AddFloat(3, critValue, 0.0f); }
    public static void AddDodgeValue(FlatBufferBuilder builder, float dodgeValue) { builder.AddFloat(4, dodgeValue, 0.0f); }
    public static void AddPercisionValue(FlatBufferBuilder builder, float percisionValue) { builder.AddFloat(5, percisionValue, 0.0f); }
    public static void AddStarLv(FlatBufferBuilder builder, int starLv) { builder.AddInt(6, starLv, 0); }
    public static void AddTroops(FlatBufferBuilder builder, float troops) { builder.AddFloat(7, troops, 0.0f); }
    public static void AddStarCost(FlatBufferBuilder builder, VectorOffset starCostOffset) { builder.AddOffset(8, starCostOffset.Value, 0); }
    /// <summary>
    /// Element size 8 matches the 8-byte stride StarCost uses when reading. The caller writes the
    /// structs last-to-first and ends with builder.EndVector.
    /// </summary>
    public static void StartStarCostVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static Offset<HeroStar> EndHeroStar(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<HeroStar>(o);
    }
  };

  public struct HeroStarRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static HeroStarRefData GetRootAsHeroStarRefData(ByteBuffer _bb) { return GetRootAsHeroStarRefData(_bb, new HeroStarRefData()); }
    public static HeroStarRefData GetRootAsHeroStarRefData(ByteBuffer _bb, HeroStarRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public HeroStarRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public HeroStar? HeroStars(int j) { int o = __p.__offset(4); return o != 0 ? (HeroStar?)(new HeroStar()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int HeroStarsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<HeroStarRefData> CreateHeroStarRefData(FlatBufferBuilder builder,
        VectorOffset HeroStarsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      HeroStarRefData.AddHeroStars(builder, HeroStarsOffset);
      return HeroStarRefData.EndHeroStarRefData(builder);
    }

    public static void StartHeroStarRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddHeroStars(FlatBufferBuilder builder, VectorOffset HeroStarsOffset) { builder.AddOffset(0, HeroStarsOffset.Value, 0); }
    /// <summary>
    /// Offsets are pushed from data[Length-1] down to data[0], so HeroStars(0) later returns
    /// data[0]. Each Offset must come from the same builder.
    /// </summary>
    public static VectorOffset CreateHeroStarsVector(FlatBufferBuilder builder, Offset<HeroStar>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartHeroStarsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<HeroStarRefData> EndHeroStarRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<HeroStarRefData>(o);
    }
    /// <summary>
    /// Writes the root offset at the front of the buffer, where GetRootAsHeroStarRefData reads it
    /// back.
    /// </summary>
    public static void FinishHeroStarRefDataBuffer(FlatBufferBuilder builder, Offset<HeroStarRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over HeroStar.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class HeroStarTable : IRefData
  {
    static string dataFile = "HeroStar.bytes";
    static HeroStarRefData _m_RefData;
    static HeroStar _m_FakeData;
    static Dictionary<int, HeroStar> _DataDic = new Dictionary<int, HeroStar>();
    static HeroStarTable _m_instace;

    public static bool ContainsKey(int _key)
    {
      // Until LoadData succeeds the buffer is null, so every key reports absent.
      if (_m_RefData.ByteBuffer == null)
        return false;

      // Lets callers test a key without the error log and row-0 fallback that HeroStarsByKey gives
      // on a miss.
      return _DataDic.ContainsKey(_key);
    }

    public static HeroStar HeroStarsByKey(int _key)
    {
      // Both conditions must hold. Otherwise the call logs and returns FakeData rather than
      // throwing.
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
          return _m_RefData.HeroStarsLength;

        return 0;
      }
    }

    public static HeroStar HeroStars(int _index)
    {
      // Rows are read fresh from the buffer here rather than from _DataDic, so index order follows
      // the file, duplicates included.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.HeroStarsLength)
      {
        HeroStar? _struct = _m_RefData.HeroStars(_index);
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
    static HeroStar FakeData()
    {
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.HeroStarsLength == 0)
        return CLRefDataModule.EmptyRow<HeroStar>();
      // HeroStarsLength above zero proves the vector exists, so .Value cannot throw here. The
      // cached row is kept for the rest of the program's run.
      _m_FakeData = _m_RefData.HeroStars(0).Value;
      return _m_FakeData;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      // The instance is stored in a static field as well as passed on, so it stays reachable for
      // the life of the program.
      _m_instace = new HeroStarTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = HeroStarRefData.GetRootAsHeroStarRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // i stays below Count, so HeroStars(i) never reaches its fallback here.
          HeroStar _doc = HeroStars(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            Debug.LogFormat("{0} Key重复!", _doc.Id);
            continue;
          }

          // Keys come from Id, so a row written without an Id is stored under 0.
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
