/*
 * Loads Vip rows from a FlatBuffers file and serves them by Id or by position. A Vip row has
 * thirteen fields: integers, a name string, an inline vector of StructCommonResource icons, a
 * vector of VipPrivilegeType strings and a vector of float VipPrivilegeValue entries. VipRefData
 * is the root that holds the vector of row offsets. VipTable keeps the rooted buffer and an
 * Id-to-row dictionary, both filled when CLRefDataModule calls Init. Register hands
 * CLRefDataModule an instance before the first scene loads. A missed lookup logs an error and
 * returns row 0, or an empty row while nothing is loaded.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct Vip : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public Vip __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Field slot n lives at vtable offset 4 + 2n. So Id is slot 0 at offset 4, and
    /// VipWarTokenLimit is slot 12 at offset 28. An unwritten int reads 0, and an unwritten string
    /// reads null.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Icons are 8-byte structs laid inline in the vector, so icon j starts j * 8 bytes past the
    /// vector start. j must be below IconLength.
    /// </summary>
    public StructCommonResource? Icon(int j) { int o = __p.__offset(6); return o != 0 ? (StructCommonResource?)(new StructCommonResource()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int IconLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
    public int VipEliteLevelTimeMax { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int VipEnergyLimit { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int VipExp { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int VipHuntTokenLimit { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int VipLevelTimeMax { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int VipLv { get { int o = __p.__offset(18); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int VipMarchSpeedUpTimes { get { int o = __p.__offset(20); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public string VipName { get { int o = __p.__offset(22); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    /// <summary>
    /// Each vector entry is a 4-byte offset to a string, which __string follows. If the vector is
    /// absent, every j returns null. j must be below VipPrivilegeTypeLength.
    /// </summary>
    public string VipPrivilegeType(int j) { int o = __p.__offset(24); return o != 0 ? __p.__string(__p.__vector(o) + j * 4) : null; }
    public int VipPrivilegeTypeLength { get { int o = __p.__offset(24); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// The floats are stored inline, 4 bytes apiece. If the vector is absent, every j reads 0. Its
    /// length is read separately from VipPrivilegeTypeLength, and nothing here makes the two equal,
    /// so code that pairs the two vectors by index must check both lengths.
    /// </summary>
    public float VipPrivilegeValue(int j) { int o = __p.__offset(26); return o != 0 ? __p.bb.GetFloat(__p.__vector(o) + j * 4) : (float)0.0f; }
    public int VipPrivilegeValueLength { get { int o = __p.__offset(26); return o != 0 ? __p.__vector_len(o) : 0; } }
    public int VipWarTokenLimit { get { int o = __p.__offset(28); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    public static Offset<Vip> CreateVip(FlatBufferBuilder builder,
        int id = 0,
        VectorOffset iconOffset = default(VectorOffset),
        int vipEliteLevelTimeMax = 0,
        int vipEnergyLimit = 0,
        int vipExp = 0,
        int vipHuntTokenLimit = 0,
        int vipLevelTimeMax = 0,
        int vipLv = 0,
        int vipMarchSpeedUpTimes = 0,
        StringOffset vipNameOffset = default(StringOffset),
        VectorOffset vipPrivilegeTypeOffset = default(VectorOffset),
        VectorOffset vipPrivilegeValueOffset = default(VectorOffset),
        int vipWarTokenLimit = 0) {
      // Fields are added from slot 12 down to slot 0. The slot number in each Add call, not the
      // order of the calls, fixes where each getter looks. The name string and the three vectors
      // must already exist in the builder, because it will not start another object while this
      // table is open.
      builder.StartTable(13);
      Vip.AddVipWarTokenLimit(builder, vipWarTokenLimit);
      Vip.AddVipPrivilegeValue(builder, vipPrivilegeValueOffset);
      Vip.AddVipPrivilegeType(builder, vipPrivilegeTypeOffset);
      Vip.AddVipName(builder, vipNameOffset);
      Vip.AddVipMarchSpeedUpTimes(builder, vipMarchSpeedUpTimes);
      Vip.AddVipLv(builder, vipLv);
      Vip.AddVipLevelTimeMax(builder, vipLevelTimeMax);
      Vip.AddVipHuntTokenLimit(builder, vipHuntTokenLimit);
      Vip.AddVipExp(builder, vipExp);
      Vip.AddVipEnergyLimit(builder, vipEnergyLimit);
      Vip.AddVipEliteLevelTimeMax(builder, vipEliteLevelTimeMax);
      Vip.AddIcon(builder, iconOffset);
      Vip.AddId(builder, id);
      return Vip.EndVip(builder);
    }

    public static void StartVip(FlatBufferBuilder builder) { builder.StartTable(13); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddIcon(FlatBufferBuilder builder, VectorOffset iconOffset) { builder.AddOffset(1, iconOffset.Value, 0); }
    /// <summary>
    /// Opens a vector of 8-byte, 4-aligned structs, and no Create helper is given for it. The
    /// caller writes the icon structs last to first and then calls the builder's EndVector.
    /// </summary>
    public static void StartIconVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static void AddVipEliteLevelTimeMax(FlatBufferBuilder builder, int vipEliteLevelTimeMax) { builder.AddInt(2, vipEliteLevelTimeMax, 0); }
    public static void AddVipEnergyLimit(FlatBufferBuilder builder, int vipEnergyLimit) { builder.AddInt(3, vipEnergyLimit, 0); }
    public static void AddVipExp(FlatBufferBuilder builder, int vipExp) { builder.AddInt(4, vipExp, 0); }
    public static void AddVipHuntTokenLimit(FlatBufferBuilder builder, int vipHuntTokenLimit) { builder.AddInt(5, vipHuntTokenLimit, 0); }
    public static void AddVipLevelTimeMax(FlatBufferBuilder builder, int vipLevelTimeMax) { builder.AddInt(6, vipLevelTimeMax, 0); }
    public static void AddVipLv(FlatBufferBuilder builder, int vipLv) { builder.AddInt(7, vipLv, 0); }
    public static void AddVipMarchSpeedUpTimes(FlatBufferBuilder builder, int vipMarchSpeedUpTimes) { builder.AddInt(8, vipMarchSpeedUpTimes, 0); }
    public static void AddVipName(FlatBufferBuilder builder, StringOffset vipNameOffset) { builder.AddOffset(9, vipNameOffset.Value, 0); }
    public static void AddVipPrivilegeType(FlatBufferBuilder builder, VectorOffset vipPrivilegeTypeOffset) { builder.AddOffset(10, vipPrivilegeTypeOffset.Value, 0); }
    /// <summary>
    /// The builder grows toward the front of the buffer, so adding offsets from the last element to
    /// the first leaves data[0] as element 0. The strings themselves must be created in the builder
    /// first.
    /// </summary>
    public static VectorOffset CreateVipPrivilegeTypeVector(FlatBufferBuilder builder, StringOffset[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartVipPrivilegeTypeVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddVipPrivilegeValue(FlatBufferBuilder builder, VectorOffset vipPrivilegeValueOffset) { builder.AddOffset(11, vipPrivilegeValueOffset.Value, 0); }
    /// <summary>
    /// Raw floats follow the same back-to-front order. For example, with {1.5, 2.0} the loop adds
    /// 2.0 and then 1.5, so VipPrivilegeValue(0) later returns 1.5.
    /// </summary>
    public static VectorOffset CreateVipPrivilegeValueVector(FlatBufferBuilder builder, float[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddFloat(data[i]); return builder.EndVector(); }
    public static void StartVipPrivilegeValueVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddVipWarTokenLimit(FlatBufferBuilder builder, int vipWarTokenLimit) { builder.AddInt(12, vipWarTokenLimit, 0); }
    public static Offset<Vip> EndVip(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<Vip>(o);
    }
  };

  public struct VipRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static VipRefData GetRootAsVipRefData(ByteBuffer _bb) { return GetRootAsVipRefData(_bb, new VipRefData()); }
    /// <summary>
    /// Reads the offset stored at the buffer's Position and adds Position to it to find the root
    /// table. This works only on a buffer completed by FinishVipRefDataBuffer.
    /// </summary>
    public static VipRefData GetRootAsVipRefData(ByteBuffer _bb, VipRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public VipRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Slot j is a 4-byte relative offset that __indirect resolves to the row. j must be below
    /// VipsLength.
    /// </summary>
    public Vip? Vips(int j) { int o = __p.__offset(4); return o != 0 ? (Vip?)(new Vip()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int VipsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<VipRefData> CreateVipRefData(FlatBufferBuilder builder,
        VectorOffset VipsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      VipRefData.AddVips(builder, VipsOffset);
      return VipRefData.EndVipRefData(builder);
    }

    public static void StartVipRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddVips(FlatBufferBuilder builder, VectorOffset VipsOffset) { builder.AddOffset(0, VipsOffset.Value, 0); }
    public static VectorOffset CreateVipsVector(FlatBufferBuilder builder, Offset<Vip>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartVipsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<VipRefData> EndVipRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<VipRefData>(o);
    }
    /// <summary>
    /// Writes the root offset at the front of the buffer, so call it only after EndVipRefData has
    /// returned the root.
    /// </summary>
    public static void FinishVipRefDataBuffer(FlatBufferBuilder builder, Offset<VipRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over Vip.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class VipTable : IRefData
  {
    static string dataFile = "Vip.bytes";
    /// <summary>
    /// Stays a default struct, with a null ByteBuffer, until LoadData succeeds. Every lookup checks
    /// that null before reading.
    /// </summary>
    static VipRefData _m_RefData;
    static Vip _m_FakeData;
    /// <summary>
    /// Keyed by each row's Id. LoadData is the only code that fills it.
    /// </summary>
    static Dictionary<int, Vip> _DataDic = new Dictionary<int, Vip>();
    static VipTable _m_instace;

    public static Vip VipsByKey(int _key)
    {
      // A call before loading, or an Id with no row, logs the key and returns FakeData. The
      // returned row's Id then differs from the key asked for.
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
          return _m_RefData.VipsLength;

        return 0;
      }
    }

    public static Vip Vips(int _index)
    {
      // For example, with 10 rows loaded, index 10 logs the index and yields row 0. Before
      // loading, every index yields an empty row.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.VipsLength)
      {
        Vip? _struct = _m_RefData.Vips(_index);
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
    static Vip FakeData()
    {
      // Row 0 is cached only when a loaded buffer holds at least one row. Until then, each call
      // returns a fresh empty row, and _m_FakeData keeps its null buffer.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.VipsLength == 0)
        return CLRefDataModule.EmptyRow<Vip>();
      _m_FakeData = _m_RefData.Vips(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity calls this before the first scene loads, so the table is registered early. The rows
    /// still load only when the module calls Init.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new VipTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      // When no bytes come back, nothing is assigned. Count then stays 0 and the dictionary stays
      // empty.
      if (_data != null)
      {
        _m_RefData = VipRefData.GetRootAsVipRefData(new ByteBuffer(_data));
        // Count reads the root just assigned. Each Vips(i) in the loop is in range, so every
        // dictionary entry is a real row and never the placeholder.
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          Vip _doc = Vips(i);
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
