/*
 * Loads word color rows, each an Id with an RGB string, from WordColorDoc.bytes and serves them by
 * Id or by index. WordColorDocTable parses the root WordColorDocRefData once, copies each row into
 * a dictionary in file order, and sends missing keys or indexes to a shared fallback row. The
 * builder half of the structs writes this same layout, with the string stored apart from its row.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct WordColorDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public WordColorDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// FlatBuffers reads the string out of the buffer each time this getter runs. An absent field
    /// gives null, not an empty string, so callers must handle null, including on the fallback
    /// empty row.
    /// </summary>
    public string RgbValue { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }

    public static Offset<WordColorDoc> CreateWordColorDoc(FlatBufferBuilder builder,
        int id = 0,
        StringOffset rgbValueOffset = default(StringOffset)) {
      // rgbValueOffset must come from builder.CreateString called before this method, because
      // FlatBuffers does not allow building a string while a table is open.
      builder.StartTable(2);
      WordColorDoc.AddRgbValue(builder, rgbValueOffset);
      WordColorDoc.AddId(builder, id);
      return WordColorDoc.EndWordColorDoc(builder);
    }

    public static void StartWordColorDoc(FlatBufferBuilder builder) { builder.StartTable(2); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    /// <summary>
    /// A default StringOffset has Value 0, the same as the default passed here, so the field is
    /// left out and RgbValue reads null.
    /// </summary>
    public static void AddRgbValue(FlatBufferBuilder builder, StringOffset rgbValueOffset) { builder.AddOffset(1, rgbValueOffset.Value, 0); }
    public static Offset<WordColorDoc> EndWordColorDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<WordColorDoc>(o);
    }
  };

  public struct WordColorDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static WordColorDocRefData GetRootAsWordColorDocRefData(ByteBuffer _bb) { return GetRootAsWordColorDocRefData(_bb, new WordColorDocRefData()); }
    /// <summary>
    /// Reads the 4-byte root offset at the buffer's position and adds the position to find the root
    /// table.
    /// </summary>
    public static WordColorDocRefData GetRootAsWordColorDocRefData(ByteBuffer _bb, WordColorDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public WordColorDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Element j's offset is stored j * 4 bytes into the vector; for j = 2 that is 8 bytes in, and
    /// __indirect turns the stored relative offset into the row's position.
    /// </summary>
    public WordColorDoc? WordColorDocs(int j) { int o = __p.__offset(4); return o != 0 ? (WordColorDoc?)(new WordColorDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int WordColorDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<WordColorDocRefData> CreateWordColorDocRefData(FlatBufferBuilder builder,
        VectorOffset WordColorDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      WordColorDocRefData.AddWordColorDocs(builder, WordColorDocsOffset);
      return WordColorDocRefData.EndWordColorDocRefData(builder);
    }

    public static void StartWordColorDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddWordColorDocs(FlatBufferBuilder builder, VectorOffset WordColorDocsOffset) { builder.AddOffset(0, WordColorDocsOffset.Value, 0); }
    /// <summary>
    /// Elements are added last to first because the builder grows backward, so the read order
    /// matches data.
    /// </summary>
    public static VectorOffset CreateWordColorDocsVector(FlatBufferBuilder builder, Offset<WordColorDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartWordColorDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<WordColorDocRefData> EndWordColorDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<WordColorDocRefData>(o);
    }
    public static void FinishWordColorDocRefDataBuffer(FlatBufferBuilder builder, Offset<WordColorDocRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over WordColorDoc.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class WordColorDocTable : IRefData
  {
    static string dataFile = "WordColorDoc.bytes";
    /// <summary>
    /// A null ByteBuffer here marks the table as not loaded for every static method.
    /// </summary>
    static WordColorDocRefData _m_RefData;
    static WordColorDoc _m_FakeData;
    static Dictionary<int, WordColorDoc> _DataDic = new Dictionary<int, WordColorDoc>();
    static WordColorDocTable _m_instace;

    public static WordColorDoc WordColorDocsByKey(int _key)
    {
      // Asking for key 9 when no row has Id 9 logs the key and returns the fallback row, which
      // carries a different Id and maybe a null RgbValue.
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
          return _m_RefData.WordColorDocsLength;

        return 0;
      }
    }

    public static WordColorDoc WordColorDocs(int _index)
    {
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.WordColorDocsLength)
      {
        WordColorDoc? _struct = _m_RefData.WordColorDocs(_index);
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
    static WordColorDoc FakeData()
    {
      // Row 0 is cached only after rows exist. The uncached empty row served earlier lets a later
      // load replace it.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.WordColorDocsLength == 0)
        return CLRefDataModule.EmptyRow<WordColorDoc>();
      _m_FakeData = _m_RefData.WordColorDocs(0).Value;
      return _m_FakeData;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      // Runs once before the first scene loads. This only registers the table; parsing waits for
      // Init.
      _m_instace = new WordColorDocTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      // When no data comes back, the table stays empty and lookups only log and fall back.
      if (_data != null)
      {
        _m_RefData = WordColorDocRefData.GetRootAsWordColorDocRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          WordColorDoc _doc = WordColorDocs(i);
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
