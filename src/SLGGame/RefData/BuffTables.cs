/*
 * Reads three FlatBuffers reference tables (buffs, buff effects, buff icons) from byte files and
 * serves them through static lookup classes. Each *RefData struct is a root table whose one field
 * is a vector of row tables, and each *Table class hands an instance to CLRefDataModule from
 * Register. Its Init loads the named file's bytes, reads the root, and indexes every row by Id in
 * a dictionary, skipping repeated ids. Lookups by key or index log an error on a miss and return a
 * fallback row instead of throwing. The static builder methods on the structs write the same
 * layout: rows first, then the vector, then the root table, then Finish.
 */
using System;
using System.Collections.Generic;

namespace SLGGame.RefData
{

/// <summary>
/// Root view over Buff.bytes: its only field, slot 0 (vtable offset 4), is a vector of offsets to
/// Buff tables. A default instance has no buffer, which the table classes treat as "not loaded".
/// </summary>
public struct BuffRefData : Google.FlatBuffers.IFlatbufferObject
{
  private Google.FlatBuffers.Table __p;
  public Google.FlatBuffers.ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static BuffRefData GetRootAsBuffRefData(Google.FlatBuffers.ByteBuffer _bb) { return GetRootAsBuffRefData(_bb, new BuffRefData()); }
  /// <summary>
  /// The first four bytes at Position hold the offset of the root table relative to Position, so
  /// adding Position gives its absolute position; for Position 0 and a stored 12, the root table
  /// starts at byte 12.
  /// </summary>
  public static BuffRefData GetRootAsBuffRefData(Google.FlatBuffers.ByteBuffer _bb, BuffRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  /// <summary>
  /// __assign rebinds this struct copy to a table position and returns it, so one call both
  /// positions and yields the view.
  /// </summary>
  public void __init(int _i, Google.FlatBuffers.ByteBuffer _bb) { __p = new Google.FlatBuffers.Table(_i, _bb); }
  public BuffRefData __assign(int _i, Google.FlatBuffers.ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// A zero vtable entry means the vector field is absent, giving null. Otherwise each element is a
  /// 4-byte relative offset at vector start + 4*j, and __indirect turns it into the row's position;
  /// for j = 2 that is the slot 8 bytes in. j is not range-checked here; BuffTable.Buffs checks it
  /// against BuffsLength first.
  /// </summary>
  public SLGGame.RefData.Buff? Buffs(int j) { int o = __p.__offset(4); return o != 0 ? (SLGGame.RefData.Buff?)(new SLGGame.RefData.Buff()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  /// <summary>
  /// An absent vector reads as length 0, so a file with no rows and a file lacking the field look
  /// the same.
  /// </summary>
  public int BuffsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }
  /// <summary>
  /// Hands the vector start to Buff.__lookup_by_key; for the sibling row types that helper is a
  /// binary search on Id, so the vector must have been written sorted by Id.
  /// </summary>
  public SLGGame.RefData.Buff? BuffsByKey(int key) { int o = __p.__offset(4); return o != 0 ? SLGGame.RefData.Buff.__lookup_by_key(__p.__vector(o), key, __p.bb) : null; }

  /// <summary>
  /// The vector must already be built before this call, because the builder cannot create a vector
  /// while a table is open.
  /// </summary>
  public static Google.FlatBuffers.Offset<SLGGame.RefData.BuffRefData> CreateBuffRefData(Google.FlatBuffers.FlatBufferBuilder builder,
      Google.FlatBuffers.VectorOffset BuffsOffset = default(Google.FlatBuffers.VectorOffset)) {
    builder.StartTable(1);
    BuffRefData.AddBuffs(builder, BuffsOffset);
    return BuffRefData.EndBuffRefData(builder);
  }

  public static void StartBuffRefData(Google.FlatBuffers.FlatBufferBuilder builder) { builder.StartTable(1); }
  /// <summary>
  /// A value equal to the default 0 is not written, so passing a default VectorOffset leaves the
  /// field out and readers see BuffsLength 0.
  /// </summary>
  public static void AddBuffs(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.VectorOffset BuffsOffset) { builder.AddOffset(0, BuffsOffset.Value, 0); }
  /// <summary>
  /// Elements are added from last to first because the builder fills its buffer from the end toward
  /// the front; this order leaves data[0] at the lowest address, as index 0.
  /// </summary>
  public static Google.FlatBuffers.VectorOffset CreateBuffsVector(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.Offset<SLGGame.RefData.Buff>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  /// <summary>
  /// After this, the caller adds numElems offsets in reverse order and then calls builder.EndVector
  /// to get the VectorOffset.
  /// </summary>
  public static void StartBuffsVector(Google.FlatBuffers.FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Google.FlatBuffers.Offset<SLGGame.RefData.BuffRefData> EndBuffRefData(Google.FlatBuffers.FlatBufferBuilder builder) {
    int o = builder.EndTable();
    return new Google.FlatBuffers.Offset<SLGGame.RefData.BuffRefData>(o);
  }
  /// <summary>
  /// Writes the root offset at the front of the finished buffer, which is what GetRootAsBuffRefData
  /// reads back.
  /// </summary>
  public static void FinishBuffRefDataBuffer(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.Offset<SLGGame.RefData.BuffRefData> offset) { builder.Finish(offset.Value); }
};


/// <summary>
/// All data lives in static fields, so there is one loaded copy shared by every caller; the
/// instance exists only to be passed to CLRefDataModule as an IRefData.
/// </summary>
public class BuffTable : SLGGame.RefData.IRefData
{

    /// <summary>
    /// Name handed to CLRefDataModule.GetFlatBuffersData to fetch the table's bytes.
    /// </summary>
    private static string dataFile = "Buff.bytes";

    /// <summary>
    /// Stays a default struct with a null ByteBuffer until LoadData finds bytes; every accessor
    /// below tests that buffer before reading.
    /// </summary>
    static BuffRefData _m_RefData = new BuffRefData();

    /// <summary>
    /// Cached fallback row returned by FakeData; its null ByteBuffer marks that nothing is cached
    /// yet.
    /// </summary>
    static Buff _m_FakeData = new Buff();

    /// <summary>
    /// Unity calls this once after the first scene has loaded; it only registers the instance, and
    /// the data is read later when Init runs.
    /// </summary>
    [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.AfterSceneLoad)]
    public static void Register()
    {
        _m_instace = new BuffTable();
        CLRefDataModule.AddRefData(_m_instace);
    }

    /// <summary>
    /// When no bytes come back nothing changes: lookups keep returning fallback rows and IsLoaded
    /// stays false.
    /// </summary>
    static void LoadData()
    {
        var bytes = CLRefDataModule.GetFlatBuffersData(dataFile);
        if (bytes != null)
        {
            Google.FlatBuffers.ByteBuffer stream = new Google.FlatBuffers.ByteBuffer(bytes);
            // _m_RefData must be set before the loop, since Count and Buffs both read from it and
            // would otherwise see no data.
            _m_RefData = BuffRefData.GetRootAsBuffRefData(stream);
            var len = Count;
            // k stays below Count, so Buffs(k) always finds a real row here rather than the
            // fallback.
            for (int k = 0; k < len; k++)
            {
                Buff tb = Buffs(k);
                // The first row with a given Id wins; a later repeat is only logged. With ids 5,
                // 7, 5 the dictionary holds two entries while Count is still 3.
                if (_DataDic.ContainsKey(tb.Id))
                {
                    UnityEngine.Debug.LogFormat("{0} Key重复!", tb.Id);
                    continue;
                }
                _DataDic.Add(tb.Id, tb);
            }
            // Set whenever bytes were found, even if the vector is empty.
            isLoaded = true;
        }
    }

    public BuffTable()
    {

    }

    static bool isLoaded = false;

    public static bool IsLoaded { get { return isLoaded; } }

    /// <summary>
    /// Index from row Id to row, filled by LoadData and used by key lookups.
    /// </summary>
    private static Dictionary<int, Buff> _DataDic = new Dictionary<int, Buff>();

    /// <summary>
    /// Returns false before a successful load even though the dictionary exists, because the buffer
    /// test comes first.
    /// </summary>
    public static bool ContainsKey(int _key)
    {
        if (_m_RefData.ByteBuffer == null)
            return false;
        return _DataDic.ContainsKey(_key);
    }

    /// <summary>
    /// Looks up through the dictionary rather than the binary search on BuffRefData, so it does not
    /// depend on the vector being sorted. A miss still returns a row, so callers that must tell hit
    /// from miss should call ContainsKey first.
    /// </summary>
    public static Buff BuffsByKey(int _key)
    {
        if (_m_RefData.ByteBuffer != null)
        {
            if (_DataDic.ContainsKey(_key))
                return _DataDic[_key];
        }
        UnityEngine.Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);
        return FakeData();
    }

    /// <summary>
    /// This is the vector length, which counts rows skipped as duplicate ids, so it can exceed the
    /// number of keys.
    /// </summary>
    public static int Count
    {
        get
        {
            int ret = 0;
            if (_m_RefData.ByteBuffer != null)
            {
                ret = _m_RefData.BuffsLength;
            }
            return ret;
        }
    }

    /// <summary>
    /// For an index at or past Count, or before any load, this logs an error and returns FakeData
    /// instead of throwing.
    /// </summary>
    public static Buff Buffs(int _index)
    {
        if (_m_RefData.ByteBuffer != null && _index < _m_RefData.BuffsLength)
        {
            Buff? t = _m_RefData.Buffs(_index);
            if (t.HasValue)
            {
                return _m_RefData.Buffs(_index).Value;
            }
        }
        UnityEngine.Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
        return FakeData();

    }

    /// <summary>
    /// Fallback row for every miss: row 0, cached on first use. A null ByteBuffer means the cache
    /// is still empty. Without a row the fallback is an empty row whose fields read as 0.
    /// </summary>
    static Buff FakeData()
    {
        if (_m_FakeData.ByteBuffer != null)
            return _m_FakeData;
        // The empty row is not stored in _m_FakeData, so once data is loaded the next miss caches
        // row 0.
        if (_m_RefData.ByteBuffer == null || _m_RefData.BuffsLength == 0)
            return CLRefDataModule.EmptyRow<Buff>();
        // Row 0 is the first row in vector order, which is the lowest Id only when the vector was
        // written sorted.
        var data = _m_RefData.Buffs(0);
        _m_FakeData = data.Value;
        return data.Value;
    }

    /// <summary>
    /// The IRefData entry point that triggers reading and indexing the file.
    /// </summary>
    public void Init()
    {
        LoadData();
    }

    /// <summary>
    /// Keeps the registered instance referenced from a static field.
    /// </summary>
    private static BuffTable _m_instace;
}


/// <summary>
/// Row table of BuffEffect.bytes with four fields: Id, Name, a PlayerBuff int vector and Time, in
/// slots 0 to 3 at vtable offsets 4, 6, 8 and 10 (4 + 2*slot).
/// </summary>
public struct BuffEffect : Google.FlatBuffers.IFlatbufferObject
{
  private Google.FlatBuffers.Table __p;
  public Google.FlatBuffers.ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static BuffEffect GetRootAsBuffEffect(Google.FlatBuffers.ByteBuffer _bb) { return GetRootAsBuffEffect(_bb, new BuffEffect()); }
  public static BuffEffect GetRootAsBuffEffect(Google.FlatBuffers.ByteBuffer _bb, BuffEffect obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, Google.FlatBuffers.ByteBuffer _bb) { __p = new Google.FlatBuffers.Table(_i, _bb); }
  public BuffEffect __assign(int _i, Google.FlatBuffers.ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// A missing field reads as 0, so a row with Id 0 and a row that never stored Id cannot be told
  /// apart.
  /// </summary>
  public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  /// <summary>
  /// Decodes the string on every call and gives null when the field is absent.
  /// </summary>
  public string Name { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  /// <summary>
  /// Gives the string's raw UTF-8 bytes as a segment of the shared buffer without decoding, or null
  /// when absent.
  /// </summary>
  public ArraySegment<byte>? GetNameBytes() { return __p.__vector_as_arraysegment(6); }
  /// <summary>
  /// Reads the j-th int at vector start + 4*j with no range check; an absent vector makes every j
  /// read 0, so callers should stay below PlayerBuffLength.
  /// </summary>
  public int PlayerBuff(int j) { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int PlayerBuffLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
  public ArraySegment<byte>? GetPlayerBuffBytes() { return __p.__vector_as_arraysegment(8); }
  public int Time { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

  /// <summary>
  /// The name string and PlayerBuff vector must be created before this call, since the builder
  /// cannot nest them inside an open table; arguments equal to 0 or default are not written and
  /// read back as 0 or null.
  /// </summary>
  public static Google.FlatBuffers.Offset<SLGGame.RefData.BuffEffect> CreateBuffEffect(Google.FlatBuffers.FlatBufferBuilder builder,
      int id = 0,
      Google.FlatBuffers.StringOffset nameOffset = default(Google.FlatBuffers.StringOffset),
      Google.FlatBuffers.VectorOffset playerBuffOffset = default(Google.FlatBuffers.VectorOffset),
      int time = 0) {
    builder.StartTable(4);
    BuffEffect.AddTime(builder, time);
    BuffEffect.AddPlayerBuff(builder, playerBuffOffset);
    BuffEffect.AddName(builder, nameOffset);
    BuffEffect.AddId(builder, id);
    return BuffEffect.EndBuffEffect(builder);
  }

  public static void StartBuffEffect(Google.FlatBuffers.FlatBufferBuilder builder) { builder.StartTable(4); }
  /// <summary>
  /// An id of 0 equals the default and is not stored, which still reads back as 0.
  /// </summary>
  public static void AddId(Google.FlatBuffers.FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
  public static void AddName(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.StringOffset nameOffset) { builder.AddOffset(1, nameOffset.Value, 0); }
  public static void AddPlayerBuff(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.VectorOffset playerBuffOffset) { builder.AddOffset(2, playerBuffOffset.Value, 0); }
  /// <summary>
  /// Filled back to front like the offset vectors so data[0] ends up as element 0.
  /// </summary>
  public static Google.FlatBuffers.VectorOffset CreatePlayerBuffVector(Google.FlatBuffers.FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
  public static void StartPlayerBuffVector(Google.FlatBuffers.FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static void AddTime(Google.FlatBuffers.FlatBufferBuilder builder, int time) { builder.AddInt(3, time, 0); }
  public static Google.FlatBuffers.Offset<SLGGame.RefData.BuffEffect> EndBuffEffect(Google.FlatBuffers.FlatBufferBuilder builder) {
    int o = builder.EndTable();
    return new Google.FlatBuffers.Offset<SLGGame.RefData.BuffEffect>(o);
  }

  /// <summary>
  /// Sorts the caller's array in place by each row's Id, read from the builder's own buffer, so
  /// __lookup_by_key can binary-search the written vector.
  /// </summary>
  public static Google.FlatBuffers.VectorOffset CreateSortedVectorOfBuffEffect(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.Offset<BuffEffect>[] offsets) {
    Array.Sort(offsets, (Google.FlatBuffers.Offset<BuffEffect> o1, Google.FlatBuffers.Offset<BuffEffect> o2) => builder.DataBuffer.GetInt(Google.FlatBuffers.Table.__offset(4, o1.Value, builder.DataBuffer)).CompareTo(builder.DataBuffer.GetInt(Google.FlatBuffers.Table.__offset(4, o2.Value, builder.DataBuffer))));
    return builder.CreateVectorOfTables(offsets);
  }

  /// <summary>
  /// Binary search over a vector sorted by Id: span is the count of rows still in range, taken from
  /// the length word just before the vector data, and start is the first of them. With ids 2, 5, 9
  /// and key 9: middle 1 reads 5, so start becomes 2 and span 1; then middle 0 reads index 2, which
  /// matches. With key 4: 5 is too big so span becomes 1, then 2 is too small so span becomes 0 and
  /// the result is null.
  /// </summary>
  public static SLGGame.RefData.BuffEffect? __lookup_by_key(int vectorLocation, int key, Google.FlatBuffers.ByteBuffer bb) {
    int span = bb.GetInt(vectorLocation - 4);
    int start = 0;
    while (span != 0) {
      int middle = span / 2;
      // Each element is a relative offset; __indirect turns it into the absolute position of the
      // row table.
      int tableOffset = Google.FlatBuffers.Table.__indirect(vectorLocation + 4 * (start + middle), bb);
      // The static __offset takes a table position measured from the buffer's end, so the absolute
      // position is converted with bb.Length - tableOffset before the Id at vtable offset 4 is
      // read.
      int comp = bb.GetInt(Google.FlatBuffers.Table.__offset(4, bb.Length - tableOffset, bb)).CompareTo(key);
      if (comp > 0) {
        span = middle;
      } else if (comp < 0) {
        // Skips past the examined element too, so the next range begins just after it.
        middle++;
        start += middle;
        span -= middle;
      } else {
        return new SLGGame.RefData.BuffEffect().__assign(tableOffset, bb);
      }
    }
    return null;
  }
};


/// <summary>
/// Root view over BuffEffect.bytes with the same one-field layout as BuffRefData, holding
/// BuffEffect rows.
/// </summary>
public struct BuffEffectRefData : Google.FlatBuffers.IFlatbufferObject
{
  private Google.FlatBuffers.Table __p;
  public Google.FlatBuffers.ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static BuffEffectRefData GetRootAsBuffEffectRefData(Google.FlatBuffers.ByteBuffer _bb) { return GetRootAsBuffEffectRefData(_bb, new BuffEffectRefData()); }
  public static BuffEffectRefData GetRootAsBuffEffectRefData(Google.FlatBuffers.ByteBuffer _bb, BuffEffectRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, Google.FlatBuffers.ByteBuffer _bb) { __p = new Google.FlatBuffers.Table(_i, _bb); }
  public BuffEffectRefData __assign(int _i, Google.FlatBuffers.ByteBuffer _bb) { __init(_i, _bb); return this; }

  public SLGGame.RefData.BuffEffect? BuffEffects(int j) { int o = __p.__offset(4); return o != 0 ? (SLGGame.RefData.BuffEffect?)(new SLGGame.RefData.BuffEffect()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int BuffEffectsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }
  /// <summary>
  /// Uses BuffEffect's binary search, so it only finds rows when the vector was built with
  /// CreateSortedVectorOfBuffEffect.
  /// </summary>
  public SLGGame.RefData.BuffEffect? BuffEffectsByKey(int key) { int o = __p.__offset(4); return o != 0 ? SLGGame.RefData.BuffEffect.__lookup_by_key(__p.__vector(o), key, __p.bb) : null; }

  public static Google.FlatBuffers.Offset<SLGGame.RefData.BuffEffectRefData> CreateBuffEffectRefData(Google.FlatBuffers.FlatBufferBuilder builder,
      Google.FlatBuffers.VectorOffset BuffEffectsOffset = default(Google.FlatBuffers.VectorOffset)) {
    builder.StartTable(1);
    BuffEffectRefData.AddBuffEffects(builder, BuffEffectsOffset);
    return BuffEffectRefData.EndBuffEffectRefData(builder);
  }

  public static void StartBuffEffectRefData(Google.FlatBuffers.FlatBufferBuilder builder) { builder.StartTable(1); }
  public static void AddBuffEffects(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.VectorOffset BuffEffectsOffset) { builder.AddOffset(0, BuffEffectsOffset.Value, 0); }
  /// <summary>
  /// Adds offsets from last to first so data[0] becomes element 0; unlike the sorted helper it
  /// keeps the caller's order.
  /// </summary>
  public static Google.FlatBuffers.VectorOffset CreateBuffEffectsVector(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.Offset<SLGGame.RefData.BuffEffect>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartBuffEffectsVector(Google.FlatBuffers.FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Google.FlatBuffers.Offset<SLGGame.RefData.BuffEffectRefData> EndBuffEffectRefData(Google.FlatBuffers.FlatBufferBuilder builder) {
    int o = builder.EndTable();
    return new Google.FlatBuffers.Offset<SLGGame.RefData.BuffEffectRefData>(o);
  }
  public static void FinishBuffEffectRefDataBuffer(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.Offset<SLGGame.RefData.BuffEffectRefData> offset) { builder.Finish(offset.Value); }
};


/// <summary>
/// Static facade for BuffEffect rows following the same load, index and fallback pattern as
/// BuffTable.
/// </summary>
public class BuffEffectTable : SLGGame.RefData.IRefData
{

    private static string dataFile = "BuffEffect.bytes";

    static BuffEffectRefData _m_RefData = new BuffEffectRefData();

    /// <summary>
    /// Stays default until FakeData first caches row 0 of the loaded vector.
    /// </summary>
    static BuffEffect _m_FakeData = new BuffEffect();

    [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.AfterSceneLoad)]
    public static void Register()
    {
        _m_instace = new BuffEffectTable();
        CLRefDataModule.AddRefData(_m_instace);
    }

    /// <summary>
    /// Reads BuffEffect.bytes through CLRefDataModule; on null bytes the table stays empty and
    /// IsLoaded false.
    /// </summary>
    static void LoadData()
    {
        var bytes = CLRefDataModule.GetFlatBuffersData(dataFile);
        if (bytes != null)
        {
            Google.FlatBuffers.ByteBuffer stream = new Google.FlatBuffers.ByteBuffer(bytes);
            _m_RefData = BuffEffectRefData.GetRootAsBuffEffectRefData(stream);
            var len = Count;
            for (int k = 0; k < len; k++)
            {
                BuffEffect tb = BuffEffects(k);
                // Repeated ids keep the first row and are only logged.
                if (_DataDic.ContainsKey(tb.Id))
                {
                    UnityEngine.Debug.LogFormat("{0} Key重复!", tb.Id);
                    continue;
                }
                _DataDic.Add(tb.Id, tb);
            }
            isLoaded = true;
        }
    }

    public BuffEffectTable()
    {

    }

    static bool isLoaded = false;

    public static bool IsLoaded { get { return isLoaded; } }

    private static Dictionary<int, BuffEffect> _DataDic = new Dictionary<int, BuffEffect>();

    public static bool ContainsKey(int _key)
    {
        if (_m_RefData.ByteBuffer == null)
            return false;
        return _DataDic.ContainsKey(_key);
    }

    /// <summary>
    /// A miss, or any call before loading, logs the key and returns FakeData rather than null.
    /// </summary>
    public static BuffEffect BuffEffectsByKey(int _key)
    {
        if (_m_RefData.ByteBuffer != null)
        {
            if (_DataDic.ContainsKey(_key))
                return _DataDic[_key];
        }
        UnityEngine.Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);
        return FakeData();
    }

    /// <summary>
    /// Includes rows dropped as duplicate ids, so it can be larger than the dictionary.
    /// </summary>
    public static int Count
    {
        get
        {
            int ret = 0;
            if (_m_RefData.ByteBuffer != null)
            {
                ret = _m_RefData.BuffEffectsLength;
            }
            return ret;
        }
    }

    /// <summary>
    /// Only an index at or past Count, or an unloaded table, falls through to the logged fallback.
    /// </summary>
    public static BuffEffect BuffEffects(int _index)
    {
        if (_m_RefData.ByteBuffer != null && _index < _m_RefData.BuffEffectsLength)
        {
            BuffEffect? t = _m_RefData.BuffEffects(_index);
            if (t.HasValue)
            {
                return _m_RefData.BuffEffects(_index).Value;
            }
        }
        UnityEngine.Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
        return FakeData();

    }

    /// <summary>
    /// Returns the cached row 0, or an empty BuffEffect when nothing is loaded or the vector is
    /// empty; the empty row is not cached.
    /// </summary>
    static BuffEffect FakeData()
    {
        if (_m_FakeData.ByteBuffer != null)
            return _m_FakeData;
        if (_m_RefData.ByteBuffer == null || _m_RefData.BuffEffectsLength == 0)
            return CLRefDataModule.EmptyRow<BuffEffect>();
        var data = _m_RefData.BuffEffects(0);
        _m_FakeData = data.Value;
        return data.Value;
    }

    public void Init()
    {
        LoadData();
    }

    private static BuffEffectTable _m_instace;
}


/// <summary>
/// Row table of BuffIcon.bytes: an int Id, a one-byte EnumBuffAdditionType, and a
/// StructCommonResource struct stored inline. It has no one-shot Create method, so rows are built
/// with StartBuffIcon, the Add methods and EndBuffIcon.
/// </summary>
public struct BuffIcon : Google.FlatBuffers.IFlatbufferObject
{
  private Google.FlatBuffers.Table __p;
  public Google.FlatBuffers.ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static BuffIcon GetRootAsBuffIcon(Google.FlatBuffers.ByteBuffer _bb) { return GetRootAsBuffIcon(_bb, new BuffIcon()); }
  public static BuffIcon GetRootAsBuffIcon(Google.FlatBuffers.ByteBuffer _bb, BuffIcon obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, Google.FlatBuffers.ByteBuffer _bb) { __p = new Google.FlatBuffers.Table(_i, _bb); }
  public BuffIcon __assign(int _i, Google.FlatBuffers.ByteBuffer _bb) { __init(_i, _bb); return this; }

  public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  /// <summary>
  /// The enum is stored as one signed byte; an absent field reads as the enum value 0.
  /// </summary>
  public EnumBuffAdditionType BuffIconAdditionType { get { int o = __p.__offset(6); return (EnumBuffAdditionType)(o != 0 ? __p.bb.GetSbyte(o + __p.bb_pos) : (sbyte)0); } }
  /// <summary>
  /// Structs are stored inside the table itself, so the position is the field's own offset plus
  /// bb_pos with no indirection; the result is null when the field is absent.
  /// </summary>
  public SLGGame.RefData.StructCommonResource? BuffIconIndex { get { int o = __p.__offset(8); return o != 0 ? (SLGGame.RefData.StructCommonResource?)(new SLGGame.RefData.StructCommonResource()).__assign(o + __p.bb_pos, __p.bb) : null; } }

  public static void StartBuffIcon(Google.FlatBuffers.FlatBufferBuilder builder) { builder.StartTable(3); }
  public static void AddId(Google.FlatBuffers.FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
  /// <summary>
  /// The enum is narrowed to sbyte, and a value of 0 is not written.
  /// </summary>
  public static void AddBuffIconAdditionType(Google.FlatBuffers.FlatBufferBuilder builder, EnumBuffAdditionType buffIconAdditionType) { builder.AddSbyte(1, (sbyte)buffIconAdditionType, 0); }
  /// <summary>
  /// The StructCommonResource must be written immediately before this call, while the table is
  /// open, since a struct goes inline into the table.
  /// </summary>
  public static void AddBuffIconIndex(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.Offset<SLGGame.RefData.StructCommonResource> buffIconIndexOffset) { builder.AddStruct(2, buffIconIndexOffset.Value, 0); }
  public static Google.FlatBuffers.Offset<SLGGame.RefData.BuffIcon> EndBuffIcon(Google.FlatBuffers.FlatBufferBuilder builder) {
    int o = builder.EndTable();
    return new Google.FlatBuffers.Offset<SLGGame.RefData.BuffIcon>(o);
  }

  /// <summary>
  /// Sorts the caller's offsets in place by Id so the vector built from them suits __lookup_by_key.
  /// </summary>
  public static Google.FlatBuffers.VectorOffset CreateSortedVectorOfBuffIcon(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.Offset<BuffIcon>[] offsets) {
    Array.Sort(offsets, (Google.FlatBuffers.Offset<BuffIcon> o1, Google.FlatBuffers.Offset<BuffIcon> o2) => builder.DataBuffer.GetInt(Google.FlatBuffers.Table.__offset(4, o1.Value, builder.DataBuffer)).CompareTo(builder.DataBuffer.GetInt(Google.FlatBuffers.Table.__offset(4, o2.Value, builder.DataBuffer))));
    return builder.CreateVectorOfTables(offsets);
  }

  /// <summary>
  /// Same Id binary search as BuffEffect's, returning a BuffIcon view on a match or null when the
  /// range empties.
  /// </summary>
  public static SLGGame.RefData.BuffIcon? __lookup_by_key(int vectorLocation, int key, Google.FlatBuffers.ByteBuffer bb) {
    int span = bb.GetInt(vectorLocation - 4);
    int start = 0;
    while (span != 0) {
      int middle = span / 2;
      int tableOffset = Google.FlatBuffers.Table.__indirect(vectorLocation + 4 * (start + middle), bb);
      int comp = bb.GetInt(Google.FlatBuffers.Table.__offset(4, bb.Length - tableOffset, bb)).CompareTo(key);
      if (comp > 0) {
        span = middle;
      } else if (comp < 0) {
        middle++;
        start += middle;
        span -= middle;
      } else {
        return new SLGGame.RefData.BuffIcon().__assign(tableOffset, bb);
      }
    }
    return null;
  }
};


/// <summary>
/// Root view over BuffIcon.bytes holding the vector of BuffIcon rows in slot 0.
/// </summary>
public struct BuffIconRefData : Google.FlatBuffers.IFlatbufferObject
{
  private Google.FlatBuffers.Table __p;
  public Google.FlatBuffers.ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static BuffIconRefData GetRootAsBuffIconRefData(Google.FlatBuffers.ByteBuffer _bb) { return GetRootAsBuffIconRefData(_bb, new BuffIconRefData()); }
  public static BuffIconRefData GetRootAsBuffIconRefData(Google.FlatBuffers.ByteBuffer _bb, BuffIconRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, Google.FlatBuffers.ByteBuffer _bb) { __p = new Google.FlatBuffers.Table(_i, _bb); }
  public BuffIconRefData __assign(int _i, Google.FlatBuffers.ByteBuffer _bb) { __init(_i, _bb); return this; }

  public SLGGame.RefData.BuffIcon? BuffIcons(int j) { int o = __p.__offset(4); return o != 0 ? (SLGGame.RefData.BuffIcon?)(new SLGGame.RefData.BuffIcon()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int BuffIconsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }
  /// <summary>
  /// Uses BuffIcon's binary search and so needs a vector sorted by Id.
  /// </summary>
  public SLGGame.RefData.BuffIcon? BuffIconsByKey(int key) { int o = __p.__offset(4); return o != 0 ? SLGGame.RefData.BuffIcon.__lookup_by_key(__p.__vector(o), key, __p.bb) : null; }

  public static Google.FlatBuffers.Offset<SLGGame.RefData.BuffIconRefData> CreateBuffIconRefData(Google.FlatBuffers.FlatBufferBuilder builder,
      Google.FlatBuffers.VectorOffset BuffIconsOffset = default(Google.FlatBuffers.VectorOffset)) {
    builder.StartTable(1);
    BuffIconRefData.AddBuffIcons(builder, BuffIconsOffset);
    return BuffIconRefData.EndBuffIconRefData(builder);
  }

  public static void StartBuffIconRefData(Google.FlatBuffers.FlatBufferBuilder builder) { builder.StartTable(1); }
  public static void AddBuffIcons(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.VectorOffset BuffIconsOffset) { builder.AddOffset(0, BuffIconsOffset.Value, 0); }
  public static Google.FlatBuffers.VectorOffset CreateBuffIconsVector(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.Offset<SLGGame.RefData.BuffIcon>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartBuffIconsVector(Google.FlatBuffers.FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Google.FlatBuffers.Offset<SLGGame.RefData.BuffIconRefData> EndBuffIconRefData(Google.FlatBuffers.FlatBufferBuilder builder) {
    int o = builder.EndTable();
    return new Google.FlatBuffers.Offset<SLGGame.RefData.BuffIconRefData>(o);
  }
  public static void FinishBuffIconRefDataBuffer(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.Offset<SLGGame.RefData.BuffIconRefData> offset) { builder.Finish(offset.Value); }
};


/// <summary>
/// Static facade for BuffIcon rows, registered and loaded the same way as the other two tables.
/// </summary>
public class BuffIconTable : SLGGame.RefData.IRefData
{

    private static string dataFile = "BuffIcon.bytes";

    static BuffIconRefData _m_RefData = new BuffIconRefData();

    static BuffIcon _m_FakeData = new BuffIcon();

    [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.AfterSceneLoad)]
    public static void Register()
    {
        _m_instace = new BuffIconTable();
        CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
        // Bytes come from CLRefDataModule; null leaves every lookup on the fallback path.
        var bytes = CLRefDataModule.GetFlatBuffersData(dataFile);
        if (bytes != null)
        {
            Google.FlatBuffers.ByteBuffer stream = new Google.FlatBuffers.ByteBuffer(bytes);
            _m_RefData = BuffIconRefData.GetRootAsBuffIconRefData(stream);
            var len = Count;
            for (int k = 0; k < len; k++)
            {
                BuffIcon tb = BuffIcons(k);
                // The first row wins for a repeated Id; later ones are logged and skipped.
                if (_DataDic.ContainsKey(tb.Id))
                {
                    UnityEngine.Debug.LogFormat("{0} Key重复!", tb.Id);
                    continue;
                }
                _DataDic.Add(tb.Id, tb);
            }
            isLoaded = true;
        }
    }

    public BuffIconTable()
    {

    }

    static bool isLoaded = false;

    public static bool IsLoaded { get { return isLoaded; } }

    private static Dictionary<int, BuffIcon> _DataDic = new Dictionary<int, BuffIcon>();

    public static bool ContainsKey(int _key)
    {
        if (_m_RefData.ByteBuffer == null)
            return false;
        return _DataDic.ContainsKey(_key);
    }

    /// <summary>
    /// Reads through the dictionary, so a key is found only after Init has loaded the file.
    /// </summary>
    public static BuffIcon BuffIconsByKey(int _key)
    {
        if (_m_RefData.ByteBuffer != null)
        {
            if (_DataDic.ContainsKey(_key))
                return _DataDic[_key];
        }
        UnityEngine.Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);
        return FakeData();
    }

    public static int Count
    {
        get
        {
            int ret = 0;
            if (_m_RefData.ByteBuffer != null)
            {
                ret = _m_RefData.BuffIconsLength;
            }
            return ret;
        }
    }

    /// <summary>
    /// An index at or past Count logs the index and yields FakeData.
    /// </summary>
    public static BuffIcon BuffIcons(int _index)
    {
        if (_m_RefData.ByteBuffer != null && _index < _m_RefData.BuffIconsLength)
        {
            BuffIcon? t = _m_RefData.BuffIcons(_index);
            if (t.HasValue)
            {
                return _m_RefData.BuffIcons(_index).Value;
            }
        }
        UnityEngine.Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
        return FakeData();

    }

    /// <summary>
    /// Same fallback rule as the other tables: cached row 0 when present, else an uncached empty
    /// BuffIcon.
    /// </summary>
    static BuffIcon FakeData()
    {
        if (_m_FakeData.ByteBuffer != null)
            return _m_FakeData;
        if (_m_RefData.ByteBuffer == null || _m_RefData.BuffIconsLength == 0)
            return CLRefDataModule.EmptyRow<BuffIcon>();
        var data = _m_RefData.BuffIcons(0);
        _m_FakeData = data.Value;
        return data.Value;
    }

    /// <summary>
    /// Loads and indexes BuffIcon.bytes when the module calls it through IRefData.
    /// </summary>
    public void Init()
    {
        LoadData();
    }

    private static BuffIconTable _m_instace;
}
}
