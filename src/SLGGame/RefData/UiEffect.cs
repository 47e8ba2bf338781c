/*
 * Loads UiEffect rows, each an Id plus one inline StructCommonResource, from a FlatBuffers file.
 * It serves them by Id or by position. UiEffect reads one row, and UiEffectRefData is the root
 * that holds the vector of row offsets. UiEffectTable keeps the rooted buffer and a dictionary
 * from Id to row. Register hands an instance to CLRefDataModule before the first scene loads.
 * LoadData, run from Init, roots the bytes and fills the dictionary in file order. A failed lookup
 * logs an error and returns row 0, or an empty row when nothing is loaded.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct UiEffect : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public UiEffect __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// The struct lies inside the row itself, so its position is the field offset plus the row
    /// start, with no indirection. The getter returns null when the field was not written.
    /// </summary>
    public StructCommonResource? UiEffectIndex { get { int o = __p.__offset(6); return o != 0 ? (StructCommonResource?)(new StructCommonResource()).__assign(o + __p.bb_pos, __p.bb) : null; } }

    /// <summary>
    /// There is no one-call Create helper for this row. To build one, call StartUiEffect, then
    /// write the struct into the builder immediately before AddUiEffectIndex, because the builder
    /// requires the struct to be the last thing written. Then call AddId and EndUiEffect.
    /// </summary>
    public static void StartUiEffect(FlatBufferBuilder builder) { builder.StartTable(2); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddUiEffectIndex(FlatBufferBuilder builder, Offset<StructCommonResource> uiEffectIndexOffset) { builder.AddStruct(1, uiEffectIndexOffset.Value, 0); }
    public static Offset<UiEffect> EndUiEffect(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<UiEffect>(o);
    }
  };

  public struct UiEffectRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static UiEffectRefData GetRootAsUiEffectRefData(ByteBuffer _bb) { return GetRootAsUiEffectRefData(_bb, new UiEffectRefData()); }
    public static UiEffectRefData GetRootAsUiEffectRefData(ByteBuffer _bb, UiEffectRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public UiEffectRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Slot j holds a relative offset to the row, which __indirect resolves. j must be below
    /// UiEffectsLength.
    /// </summary>
    public UiEffect? UiEffects(int j) { int o = __p.__offset(4); return o != 0 ? (UiEffect?)(new UiEffect()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int UiEffectsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<UiEffectRefData> CreateUiEffectRefData(FlatBufferBuilder builder,
        VectorOffset UiEffectsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      UiEffectRefData.AddUiEffects(builder, UiEffectsOffset);
      return UiEffectRefData.EndUiEffectRefData(builder);
    }

    public static void StartUiEffectRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddUiEffects(FlatBufferBuilder builder, VectorOffset UiEffectsOffset) { builder.AddOffset(0, UiEffectsOffset.Value, 0); }
    public static VectorOffset CreateUiEffectsVector(FlatBufferBuilder builder, Offset<UiEffect>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartUiEffectsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<UiEffectRefData> EndUiEffectRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<UiEffectRefData>(o);
    }
    public static void FinishUiEffectRefDataBuffer(FlatBufferBuilder builder, Offset<UiEffectRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over UiEffect.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class UiEffectTable : IRefData
  {
    static string dataFile = "UiEffect.bytes";
    static UiEffectRefData _m_RefData;
    static UiEffect _m_FakeData;
    /// <summary>
    /// Filled only by LoadData. Its values are struct copies that read from the same buffer as
    /// _m_RefData.
    /// </summary>
    static Dictionary<int, UiEffect> _DataDic = new Dictionary<int, UiEffect>();
    static UiEffectTable _m_instace;

    public static bool ContainsKey(int _key)
    {
      // Until LoadData succeeds the buffer is null, so every key reports absent.
      if (_m_RefData.ByteBuffer == null)
        return false;

      return _DataDic.ContainsKey(_key);
    }

    public static UiEffect UiEffectsByKey(int _key)
    {
      // A call before loading, or an Id that no row has, logs the key and returns the FakeData
      // placeholder, whose Id differs from the one asked for. ContainsKey tells the two cases
      // apart without logging an error.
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
          return _m_RefData.UiEffectsLength;

        return 0;
      }
    }

    public static UiEffect UiEffects(int _index)
    {
      // With 4 rows, index 4 or any call before loading logs the index and returns row 0, or an
      // empty row if nothing was loaded.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.UiEffectsLength)
      {
        UiEffect? _struct = _m_RefData.UiEffects(_index);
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
    static UiEffect FakeData()
    {
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      // Row 0 is cached only after rows exist. Before that, each call returns a new empty row and
      // caches nothing.
      if (_m_RefData.ByteBuffer == null || _m_RefData.UiEffectsLength == 0)
        return CLRefDataModule.EmptyRow<UiEffect>();
      _m_FakeData = _m_RefData.UiEffects(0).Value;
      return _m_FakeData;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new UiEffectTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = UiEffectRefData.GetRootAsUiEffectRefData(new ByteBuffer(_data));
        // Count reads the root assigned just above. Every index in the loop is below it, so
        // UiEffects(i) never takes the placeholder path here.
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          UiEffect _doc = UiEffects(i);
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
