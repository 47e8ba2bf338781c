/*
 * Maps guild language rows, each an Id, an AudioFirstId and a GuildLanguage string, from a
 * FlatBuffers file to lookups by Id or by position. GuildLanguageIndex reads its fields in place
 * from a shared ByteBuffer, and GuildLanguageIndexRefData roots the vector of rows. Static builder
 * methods write the same layout. GuildLanguageIndexTable registers with CLRefDataModule before the
 * first scene and fills a dictionary keyed by Id when Init runs LoadData. Missing keys or indexes
 * log an error and return row 0 or an empty row.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct GuildLanguageIndex : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public GuildLanguageIndex __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Slot 1 is at vtable offset 6. An AudioFirstId of 0 equals the default, is not written, and
    /// reads back as 0.
    /// </summary>
    public int AudioFirstId { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Slot 2, at vtable offset 8, holds an offset to the string. __string decodes UTF-8 into a new
    /// string on every read, and a row without the string yields null, so callers must allow for
    /// null.
    /// </summary>
    public string GuildLanguage { get { int o = __p.__offset(8); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }

    public static Offset<GuildLanguageIndex> CreateGuildLanguageIndex(FlatBufferBuilder builder,
        int id = 0,
        int audioFirstId = 0,
        StringOffset guildLanguageOffset = default(StringOffset)) {
      // The string must be made with builder.CreateString before StartTable, because the builder
      // cannot write it while the table is open; the table keeps only its offset. That offset is
      // added first, then the two ints.
      builder.StartTable(3);
      GuildLanguageIndex.AddGuildLanguage(builder, guildLanguageOffset);
      GuildLanguageIndex.AddAudioFirstId(builder, audioFirstId);
      GuildLanguageIndex.AddId(builder, id);
      return GuildLanguageIndex.EndGuildLanguageIndex(builder);
    }

    public static void StartGuildLanguageIndex(FlatBufferBuilder builder) { builder.StartTable(3); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddAudioFirstId(FlatBufferBuilder builder, int audioFirstId) { builder.AddInt(1, audioFirstId, 0); }
    public static void AddGuildLanguage(FlatBufferBuilder builder, StringOffset guildLanguageOffset) { builder.AddOffset(2, guildLanguageOffset.Value, 0); }
    public static Offset<GuildLanguageIndex> EndGuildLanguageIndex(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<GuildLanguageIndex>(o);
    }
  };

  public struct GuildLanguageIndexRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static GuildLanguageIndexRefData GetRootAsGuildLanguageIndexRefData(ByteBuffer _bb) { return GetRootAsGuildLanguageIndexRefData(_bb, new GuildLanguageIndexRefData()); }
    /// <summary>
    /// The offset at the buffer position, plus that position, gives the root table.
    /// </summary>
    public static GuildLanguageIndexRefData GetRootAsGuildLanguageIndexRefData(ByteBuffer _bb, GuildLanguageIndexRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public GuildLanguageIndexRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Row j's offset is stored j × 4 bytes past the vector start, so j = 1 is 4 bytes in.
    /// __indirect adds that stored offset to its own position to reach the row.
    /// </summary>
    public GuildLanguageIndex? GuildLanguageIndexs(int j) { int o = __p.__offset(4); return o != 0 ? (GuildLanguageIndex?)(new GuildLanguageIndex()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int GuildLanguageIndexsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<GuildLanguageIndexRefData> CreateGuildLanguageIndexRefData(FlatBufferBuilder builder,
        VectorOffset GuildLanguageIndexsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      GuildLanguageIndexRefData.AddGuildLanguageIndexs(builder, GuildLanguageIndexsOffset);
      return GuildLanguageIndexRefData.EndGuildLanguageIndexRefData(builder);
    }

    public static void StartGuildLanguageIndexRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddGuildLanguageIndexs(FlatBufferBuilder builder, VectorOffset GuildLanguageIndexsOffset) { builder.AddOffset(0, GuildLanguageIndexsOffset.Value, 0); }
    /// <summary>
    /// Adds elements from last to first because the builder writes backward, so data[0] ends up
    /// first.
    /// </summary>
    public static VectorOffset CreateGuildLanguageIndexsVector(FlatBufferBuilder builder, Offset<GuildLanguageIndex>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartGuildLanguageIndexsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<GuildLanguageIndexRefData> EndGuildLanguageIndexRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<GuildLanguageIndexRefData>(o);
    }
    public static void FinishGuildLanguageIndexRefDataBuffer(FlatBufferBuilder builder, Offset<GuildLanguageIndexRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over GuildLanguageIndex.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class GuildLanguageIndexTable : IRefData
  {
    static string dataFile = "GuildLanguageIndex.bytes";
    static GuildLanguageIndexRefData _m_RefData;
    static GuildLanguageIndex _m_FakeData;
    static Dictionary<int, GuildLanguageIndex> _DataDic = new Dictionary<int, GuildLanguageIndex>();
    static GuildLanguageIndexTable _m_instace;

    /// <summary>
    /// Looks only in _DataDic, so it needs Init to have run first. For a repeated Id it returns the
    /// first row in file order.
    /// </summary>
    public static GuildLanguageIndex GuildLanguageIndexsByKey(int _key)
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
          return _m_RefData.GuildLanguageIndexsLength;

        return 0;
      }
    }

    public static GuildLanguageIndex GuildLanguageIndexs(int _index)
    {
      // An index equal to the length fails this test and gets the fallback; in a 3-row file that
      // is index 3.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.GuildLanguageIndexsLength)
      {
        GuildLanguageIndex? _struct = _m_RefData.GuildLanguageIndexs(_index);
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
    static GuildLanguageIndex FakeData()
    {
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.GuildLanguageIndexsLength == 0)
        return CLRefDataModule.EmptyRow<GuildLanguageIndex>();
      // The length check above ensures the vector exists and has a row 0, so this nullable always
      // has a value.
      _m_FakeData = _m_RefData.GuildLanguageIndexs(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity runs this before the first scene loads, so the module already holds the table when it
    /// initialises its tables.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new GuildLanguageIndexTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        // Must run before Count is read, since Count is 0 while the buffer is null and the loop
        // would then do nothing.
        _m_RefData = GuildLanguageIndexRefData.GetRootAsGuildLanguageIndexRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // i is below _count, so this always returns a stored row and never logs an error.
          GuildLanguageIndex _doc = GuildLanguageIndexs(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            Debug.LogFormat("{0} Key重复!", _doc.Id);
            continue;
          }

          // Rows without a stored Id all land on key 0, and only the first of them is kept.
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
