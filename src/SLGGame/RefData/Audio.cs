/*
 * Loads audio rows, each holding only an Id, from a FlatBuffers blob and answers whether an Id
 * exists. Audio views one row over the shared ByteBuffer, and AudioRefData is the root that holds
 * the vector of row offsets; each has builder helpers for the same layout. On Init, AudioTable
 * stores the root statically and indexes every row into _DataDic by Id, which ContainsKey
 * consults. Index lookups read the buffer directly and fall back to row 0 or an empty row on a
 * miss.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct Audio : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public Audio __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Slot 4 is the first vtable entry. A row written without an Id reads as 0, so several such
    /// rows share key 0 in _DataDic and only the first one is kept.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    public static Offset<Audio> CreateAudio(FlatBufferBuilder builder,
        int id = 0) {
      builder.StartTable(1);
      Audio.AddId(builder, id);
      return Audio.EndAudio(builder);
    }

    public static void StartAudio(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static Offset<Audio> EndAudio(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<Audio>(o);
    }
  };

  public struct AudioRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static AudioRefData GetRootAsAudioRefData(ByteBuffer _bb) { return GetRootAsAudioRefData(_bb, new AudioRefData()); }
    public static AudioRefData GetRootAsAudioRefData(ByteBuffer _bb, AudioRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public AudioRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Entry j is a 4-byte offset at the vector start plus j*4, and __indirect follows it to the
    /// row's table. j must stay below AudiosLength.
    /// </summary>
    public Audio? Audios(int j) { int o = __p.__offset(4); return o != 0 ? (Audio?)(new Audio()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int AudiosLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<AudioRefData> CreateAudioRefData(FlatBufferBuilder builder,
        VectorOffset AudiosOffset = default(VectorOffset)) {
      builder.StartTable(1);
      AudioRefData.AddAudios(builder, AudiosOffset);
      return AudioRefData.EndAudioRefData(builder);
    }

    public static void StartAudioRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddAudios(FlatBufferBuilder builder, VectorOffset AudiosOffset) { builder.AddOffset(0, AudiosOffset.Value, 0); }
    /// <summary>
    /// Elements are added last to first because the builder writes toward the front, so the vector
    /// reads back in array order.
    /// </summary>
    public static VectorOffset CreateAudiosVector(FlatBufferBuilder builder, Offset<Audio>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartAudiosVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<AudioRefData> EndAudioRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<AudioRefData>(o);
    }
    public static void FinishAudioRefDataBuffer(FlatBufferBuilder builder, Offset<AudioRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over Audio.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class AudioTable : IRefData
  {
    static string dataFile = "Audio.bytes";
    static AudioRefData _m_RefData;
    static Audio _m_FakeData;
    /// <summary>
    /// Keyed by Id and filled only by LoadData. Rows are stored as struct copies, and each copy
    /// still points into the same ByteBuffer.
    /// </summary>
    static Dictionary<int, Audio> _DataDic = new Dictionary<int, Audio>();
    static AudioTable _m_instace;

    public static bool ContainsKey(int _key)
    {
      // Until LoadData succeeds the buffer is null, so every key reports absent.
      if (_m_RefData.ByteBuffer == null)
        return false;

      return _DataDic.ContainsKey(_key);
    }

    public static int Count
    {
      get
      {
        if (_m_RefData.ByteBuffer != null)
          return _m_RefData.AudiosLength;

        return 0;
      }
    }

    public static Audio Audios(int _index)
    {
      // Any index at or past AudiosLength logs an error naming the index and returns FakeData
      // instead of throwing.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.AudiosLength)
      {
        Audio? _struct = _m_RefData.Audios(_index);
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
    static Audio FakeData()
    {
      // Row 0 is cached on first use, but the empty row is not, so a miss before loading does not
      // keep the loaded rows from being used later.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.AudiosLength == 0)
        return CLRefDataModule.EmptyRow<Audio>();
      _m_FakeData = _m_RefData.Audios(0).Value;
      return _m_FakeData;
    }

    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new AudioTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        // The root is set before the loop because both Count and Audios read _m_RefData.
        _m_RefData = AudioRefData.GetRootAsAudioRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          Audio _doc = Audios(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            // Duplicates are logged with Debug.LogFormat, not as errors, and the later row stays
            // reachable by index only.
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
