using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  /// <summary>
  /// One altar row read in place from the buffer; each getter decodes its field on each call.
  /// </summary>
  public struct AltarDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public AltarDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Offset 4 is slot 0 (4 + 2 × slot); an absent field reads as 0.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Element j is the 4-byte int at data start plus j * 4, so j must be below
    /// AltarLibraryListLength, which is 0 when the row has no list.
    /// </summary>
    public int AltarLibraryList(int j) { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int AltarLibraryListLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
    public int Item1oncePrice { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int Item1tenTimesPrice { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int Item2oncePrice { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int Item2tenTimesPrice { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Offset 16 = 4 + 2 × 6, the last of the 7 slots.
    /// </summary>
    public float RewardPoint { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }

    /// <summary>
    /// The list vector must be built before this call, because the method opens the table itself.
    /// Arguments left at 0 equal their defaults and are not stored, so they read back as 0.
    /// </summary>
    public static Offset<AltarDoc> CreateAltarDoc(FlatBufferBuilder builder,
        int id = 0,
        VectorOffset altarLibraryListOffset = default(VectorOffset),
        int item1oncePrice = 0,
        int item1tenTimesPrice = 0,
        int item2oncePrice = 0,
        int item2tenTimesPrice = 0,
        float rewardPoint = 0.0f) {
      // Every field here is 4 bytes, so adding them from the last slot to the first adds no
      // padding, and each value is found through its vtable slot whatever the order.
      builder.StartTable(7);
      AltarDoc.AddRewardPoint(builder, rewardPoint);
      AltarDoc.AddItem2tenTimesPrice(builder, item2tenTimesPrice);
      AltarDoc.AddItem2oncePrice(builder, item2oncePrice);
      AltarDoc.AddItem1tenTimesPrice(builder, item1tenTimesPrice);
      AltarDoc.AddItem1oncePrice(builder, item1oncePrice);
      AltarDoc.AddAltarLibraryList(builder, altarLibraryListOffset);
      AltarDoc.AddId(builder, id);
      return AltarDoc.EndAltarDoc(builder);
    }

    public static void StartAltarDoc(FlatBufferBuilder builder) { builder.StartTable(7); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddAltarLibraryList(FlatBufferBuilder builder, VectorOffset altarLibraryListOffset) { builder.AddOffset(1, altarLibraryListOffset.Value, 0); }
    /// <summary>
    /// Pushes elements from last to first so that AltarLibraryList(0) returns data[0].
    /// </summary>
    public static VectorOffset CreateAltarLibraryListVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartAltarLibraryListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddItem1oncePrice(FlatBufferBuilder builder, int item1oncePrice) { builder.AddInt(2, item1oncePrice, 0); }
    public static void AddItem1tenTimesPrice(FlatBufferBuilder builder, int item1tenTimesPrice) { builder.AddInt(3, item1tenTimesPrice, 0); }
    public static void AddItem2oncePrice(FlatBufferBuilder builder, int item2oncePrice) { builder.AddInt(4, item2oncePrice, 0); }
    public static void AddItem2tenTimesPrice(FlatBufferBuilder builder, int item2tenTimesPrice) { builder.AddInt(5, item2tenTimesPrice, 0); }
    public static void AddRewardPoint(FlatBufferBuilder builder, float rewardPoint) { builder.AddFloat(6, rewardPoint, 0.0f); }
    public static Offset<AltarDoc> EndAltarDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<AltarDoc>(o);
    }
  };

  /// <summary>
  /// Root table of AltarDoc.bytes: one slot with a vector of offsets to AltarDoc rows.
  /// </summary>
  public struct AltarDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static AltarDocRefData GetRootAsAltarDocRefData(ByteBuffer _bb) { return GetRootAsAltarDocRefData(_bb, new AltarDocRefData()); }
    /// <summary>
    /// Adds the leading 4-byte offset to the read position to find the root table.
    /// </summary>
    public static AltarDocRefData GetRootAsAltarDocRefData(ByteBuffer _bb, AltarDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public AltarDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Follows the stored offset at data start plus j * 4 with __indirect to reach row j.
    /// </summary>
    public AltarDoc? AltarDocs(int j) { int o = __p.__offset(4); return o != 0 ? (AltarDoc?)(new AltarDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int AltarDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<AltarDocRefData> CreateAltarDocRefData(FlatBufferBuilder builder,
        VectorOffset AltarDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      AltarDocRefData.AddAltarDocs(builder, AltarDocsOffset);
      return AltarDocRefData.EndAltarDocRefData(builder);
    }

    public static void StartAltarDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddAltarDocs(FlatBufferBuilder builder, VectorOffset AltarDocsOffset) { builder.AddOffset(0, AltarDocsOffset.Value, 0); }
    /// <summary>
    /// Row offsets are pushed in reverse so that file order matches array order.
    /// </summary>
    public static VectorOffset CreateAltarDocsVector(FlatBufferBuilder builder, Offset<AltarDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartAltarDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<AltarDocRefData> EndAltarDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<AltarDocRefData>(o);
    }
    public static void FinishAltarDocRefDataBuffer(FlatBufferBuilder builder, Offset<AltarDocRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over AltarDoc.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class AltarDocTable : IRefData
  {
    static string dataFile = "AltarDoc.bytes";
    static AltarDocRefData _m_RefData;
    static AltarDoc _m_FakeData;
    static Dictionary<int, AltarDoc> _DataDic = new Dictionary<int, AltarDoc>();
    static AltarDocTable _m_instace;

    /// <summary>
    /// Only the first row for each Id is in the map; a miss logs the key and returns row 0, or an
    /// empty row when nothing is loaded.
    /// </summary>
    public static AltarDoc AltarDocsByKey(int _key)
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
          return _m_RefData.AltarDocsLength;

        return 0;
      }
    }

    public static AltarDoc AltarDocs(int _index)
    {
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.AltarDocsLength)
      {
        AltarDoc? _struct = _m_RefData.AltarDocs(_index);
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
    static AltarDoc FakeData()
    {
      // A non-null buffer means row 0 has already been cached.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      // The empty row is not cached, so this branch runs again on each call while no rows exist.
      if (_m_RefData.ByteBuffer == null || _m_RefData.AltarDocsLength == 0)
        return CLRefDataModule.EmptyRow<AltarDoc>();
      _m_FakeData = _m_RefData.AltarDocs(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Called by Unity before the first scene loads; the rows are read later, when Init runs.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new AltarDocTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // When no data comes back, nothing is parsed and Count stays 0.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = AltarDocRefData.GetRootAsAltarDocRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          AltarDoc _doc = AltarDocs(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            // A repeated Id is only logged, and that row stays reachable by index alone.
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
