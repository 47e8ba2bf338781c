/*
 * Loads a table of astrology rows from a FlatBuffers file and serves them by Id or by position.
 * AstrologyDoc reads one row's fields straight from the shared ByteBuffer, including two vectors
 * of fixed-size structs, and AstrologyDocRefData is the root holding the vector of rows. Both
 * carry builder helpers that write the same layout. AstrologyDocTable keeps the root and an Id
 * dictionary in static fields. Unity registration creates an instance for CLRefDataModule, and
 * that module's Init call triggers LoadData, before which Count is 0 and lookups log an error and
 * return a fallback row.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct AstrologyDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public AstrologyDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Field 0 at vtable slot 4. It is also the dictionary key in AstrologyDocTable, so two rows
    /// with the same Id cannot both be reached by key.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int AstrologySfx { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// StructBulletPos elements sit 12 bytes apart, so element 2 starts 24 bytes into the vector
    /// body. j must stay below BulletDeviationXYZLength, because only the vector's presence is
    /// checked.
    /// </summary>
    public StructBulletPos? BulletDeviationXYZ(int j) { int o = __p.__offset(8); return o != 0 ? (StructBulletPos?)(new StructBulletPos()).__assign(__p.__vector(o) + j * 12, __p.bb) : null; }
    public int BulletDeviationXYZLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// Uses an 8-byte stride, the size StartCostTypeVector reserves per element. The result is null
    /// only when no CostType vector was written.
    /// </summary>
    public StructBuildingUpgradeCost? CostType(int j) { int o = __p.__offset(10); return o != 0 ? (StructBuildingUpgradeCost?)(new StructBuildingUpgradeCost()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int CostTypeLength { get { int o = __p.__offset(10); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// Slot 12 is field 4 (4 + 2 * 4). Absent and zero both read as 0.
    /// </summary>
    public int PassiveType { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int SfxPlayTime { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    /// <summary>
    /// Slot 16 is field 6, the last of the seven slots reserved by StartTable(7).
    /// </summary>
    public int SkillLv { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    /// <summary>
    /// The two vector offsets must be built and ended before this call, because the table is opened
    /// here. Fields go in from last to first, and since each slot is recorded in the vtable the
    /// order does not change what readers see.
    /// </summary>
    public static Offset<AstrologyDoc> CreateAstrologyDoc(FlatBufferBuilder builder,
        int id = 0,
        int astrologySfx = 0,
        VectorOffset bulletDeviationXYZOffset = default(VectorOffset),
        VectorOffset costTypeOffset = default(VectorOffset),
        int passiveType = 0,
        int sfxPlayTime = 0,
        int skillLv = 0) {
      builder.StartTable(7);
      AstrologyDoc.AddSkillLv(builder, skillLv);
      AstrologyDoc.AddSfxPlayTime(builder, sfxPlayTime);
      AstrologyDoc.AddPassiveType(builder, passiveType);
      AstrologyDoc.AddCostType(builder, costTypeOffset);
      AstrologyDoc.AddBulletDeviationXYZ(builder, bulletDeviationXYZOffset);
      AstrologyDoc.AddAstrologySfx(builder, astrologySfx);
      AstrologyDoc.AddId(builder, id);
      return AstrologyDoc.EndAstrologyDoc(builder);
    }

    public static void StartAstrologyDoc(FlatBufferBuilder builder) { builder.StartTable(7); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddAstrologySfx(FlatBufferBuilder builder, int astrologySfx) { builder.AddInt(1, astrologySfx, 0); }
    public static void AddBulletDeviationXYZ(FlatBufferBuilder builder, VectorOffset bulletDeviationXYZOffset) { builder.AddOffset(2, bulletDeviationXYZOffset.Value, 0); }
    /// <summary>
    /// 12 bytes per element with 4-byte alignment, matching the stride BulletDeviationXYZ reads
    /// with.
    /// </summary>
    public static void StartBulletDeviationXYZVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(12, numElems, 4); }
    public static void AddCostType(FlatBufferBuilder builder, VectorOffset costTypeOffset) { builder.AddOffset(3, costTypeOffset.Value, 0); }
    public static void StartCostTypeVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static void AddPassiveType(FlatBufferBuilder builder, int passiveType) { builder.AddInt(4, passiveType, 0); }
    public static void AddSfxPlayTime(FlatBufferBuilder builder, int sfxPlayTime) { builder.AddInt(5, sfxPlayTime, 0); }
    public static void AddSkillLv(FlatBufferBuilder builder, int skillLv) { builder.AddInt(6, skillLv, 0); }
    public static Offset<AstrologyDoc> EndAstrologyDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<AstrologyDoc>(o);
    }
  };

  public struct AstrologyDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static AstrologyDocRefData GetRootAsAstrologyDocRefData(ByteBuffer _bb) { return GetRootAsAstrologyDocRefData(_bb, new AstrologyDocRefData()); }
    /// <summary>
    /// The root offset is stored at the buffer's current Position and is relative to it, so the sum
    /// is the root table's absolute index.
    /// </summary>
    public static AstrologyDocRefData GetRootAsAstrologyDocRefData(ByteBuffer _bb, AstrologyDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public AstrologyDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Each vector slot is a 4-byte offset; __indirect turns slot j into the position of row j's
    /// table.
    /// </summary>
    public AstrologyDoc? AstrologyDocs(int j) { int o = __p.__offset(4); return o != 0 ? (AstrologyDoc?)(new AstrologyDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int AstrologyDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<AstrologyDocRefData> CreateAstrologyDocRefData(FlatBufferBuilder builder,
        VectorOffset AstrologyDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      AstrologyDocRefData.AddAstrologyDocs(builder, AstrologyDocsOffset);
      return AstrologyDocRefData.EndAstrologyDocRefData(builder);
    }

    public static void StartAstrologyDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddAstrologyDocs(FlatBufferBuilder builder, VectorOffset AstrologyDocsOffset) { builder.AddOffset(0, AstrologyDocsOffset.Value, 0); }
    /// <summary>
    /// Reverse insertion makes data[0] the first element, because the builder grows the buffer from
    /// its end.
    /// </summary>
    public static VectorOffset CreateAstrologyDocsVector(FlatBufferBuilder builder, Offset<AstrologyDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartAstrologyDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<AstrologyDocRefData> EndAstrologyDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<AstrologyDocRefData>(o);
    }
    /// <summary>
    /// Must be called last; it writes the leading root offset that GetRootAsAstrologyDocRefData
    /// depends on.
    /// </summary>
    public static void FinishAstrologyDocRefDataBuffer(FlatBufferBuilder builder, Offset<AstrologyDocRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over AstrologyDoc.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class AstrologyDocTable : IRefData
  {
    static string dataFile = "AstrologyDoc.bytes";
    /// <summary>
    /// A default struct until a load succeeds, so a null ByteBuffer is the "not loaded" signal
    /// every accessor tests.
    /// </summary>
    static AstrologyDocRefData _m_RefData;
    static AstrologyDoc _m_FakeData;
    /// <summary>
    /// Maps Id to row; only LoadData adds entries, so it stays empty when the data file is missing.
    /// </summary>
    static Dictionary<int, AstrologyDoc> _DataDic = new Dictionary<int, AstrologyDoc>();
    static AstrologyDocTable _m_instace;

    /// <summary>
    /// A missing key or an unloaded table both log an error and return the fallback from FakeData,
    /// so the result is never null and a caller cannot tell a real row from the fallback without
    /// checking Id.
    /// </summary>
    public static AstrologyDoc AstrologyDocsByKey(int _key)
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
          return _m_RefData.AstrologyDocsLength;

        return 0;
      }
    }

    public static AstrologyDoc AstrologyDocs(int _index)
    {
      // Indexes at or past AstrologyDocsLength skip the read and fall through to the error log and
      // fallback.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.AstrologyDocsLength)
      {
        AstrologyDoc? _struct = _m_RefData.AstrologyDocs(_index);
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
    static AstrologyDoc FakeData()
    {
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      // With no buffer or no rows there is no row 0 to cache, so the empty row is returned each
      // time and _m_FakeData stays unset for a later load.
      if (_m_RefData.ByteBuffer == null || _m_RefData.AstrologyDocsLength == 0)
        return CLRefDataModule.EmptyRow<AstrologyDoc>();
      _m_FakeData = _m_RefData.AstrologyDocs(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Runs once before the first scene loads, and only registers the table. Rows stay unread until
    /// CLRefDataModule calls Init.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new AstrologyDocTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // When this returns null the root stays default, so Count, lookups and the dictionary all
      // remain empty.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = AstrologyDocRefData.GetRootAsAstrologyDocRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // The index stays below Count, so this reads a real row rather than the fallback.
          AstrologyDoc _doc = AstrologyDocs(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            // Logged as a plain message, not an error. The later row is left out of the dictionary
            // but can still be reached by index.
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
