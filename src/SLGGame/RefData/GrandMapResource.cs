/*
 * Reads the GrandMapResource rows from a FlatBuffers data file and serves them by id or by
 * position. GrandMapResourceTable.Register hands an instance to CLRefDataModule, and its Init runs
 * LoadData. LoadData wraps the bytes in GrandMapResourceRefData, walks every row through
 * GrandMapResources(i) and fills _DataDic keyed by Id. Rows are GrandMapResource views that read
 * their fields straight from the shared buffer on each access. Until loading has run, every lookup
 * logs an error and falls back to FakeData.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct GrandMapResource : IFlatbufferObject
  {
    /// <summary>
    /// Holds the row table's position plus the buffer itself; a default struct has a null buffer,
    /// and the table class treats that as "nothing loaded".
    /// </summary>
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public GrandMapResource __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Each getter asks the vtable for its slot (4, 6, 8 and 10 for fields 0 to 3). A zero answer
    /// means the field was never written, so the default is returned without reading the buffer.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int ResouceType { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int Level { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// The value is stored as one signed byte and cast to the enum, so a byte that matches no
    /// declared member passes through unchanged.
    /// </summary>
    public EnumMapObjectElement Type { get { int o = __p.__offset(10); return o != 0 ? (EnumMapObjectElement)__p.bb.GetSbyte(o + __p.bb_pos) : EnumMapObjectElement.None; } }

    public static Offset<GrandMapResource> CreateGrandMapResource(FlatBufferBuilder builder,
        int id = 0,
        int resouceType = 0,
        int level = 0,
        EnumMapObjectElement type = EnumMapObjectElement.None) {
      // The int fields are added before the one-byte Type so the builder needs less alignment
      // padding; slot numbers, not this order, decide where readers find each field. StartTable(4)
      // reserves one slot per field.
      builder.StartTable(4);
      GrandMapResource.AddLevel(builder, level);
      GrandMapResource.AddResouceType(builder, resouceType);
      GrandMapResource.AddId(builder, id);
      GrandMapResource.AddType(builder, type);
      return GrandMapResource.EndGrandMapResource(builder);
    }

    public static void StartGrandMapResource(FlatBufferBuilder builder) { builder.StartTable(4); }
    /// <summary>
    /// The last argument is the default: a value equal to it is not written, and the getter then
    /// returns that same default, so 0 round-trips as an absent field.
    /// </summary>
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddResouceType(FlatBufferBuilder builder, int resouceType) { builder.AddInt(1, resouceType, 0); }
    public static void AddLevel(FlatBufferBuilder builder, int level) { builder.AddInt(2, level, 0); }
    public static void AddType(FlatBufferBuilder builder, EnumMapObjectElement type) { builder.AddSbyte(3, (sbyte)type, 0); }
    public static Offset<GrandMapResource> EndGrandMapResource(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<GrandMapResource>(o);
    }
  };

  public struct GrandMapResourceRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static GrandMapResourceRefData GetRootAsGrandMapResourceRefData(ByteBuffer _bb) { return GetRootAsGrandMapResourceRefData(_bb, new GrandMapResourceRefData()); }
    /// <summary>
    /// The buffer begins with an offset to the root table, relative to Position; adding Position
    /// makes it absolute. For example, Position 0 and a stored 12 put the root table at byte 12.
    /// </summary>
    public static GrandMapResourceRefData GetRootAsGrandMapResourceRefData(ByteBuffer _bb, GrandMapResourceRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public GrandMapResourceRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// The vector holds 4-byte offsets to row tables, so element j sits at j * 4, and __indirect
    /// follows it to the row. j is not range-checked here; callers compare it with
    /// GrandMapResourcesLength.
    /// </summary>
    public GrandMapResource? GrandMapResources(int j) { int o = __p.__offset(4); return o != 0 ? (GrandMapResource?)(new GrandMapResource()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int GrandMapResourcesLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<GrandMapResourceRefData> CreateGrandMapResourceRefData(FlatBufferBuilder builder,
        VectorOffset GrandMapResourcesOffset = default(VectorOffset)) {
      builder.StartTable(1);
      GrandMapResourceRefData.AddGrandMapResources(builder, GrandMapResourcesOffset);
      return GrandMapResourceRefData.EndGrandMapResourceRefData(builder);
    }

    public static void StartGrandMapResourceRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddGrandMapResources(FlatBufferBuilder builder, VectorOffset GrandMapResourcesOffset) { builder.AddOffset(0, GrandMapResourcesOffset.Value, 0); }
    /// <summary>
    /// The builder writes back to front, so offsets are added from last to first. For data {A, B,
    /// C} it adds C, B, A, and readers then see A at index 0.
    /// </summary>
    public static VectorOffset CreateGrandMapResourcesVector(FlatBufferBuilder builder, Offset<GrandMapResource>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartGrandMapResourcesVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<GrandMapResourceRefData> EndGrandMapResourceRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<GrandMapResourceRefData>(o);
    }
    /// <summary>
    /// Writes the root offset at the front of the buffer, which is what
    /// GetRootAsGrandMapResourceRefData reads back.
    /// </summary>
    public static void FinishGrandMapResourceRefDataBuffer(FlatBufferBuilder builder, Offset<GrandMapResourceRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over GrandMapResource.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class GrandMapResourceTable : IRefData
  {
    static string dataFile = "GrandMapResource.bytes";
    static GrandMapResourceRefData _m_RefData;
    static GrandMapResource _m_FakeData;
    static Dictionary<int, GrandMapResource> _DataDic = new Dictionary<int, GrandMapResource>();
    static GrandMapResourceTable _m_instace;

    public static GrandMapResource GrandMapResourcesByKey(int _key)
    {
      // Both a loaded buffer and an entry are required. Before LoadData, or for an id absent from
      // the data, the error is logged and the fallback row returned, so the result alone does not
      // show a miss.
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
          return _m_RefData.GrandMapResourcesLength;

        return 0;
      }
    }

    public static GrandMapResource GrandMapResources(int _index)
    {
      // With no buffer the length is never read. An index at or past the row count, such as 5 in a
      // 5-row table, goes to the fallback.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.GrandMapResourcesLength)
      {
        GrandMapResource? _struct = _m_RefData.GrandMapResources(_index);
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
    static GrandMapResource FakeData()
    {
      // Once chosen, the row is cached. While nothing is loaded, the empty row is returned each
      // time without being stored, so a later load still picks row 0.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.GrandMapResourcesLength == 0)
        return CLRefDataModule.EmptyRow<GrandMapResource>();
      _m_FakeData = _m_RefData.GrandMapResources(0).Value;
      return _m_FakeData;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      // Unity calls this once before the first scene loads; the static field holds the instance
      // that was handed over.
      _m_instace = new GrandMapResourceTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = GrandMapResourceRefData.GetRootAsGrandMapResourceRefData(new ByteBuffer(_data));
        // Count is read only after _m_RefData is assigned; read any earlier, it would be 0 and the
        // loop would load nothing.
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // Every i here is below Count, so the indexed accessor returns a real row, not the
          // fallback.
          GrandMapResource _doc = GrandMapResources(i);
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
