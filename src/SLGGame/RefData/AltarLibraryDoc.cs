/*
 * Reads and writes the altar library table stored as FlatBuffers data in AltarLibraryDoc.bytes,
 * and serves its rows at run time. AltarLibraryDoc is a view over one row, holding an Id and a
 * vector of 4-byte StructHeroCard structs; AltarLibraryDocRefData is the root table whose only
 * field is the vector of row offsets. AltarLibraryDocTable keeps the parsed root and an Id-keyed
 * dictionary in static fields. Register hands an instance to CLRefDataModule before the first
 * scene loads, and that module's Init call loads the file and fills the dictionary. Until then,
 * key and index lookups log an error and return a fallback row.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct AltarLibraryDoc : IFlatbufferObject
  {
    /// <summary>
    /// Position of this row inside the shared ByteBuffer; every accessor reads relative to it, so
    /// the struct is a small view and copying it copies no row data.
    /// </summary>
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public AltarLibraryDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Vtable offset 4 is field slot 0. __offset returns 0 when the field was not written, which
    /// the builder does for the default 0, so a missing Id and an Id of 0 both read as 0.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Elements are 4-byte structs stored inline, so element j starts at vector start + j * 4 with
    /// no indirection. j is not checked here, so callers keep 0 &lt;= j &lt; ItemListLength; with
    /// no vector every j gives null.
    /// </summary>
    public StructHeroCard? ItemList(int j) { int o = __p.__offset(6); return o != 0 ? (StructHeroCard?)(new StructHeroCard()).__assign(__p.__vector(o) + j * 4, __p.bb) : null; }
    public int ItemListLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }

    /// <summary>
    /// The item vector must already be finished with StartItemListVector and EndVector, because the
    /// builder cannot build a vector while a table is open.
    /// </summary>
    public static Offset<AltarLibraryDoc> CreateAltarLibraryDoc(FlatBufferBuilder builder,
        int id = 0,
        VectorOffset itemListOffset = default(VectorOffset)) {
      builder.StartTable(2);
      AltarLibraryDoc.AddItemList(builder, itemListOffset);
      AltarLibraryDoc.AddId(builder, id);
      return AltarLibraryDoc.EndAltarLibraryDoc(builder);
    }

    public static void StartAltarLibraryDoc(FlatBufferBuilder builder) { builder.StartTable(2); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddItemList(FlatBufferBuilder builder, VectorOffset itemListOffset) { builder.AddOffset(1, itemListOffset.Value, 0); }
    /// <summary>
    /// The caller writes the struct elements: after this, add each 4-byte StructHeroCard last
    /// element first, then call builder.EndVector to get the offset for AddItemList.
    /// </summary>
    public static void StartItemListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<AltarLibraryDoc> EndAltarLibraryDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<AltarLibraryDoc>(o);
    }
  };

  public struct AltarLibraryDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static AltarLibraryDocRefData GetRootAsAltarLibraryDocRefData(ByteBuffer _bb) { return GetRootAsAltarLibraryDocRefData(_bb, new AltarLibraryDocRefData()); }
    /// <summary>
    /// The buffer holds, at its current Position, a 4-byte offset to the root table, and adding
    /// Position makes it absolute. For example, Position 0 holding 12 puts the root at byte 12.
    /// </summary>
    public static AltarLibraryDocRefData GetRootAsAltarLibraryDocRefData(ByteBuffer _bb, AltarLibraryDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public AltarLibraryDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// The row vector stores 4-byte offsets to separate tables, so __indirect follows the offset in
    /// the slot at vector start + j * 4 to reach row j; j is unchecked.
    /// </summary>
    public AltarLibraryDoc? AltarLibraryDocs(int j) { int o = __p.__offset(4); return o != 0 ? (AltarLibraryDoc?)(new AltarLibraryDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int AltarLibraryDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<AltarLibraryDocRefData> CreateAltarLibraryDocRefData(FlatBufferBuilder builder,
        VectorOffset AltarLibraryDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      AltarLibraryDocRefData.AddAltarLibraryDocs(builder, AltarLibraryDocsOffset);
      return AltarLibraryDocRefData.EndAltarLibraryDocRefData(builder);
    }

    public static void StartAltarLibraryDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddAltarLibraryDocs(FlatBufferBuilder builder, VectorOffset AltarLibraryDocsOffset) { builder.AddOffset(0, AltarLibraryDocsOffset.Value, 0); }
    /// <summary>
    /// The builder fills its buffer from the back, so offsets are added last to first and the
    /// finished vector reads with data[0] at index 0.
    /// </summary>
    public static VectorOffset CreateAltarLibraryDocsVector(FlatBufferBuilder builder, Offset<AltarLibraryDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartAltarLibraryDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<AltarLibraryDocRefData> EndAltarLibraryDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<AltarLibraryDocRefData>(o);
    }
    /// <summary>
    /// Writes the root offset that GetRootAsAltarLibraryDocRefData reads; call it once, after the
    /// rows and the root table are ended.
    /// </summary>
    public static void FinishAltarLibraryDocRefDataBuffer(FlatBufferBuilder builder, Offset<AltarLibraryDocRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over AltarLibraryDoc.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class AltarLibraryDocTable : IRefData
  {
    static string dataFile = "AltarLibraryDoc.bytes";
    /// <summary>
    /// Stays default until LoadData parses a file; its null ByteBuffer is how every lookup tells
    /// that nothing is loaded.
    /// </summary>
    static AltarLibraryDocRefData _m_RefData;
    /// <summary>
    /// Cached row 0 returned on failed lookups; stays default until FakeData first runs with rows
    /// loaded.
    /// </summary>
    static AltarLibraryDoc _m_FakeData;
    /// <summary>
    /// Id to row, filled by LoadData and never cleared, so if Init runs again an Id already present
    /// keeps its earlier row.
    /// </summary>
    static Dictionary<int, AltarLibraryDoc> _DataDic = new Dictionary<int, AltarLibraryDoc>();
    static AltarLibraryDocTable _m_instace;

    public static AltarLibraryDoc AltarLibraryDocsByKey(int _key)
    {
      // An unknown key, or a call before loading, logs an error and returns row 0 or an empty row.
      // For example, asking for absent key 99 returns a row whose Id is not 99.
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
          return _m_RefData.AltarLibraryDocsLength;

        return 0;
      }
    }

    /// <summary>
    /// Reads straight from the buffer rather than the dictionary, so rows sharing an Id are all
    /// reachable here at indexes 0 to Count - 1.
    /// </summary>
    public static AltarLibraryDoc AltarLibraryDocs(int _index)
    {
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.AltarLibraryDocsLength)
      {
        AltarLibraryDoc? _struct = _m_RefData.AltarLibraryDocs(_index);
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
    static AltarLibraryDoc FakeData()
    {
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      // The empty row is not cached, so a call made before loading still lets row 0 be cached
      // after a later load.
      if (_m_RefData.ByteBuffer == null || _m_RefData.AltarLibraryDocsLength == 0)
        return CLRefDataModule.EmptyRow<AltarLibraryDoc>();
      // Length is above 0 here, so the vector exists and .Value always holds a row.
      _m_FakeData = _m_RefData.AltarLibraryDocs(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity calls this before the first scene loads; it only registers the table and leaves
    /// loading to Init.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new AltarLibraryDocTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // A null result leaves _m_RefData at its default, so Count stays 0 and lookups return the
      // empty row.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = AltarLibraryDocRefData.GetRootAsAltarLibraryDocRefData(new ByteBuffer(_data));
        // Count is read after the root is assigned; before that it returns 0 and the loop would
        // add nothing.
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          AltarLibraryDoc _doc = AltarLibraryDocs(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            // Logged at normal level rather than as an error, and loading continues with the next
            // row.
            Debug.LogFormat("{0} Key重复!", _doc.Id);
            continue;
          }

          _DataDic.Add(_doc.Id, _doc);
        }
      }
    }

    /// <summary>
    /// Called by CLRefDataModule for the instance given in Register; each call parses the file
    /// again.
    /// </summary>
    public void Init()
    {
      LoadData();
    }
  }

}
