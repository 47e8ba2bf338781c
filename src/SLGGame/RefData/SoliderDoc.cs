/*
 * Gives typed reads over SoliderDoc.bytes, a FlatBuffers buffer whose root holds a vector of
 * soldier rows, plus an index of those rows by Id. SoliderDocRefData finds the root and hands out
 * row views, SoliderDoc decodes twelve fields from the shared bytes, and SoliderDocTable owns the
 * static state. Register runs before the first scene to hand the table to CLRefDataModule. Its
 * later Init call runs LoadData, which sets _m_RefData and fills _DataDic. Every accessor checks
 * _m_RefData's buffer first, and on any miss it logs an error and returns row 0 or an empty row.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  /// <summary>
  /// Holds only a buffer position; every getter reads straight from the bytes, so a row is only as
  /// current as the buffer it points into.
  /// </summary>
  public struct SoliderDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public SoliderDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Scalar getters return 0 when the vtable reports the field absent (offset 0). That also
    /// covers a row written with value 0, because the builder leaves defaults out.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int AtkStar { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Stored as one signed byte; when absent it reads as EnumBarracksType.None.
    /// </summary>
    public EnumBarracksType BarracksType { get { int o = __p.__offset(8); return o != 0 ? (EnumBarracksType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumBarracksType.None; } }
    /// <summary>
    /// Vector of inline 8-byte structs, so element j is at vector start + j * 8 and is read in
    /// place, without the indirection that table rows need. Returns null when the vector was never
    /// written; j is not checked against CruitCostLength.
    /// </summary>
    public StructCostMaterialList? CruitCost(int j) { int o = __p.__offset(10); return o != 0 ? (StructCostMaterialList?)(new StructCostMaterialList()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    /// <summary>
    /// Returns 0 when the vector is absent, so a loop up to this length never reaches the null
    /// case.
    /// </summary>
    public int CruitCostLength { get { int o = __p.__offset(10); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// Same layout as CruitCost, stored in slot 4 (vtable offset 12).
    /// </summary>
    public StructCostMaterialList? CureCost(int j) { int o = __p.__offset(12); return o != 0 ? (StructCostMaterialList?)(new StructCostMaterialList()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int CureCostLength { get { int o = __p.__offset(12); return o != 0 ? __p.__vector_len(o) : 0; } }
    public int HpStar { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int LevelScienceId { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int MagDefStar { get { int o = __p.__offset(18); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int PhyDefStar { get { int o = __p.__offset(20); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int ProductPram { get { int o = __p.__offset(22); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    public int RequireId { get { int o = __p.__offset(24); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    /// <summary>
    /// Slot 11 is the last one: 4 + 2 * 11 = 26, matching AddWeight's slot and StartTable(12).
    /// </summary>
    public int Weight { get { int o = __p.__offset(26); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    /// <summary>
    /// Both cost vectors must be finished before this call, because the builder cannot build a
    /// vector inside an open table.
    /// </summary>
    public static Offset<SoliderDoc> CreateSoliderDoc(FlatBufferBuilder builder,
        int id = 0,
        int atkStar = 0,
        EnumBarracksType barracksType = EnumBarracksType.None,
        VectorOffset cruitCostOffset = default(VectorOffset),
        VectorOffset cureCostOffset = default(VectorOffset),
        int hpStar = 0,
        int levelScienceId = 0,
        int magDefStar = 0,
        int phyDefStar = 0,
        int productPram = 0,
        int requireId = 0,
        int weight = 0) {
      builder.StartTable(12);
      // All four-byte fields, vector offsets included, are added before the one-byte BarracksType
      // to keep padding small; the order changes only the layout, not what any getter reads.
      SoliderDoc.AddWeight(builder, weight);
      SoliderDoc.AddRequireId(builder, requireId);
      SoliderDoc.AddProductPram(builder, productPram);
      SoliderDoc.AddPhyDefStar(builder, phyDefStar);
      SoliderDoc.AddMagDefStar(builder, magDefStar);
      SoliderDoc.AddLevelScienceId(builder, levelScienceId);
      SoliderDoc.AddHpStar(builder, hpStar);
      SoliderDoc.AddCureCost(builder, cureCostOffset);
      SoliderDoc.AddCruitCost(builder, cruitCostOffset);
      SoliderDoc.AddAtkStar(builder, atkStar);
      SoliderDoc.AddId(builder, id);
      SoliderDoc.AddBarracksType(builder, barracksType);
      return SoliderDoc.EndSoliderDoc(builder);
    }

    /// <summary>
    /// For building by hand: StartSoliderDoc, then Add calls for the fields wanted, then
    /// EndSoliderDoc. The 12 here must cover the highest slot used, which is 11.
    /// </summary>
    public static void StartSoliderDoc(FlatBufferBuilder builder) { builder.StartTable(12); }
    /// <summary>
    /// A value equal to the third argument is not stored and reads back as that same default.
    /// </summary>
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddAtkStar(FlatBufferBuilder builder, int atkStar) { builder.AddInt(1, atkStar, 0); }
    public static void AddBarracksType(FlatBufferBuilder builder, EnumBarracksType barracksType) { builder.AddSbyte(2, (sbyte)barracksType, 0); }
    public static void AddCruitCost(FlatBufferBuilder builder, VectorOffset cruitCostOffset) { builder.AddOffset(3, cruitCostOffset.Value, 0); }
    /// <summary>
    /// Element size 8, alignment 4. After this call the caller writes numElems
    /// StructCostMaterialList structs itself, last first, then calls builder.EndVector and passes
    /// the result to AddCruitCost.
    /// </summary>
    public static void StartCruitCostVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static void AddCureCost(FlatBufferBuilder builder, VectorOffset cureCostOffset) { builder.AddOffset(4, cureCostOffset.Value, 0); }
    public static void StartCureCostVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static void AddHpStar(FlatBufferBuilder builder, int hpStar) { builder.AddInt(5, hpStar, 0); }
    public static void AddLevelScienceId(FlatBufferBuilder builder, int levelScienceId) { builder.AddInt(6, levelScienceId, 0); }
    public static void AddMagDefStar(FlatBufferBuilder builder, int magDefStar) { builder.AddInt(7, magDefStar, 0); }
    public static void AddPhyDefStar(FlatBufferBuilder builder, int phyDefStar) { builder.AddInt(8, phyDefStar, 0); }
    public static void AddProductPram(FlatBufferBuilder builder, int productPram) { builder.AddInt(9, productPram, 0); }
    public static void AddRequireId(FlatBufferBuilder builder, int requireId) { builder.AddInt(10, requireId, 0); }
    public static void AddWeight(FlatBufferBuilder builder, int weight) { builder.AddInt(11, weight, 0); }
    /// <summary>
    /// Returns the row's offset for use in CreateSoliderDocsVector.
    /// </summary>
    public static Offset<SoliderDoc> EndSoliderDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<SoliderDoc>(o);
    }
  };

  /// <summary>
  /// Root table with a single field, slot 0, holding offsets to every SoliderDoc row.
  /// </summary>
  public struct SoliderDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static SoliderDocRefData GetRootAsSoliderDocRefData(ByteBuffer _bb) { return GetRootAsSoliderDocRefData(_bb, new SoliderDocRefData()); }
    /// <summary>
    /// The four bytes at Position give the root's offset from that point, and adding Position
    /// yields its absolute index; for example, Position 4 and a stored 8 give 12.
    /// </summary>
    public static SoliderDocRefData GetRootAsSoliderDocRefData(ByteBuffer _bb, SoliderDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public SoliderDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Entries are relative offsets; __indirect resolves entry j to the row's own position before
    /// the row is wrapped.
    /// </summary>
    public SoliderDoc? SoliderDocs(int j) { int o = __p.__offset(4); return o != 0 ? (SoliderDoc?)(new SoliderDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int SoliderDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<SoliderDocRefData> CreateSoliderDocRefData(FlatBufferBuilder builder,
        VectorOffset SoliderDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      SoliderDocRefData.AddSoliderDocs(builder, SoliderDocsOffset);
      return SoliderDocRefData.EndSoliderDocRefData(builder);
    }

    public static void StartSoliderDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddSoliderDocs(FlatBufferBuilder builder, VectorOffset SoliderDocsOffset) { builder.AddOffset(0, SoliderDocsOffset.Value, 0); }
    /// <summary>
    /// Adds offsets from the end so that data[0] is read back as row 0.
    /// </summary>
    public static VectorOffset CreateSoliderDocsVector(FlatBufferBuilder builder, Offset<SoliderDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartSoliderDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<SoliderDocRefData> EndSoliderDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<SoliderDocRefData>(o);
    }
    /// <summary>
    /// Writes the root offset at the front of the buffer, which GetRootAsSoliderDocRefData reads.
    /// </summary>
    public static void FinishSoliderDocRefDataBuffer(FlatBufferBuilder builder, Offset<SoliderDocRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over SoliderDoc.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class SoliderDocTable : IRefData
  {
    /// <summary>
    /// Passed to CLRefDataModule.GetFlatBuffersData; a null result leaves the table unloaded.
    /// </summary>
    static string dataFile = "SoliderDoc.bytes";
    /// <summary>
    /// A null ByteBuffer here means the table is not yet loaded; all accessors test that first.
    /// </summary>
    static SoliderDocRefData _m_RefData;
    /// <summary>
    /// Copy of row 0, set by FakeData the first time rows are available.
    /// </summary>
    static SoliderDoc _m_FakeData;
    /// <summary>
    /// Rows by Id from LoadData, all pointing into _m_RefData's buffer.
    /// </summary>
    static Dictionary<int, SoliderDoc> _DataDic = new Dictionary<int, SoliderDoc>();
    static SoliderDocTable _m_instace;

    /// <summary>
    /// A miss logs an error and still yields a row (row 0 when one exists), so an unknown key reads
    /// as row 0's values unless the caller checks Id.
    /// </summary>
    public static SoliderDoc SoliderDocsByKey(int _key)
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
        // Before loading, Count returns 0 instead of reading a default root.
        if (_m_RefData.ByteBuffer != null)
          return _m_RefData.SoliderDocsLength;

        return 0;
      }
    }

    /// <summary>
    /// Looks up by position in file order, not by Id. Indexes at or past the length, and all calls
    /// before loading, go to the error log and FakeData.
    /// </summary>
    public static SoliderDoc SoliderDocs(int _index)
    {
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.SoliderDocsLength)
      {
        SoliderDoc? _struct = _m_RefData.SoliderDocs(_index);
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
    static SoliderDoc FakeData()
    {
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      // With no row 0 to cache, the empty row is returned each time and the cache stays unset.
      if (_m_RefData.ByteBuffer == null || _m_RefData.SoliderDocsLength == 0)
        return CLRefDataModule.EmptyRow<SoliderDoc>();
      _m_FakeData = _m_RefData.SoliderDocs(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity calls this before the first scene loads; the file itself is read only on Init.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new SoliderDocTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        // Set before Count is read, since both Count and SoliderDocs use _m_RefData.
        _m_RefData = SoliderDocRefData.GetRootAsSoliderDocRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          SoliderDoc _doc = SoliderDocs(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            // Logged as plain information, not as an error. The later row is dropped from the key
            // index but stays reachable by index.
            Debug.LogFormat("{0} Key重复!", _doc.Id);
            continue;
          }

          // Nothing clears _DataDic, so calling Init again leaves earlier rows in place and logs
          // each Id again as a duplicate.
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
