/*
 * Reads and writes the artifact access table from ArtifactAccessDoc.bytes and serves its rows by
 * Id or by position. An ArtifactAccessDoc row holds an Id, an Access int and a vector of ints read
 * through AcessIdList; ArtifactAccessDocRefData is the root table holding the vector of row
 * offsets. ArtifactAccessDocTable keeps the parsed root, a cached row 0 and an Id-keyed dictionary
 * in static fields. Register hands an instance to CLRefDataModule before the first scene loads,
 * and that module's Init parses the file and fills the dictionary. Until then every lookup logs an
 * error and returns an empty row.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct ArtifactAccessDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public ArtifactAccessDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Slot 0 at vtable offset 4. The builder does not write an Id of 0 and it reads back as 0, so
    /// such rows go under key 0 in the dictionary.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Slot 1 at vtable offset 6; an absent value reads as 0.
    /// </summary>
    public int Access { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Ints are inline, 4 bytes each, so element j is at vector start + j * 4. j is unchecked, and
    /// with no vector every j returns 0.
    /// </summary>
    public int AcessIdList(int j) { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int AcessIdListLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }

    /// <summary>
    /// Create the id vector with CreateAcessIdListVector before this call, because the builder
    /// cannot make a vector inside an open table.
    /// </summary>
    public static Offset<ArtifactAccessDoc> CreateArtifactAccessDoc(FlatBufferBuilder builder,
        int id = 0,
        int access = 0,
        VectorOffset acessIdListOffset = default(VectorOffset)) {
      // Fields go in reverse slot order; all are 4 bytes, so the order adds no padding, and the
      // vtable records each slot's position.
      builder.StartTable(3);
      ArtifactAccessDoc.AddAcessIdList(builder, acessIdListOffset);
      ArtifactAccessDoc.AddAccess(builder, access);
      ArtifactAccessDoc.AddId(builder, id);
      return ArtifactAccessDoc.EndArtifactAccessDoc(builder);
    }

    public static void StartArtifactAccessDoc(FlatBufferBuilder builder) { builder.StartTable(3); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddAccess(FlatBufferBuilder builder, int access) { builder.AddInt(1, access, 0); }
    public static void AddAcessIdList(FlatBufferBuilder builder, VectorOffset acessIdListOffset) { builder.AddOffset(2, acessIdListOffset.Value, 0); }
    /// <summary>
    /// Values are added last to first because the builder writes back to front. For example, data
    /// {5, 7} reads back as AcessIdList(0) = 5 and AcessIdList(1) = 7.
    /// </summary>
    public static VectorOffset CreateAcessIdListVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartAcessIdListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<ArtifactAccessDoc> EndArtifactAccessDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<ArtifactAccessDoc>(o);
    }
  };

  public struct ArtifactAccessDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static ArtifactAccessDocRefData GetRootAsArtifactAccessDocRefData(ByteBuffer _bb) { return GetRootAsArtifactAccessDocRefData(_bb, new ArtifactAccessDocRefData()); }
    /// <summary>
    /// The root is at Position plus the 4-byte offset stored there.
    /// </summary>
    public static ArtifactAccessDocRefData GetRootAsArtifactAccessDocRefData(ByteBuffer _bb, ArtifactAccessDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public ArtifactAccessDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Each slot holds an offset to a row table, so __indirect follows the one at vector start + j
    /// * 4; j is unchecked.
    /// </summary>
    public ArtifactAccessDoc? ArtifactAccessDocs(int j) { int o = __p.__offset(4); return o != 0 ? (ArtifactAccessDoc?)(new ArtifactAccessDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int ArtifactAccessDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<ArtifactAccessDocRefData> CreateArtifactAccessDocRefData(FlatBufferBuilder builder,
        VectorOffset ArtifactAccessDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      ArtifactAccessDocRefData.AddArtifactAccessDocs(builder, ArtifactAccessDocsOffset);
      return ArtifactAccessDocRefData.EndArtifactAccessDocRefData(builder);
    }

    public static void StartArtifactAccessDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddArtifactAccessDocs(FlatBufferBuilder builder, VectorOffset ArtifactAccessDocsOffset) { builder.AddOffset(0, ArtifactAccessDocsOffset.Value, 0); }
    /// <summary>
    /// Offsets are added last to first so that data[0] becomes row 0.
    /// </summary>
    public static VectorOffset CreateArtifactAccessDocsVector(FlatBufferBuilder builder, Offset<ArtifactAccessDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartArtifactAccessDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<ArtifactAccessDocRefData> EndArtifactAccessDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<ArtifactAccessDocRefData>(o);
    }
    /// <summary>
    /// Writes the root offset that GetRootAsArtifactAccessDocRefData reads; call it once, after the
    /// root table is ended.
    /// </summary>
    public static void FinishArtifactAccessDocRefDataBuffer(FlatBufferBuilder builder, Offset<ArtifactAccessDocRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over ArtifactAccessDoc.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class ArtifactAccessDocTable : IRefData
  {
    static string dataFile = "ArtifactAccessDoc.bytes";
    /// <summary>
    /// Stays default until a file is parsed; its null ByteBuffer tells every lookup that nothing is
    /// loaded.
    /// </summary>
    static ArtifactAccessDocRefData _m_RefData;
    /// <summary>
    /// Row 0, cached the first time FakeData finds rows.
    /// </summary>
    static ArtifactAccessDoc _m_FakeData;
    /// <summary>
    /// Id to row, never cleared, so on a repeated Init an Id already present keeps its earlier row.
    /// </summary>
    static Dictionary<int, ArtifactAccessDoc> _DataDic = new Dictionary<int, ArtifactAccessDoc>();
    static ArtifactAccessDocTable _m_instace;

    /// <summary>
    /// Unknown Ids and calls before loading log an error and return row 0 or an empty row, so
    /// compare the returned Id with the key when a miss matters.
    /// </summary>
    public static ArtifactAccessDoc ArtifactAccessDocsByKey(int _key)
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
          return _m_RefData.ArtifactAccessDocsLength;

        return 0;
      }
    }

    /// <summary>
    /// Reads from the buffer rather than the dictionary, so every row, including rows that share an
    /// Id, is reachable at indexes 0 to Count - 1.
    /// </summary>
    public static ArtifactAccessDoc ArtifactAccessDocs(int _index)
    {
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.ArtifactAccessDocsLength)
      {
        ArtifactAccessDoc? _struct = _m_RefData.ArtifactAccessDocs(_index);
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
    static ArtifactAccessDoc FakeData()
    {
      // A cached row 0 is returned at once.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      // The empty row is not cached, so row 0 can still be cached after a later load.
      if (_m_RefData.ByteBuffer == null || _m_RefData.ArtifactAccessDocsLength == 0)
        return CLRefDataModule.EmptyRow<ArtifactAccessDoc>();
      // Length is above 0 here, so .Value always holds a row.
      _m_FakeData = _m_RefData.ArtifactAccessDocs(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Runs before the first scene loads; it only registers the table and leaves loading to Init.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new ArtifactAccessDocTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // On a null result, _m_RefData stays default, Count is 0 and the dictionary stays as it was.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = ArtifactAccessDocRefData.GetRootAsArtifactAccessDocRefData(new ByteBuffer(_data));
        // Read only after the root is set, since Count is 0 before that.
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          ArtifactAccessDoc _doc = ArtifactAccessDocs(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            // Logged at normal level rather than as an error; the loop goes on with the next row.
            Debug.LogFormat("{0} Key重复!", _doc.Id);
            continue;
          }

          _DataDic.Add(_doc.Id, _doc);
        }
      }
    }

    /// <summary>
    /// Called by CLRefDataModule; each call parses the file again.
    /// </summary>
    public void Init()
    {
      LoadData();
    }
  }

}
