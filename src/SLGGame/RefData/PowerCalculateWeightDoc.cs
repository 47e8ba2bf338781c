/*
 * Holds power calculation weight rows in a FlatBuffers buffer and serves them by position or by
 * Id. PowerCalculateWeightDocRefData is the root and holds a vector of row offsets. Each
 * PowerCalculateWeightDoc carries an Id, a CalculateType and two float weights.
 * PowerCalculateWeightDocTable hands itself to CLRefDataModule before the first scene loads. Its
 * Init reads PowerCalculateWeightDoc.bytes, points _m_RefData at it, and walks every row once to
 * fill _DataDic keyed by Id. Key lookups go through _DataDic, index lookups go straight to the
 * buffer, and both fall back to FakeData on a miss.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct PowerCalculateWeightDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public PowerCalculateWeightDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int CalculateType { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Both weights are stored as 4-byte floats, and an absent field reads 0.0f.
    /// </summary>
    public float MagicWeight { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public float PhysicWeight { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }

    public static Offset<PowerCalculateWeightDoc> CreatePowerCalculateWeightDoc(FlatBufferBuilder builder,
        int id = 0,
        int calculateType = 0,
        float magicWeight = 0.0f,
        float physicWeight = 0.0f) {
      // Fields are added in reverse slot order, but each Add names its own slot, so this order
      // does not change which getter reads which value. Slot n is read at vtable offset 4 + 2n;
      // for example, AddPhysicWeight uses slot 3 and pairs with PhysicWeight at 10.
      builder.StartTable(4);
      PowerCalculateWeightDoc.AddPhysicWeight(builder, physicWeight);
      PowerCalculateWeightDoc.AddMagicWeight(builder, magicWeight);
      PowerCalculateWeightDoc.AddCalculateType(builder, calculateType);
      PowerCalculateWeightDoc.AddId(builder, id);
      return PowerCalculateWeightDoc.EndPowerCalculateWeightDoc(builder);
    }

    public static void StartPowerCalculateWeightDoc(FlatBufferBuilder builder) { builder.StartTable(4); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddCalculateType(FlatBufferBuilder builder, int calculateType) { builder.AddInt(1, calculateType, 0); }
    /// <summary>
    /// The last argument is the default. With the builder's usual settings, a weight of exactly
    /// 0.0f is not written, and it reads back as 0.0f through the missing-field path.
    /// </summary>
    public static void AddMagicWeight(FlatBufferBuilder builder, float magicWeight) { builder.AddFloat(2, magicWeight, 0.0f); }
    public static void AddPhysicWeight(FlatBufferBuilder builder, float physicWeight) { builder.AddFloat(3, physicWeight, 0.0f); }
    public static Offset<PowerCalculateWeightDoc> EndPowerCalculateWeightDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<PowerCalculateWeightDoc>(o);
    }
  };

  public struct PowerCalculateWeightDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static PowerCalculateWeightDocRefData GetRootAsPowerCalculateWeightDocRefData(ByteBuffer _bb) { return GetRootAsPowerCalculateWeightDocRefData(_bb, new PowerCalculateWeightDocRefData()); }
    public static PowerCalculateWeightDocRefData GetRootAsPowerCalculateWeightDocRefData(ByteBuffer _bb, PowerCalculateWeightDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public PowerCalculateWeightDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Entry j is a 4-byte offset at j * 4 into the vector and is followed by __indirect to reach
    /// the row. Callers must keep j below PowerCalculateWeightDocsLength.
    /// </summary>
    public PowerCalculateWeightDoc? PowerCalculateWeightDocs(int j) { int o = __p.__offset(4); return o != 0 ? (PowerCalculateWeightDoc?)(new PowerCalculateWeightDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int PowerCalculateWeightDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<PowerCalculateWeightDocRefData> CreatePowerCalculateWeightDocRefData(FlatBufferBuilder builder,
        VectorOffset PowerCalculateWeightDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      PowerCalculateWeightDocRefData.AddPowerCalculateWeightDocs(builder, PowerCalculateWeightDocsOffset);
      return PowerCalculateWeightDocRefData.EndPowerCalculateWeightDocRefData(builder);
    }

    public static void StartPowerCalculateWeightDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddPowerCalculateWeightDocs(FlatBufferBuilder builder, VectorOffset PowerCalculateWeightDocsOffset) { builder.AddOffset(0, PowerCalculateWeightDocsOffset.Value, 0); }
    /// <summary>
    /// Offsets are added last to first so that data[0] becomes PowerCalculateWeightDocs(0) once the
    /// vector is read forward.
    /// </summary>
    public static VectorOffset CreatePowerCalculateWeightDocsVector(FlatBufferBuilder builder, Offset<PowerCalculateWeightDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartPowerCalculateWeightDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<PowerCalculateWeightDocRefData> EndPowerCalculateWeightDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<PowerCalculateWeightDocRefData>(o);
    }
    public static void FinishPowerCalculateWeightDocRefDataBuffer(FlatBufferBuilder builder, Offset<PowerCalculateWeightDocRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over PowerCalculateWeightDoc.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class PowerCalculateWeightDocTable : IRefData
  {
    static string dataFile = "PowerCalculateWeightDoc.bytes";
    static PowerCalculateWeightDocRefData _m_RefData;
    static PowerCalculateWeightDoc _m_FakeData;
    /// <summary>
    /// Each value is a row view that holds the buffer and a position, so its fields are still read
    /// from the loaded bytes. LoadData is the only place that adds entries.
    /// </summary>
    static Dictionary<int, PowerCalculateWeightDoc> _DataDic = new Dictionary<int, PowerCalculateWeightDoc>();
    static PowerCalculateWeightDocTable _m_instace;

    public static bool ContainsKey(int _key)
    {
      // Until LoadData succeeds the buffer is null, so every key reports absent.
      if (_m_RefData.ByteBuffer == null)
        return false;

      return _DataDic.ContainsKey(_key);
    }

    public static PowerCalculateWeightDoc PowerCalculateWeightDocsByKey(int _key)
    {
      // A missing key logs an error and yields row 0 of the file, not a blank row, so its Id
      // differs from the one asked for. For example, an absent key 999 returns the first row with
      // that row's own Id. Call ContainsKey first when the difference matters.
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
          return _m_RefData.PowerCalculateWeightDocsLength;

        return 0;
      }
    }

    public static PowerCalculateWeightDoc PowerCalculateWeightDocs(int _index)
    {
      // The index is compared only with the vector length. At or past that length, the call logs
      // an error and returns FakeData.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.PowerCalculateWeightDocsLength)
      {
        PowerCalculateWeightDoc? _struct = _m_RefData.PowerCalculateWeightDocs(_index);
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
    static PowerCalculateWeightDoc FakeData()
    {
      // _m_FakeData is filled only after a load that has at least one row. Until then, EmptyRow is
      // asked again on each call.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.PowerCalculateWeightDocsLength == 0)
        return CLRefDataModule.EmptyRow<PowerCalculateWeightDoc>();
      _m_FakeData = _m_RefData.PowerCalculateWeightDocs(0).Value;
      return _m_FakeData;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new PowerCalculateWeightDocTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        // _m_RefData must be set before Count and PowerCalculateWeightDocs are used below, since
        // both read it and would otherwise see no rows.
        _m_RefData = PowerCalculateWeightDocRefData.GetRootAsPowerCalculateWeightDocRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // Because i stays below Count, this call always returns a real row and never FakeData.
          PowerCalculateWeightDoc _doc = PowerCalculateWeightDocs(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            // Duplicates are logged as plain messages, not errors, and loading continues with the
            // next row.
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
