/*
 * Loads the military rank rows from a FlatBuffers file and serves them by Id or by position.
 * MilitaryRankDocRefData is a view over the root table, whose only field is a vector of offsets to
 * MilitaryRankDoc rows, and it carries builder helpers for writing that root. MilitaryRankDocTable
 * registers before the first scene loads, and its Init then reads the file once and indexes every
 * row by Id in a dictionary. Lookups made before that, or with an unknown key or index, log an
 * error and receive a fallback row.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct MilitaryRankDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static MilitaryRankDocRefData GetRootAsMilitaryRankDocRefData(ByteBuffer _bb) { return GetRootAsMilitaryRankDocRefData(_bb, new MilitaryRankDocRefData()); }
    /// <summary>
    /// The first int at Position is the root table's offset from that Position.
    /// </summary>
    public static MilitaryRankDocRefData GetRootAsMilitaryRankDocRefData(ByteBuffer _bb, MilitaryRankDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public MilitaryRankDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Element j is the 4-byte offset at the vector start + j × 4, which __indirect follows to the
    /// row. j is not checked against MilitaryRankDocsLength.
    /// </summary>
    public MilitaryRankDoc? MilitaryRankDocs(int j) { int o = __p.__offset(4); return o != 0 ? (MilitaryRankDoc?)(new MilitaryRankDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int MilitaryRankDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    /// <summary>
    /// The rows' vector must be finished before this call opens the root table.
    /// </summary>
    public static Offset<MilitaryRankDocRefData> CreateMilitaryRankDocRefData(FlatBufferBuilder builder,
        VectorOffset MilitaryRankDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      MilitaryRankDocRefData.AddMilitaryRankDocs(builder, MilitaryRankDocsOffset);
      return MilitaryRankDocRefData.EndMilitaryRankDocRefData(builder);
    }

    public static void StartMilitaryRankDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddMilitaryRankDocs(FlatBufferBuilder builder, VectorOffset MilitaryRankDocsOffset) { builder.AddOffset(0, MilitaryRankDocsOffset.Value, 0); }
    /// <summary>
    /// Offsets are added from the last element to the first because the builder writes backwards,
    /// which keeps data[0] as element 0.
    /// </summary>
    public static VectorOffset CreateMilitaryRankDocsVector(FlatBufferBuilder builder, Offset<MilitaryRankDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartMilitaryRankDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<MilitaryRankDocRefData> EndMilitaryRankDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<MilitaryRankDocRefData>(o);
    }
    /// <summary>
    /// Finish places the root offset at the buffer front, where GetRootAsMilitaryRankDocRefData
    /// looks for it.
    /// </summary>
    public static void FinishMilitaryRankDocRefDataBuffer(FlatBufferBuilder builder, Offset<MilitaryRankDocRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over MilitaryRankDoc.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class MilitaryRankDocTable : IRefData
  {
    static string dataFile = "MilitaryRankDoc.bytes";
    static MilitaryRankDocRefData _m_RefData;
    static MilitaryRankDoc _m_FakeData;
    /// <summary>
    /// Only LoadData fills this dictionary. Its values are row views into the single loaded buffer,
    /// not copies of the field values.
    /// </summary>
    static Dictionary<int, MilitaryRankDoc> _DataDic = new Dictionary<int, MilitaryRankDoc>();
    static MilitaryRankDocTable _m_instace;

    /// <summary>
    /// A key absent from the file logs an error and returns FakeData, so callers get a row either
    /// way and must check its Id if the difference matters.
    /// </summary>
    public static MilitaryRankDoc MilitaryRankDocsByKey(int _key)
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
          return _m_RefData.MilitaryRankDocsLength;

        return 0;
      }
    }

    /// <summary>
    /// An index at or past the row count, or a table with no loaded buffer, logs an error and
    /// returns FakeData.
    /// </summary>
    public static MilitaryRankDoc MilitaryRankDocs(int _index)
    {
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.MilitaryRankDocsLength)
      {
        MilitaryRankDoc? _struct = _m_RefData.MilitaryRankDocs(_index);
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
    static MilitaryRankDoc FakeData()
    {
      // Row 0 is cached on first use once rows exist. The empty row returned before loading is not
      // cached.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.MilitaryRankDocsLength == 0)
        return CLRefDataModule.EmptyRow<MilitaryRankDoc>();
      _m_FakeData = _m_RefData.MilitaryRankDocs(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity calls this before the first scene loads, which hands the instance to CLRefDataModule.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new MilitaryRankDocTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        // After this assignment, Count reports the file's row count, which the loop below relies
        // on.
        _m_RefData = MilitaryRankDocRefData.GetRootAsMilitaryRankDocRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // A row that lacks an Id field reads as 0 and is indexed under key 0 like any other row.
          MilitaryRankDoc _doc = MilitaryRankDocs(i);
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

    /// <summary>
    /// Runs when CLRefDataModule initialises the instance registered in Register.
    /// </summary>
    public void Init()
    {
      LoadData();
    }
  }

}
