/*
 * Loads bullet rows from a FlatBuffers file and serves them by Id or by position. BulletRefData is
 * the root table, and its vector of offsets leads to Bullet tables. Each row holds an Id, two
 * floats, a one-byte bullet type and two int vectors. BulletTable registers before the first scene
 * loads, and its Init runs LoadData, which indexes the rows by Id. Lookups check that the buffer
 * is loaded before reading and otherwise log an error and use FakeData.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct Bullet : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public Bullet __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// A float field left out of the row reads as 0.0f, the same value the writer skips.
    /// </summary>
    public float ActiveEffectDelayTime { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
    public int ActiveEffectList(int j) { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int ActiveEffectListLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
    /// <summary>
    /// The stored sbyte is cast straight to EnumBulletType, so a value with no named member still
    /// comes through. A missing field gives EnumBulletType.NONE.
    /// </summary>
    public EnumBulletType BulletType { get { int o = __p.__offset(10); return o != 0 ? (EnumBulletType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumBulletType.NONE; } }
    public int HitSfxId { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Ints sit directly in the vector, so element j is j*4 bytes in. For j = 2 that is 8 bytes. An
    /// absent vector returns 0 for every j, so check SfxIdLength first.
    /// </summary>
    public int SfxId(int j) { int o = __p.__offset(14); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int SfxIdLength { get { int o = __p.__offset(14); return o != 0 ? __p.__vector_len(o) : 0; } }
    public float Speed { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }

    public static Offset<Bullet> CreateBullet(FlatBufferBuilder builder,
        int id = 0,
        float activeEffectDelayTime = 0.0f,
        VectorOffset activeEffectListOffset = default(VectorOffset),
        EnumBulletType bulletType = EnumBulletType.NONE,
        int hitSfxId = 0,
        VectorOffset sfxIdOffset = default(VectorOffset),
        float speed = 0.0f) {
      // Six 4-byte fields are added first and the one-byte BulletType last, so the larger values
      // are placed without extra padding.
      builder.StartTable(7);
      Bullet.AddSpeed(builder, speed);
      Bullet.AddSfxId(builder, sfxIdOffset);
      Bullet.AddHitSfxId(builder, hitSfxId);
      Bullet.AddActiveEffectList(builder, activeEffectListOffset);
      Bullet.AddActiveEffectDelayTime(builder, activeEffectDelayTime);
      Bullet.AddId(builder, id);
      Bullet.AddBulletType(builder, bulletType);
      return Bullet.EndBullet(builder);
    }

    public static void StartBullet(FlatBufferBuilder builder) { builder.StartTable(7); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddActiveEffectDelayTime(FlatBufferBuilder builder, float activeEffectDelayTime) { builder.AddFloat(1, activeEffectDelayTime, 0.0f); }
    public static void AddActiveEffectList(FlatBufferBuilder builder, VectorOffset activeEffectListOffset) { builder.AddOffset(2, activeEffectListOffset.Value, 0); }
    /// <summary>
    /// The loop pushes data in reverse: {1, 2} is written as 2, 1 and reads back as 1, 2.
    /// </summary>
    public static VectorOffset CreateActiveEffectListVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartActiveEffectListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    /// <summary>
    /// The enum is narrowed to an sbyte, so only values in -128..127 keep their value. A value
    /// equal to default 0 is not written.
    /// </summary>
    public static void AddBulletType(FlatBufferBuilder builder, EnumBulletType bulletType) { builder.AddSbyte(3, (sbyte)bulletType, 0); }
    public static void AddHitSfxId(FlatBufferBuilder builder, int hitSfxId) { builder.AddInt(4, hitSfxId, 0); }
    public static void AddSfxId(FlatBufferBuilder builder, VectorOffset sfxIdOffset) { builder.AddOffset(5, sfxIdOffset.Value, 0); }
    public static VectorOffset CreateSfxIdVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartSfxIdVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static void AddSpeed(FlatBufferBuilder builder, float speed) { builder.AddFloat(6, speed, 0.0f); }
    public static Offset<Bullet> EndBullet(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<Bullet>(o);
    }
  };

  public struct BulletRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static BulletRefData GetRootAsBulletRefData(ByteBuffer _bb) { return GetRootAsBulletRefData(_bb, new BulletRefData()); }
    /// <summary>
    /// Adding Position to the stored root offset gives the absolute start of the root table, even
    /// when the buffer does not begin at 0.
    /// </summary>
    public static BulletRefData GetRootAsBulletRefData(ByteBuffer _bb, BulletRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public BulletRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Slot j is j*4 bytes into the vector and holds an offset, and __indirect follows it to the
    /// Bullet table. j is not checked here, so callers compare it with BulletsLength first.
    /// </summary>
    public Bullet? Bullets(int j) { int o = __p.__offset(4); return o != 0 ? (Bullet?)(new Bullet()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int BulletsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<BulletRefData> CreateBulletRefData(FlatBufferBuilder builder,
        VectorOffset BulletsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      BulletRefData.AddBullets(builder, BulletsOffset);
      return BulletRefData.EndBulletRefData(builder);
    }

    public static void StartBulletRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddBullets(FlatBufferBuilder builder, VectorOffset BulletsOffset) { builder.AddOffset(0, BulletsOffset.Value, 0); }
    /// <summary>
    /// Every Offset&lt;Bullet&gt; must come from this builder and be finished before the vector
    /// starts. They are pushed last first so the vector keeps array order.
    /// </summary>
    public static VectorOffset CreateBulletsVector(FlatBufferBuilder builder, Offset<Bullet>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartBulletsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<BulletRefData> EndBulletRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<BulletRefData>(o);
    }
    public static void FinishBulletRefDataBuffer(FlatBufferBuilder builder, Offset<BulletRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over Bullet.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class BulletTable : IRefData
  {
    static string dataFile = "Bullet.bytes";
    static BulletRefData _m_RefData;
    static Bullet _m_FakeData;
    /// <summary>
    /// Maps Id to a row view. The views share _m_RefData's ByteBuffer rather than holding their own
    /// copy of the rows.
    /// </summary>
    static Dictionary<int, Bullet> _DataDic = new Dictionary<int, Bullet>();
    static BulletTable _m_instace;

    public static Bullet BulletsByKey(int _key)
    {
      // A missing key logs an error and returns FakeData's row. Callers cannot tell it apart from
      // a real row except by its Id.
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
          return _m_RefData.BulletsLength;

        return 0;
      }
    }

    public static Bullet Bullets(int _index)
    {
      // A non-zero length means the vector field exists, so any index below it produces a value.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.BulletsLength)
      {
        Bullet? _struct = _m_RefData.Bullets(_index);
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
    static Bullet FakeData()
    {
      // A null buffer on the cached struct means row 0 has not been cached yet.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.BulletsLength == 0)
        return CLRefDataModule.EmptyRow<Bullet>();
      _m_FakeData = _m_RefData.Bullets(0).Value;
      return _m_FakeData;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      // Unity runs this before the first scene loads, and the static field holds the registered
      // instance.
      _m_instace = new BulletTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // If no bytes come back, _m_RefData keeps a null buffer, so Count is 0 and every lookup
      // falls back.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        _m_RefData = BulletRefData.GetRootAsBulletRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          // i is always below Count, so no fallback happens here. A row with no Id field is keyed
          // under 0.
          Bullet _doc = Bullets(i);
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
