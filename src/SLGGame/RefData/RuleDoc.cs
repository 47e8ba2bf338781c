/*
 * Holds rule rows, each an Id with a list of Rulekey strings, in a FlatBuffers buffer, and serves
 * them by position or by Id. RuleDocRefData is the root and holds a vector of offsets to RuleDoc
 * rows. RuleDocTable hands itself to CLRefDataModule before the first scene loads. Its Init reads
 * RuleDoc.bytes into _m_RefData and then indexes every row into _DataDic by Id. Before that load,
 * or if the file comes back null, every lookup misses and falls back to FakeData.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct RuleDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public RuleDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Rulekey is a vector of string offsets: entry j's offset sits at j * 4 from the vector start,
    /// and __string follows it to the text. A row with no keys has RulekeyLength 0 and Rulekey
    /// returns null. j must stay below RulekeyLength.
    /// </summary>
    public string Rulekey(int j) { int o = __p.__offset(6); return o != 0 ? __p.__string(__p.__vector(o) + j * 4) : null; }
    public int RulekeyLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<RuleDoc> CreateRuleDoc(FlatBufferBuilder builder,
        int id = 0,
        VectorOffset rulekeyOffset = default(VectorOffset)) {
      // rulekeyOffset must come from CreateRulekeyVector, built from strings that were created
      // before this table was started.
      builder.StartTable(2);
      RuleDoc.AddRulekey(builder, rulekeyOffset);
      RuleDoc.AddId(builder, id);
      return RuleDoc.EndRuleDoc(builder);
    }

    public static void StartRuleDoc(FlatBufferBuilder builder) { builder.StartTable(2); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddRulekey(FlatBufferBuilder builder, VectorOffset rulekeyOffset) { builder.AddOffset(1, rulekeyOffset.Value, 0); }
    /// <summary>
    /// Strings are added last to first so that data[0] becomes Rulekey(0). For example, keys x, y
    /// read back with x at index 0 and y at index 1.
    /// </summary>
    public static VectorOffset CreateRulekeyVector(FlatBufferBuilder builder, StringOffset[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartRulekeyVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<RuleDoc> EndRuleDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<RuleDoc>(o);
    }
  };

  public struct RuleDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static RuleDocRefData GetRootAsRuleDocRefData(ByteBuffer _bb) { return GetRootAsRuleDocRefData(_bb, new RuleDocRefData()); }
    public static RuleDocRefData GetRootAsRuleDocRefData(ByteBuffer _bb, RuleDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public RuleDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Each entry is a 4-byte offset followed by __indirect to reach the row; j must stay below
    /// RuleDocsLength.
    /// </summary>
    public RuleDoc? RuleDocs(int j) { int o = __p.__offset(4); return o != 0 ? (RuleDoc?)(new RuleDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int RuleDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<RuleDocRefData> CreateRuleDocRefData(FlatBufferBuilder builder,
        VectorOffset RuleDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      RuleDocRefData.AddRuleDocs(builder, RuleDocsOffset);
      return RuleDocRefData.EndRuleDocRefData(builder);
    }

    public static void StartRuleDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddRuleDocs(FlatBufferBuilder builder, VectorOffset RuleDocsOffset) { builder.AddOffset(0, RuleDocsOffset.Value, 0); }
    public static VectorOffset CreateRuleDocsVector(FlatBufferBuilder builder, Offset<RuleDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartRuleDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<RuleDocRefData> EndRuleDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<RuleDocRefData>(o);
    }
    public static void FinishRuleDocRefDataBuffer(FlatBufferBuilder builder, Offset<RuleDocRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over RuleDoc.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class RuleDocTable : IRefData
  {
    static string dataFile = "RuleDoc.bytes";
    static RuleDocRefData _m_RefData;
    static RuleDoc _m_FakeData;
    /// <summary>
    /// Each value is a view into the loaded buffer, and LoadData is the only place that adds
    /// entries.
    /// </summary>
    static Dictionary<int, RuleDoc> _DataDic = new Dictionary<int, RuleDoc>();
    static RuleDocTable _m_instace;

    public static bool ContainsKey(int _key)
    {
      // Until LoadData succeeds the buffer is null, so every key reports absent.
      if (_m_RefData.ByteBuffer == null)
        return false;

      return _DataDic.ContainsKey(_key);
    }

    public static RuleDoc RuleDocsByKey(int _key)
    {
      // A missing key logs an error and returns row 0, whose Id differs from the key asked for.
      // ContainsKey tells the two cases apart.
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
          return _m_RefData.RuleDocsLength;

        return 0;
      }
    }

    public static RuleDoc RuleDocs(int _index)
    {
      // Only the upper bound is tested. At or past RuleDocsLength, the call logs an error and
      // returns FakeData.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.RuleDocsLength)
      {
        RuleDoc? _struct = _m_RefData.RuleDocs(_index);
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
    static RuleDoc FakeData()
    {
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      // The empty row is not cached, so EmptyRow is called again on each call until rows exist.
      if (_m_RefData.ByteBuffer == null || _m_RefData.RuleDocsLength == 0)
        return CLRefDataModule.EmptyRow<RuleDoc>();
      _m_FakeData = _m_RefData.RuleDocs(0).Value;
      return _m_FakeData;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new RuleDocTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        // _m_RefData is assigned before Count and RuleDocs are used, since both read it and would
        // otherwise report no rows.
        _m_RefData = RuleDocRefData.GetRootAsRuleDocRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // Because i stays below Count, this call always yields a real row and never FakeData.
          RuleDoc _doc = RuleDocs(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            // The duplicate is logged as a plain message, not an error, and the skipped row can
            // still be reached by index through RuleDocs.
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
