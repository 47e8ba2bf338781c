/*
 * Reads a table of astrology type rows, each with an icon vector, a name string and two integer
 * limits, from a FlatBuffers file and serves them by Id or by position. AstrologyTypeDoc reads a
 * row's fields in place from the shared ByteBuffer, AstrologyTypeDocRefData is the root holding
 * the row vector, and each has builder helpers for the same layout. AstrologyTypeDocTable keeps
 * static state that stays empty until CLRefDataModule calls Init. After that, LoadData sets the
 * root and fills an Id dictionary, where the first row wins for a repeated Id.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct AstrologyTypeDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public AstrologyTypeDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Field 0 at slot 4, and the dictionary key used by AstrologyTypeDocsByKey.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Icon entries are 8-byte structs read in place at vector body + j * 8. j is not checked, so
    /// keep it below AstrologyIconLength.
    /// </summary>
    public StructCommonResource? AstrologyIcon(int j) { int o = __p.__offset(6); return o != 0 ? (StructCommonResource?)(new StructCommonResource()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int AstrologyIconLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// Returns null, not an empty string, when the row has no name. The string is decoded from the
    /// buffer on every call, so cache it if read often.
    /// </summary>
    public string AstrologyName { get { int o = __p.__offset(8); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    /// <summary>
    /// Field 3 at slot 10; reads 0 when absent.
    /// </summary>
    public int SkillLvMax { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int SkillReleaseTime { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    /// <summary>
    /// The name string and icon vector must be created in the builder before this call opens the
    /// table. Fields are added from last index to first; because each position is recorded in the
    /// vtable, the order leaves the read values unchanged.
    /// </summary>
    public static Offset<AstrologyTypeDoc> CreateAstrologyTypeDoc(FlatBufferBuilder builder,
        int id = 0,
        VectorOffset astrologyIconOffset = default(VectorOffset),
        StringOffset astrologyNameOffset = default(StringOffset),
        int skillLvMax = 0,
        int skillReleaseTime = 0) {
      builder.StartTable(5);
      AstrologyTypeDoc.AddSkillReleaseTime(builder, skillReleaseTime);
      AstrologyTypeDoc.AddSkillLvMax(builder, skillLvMax);
      AstrologyTypeDoc.AddAstrologyName(builder, astrologyNameOffset);
      AstrologyTypeDoc.AddAstrologyIcon(builder, astrologyIconOffset);
      AstrologyTypeDoc.AddId(builder, id);
      return AstrologyTypeDoc.EndAstrologyTypeDoc(builder);
    }

    public static void StartAstrologyTypeDoc(FlatBufferBuilder builder) { builder.StartTable(5); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddAstrologyIcon(FlatBufferBuilder builder, VectorOffset astrologyIconOffset) { builder.AddOffset(1, astrologyIconOffset.Value, 0); }
    public static void StartAstrologyIconVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    /// <summary>
    /// Stores an offset to a string written earlier in the same builder. The default 0 means no
    /// name, and AstrologyName then returns null.
    /// </summary>
    public static void AddAstrologyName(FlatBufferBuilder builder, StringOffset astrologyNameOffset) { builder.AddOffset(2, astrologyNameOffset.Value, 0); }
    public static void AddSkillLvMax(FlatBufferBuilder builder, int skillLvMax) { builder.AddInt(3, skillLvMax, 0); }
    public static void AddSkillReleaseTime(FlatBufferBuilder builder, int skillReleaseTime) { builder.AddInt(4, skillReleaseTime, 0); }
    public static Offset<AstrologyTypeDoc> EndAstrologyTypeDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<AstrologyTypeDoc>(o);
    }
  };

  public struct AstrologyTypeDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static AstrologyTypeDocRefData GetRootAsAstrologyTypeDocRefData(ByteBuffer _bb) { return GetRootAsAstrologyTypeDocRefData(_bb, new AstrologyTypeDocRefData()); }
    /// <summary>
    /// The first int at Position is a relative offset to the root table; the sum is the root's
    /// absolute index.
    /// </summary>
    public static AstrologyTypeDocRefData GetRootAsAstrologyTypeDocRefData(ByteBuffer _bb, AstrologyTypeDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public AstrologyTypeDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// The row vector holds 4-byte relative offsets, so slot j is at j * 4 and __indirect resolves
    /// it to that row's table.
    /// </summary>
    public AstrologyTypeDoc? AstrologyTypeDocs(int j) { int o = __p.__offset(4); return o != 0 ? (AstrologyTypeDoc?)(new AstrologyTypeDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int AstrologyTypeDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<AstrologyTypeDocRefData> CreateAstrologyTypeDocRefData(FlatBufferBuilder builder,
        VectorOffset AstrologyTypeDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      AstrologyTypeDocRefData.AddAstrologyTypeDocs(builder, AstrologyTypeDocsOffset);
      return AstrologyTypeDocRefData.EndAstrologyTypeDocRefData(builder);
    }

    public static void StartAstrologyTypeDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddAstrologyTypeDocs(FlatBufferBuilder builder, VectorOffset AstrologyTypeDocsOffset) { builder.AddOffset(0, AstrologyTypeDocsOffset.Value, 0); }
    /// <summary>
    /// Writes from the last element to the first so that data[0] comes out as element 0 in the
    /// finished vector.
    /// </summary>
    public static VectorOffset CreateAstrologyTypeDocsVector(FlatBufferBuilder builder, Offset<AstrologyTypeDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartAstrologyTypeDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<AstrologyTypeDocRefData> EndAstrologyTypeDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<AstrologyTypeDocRefData>(o);
    }
    /// <summary>
    /// Records the root offset at the start of the buffer, which the GetRoot methods read first.
    /// </summary>
    public static void FinishAstrologyTypeDocRefDataBuffer(FlatBufferBuilder builder, Offset<AstrologyTypeDocRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over AstrologyTypeDoc.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class AstrologyTypeDocTable : IRefData
  {
    static string dataFile = "AstrologyTypeDoc.bytes";
    /// <summary>
    /// Until LoadData succeeds its ByteBuffer is null, and that is what every accessor checks
    /// first.
    /// </summary>
    static AstrologyTypeDocRefData _m_RefData;
    static AstrologyTypeDoc _m_FakeData;
    /// <summary>
    /// Filled once by LoadData from rows in file order; stays empty if the data file could not be
    /// read.
    /// </summary>
    static Dictionary<int, AstrologyTypeDoc> _DataDic = new Dictionary<int, AstrologyTypeDoc>();
    static AstrologyTypeDocTable _m_instace;

    /// <summary>
    /// Any miss, including a call before loading, logs an error and returns the fallback row from
    /// FakeData instead of failing.
    /// </summary>
    public static AstrologyTypeDoc AstrologyTypeDocsByKey(int _key)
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
          return _m_RefData.AstrologyTypeDocsLength;

        return 0;
      }
    }

    public static AstrologyTypeDoc AstrologyTypeDocs(int _index)
    {
      // Negative indexes are not rejected here; only indexes at or above the row count take the
      // error-and-fallback path.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.AstrologyTypeDocsLength)
      {
        AstrologyTypeDoc? _struct = _m_RefData.AstrologyTypeDocs(_index);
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
    static AstrologyTypeDoc FakeData()
    {
      // Once row 0 has been cached, later calls reuse it without touching the root.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      // Nothing is cached in this branch, so the first call after a successful load can still pick
      // row 0.
      if (_m_RefData.ByteBuffer == null || _m_RefData.AstrologyTypeDocsLength == 0)
        return CLRefDataModule.EmptyRow<AstrologyTypeDoc>();
      _m_FakeData = _m_RefData.AstrologyTypeDocs(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity calls this before the first scene loads. It only registers the table, and the rows are
    /// read later through Init.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new AstrologyTypeDocTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // A null result leaves every static field as it was, so the table stays empty.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = AstrologyTypeDocRefData.GetRootAsAstrologyTypeDocRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          AstrologyTypeDoc _doc = AstrologyTypeDocs(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            // Only logged, not raised; the skipped row still counts in Count and can be read by
            // index.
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
