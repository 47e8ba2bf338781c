/*
 * Loads server-name rows, each an integer Id paired with a name string, from a FlatBuffers blob
 * and looks them up by Id or by position. ServerNameDoc reads one row in place,
 * ServerNameDocRefData is the root that holds the row vector, and the static builder helpers write
 * the same layout. ServerNameDocTable adds itself to CLRefDataModule before the first scene loads.
 * Init then runs LoadData, which sets the root and fills a dictionary from Id to row. A lookup
 * made before that, or for an absent key, logs an error and returns FakeData.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct ServerNameDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public ServerNameDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Slot 4 holds field 0 (Id) and slot 6 holds field 1 (ServerName). A zero from __offset means
    /// the field was never written, so Id reads as 0.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// A row built without a name returns null here rather than an empty string.
    /// </summary>
    public string ServerName { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }

    public static Offset<ServerNameDoc> CreateServerNameDoc(FlatBufferBuilder builder,
        int id = 0,
        StringOffset serverNameOffset = default(StringOffset)) {
      // The 4-byte string offset is added before the int, largest fields first. serverNameOffset
      // must be created before StartTable, because a string cannot be built while a table is open.
      builder.StartTable(2);
      ServerNameDoc.AddServerName(builder, serverNameOffset);
      ServerNameDoc.AddId(builder, id);
      return ServerNameDoc.EndServerNameDoc(builder);
    }

    public static void StartServerNameDoc(FlatBufferBuilder builder) { builder.StartTable(2); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddServerName(FlatBufferBuilder builder, StringOffset serverNameOffset) { builder.AddOffset(1, serverNameOffset.Value, 0); }
    public static Offset<ServerNameDoc> EndServerNameDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<ServerNameDoc>(o);
    }
  };

  public struct ServerNameDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static ServerNameDocRefData GetRootAsServerNameDocRefData(ByteBuffer _bb) { return GetRootAsServerNameDocRefData(_bb, new ServerNameDocRefData()); }
    /// <summary>
    /// Reads the root offset stored at the buffer's current Position and adds Position to it, so
    /// the buffer must be positioned at the start of the finished data.
    /// </summary>
    public static ServerNameDocRefData GetRootAsServerNameDocRefData(ByteBuffer _bb, ServerNameDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public ServerNameDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Slot j is 4 bytes at the vector start + j * 4 and holds a relative offset to the row, which
    /// __indirect resolves. j must lie in 0 to ServerNameDocsLength - 1.
    /// </summary>
    public ServerNameDoc? ServerNameDocs(int j) { int o = __p.__offset(4); return o != 0 ? (ServerNameDoc?)(new ServerNameDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int ServerNameDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<ServerNameDocRefData> CreateServerNameDocRefData(FlatBufferBuilder builder,
        VectorOffset ServerNameDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      ServerNameDocRefData.AddServerNameDocs(builder, ServerNameDocsOffset);
      return ServerNameDocRefData.EndServerNameDocRefData(builder);
    }

    public static void StartServerNameDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddServerNameDocs(FlatBufferBuilder builder, VectorOffset ServerNameDocsOffset) { builder.AddOffset(0, ServerNameDocsOffset.Value, 0); }
    /// <summary>
    /// Offsets are pushed last to first because the builder fills from the end of its buffer, so
    /// data[0] comes first when the vector is read.
    /// </summary>
    public static VectorOffset CreateServerNameDocsVector(FlatBufferBuilder builder, Offset<ServerNameDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartServerNameDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<ServerNameDocRefData> EndServerNameDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<ServerNameDocRefData>(o);
    }
    /// <summary>
    /// Stores the root offset that GetRootAsServerNameDocRefData reads back from Position.
    /// </summary>
    public static void FinishServerNameDocRefDataBuffer(FlatBufferBuilder builder, Offset<ServerNameDocRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over ServerNameDoc.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class ServerNameDocTable : IRefData
  {
    static string dataFile = "ServerNameDoc.bytes";
    /// <summary>
    /// Its ByteBuffer stays null until LoadData succeeds, and every public lookup checks that
    /// first.
    /// </summary>
    static ServerNameDocRefData _m_RefData;
    static ServerNameDoc _m_FakeData;
    /// <summary>
    /// Keyed by Id; holds row views that read from the buffer kept in _m_RefData.
    /// </summary>
    static Dictionary<int, ServerNameDoc> _DataDic = new Dictionary<int, ServerNameDoc>();
    static ServerNameDocTable _m_instace;

    /// <summary>
    /// A missing key logs an error and returns row 0 or an empty row. For example, if key 7 is
    /// absent, the ServerName returned is row 0's.
    /// </summary>
    public static ServerNameDoc ServerNameDocsByKey(int _key)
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
          return _m_RefData.ServerNameDocsLength;

        return 0;
      }
    }

    public static ServerNameDoc ServerNameDocs(int _index)
    {
      // Falls over to FakeData when nothing is loaded or when _index is at or past the row count.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.ServerNameDocsLength)
      {
        ServerNameDoc? _struct = _m_RefData.ServerNameDocs(_index);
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
    static ServerNameDoc FakeData()
    {
      // The cache only ever holds row 0. Until a load with at least one row succeeds, each call
      // asks CLRefDataModule for a fresh empty row.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.ServerNameDocsLength == 0)
        return CLRefDataModule.EmptyRow<ServerNameDoc>();
      _m_FakeData = _m_RefData.ServerNameDocs(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// BeforeSceneLoad makes Unity call this once at startup, so the instance is handed to
    /// CLRefDataModule without any scene object.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new ServerNameDocTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // A null result leaves the table unloaded, so Count stays 0 and lookups return FakeData.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        // Setting the root first gives Count a non-null buffer; the loop then reads every row by
        // index and keys it by Id.
        _m_RefData = ServerNameDocRefData.GetRootAsServerNameDocRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          ServerNameDoc _doc = ServerNameDocs(i);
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
