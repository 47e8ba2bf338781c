/*
 * Describes guild permission rows, each an Id with eight yes/no flags, stored in FlatBuffers and
 * looked up by Id or by position. GuildJurisdictionDoc reads each flag as one byte straight from a
 * shared ByteBuffer, and GuildJurisdictionDocRefData is the root vector of rows. Static builder
 * methods lay out the same bytes for writing. GuildJurisdictionDocTable registers itself with
 * CLRefDataModule before the first scene, and its Init runs LoadData to root the buffer and key
 * every row by Id. Any failed lookup logs an error and falls back to row 0 or an empty row.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  /// <summary>
  /// Each property walks the row's vtable on every access. The struct caches nothing but the table
  /// position and the buffer.
  /// </summary>
  public struct GuildJurisdictionDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public GuildJurisdictionDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// The flags take slots 1 to 8, at vtable offsets 6 to 20 (4 + 2 × slot); ReleaseRecruit, for
    /// example, is slot 8 at offset 20. Any non-zero byte reads as true, and an absent field reads
    /// as false.
    /// </summary>
    public bool AuditApplication { get { int o = __p.__offset(6); return o != 0 ? 0!=__p.bb.Get(o + __p.bb_pos) : (bool)false; } }
    public bool ChangeCode { get { int o = __p.__offset(8); return o != 0 ? 0!=__p.bb.Get(o + __p.bb_pos) : (bool)false; } }
    public bool ChangeFlag { get { int o = __p.__offset(10); return o != 0 ? 0!=__p.bb.Get(o + __p.bb_pos) : (bool)false; } }
    public bool ChangeInternalRep { get { int o = __p.__offset(12); return o != 0 ? 0!=__p.bb.Get(o + __p.bb_pos) : (bool)false; } }
    public bool ChangeLanguage { get { int o = __p.__offset(14); return o != 0 ? 0!=__p.bb.Get(o + __p.bb_pos) : (bool)false; } }
    public bool ChangeName { get { int o = __p.__offset(16); return o != 0 ? 0!=__p.bb.Get(o + __p.bb_pos) : (bool)false; } }
    public bool ChangePublicRep { get { int o = __p.__offset(18); return o != 0 ? 0!=__p.bb.Get(o + __p.bb_pos) : (bool)false; } }
    public bool ReleaseRecruit { get { int o = __p.__offset(20); return o != 0 ? 0!=__p.bb.Get(o + __p.bb_pos) : (bool)false; } }

    public static Offset<GuildJurisdictionDoc> CreateGuildJurisdictionDoc(FlatBufferBuilder builder,
        int id = 0,
        bool auditApplication = false,
        bool changeCode = false,
        bool changeFlag = false,
        bool changeInternalRep = false,
        bool changeLanguage = false,
        bool changeName = false,
        bool changePublicRep = false,
        bool releaseRecruit = false) {
      // The 4-byte Id is added before the one-byte flags, larger fields first, which keeps
      // alignment padding down. The flags follow in reverse slot order, which does not change
      // where each value is read from.
      builder.StartTable(9);
      GuildJurisdictionDoc.AddId(builder, id);
      GuildJurisdictionDoc.AddReleaseRecruit(builder, releaseRecruit);
      GuildJurisdictionDoc.AddChangePublicRep(builder, changePublicRep);
      GuildJurisdictionDoc.AddChangeName(builder, changeName);
      GuildJurisdictionDoc.AddChangeLanguage(builder, changeLanguage);
      GuildJurisdictionDoc.AddChangeInternalRep(builder, changeInternalRep);
      GuildJurisdictionDoc.AddChangeFlag(builder, changeFlag);
      GuildJurisdictionDoc.AddChangeCode(builder, changeCode);
      GuildJurisdictionDoc.AddAuditApplication(builder, auditApplication);
      return GuildJurisdictionDoc.EndGuildJurisdictionDoc(builder);
    }

    public static void StartGuildJurisdictionDoc(FlatBufferBuilder builder) { builder.StartTable(9); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    /// <summary>
    /// Passing false equals the default, so the flag is left out of the row and the reader's
    /// missing-field case returns false again. A row with every flag false stores only its Id, or
    /// nothing at all if the Id is 0.
    /// </summary>
    public static void AddAuditApplication(FlatBufferBuilder builder, bool auditApplication) { builder.AddBool(1, auditApplication, false); }
    public static void AddChangeCode(FlatBufferBuilder builder, bool changeCode) { builder.AddBool(2, changeCode, false); }
    public static void AddChangeFlag(FlatBufferBuilder builder, bool changeFlag) { builder.AddBool(3, changeFlag, false); }
    public static void AddChangeInternalRep(FlatBufferBuilder builder, bool changeInternalRep) { builder.AddBool(4, changeInternalRep, false); }
    public static void AddChangeLanguage(FlatBufferBuilder builder, bool changeLanguage) { builder.AddBool(5, changeLanguage, false); }
    public static void AddChangeName(FlatBufferBuilder builder, bool changeName) { builder.AddBool(6, changeName, false); }
    public static void AddChangePublicRep(FlatBufferBuilder builder, bool changePublicRep) { builder.AddBool(7, changePublicRep, false); }
    public static void AddReleaseRecruit(FlatBufferBuilder builder, bool releaseRecruit) { builder.AddBool(8, releaseRecruit, false); }
    public static Offset<GuildJurisdictionDoc> EndGuildJurisdictionDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<GuildJurisdictionDoc>(o);
    }
  };

  public struct GuildJurisdictionDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    /// <summary>
    /// Reads the 32-bit root offset at the buffer's position and adds that position to reach the
    /// table.
    /// </summary>
    public static GuildJurisdictionDocRefData GetRootAsGuildJurisdictionDocRefData(ByteBuffer _bb) { return GetRootAsGuildJurisdictionDocRefData(_bb, new GuildJurisdictionDocRefData()); }
    public static GuildJurisdictionDocRefData GetRootAsGuildJurisdictionDocRefData(ByteBuffer _bb, GuildJurisdictionDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public GuildJurisdictionDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Vector element j is an offset stored j × 4 bytes past the vector start, so j = 4 is 16 bytes
    /// in. __indirect resolves that offset relative to where it is stored.
    /// </summary>
    public GuildJurisdictionDoc? GuildJurisdictionDocs(int j) { int o = __p.__offset(4); return o != 0 ? (GuildJurisdictionDoc?)(new GuildJurisdictionDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    /// <summary>
    /// Returns 0 both for a file without the vector and for an empty vector.
    /// </summary>
    public int GuildJurisdictionDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<GuildJurisdictionDocRefData> CreateGuildJurisdictionDocRefData(FlatBufferBuilder builder,
        VectorOffset GuildJurisdictionDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      GuildJurisdictionDocRefData.AddGuildJurisdictionDocs(builder, GuildJurisdictionDocsOffset);
      return GuildJurisdictionDocRefData.EndGuildJurisdictionDocRefData(builder);
    }

    public static void StartGuildJurisdictionDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddGuildJurisdictionDocs(FlatBufferBuilder builder, VectorOffset GuildJurisdictionDocsOffset) { builder.AddOffset(0, GuildJurisdictionDocsOffset.Value, 0); }
    /// <summary>
    /// Pushing from the end keeps data[0] first, since the builder grows toward lower addresses.
    /// Each row offset must come from an ended GuildJurisdictionDoc.
    /// </summary>
    public static VectorOffset CreateGuildJurisdictionDocsVector(FlatBufferBuilder builder, Offset<GuildJurisdictionDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartGuildJurisdictionDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<GuildJurisdictionDocRefData> EndGuildJurisdictionDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<GuildJurisdictionDocRefData>(o);
    }
    /// <summary>
    /// Finish puts the root offset at the start of the data, so
    /// GetRootAsGuildJurisdictionDocRefData can find it there.
    /// </summary>
    public static void FinishGuildJurisdictionDocRefDataBuffer(FlatBufferBuilder builder, Offset<GuildJurisdictionDocRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over GuildJurisdictionDoc.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class GuildJurisdictionDocTable : IRefData
  {
    static string dataFile = "GuildJurisdictionDoc.bytes";
    static GuildJurisdictionDocRefData _m_RefData;
    static GuildJurisdictionDoc _m_FakeData;
    /// <summary>
    /// Holds copies of row views, each still pointing into _m_RefData's buffer; the dictionary
    /// itself holds no row bytes.
    /// </summary>
    static Dictionary<int, GuildJurisdictionDoc> _DataDic = new Dictionary<int, GuildJurisdictionDoc>();
    static GuildJurisdictionDocTable _m_instace;

    /// <summary>
    /// Once rows are loaded, a permission check for an unknown Id gets row 0's flags, not all-false
    /// flags.
    /// </summary>
    public static GuildJurisdictionDoc GuildJurisdictionDocsByKey(int _key)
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
          return _m_RefData.GuildJurisdictionDocsLength;

        return 0;
      }
    }

    public static GuildJurisdictionDoc GuildJurisdictionDocs(int _index)
    {
      // There are two guards: with no buffer the length is never read, and an index at or beyond
      // the length skips the read.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.GuildJurisdictionDocsLength)
      {
        GuildJurisdictionDoc? _struct = _m_RefData.GuildJurisdictionDocs(_index);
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
    static GuildJurisdictionDoc FakeData()
    {
      // _m_FakeData's ByteBuffer stays null until row 0 is cached below, so this check doubles as
      // the cache flag.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      // With no rows there is no row 0 to borrow, so an empty row stands in and all its flags read
      // false.
      if (_m_RefData.ByteBuffer == null || _m_RefData.GuildJurisdictionDocsLength == 0)
        return CLRefDataModule.EmptyRow<GuildJurisdictionDoc>();
      _m_FakeData = _m_RefData.GuildJurisdictionDocs(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity calls this before the first scene loads, so the table is registered before any scene
    /// code runs.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new GuildJurisdictionDocTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        // Rooting must come before Count, which returns 0 while _m_RefData has no buffer.
        _m_RefData = GuildJurisdictionDocRefData.GetRootAsGuildJurisdictionDocRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // Since i is below Count, this call never logs an error or returns the fallback.
          GuildJurisdictionDoc _doc = GuildJurisdictionDocs(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            Debug.LogFormat("{0} Key重复!", _doc.Id);
            continue;
          }

          // An Id missing from a row reads as 0, so all such rows compete for key 0 and only the
          // first one is kept.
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
