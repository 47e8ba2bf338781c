/*
 * Reads and writes one ActivityAltarDoc row in a FlatBuffers buffer. Each property looks up its
 * field's slot in the row's vtable and reads from the buffer, falling back to the default when the
 * field was not written. Building a row goes StartTable, Add calls, then End, or all at once
 * through CreateActivityAltarDoc. __lookup_by_key finds a row by Id with a binary search over a
 * vector sorted by Id.
 */
using Google.FlatBuffers;

namespace SLGGame.RefData
{

  public struct ActivityAltarDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public ActivityAltarDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Vtable slots start at 4 and step by 2 bytes per field: Id is 4, AltarType 6, up to Tips at
    /// 14. A slot of 0 means the field is absent.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Stored as a single signed byte, so the enum values must fit in -128..127.
    /// </summary>
    public EnumActivityAltarType AltarType { get { int o = __p.__offset(6); return o != 0 ? (EnumActivityAltarType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumActivityAltarType.None; } }
    public int AltarId { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int DisplayHeroId { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Name and Tips read back as null when absent, not as an empty string.
    /// </summary>
    public string Name { get { int o = __p.__offset(12); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    public string Tips { get { int o = __p.__offset(14); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }

    public static Offset<ActivityAltarDoc> CreateActivityAltarDoc(FlatBufferBuilder builder,
        int id = 0,
        EnumActivityAltarType altarType = EnumActivityAltarType.None,
        int altarId = 0,
        int displayHeroId = 0,
        StringOffset nameOffset = default(StringOffset),
        StringOffset tipsOffset = default(StringOffset)) {
      // Wider fields (offsets and ints) are added before the one-byte AltarType so that padding
      // inside the table stays small.
      builder.StartTable(6);
      ActivityAltarDoc.AddTips(builder, tipsOffset);
      ActivityAltarDoc.AddName(builder, nameOffset);
      ActivityAltarDoc.AddDisplayHeroId(builder, displayHeroId);
      ActivityAltarDoc.AddAltarId(builder, altarId);
      ActivityAltarDoc.AddId(builder, id);
      ActivityAltarDoc.AddAltarType(builder, altarType);
      return ActivityAltarDoc.EndActivityAltarDoc(builder);
    }

    public static void StartActivityAltarDoc(FlatBufferBuilder builder) { builder.StartTable(6); }
    /// <summary>
    /// Each Add call takes a field index, a value and a default. With the builder's default
    /// settings a value equal to the default is not stored, and it reads back as that default.
    /// </summary>
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddAltarType(FlatBufferBuilder builder, EnumActivityAltarType altarType) { builder.AddSbyte(1, (sbyte)altarType, 0); }
    public static void AddAltarId(FlatBufferBuilder builder, int altarId) { builder.AddInt(2, altarId, 0); }
    public static void AddDisplayHeroId(FlatBufferBuilder builder, int displayHeroId) { builder.AddInt(3, displayHeroId, 0); }
    public static void AddName(FlatBufferBuilder builder, StringOffset nameOffset) { builder.AddOffset(4, nameOffset.Value, 0); }
    public static void AddTips(FlatBufferBuilder builder, StringOffset tipsOffset) { builder.AddOffset(5, tipsOffset.Value, 0); }
    public static Offset<ActivityAltarDoc> EndActivityAltarDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<ActivityAltarDoc>(o);
    }

    /// <summary>
    /// The vector must be sorted by Id in ascending order, or the search can miss rows. Returns
    /// null when no row matches.
    /// </summary>
    public static ActivityAltarDoc? __lookup_by_key(int vectorLocation, int key, ByteBuffer bb) {
      // A FlatBuffers vector keeps its element count in the 4 bytes before its first element.
      int span = bb.GetInt(vectorLocation - 4);
      int start = 0;
      while (span != 0) {
        int middle = span / 2;
        int tableOffset = Table.__indirect(vectorLocation + 4 * (start + middle), bb);
        // Reads the Id field of the row at start + middle and compares it with key.
        int comp = bb.GetInt(Table.__offset(4, bb.Length - tableOffset, bb)).CompareTo(key);
        if (comp > 0) {
          span = middle;
        } else if (comp < 0) {
          // Example with 5 rows and the key at index 4: middle 2 is too small, so start becomes 3
          // and span 2. Then middle 1 checks index 4 and matches.
          middle++;
          start += middle;
          span -= middle;
        } else {
          return new ActivityAltarDoc().__assign(tableOffset, bb);
        }
      }
      return null;
    }
  };

}
