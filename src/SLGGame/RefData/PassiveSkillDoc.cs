/*
 * Reads PassiveSkillDoc.bytes, a FlatBuffers buffer whose root holds a vector of PassiveSkillDoc
 * rows with Id, BuffValueType, SkillType and Value, and serves them by Id or by position.
 * PassiveSkillDoc and PassiveSkillDocRefData are views that read fields straight from the shared
 * ByteBuffer, plus helpers for writing the same layout. PassiveSkillDocTable holds the loaded
 * root, a row-0 fallback and an Id dictionary as static state. Register and then LoadData must set
 * that state up before lookups return real rows.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct PassiveSkillDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public PassiveSkillDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// BuffValueType is stored as one signed byte and cast to EnumBuffValueType, so only values
    /// that fit in -128..127 survive a write and read. A row without the field reads as
    /// EnumBuffValueType.None.
    /// </summary>
    public EnumBuffValueType BuffValueType { get { int o = __p.__offset(6); return o != 0 ? (EnumBuffValueType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumBuffValueType.None; } }
    public int SkillType { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Offset 10 is slot 3. Reading at o + bb_pos adds the field's place within the row to the
    /// row's start in the buffer.
    /// </summary>
    public int Value { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    public static Offset<PassiveSkillDoc> CreatePassiveSkillDoc(FlatBufferBuilder builder,
        int id = 0,
        EnumBuffValueType buffValueType = EnumBuffValueType.None,
        int skillType = 0,
        int value = 0) {
      // The order of these Add calls only decides where fields land inside the row. Readers find
      // each field through its slot, so reordering the calls does not change what the getters
      // return.
      builder.StartTable(4);
      PassiveSkillDoc.AddValue(builder, value);
      PassiveSkillDoc.AddSkillType(builder, skillType);
      PassiveSkillDoc.AddId(builder, id);
      PassiveSkillDoc.AddBuffValueType(builder, buffValueType);
      return PassiveSkillDoc.EndPassiveSkillDoc(builder);
    }

    public static void StartPassiveSkillDoc(FlatBufferBuilder builder) { builder.StartTable(4); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    /// <summary>
    /// The enum is narrowed to sbyte before writing, and a byte of 0 matches the default and is
    /// left out of the row.
    /// </summary>
    public static void AddBuffValueType(FlatBufferBuilder builder, EnumBuffValueType buffValueType) { builder.AddSbyte(1, (sbyte)buffValueType, 0); }
    public static void AddSkillType(FlatBufferBuilder builder, int skillType) { builder.AddInt(2, skillType, 0); }
    public static void AddValue(FlatBufferBuilder builder, int value) { builder.AddInt(3, value, 0); }
    public static Offset<PassiveSkillDoc> EndPassiveSkillDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<PassiveSkillDoc>(o);
    }
  };

  public struct PassiveSkillDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static PassiveSkillDocRefData GetRootAsPassiveSkillDocRefData(ByteBuffer _bb) { return GetRootAsPassiveSkillDocRefData(_bb, new PassiveSkillDocRefData()); }
    public static PassiveSkillDocRefData GetRootAsPassiveSkillDocRefData(ByteBuffer _bb, PassiveSkillDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public PassiveSkillDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// The j-th row is found by following the 4-byte offset at vector start + 4j. Callers keep j
    /// below PassiveSkillDocsLength.
    /// </summary>
    public PassiveSkillDoc? PassiveSkillDocs(int j) { int o = __p.__offset(4); return o != 0 ? (PassiveSkillDoc?)(new PassiveSkillDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int PassiveSkillDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<PassiveSkillDocRefData> CreatePassiveSkillDocRefData(FlatBufferBuilder builder,
        VectorOffset PassiveSkillDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      PassiveSkillDocRefData.AddPassiveSkillDocs(builder, PassiveSkillDocsOffset);
      return PassiveSkillDocRefData.EndPassiveSkillDocRefData(builder);
    }

    public static void StartPassiveSkillDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddPassiveSkillDocs(FlatBufferBuilder builder, VectorOffset PassiveSkillDocsOffset) { builder.AddOffset(0, PassiveSkillDocsOffset.Value, 0); }
    public static VectorOffset CreatePassiveSkillDocsVector(FlatBufferBuilder builder, Offset<PassiveSkillDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartPassiveSkillDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<PassiveSkillDocRefData> EndPassiveSkillDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<PassiveSkillDocRefData>(o);
    }
    public static void FinishPassiveSkillDocRefDataBuffer(FlatBufferBuilder builder, Offset<PassiveSkillDocRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over PassiveSkillDoc.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class PassiveSkillDocTable : IRefData
  {
    static string dataFile = "PassiveSkillDoc.bytes";
    static PassiveSkillDocRefData _m_RefData;
    static PassiveSkillDoc _m_FakeData;
    /// <summary>
    /// Keyed by Id. It holds views into the loaded buffer, so it is only meaningful after LoadData.
    /// </summary>
    static Dictionary<int, PassiveSkillDoc> _DataDic = new Dictionary<int, PassiveSkillDoc>();
    static PassiveSkillDocTable _m_instace;

    public static PassiveSkillDoc PassiveSkillDocsByKey(int _key)
    {
      // A key lookup made before LoadData, or for an absent Id, logs an error and returns
      // FakeData(), so the caller always gets a row back.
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
          return _m_RefData.PassiveSkillDocsLength;

        return 0;
      }
    }

    public static PassiveSkillDoc PassiveSkillDocs(int _index)
    {
      // _struct is null only when the root lacks the PassiveSkillDocs field, and in that case the
      // length is 0 as well.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.PassiveSkillDocsLength)
      {
        PassiveSkillDoc? _struct = _m_RefData.PassiveSkillDocs(_index);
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
    static PassiveSkillDoc FakeData()
    {
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      // Returning the empty row without storing it leaves _m_FakeData's ByteBuffer null, so the
      // check above keeps retrying until rows are loaded.
      if (_m_RefData.ByteBuffer == null || _m_RefData.PassiveSkillDocsLength == 0)
        return CLRefDataModule.EmptyRow<PassiveSkillDoc>();
      _m_FakeData = _m_RefData.PassiveSkillDocs(0).Value;
      return _m_FakeData;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      // Registration happens before the first scene. The table reads nothing until Init calls
      // LoadData.
      _m_instace = new PassiveSkillDocTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        // Count reads the length through the new root, so _m_RefData must be set before the loop
        // bound is taken.
        _m_RefData = PassiveSkillDocRefData.GetRootAsPassiveSkillDocRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // Keys collide when two rows share an Id, including rows that store no Id and read as 0.
          // The later row is logged and can be reached only by index.
          PassiveSkillDoc _doc = PassiveSkillDocs(i);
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
