/*
 * Reads the master icon rows from a FlatBuffers file and looks them up by Id or by position.
 * MasterIconDoc is a view over one row in the shared ByteBuffer, and MasterIconDocRefData is a
 * view over the root table that holds the row vector. Both also carry static builder helpers for
 * writing such a buffer. MasterIconDocTable registers itself with CLRefDataModule before the first
 * scene loads, and its Init parses the file and then fills a dictionary from Id to row. Until Init
 * has run with data, every lookup logs an error and returns a fallback row.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct MasterIconDoc : IFlatbufferObject
  {
    /// <summary>
    /// Holds the position of this row's table in the buffer. Every getter reads through it, so the
    /// struct is cheap to copy and keeps no field values of its own.
    /// </summary>
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public MasterIconDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Each getter asks the vtable for its slot, which is 4 + 2 × field index: Id is slot 4, HeroId
    /// slot 6 and UnlockId slot 10. A result of 0 means the field was not written, and the getter
    /// then returns 0, the same value the Add methods treat as the default.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int HeroId { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// A struct field is stored inline in the table, so its address is the slot offset plus bb_pos
    /// with no indirection. An absent field gives null rather than a zeroed struct.
    /// </summary>
    public StructCommonResource? MasterIcon { get { int o = __p.__offset(8); return o != 0 ? (StructCommonResource?)(new StructCommonResource()).__assign(o + __p.bb_pos, __p.bb) : null; } }
    public int UnlockId { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    /// <summary>
    /// The table has four fields. Start must come first, then the Add calls in any order, then End,
    /// with nothing else built in between.
    /// </summary>
    public static void StartMasterIconDoc(FlatBufferBuilder builder) { builder.StartTable(4); }
    /// <summary>
    /// AddInt with a default of 0 leaves out a value of 0 unless the builder forces defaults. The
    /// getter reads such a missing value back as 0 anyway.
    /// </summary>
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddHeroId(FlatBufferBuilder builder, int heroId) { builder.AddInt(1, heroId, 0); }
    /// <summary>
    /// The StructCommonResource must be written with the builder directly before this call, while
    /// the table is still open, because a struct is stored inside its table.
    /// </summary>
    public static void AddMasterIcon(FlatBufferBuilder builder, Offset<StructCommonResource> masterIconOffset) { builder.AddStruct(2, masterIconOffset.Value, 0); }
    public static void AddUnlockId(FlatBufferBuilder builder, int unlockId) { builder.AddInt(3, unlockId, 0); }
    public static Offset<MasterIconDoc> EndMasterIconDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<MasterIconDoc>(o);
    }
  };

  public struct MasterIconDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static MasterIconDocRefData GetRootAsMasterIconDocRefData(ByteBuffer _bb) { return GetRootAsMasterIconDocRefData(_bb, new MasterIconDocRefData()); }
    /// <summary>
    /// The first int at the buffer's Position is the offset of the root table, counted from that
    /// Position.
    /// </summary>
    public static MasterIconDocRefData GetRootAsMasterIconDocRefData(ByteBuffer _bb, MasterIconDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public MasterIconDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Rows are stored as a vector of 4-byte offsets. Element j sits at the vector start + j × 4,
    /// and __indirect follows it to the row's table. j is not checked here, so callers keep it
    /// below MasterIconDocsLength.
    /// </summary>
    public MasterIconDoc? MasterIconDocs(int j) { int o = __p.__offset(4); return o != 0 ? (MasterIconDoc?)(new MasterIconDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int MasterIconDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<MasterIconDocRefData> CreateMasterIconDocRefData(FlatBufferBuilder builder,
        VectorOffset MasterIconDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      MasterIconDocRefData.AddMasterIconDocs(builder, MasterIconDocsOffset);
      return MasterIconDocRefData.EndMasterIconDocRefData(builder);
    }

    public static void StartMasterIconDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddMasterIconDocs(FlatBufferBuilder builder, VectorOffset MasterIconDocsOffset) { builder.AddOffset(0, MasterIconDocsOffset.Value, 0); }
    /// <summary>
    /// The builder writes back to front, so offsets are added from the last element down, which
    /// leaves data[0] first in the finished vector.
    /// </summary>
    public static VectorOffset CreateMasterIconDocsVector(FlatBufferBuilder builder, Offset<MasterIconDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartMasterIconDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<MasterIconDocRefData> EndMasterIconDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<MasterIconDocRefData>(o);
    }
    public static void FinishMasterIconDocRefDataBuffer(FlatBufferBuilder builder, Offset<MasterIconDocRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over MasterIconDoc.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class MasterIconDocTable : IRefData
  {
    static string dataFile = "MasterIconDoc.bytes";
    static MasterIconDocRefData _m_RefData;
    static MasterIconDoc _m_FakeData;
    static Dictionary<int, MasterIconDoc> _DataDic = new Dictionary<int, MasterIconDoc>();
    static MasterIconDocTable _m_instace;

    /// <summary>
    /// Returns the row whose Id equals _key. A missing key, or a table not yet loaded, logs an
    /// error and returns FakeData.
    /// </summary>
    public static MasterIconDoc MasterIconDocsByKey(int _key)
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
          return _m_RefData.MasterIconDocsLength;

        return 0;
      }
    }

    /// <summary>
    /// An index at or beyond the row count, or a table with no loaded data, logs an error and
    /// yields FakeData instead of throwing.
    /// </summary>
    public static MasterIconDoc MasterIconDocs(int _index)
    {
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.MasterIconDocsLength)
      {
        MasterIconDoc? _struct = _m_RefData.MasterIconDocs(_index);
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
    static MasterIconDoc FakeData()
    {
      // Row 0 is cached on first use after loading. The empty-row result is not cached, so a call
      // made before LoadData does not stop later calls from returning row 0.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.MasterIconDocsLength == 0)
        return CLRefDataModule.EmptyRow<MasterIconDoc>();
      _m_FakeData = _m_RefData.MasterIconDocs(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity runs this before the first scene loads, so the table is known to CLRefDataModule
    /// without any caller.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new MasterIconDocTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // A null result leaves _m_RefData unset, so Count stays 0 and every lookup falls back.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = MasterIconDocRefData.GetRootAsMasterIconDocRefData(new ByteBuffer(_data));
        // Rows are read through Count and MasterIconDocs, the same checked path outside callers
        // use.
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          MasterIconDoc _doc = MasterIconDocs(i);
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
