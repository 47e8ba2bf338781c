/*
 * Serves dialogue reference rows from a FlatBuffers binary, by Id or by position. A DialogueDoc
 * row carries an Id and four vectors, three of ints and one of strings, which are read element by
 * element in place rather than as arrays. DialogueDocRefData is the root that holds all rows.
 * DialogueDocTable registers with CLRefDataModule at startup and indexes rows by Id when LoadData
 * runs. Unknown keys, bad indexes and calls made before loading all get a logged error and a
 * fallback row.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct DialogueDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public DialogueDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Vtable slots run 4, 6, 8, 10 and 12 for fields 0 to 4. A zero slot means the field is
    /// absent, and it then reads as its default.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Ints are 4 bytes, so element j is j*4 bytes past the vector start. j must stay below
    /// DialogueAudioListLength, which is not checked, and an absent list gives 0.
    /// </summary>
    public int DialogueAudioList(int j) { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int DialogueAudioListLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
    public int DialogueCard(int j) { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int DialogueCardLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// Each element is a 4-byte offset to a string, which __string follows and decodes. An absent
    /// list gives null.
    /// </summary>
    public string DialogueList(int j) { int o = __p.__offset(10); return o != 0 ? __p.__string(__p.__vector(o) + j * 4) : null; }
    public int DialogueListLength { get { int o = __p.__offset(10); return o != 0 ? __p.__vector_len(o) : 0; } }
    public int DialogueType(int j) { int o = __p.__offset(12); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int DialogueTypeLength { get { int o = __p.__offset(12); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<DialogueDoc> CreateDialogueDoc(FlatBufferBuilder builder,
        int id = 0,
        VectorOffset dialogueAudioListOffset = default(VectorOffset),
        VectorOffset dialogueCardOffset = default(VectorOffset),
        VectorOffset dialogueListOffset = default(VectorOffset),
        VectorOffset dialogueTypeOffset = default(VectorOffset)) {
      // Vectors passed in must be finished before this call, because the builder cannot nest
      // objects. All five fields are 4 bytes wide, so adding them from index 4 down adds no
      // padding.
      builder.StartTable(5);
      DialogueDoc.AddDialogueType(builder, dialogueTypeOffset);
      DialogueDoc.AddDialogueList(builder, dialogueListOffset);
      DialogueDoc.AddDialogueCard(builder, dialogueCardOffset);
      DialogueDoc.AddDialogueAudioList(builder, dialogueAudioListOffset);
      // An id of 0 is the default and is not written unless defaults are forced, yet Id still
      // reads 0.
      DialogueDoc.AddId(builder, id);
      return DialogueDoc.EndDialogueDoc(builder);
    }

    public static void StartDialogueDoc(FlatBufferBuilder builder) { builder.StartTable(5); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddDialogueAudioList(FlatBufferBuilder builder, VectorOffset dialogueAudioListOffset) { builder.AddOffset(1, dialogueAudioListOffset.Value, 0); }
    /// <summary>
    /// The builder grows backward, so items are pushed from last to first to keep data[0] at index
    /// 0. The other Create...Vector methods work the same way.
    /// </summary>
    public static VectorOffset CreateDialogueAudioListVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartDialogueAudioListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddDialogueCard(FlatBufferBuilder builder, VectorOffset dialogueCardOffset) { builder.AddOffset(2, dialogueCardOffset.Value, 0); }
    public static VectorOffset CreateDialogueCardVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartDialogueCardVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddDialogueList(FlatBufferBuilder builder, VectorOffset dialogueListOffset) { builder.AddOffset(3, dialogueListOffset.Value, 0); }
    /// <summary>
    /// Each string must already be created with this builder before the vector starts, because
    /// nesting is not allowed.
    /// </summary>
    public static VectorOffset CreateDialogueListVector(FlatBufferBuilder builder, StringOffset[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartDialogueListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddDialogueType(FlatBufferBuilder builder, VectorOffset dialogueTypeOffset) { builder.AddOffset(4, dialogueTypeOffset.Value, 0); }
    public static VectorOffset CreateDialogueTypeVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartDialogueTypeVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<DialogueDoc> EndDialogueDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<DialogueDoc>(o);
    }
  };

  public struct DialogueDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static DialogueDocRefData GetRootAsDialogueDocRefData(ByteBuffer _bb) { return GetRootAsDialogueDocRefData(_bb, new DialogueDocRefData()); }
    /// <summary>
    /// The int at Position is the root table's offset from Position, and
    /// FinishDialogueDocRefDataBuffer writes that offset.
    /// </summary>
    public static DialogueDocRefData GetRootAsDialogueDocRefData(ByteBuffer _bb, DialogueDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public DialogueDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Rows are tables reached through 4-byte offsets, so the slot for element j is followed with
    /// __indirect.
    /// </summary>
    public DialogueDoc? DialogueDocs(int j) { int o = __p.__offset(4); return o != 0 ? (DialogueDoc?)(new DialogueDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int DialogueDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<DialogueDocRefData> CreateDialogueDocRefData(FlatBufferBuilder builder,
        VectorOffset DialogueDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      DialogueDocRefData.AddDialogueDocs(builder, DialogueDocsOffset);
      return DialogueDocRefData.EndDialogueDocRefData(builder);
    }

    public static void StartDialogueDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddDialogueDocs(FlatBufferBuilder builder, VectorOffset DialogueDocsOffset) { builder.AddOffset(0, DialogueDocsOffset.Value, 0); }
    public static VectorOffset CreateDialogueDocsVector(FlatBufferBuilder builder, Offset<DialogueDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartDialogueDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<DialogueDocRefData> EndDialogueDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<DialogueDocRefData>(o);
    }
    public static void FinishDialogueDocRefDataBuffer(FlatBufferBuilder builder, Offset<DialogueDocRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over DialogueDoc.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class DialogueDocTable : IRefData
  {
    static string dataFile = "DialogueDoc.bytes";
    /// <summary>
    /// A default struct with a null buffer until LoadData runs. Lookups test that buffer first.
    /// </summary>
    static DialogueDocRefData _m_RefData;
    static DialogueDoc _m_FakeData;
    /// <summary>
    /// Maps Id to a row view that reads from the buffer parsed by LoadData.
    /// </summary>
    static Dictionary<int, DialogueDoc> _DataDic = new Dictionary<int, DialogueDoc>();
    static DialogueDocTable _m_instace;

    public static DialogueDoc DialogueDocsByKey(int _key)
    {
      // Both conditions are needed, because the buffer check covers calls made before LoadData. A
      // miss logs an error and returns FakeData, so callers always get a row.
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
          return _m_RefData.DialogueDocsLength;

        return 0;
      }
    }

    public static DialogueDoc DialogueDocs(int _index)
    {
      // An index at or past the row count, or any call before loading, is logged and answered with
      // the fallback row.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.DialogueDocsLength)
      {
        DialogueDoc? _struct = _m_RefData.DialogueDocs(_index);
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
    static DialogueDoc FakeData()
    {
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      // With no rows, the empty row is returned without caching, so once rows load the next
      // fallback caches row 0.
      if (_m_RefData.ByteBuffer == null || _m_RefData.DialogueDocsLength == 0)
        return CLRefDataModule.EmptyRow<DialogueDoc>();
      _m_FakeData = _m_RefData.DialogueDocs(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity invokes this before the first scene loads; it registers the table without reading any
    /// file.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new DialogueDocTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // A null result skips parsing, so _m_RefData keeps its null buffer and Count reads 0.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = DialogueDocRefData.GetRootAsDialogueDocRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // i stays below Count, so this read never falls back.
          DialogueDoc _doc = DialogueDocs(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            Debug.LogFormat("{0} Key重复!", _doc.Id);
            continue;
          }

          // Ids 3, 3, 4 store rows 0 and 2. Row 1 is logged and stays reachable only through
          // DialogueDocs(1).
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
