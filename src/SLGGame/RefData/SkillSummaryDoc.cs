/*
 * Reads the summary rows from a FlatBuffers file and serves them by index or by Id. Each
 * SkillSummaryDoc row carries an Id, two one-byte enums, an int enum and a name string.
 * SkillSummaryDocRefData is the root that lists the rows by offset. SkillSummaryDocTable holds the
 * root, a cached row 0 and an Id dictionary in static fields, and registers itself with
 * CLRefDataModule before the first scene. It loads the file only when that module calls Init.
 * Lookups made before a load, or after the file is not found, log an error and return FakeData.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct SkillSummaryDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public SkillSummaryDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// An absent Id reads 0. Because the table keys its dictionary by Id, rows lacking it collapse
    /// onto key 0 and only the first is kept.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>属性一览的页签：内政（Talent）或军事（Military）</summary>
    public EnumMasterSkillType Type { get { int o = __p.__offset(6); return o != 0 ? (EnumMasterSkillType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumMasterSkillType.None; } }
    /// <summary>名字（语言 key）；没有被动效果的行为分组标题</summary>
    public string Name { get { int o = __p.__offset(8); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    /// <summary>该行显示的被动效果（玩家所有加成的合计）</summary>
    public EnumPassiveEffectType PassiveEffectType { get { int o = __p.__offset(10); return o != 0 ? (EnumPassiveEffectType)__p.bb.GetInt(o + __p.bb_pos) : EnumPassiveEffectType.None; } }
    /// <summary>显示为百分比或数值</summary>
    public EnumBuffValueType BuffValueType { get { int o = __p.__offset(12); return o != 0 ? (EnumBuffValueType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumBuffValueType.None; } }

    /// <summary>
    /// Name must be created before this call, because the builder allows no string while the table
    /// is open. The 4-byte fields go in first and the two one-byte enums last, which keeps the
    /// 4-byte values aligned with less padding.
    /// </summary>
    public static Offset<SkillSummaryDoc> CreateSkillSummaryDoc(FlatBufferBuilder builder,
        int id = 0,
        EnumMasterSkillType type = EnumMasterSkillType.None,
        StringOffset nameOffset = default(StringOffset),
        EnumPassiveEffectType passiveEffectType = EnumPassiveEffectType.None,
        EnumBuffValueType buffValueType = EnumBuffValueType.None) {
      // Five slots, read back at vtable offsets 4, 6, 8, 10 and 12.
      builder.StartTable(5);
      SkillSummaryDoc.AddPassiveEffectType(builder, passiveEffectType);
      SkillSummaryDoc.AddName(builder, nameOffset);
      SkillSummaryDoc.AddId(builder, id);
      SkillSummaryDoc.AddBuffValueType(builder, buffValueType);
      SkillSummaryDoc.AddType(builder, type);
      return SkillSummaryDoc.EndSkillSummaryDoc(builder);
    }

    public static void StartSkillSummaryDoc(FlatBufferBuilder builder) { builder.StartTable(5); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    /// <summary>
    /// Type is stored as one signed byte, so its enum values must fit in -128..127. The reader
    /// casts the byte back, and any byte casts without error even if it matches no named value.
    /// </summary>
    public static void AddType(FlatBufferBuilder builder, EnumMasterSkillType type) { builder.AddSbyte(1, (sbyte)type, 0); }
    public static void AddName(FlatBufferBuilder builder, StringOffset nameOffset) { builder.AddOffset(2, nameOffset.Value, 0); }
    /// <summary>
    /// Stored as a full 4-byte int, unlike the two one-byte enums.
    /// </summary>
    public static void AddPassiveEffectType(FlatBufferBuilder builder, EnumPassiveEffectType passiveEffectType) { builder.AddInt(3, (int)passiveEffectType, 0); }
    public static void AddBuffValueType(FlatBufferBuilder builder, EnumBuffValueType buffValueType) { builder.AddSbyte(4, (sbyte)buffValueType, 0); }
    public static Offset<SkillSummaryDoc> EndSkillSummaryDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<SkillSummaryDoc>(o);
    }
  };

  public struct SkillSummaryDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static SkillSummaryDocRefData GetRootAsSkillSummaryDocRefData(ByteBuffer _bb) { return GetRootAsSkillSummaryDocRefData(_bb, new SkillSummaryDocRefData()); }
    /// <summary>
    /// The 4-byte value at Position is the root's offset from Position.
    /// </summary>
    public static SkillSummaryDocRefData GetRootAsSkillSummaryDocRefData(ByteBuffer _bb, SkillSummaryDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public SkillSummaryDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Element j is a 4-byte offset at start + j*4, followed to its row. j is not range-checked.
    /// </summary>
    public SkillSummaryDoc? SkillSummaryDocs(int j) { int o = __p.__offset(4); return o != 0 ? (SkillSummaryDoc?)(new SkillSummaryDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int SkillSummaryDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<SkillSummaryDocRefData> CreateSkillSummaryDocRefData(FlatBufferBuilder builder,
        VectorOffset SkillSummaryDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      SkillSummaryDocRefData.AddSkillSummaryDocs(builder, SkillSummaryDocsOffset);
      return SkillSummaryDocRefData.EndSkillSummaryDocRefData(builder);
    }

    public static void StartSkillSummaryDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddSkillSummaryDocs(FlatBufferBuilder builder, VectorOffset SkillSummaryDocsOffset) { builder.AddOffset(0, SkillSummaryDocsOffset.Value, 0); }
    /// <summary>
    /// The reverse loop keeps data[0] as row 0, the row FakeData returns on misses.
    /// </summary>
    public static VectorOffset CreateSkillSummaryDocsVector(FlatBufferBuilder builder, Offset<SkillSummaryDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartSkillSummaryDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<SkillSummaryDocRefData> EndSkillSummaryDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<SkillSummaryDocRefData>(o);
    }
    public static void FinishSkillSummaryDocRefDataBuffer(FlatBufferBuilder builder, Offset<SkillSummaryDocRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over SkillSummaryDoc.bytes (the player's attribute summary rows). The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class SkillSummaryDocTable : IRefData
  {
    static string dataFile = "SkillSummaryDoc.bytes";
    /// <summary>
    /// Stays default until LoadData succeeds. Its null ByteBuffer is what ContainsKey, Count and
    /// the lookups test.
    /// </summary>
    static SkillSummaryDocRefData _m_RefData;
    static SkillSummaryDoc _m_FakeData;
    /// <summary>
    /// Keyed by Id, with the first row for each Id kept. Values point into the loaded buffer, so
    /// Name is decoded when read.
    /// </summary>
    static Dictionary<int, SkillSummaryDoc> _DataDic = new Dictionary<int, SkillSummaryDoc>();
    static SkillSummaryDocTable _m_instace;

    public static bool ContainsKey(int _key)
    {
      // Until LoadData succeeds the buffer is null, so every key reports absent.
      if (_m_RefData.ByteBuffer == null)
        return false;

      return _DataDic.ContainsKey(_key);
    }

    /// <summary>
    /// A missing Id yields row 0 (or an empty row) plus an error log. Test ContainsKey when that
    /// difference matters.
    /// </summary>
    public static SkillSummaryDoc SkillSummaryDocsByKey(int _key)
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
          return _m_RefData.SkillSummaryDocsLength;

        return 0;
      }
    }

    public static SkillSummaryDoc SkillSummaryDocs(int _index)
    {
      // An out-of-range index falls through to the error log and FakeData.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.SkillSummaryDocsLength)
      {
        SkillSummaryDoc? _struct = _m_RefData.SkillSummaryDocs(_index);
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
    static SkillSummaryDoc FakeData()
    {
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.SkillSummaryDocsLength == 0)
        return CLRefDataModule.EmptyRow<SkillSummaryDoc>();
      // .Value cannot throw here, because the check above ensures a row 0 exists. That row is then
      // cached.
      _m_FakeData = _m_RefData.SkillSummaryDocs(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity calls this before the first scene loads, so registration needs no scene object.
    /// Loading still waits for Init.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new SkillSummaryDocTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // A null result leaves the root unset, so Count is 0 and all lookups return FakeData.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        // Assigned before the loop, because Count and SkillSummaryDocs read nothing while the
        // buffer is null.
        _m_RefData = SkillSummaryDocRefData.GetRootAsSkillSummaryDocRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // i stays below Count and the row vector exists, so this returns a stored row and not
          // FakeData.
          SkillSummaryDoc _doc = SkillSummaryDocs(i);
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
