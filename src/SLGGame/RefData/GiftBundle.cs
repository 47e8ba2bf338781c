/*
 * Reads and writes GiftBundle records, FlatBuffers tables holding an id, a name, a mode, a reward
 * id and a use limit. Readers reach a record through GetRootAsGiftBundle or __lookup_by_key and
 * read fields through the vtable, getting the declared default for any field left out. Writers use
 * CreateGiftBundle or the Start/Add/End methods, and CreateSortedVectorOfGiftBundle orders records
 * by Id so that __lookup_by_key can binary-search them.
 */
namespace SLGGame.RefData
{
  public struct GiftBundle : Google.FlatBuffers.IFlatbufferObject
  {
    private Google.FlatBuffers.Table __p;
    public Google.FlatBuffers.ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static GiftBundle GetRootAsGiftBundle(Google.FlatBuffers.ByteBuffer _bb) { return GetRootAsGiftBundle(_bb, new GiftBundle()); }
    public static GiftBundle GetRootAsGiftBundle(Google.FlatBuffers.ByteBuffer _bb, GiftBundle obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, Google.FlatBuffers.ByteBuffer _bb) { __p = new Google.FlatBuffers.Table(_i, _bb); }
    public GiftBundle __assign(int _i, Google.FlatBuffers.ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Each accessor finds its field at vtable offset 4 + 2 × slot (Id, slot 0, at 4; UseLimit, slot
  /// 4, at 12); a 0 result means the field was not written.
  /// </summary>
  public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public string Name { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
  public System.Nullable<System.ArraySegment<byte>> GetNameBytes() { return __p.__vector_as_arraysegment(6); }
    public EnumMode Mode { get { int o = __p.__offset(8); return (EnumMode)(o != 0 ? __p.bb.GetSbyte(o + __p.bb_pos) : (sbyte)0); } }
  public int RewardId { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  /// <summary>
  /// The fallback 10 must match the default in AddUseLimit, because a stored 10 is omitted and read
  /// back as 10.
  /// </summary>
  public int UseLimit { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)10; } }

    public static Google.FlatBuffers.Offset<GiftBundle> CreateGiftBundle(Google.FlatBuffers.FlatBufferBuilder builder,
      int id = 0,
      Google.FlatBuffers.StringOffset nameOffset = default,
      EnumMode mode = EnumMode.None,
      int rewardId = 0,
      int useLimit = 10) {
      // Fields go in from largest to smallest, with the 4-byte values first and the 1-byte mode
      // last, to reduce padding. The name string must already exist.
      builder.StartTable(5);
      AddUseLimit(builder, useLimit);
      AddRewardId(builder, rewardId);
      AddName(builder, nameOffset);
      AddId(builder, id);
      AddMode(builder, mode);
      return EndGiftBundle(builder);
    }

    public static void StartGiftBundle(Google.FlatBuffers.FlatBufferBuilder builder) { builder.StartTable(5); }
    public static void AddId(Google.FlatBuffers.FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddName(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.StringOffset nameOffset) { builder.AddOffset(1, nameOffset.Value, 0); }
    public static void AddMode(Google.FlatBuffers.FlatBufferBuilder builder, EnumMode mode) { builder.AddSbyte(2, (sbyte)mode, 0); }
    public static void AddRewardId(Google.FlatBuffers.FlatBufferBuilder builder, int rewardId) { builder.AddInt(3, rewardId, 0); }
    public static void AddUseLimit(Google.FlatBuffers.FlatBufferBuilder builder, int useLimit) { builder.AddInt(4, useLimit, 10); }
    public static Google.FlatBuffers.Offset<GiftBundle> EndGiftBundle(Google.FlatBuffers.FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Google.FlatBuffers.Offset<GiftBundle>(o);
    }
    public static Google.FlatBuffers.VectorOffset CreateSortedVectorOfGiftBundle(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.Offset<GiftBundle>[] offsets) {
      // Sorts the caller's array in place by ascending Id read from each built table.
      System.Array.Sort(offsets, (Google.FlatBuffers.Offset<GiftBundle> o1, Google.FlatBuffers.Offset<GiftBundle> o2) => builder.DataBuffer.GetInt(Google.FlatBuffers.Table.__offset(4, o1.Value, builder.DataBuffer)).CompareTo(builder.DataBuffer.GetInt(Google.FlatBuffers.Table.__offset(4, o2.Value, builder.DataBuffer))));
      return builder.CreateVectorOfTables(offsets);
    }

      /// <summary>
      /// Binary search over an Id-sorted vector; vectorLocation is the first element, and the count
      /// sits 4 bytes before it. With 5 entries and the key at index 3: index 2 is smaller, so
      /// start is 3 and span 2; index 4 is larger, so span is 1; index 3 matches and is returned.
      /// An empty vector or a missing key gives null.
      /// </summary>
      public static System.Nullable<GiftBundle> __lookup_by_key(int vectorLocation, int key, Google.FlatBuffers.ByteBuffer bb) {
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
                return new GiftBundle().__assign(tableOffset, bb);
            }
        }
        return null;
        }
    }

}
