/*
 * Reads and writes one activity-type row stored as a FlatBuffers table. Each property finds its
 * field through the table's vtable and returns a default when the field was not written. The Add
 * methods fill numbered slots between StartTable and EndActivityTypeDoc. __lookup_by_key finds a
 * row by Id in a vector that is sorted on that key.
 */
using Google.FlatBuffers;

namespace SLGGame.RefData
{

  public struct ActivityTypeDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public ActivityTypeDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// __offset(4) returns 0 when the Id slot is absent, so an omitted Id reads as 0. Every
    /// property below follows this pattern with its own default.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public string Name { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    public EnumActivityType ActivityType { get { int o = __p.__offset(8); return o != 0 ? (EnumActivityType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumActivityType.None; } }
    public EnumActivitySumary ActivitySumary { get { int o = __p.__offset(10); return o != 0 ? (EnumActivitySumary)__p.bb.GetSbyte(o + __p.bb_pos) : EnumActivitySumary.None; } }
    public bool IsDailyActivity { get { int o = __p.__offset(12); return o != 0 ? 0 != __p.bb.Get(o + __p.bb_pos) : (bool)false; } }
    public int Sort { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    public static Offset<ActivityTypeDoc> CreateActivityTypeDoc(FlatBufferBuilder builder,
        int id = 0,
        StringOffset nameOffset = default(StringOffset),
        EnumActivityType activityType = EnumActivityType.None,
        EnumActivitySumary activitySumary = EnumActivitySumary.None,
        bool isDailyActivity = false,
        int sort = 0) {
      // The 4-byte fields go in first and the 1-byte ones last, which keeps alignment padding low.
      // Slot numbers, not call order, decide where a reader finds each field. The builder leaves
      // out any value equal to its default, so an Id of 0 or a false flag takes no space.
      builder.StartTable(6);
      ActivityTypeDoc.AddSort(builder, sort);
      ActivityTypeDoc.AddName(builder, nameOffset);
      ActivityTypeDoc.AddId(builder, id);
      ActivityTypeDoc.AddIsDailyActivity(builder, isDailyActivity);
      ActivityTypeDoc.AddActivitySumary(builder, activitySumary);
      ActivityTypeDoc.AddActivityType(builder, activityType);
      return ActivityTypeDoc.EndActivityTypeDoc(builder);
    }

    public static void StartActivityTypeDoc(FlatBufferBuilder builder) { builder.StartTable(6); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddName(FlatBufferBuilder builder, StringOffset nameOffset) { builder.AddOffset(1, nameOffset.Value, 0); }
    public static void AddActivityType(FlatBufferBuilder builder, EnumActivityType activityType) { builder.AddSbyte(2, (sbyte)activityType, 0); }
    public static void AddActivitySumary(FlatBufferBuilder builder, EnumActivitySumary activitySumary) { builder.AddSbyte(3, (sbyte)activitySumary, 0); }
    public static void AddIsDailyActivity(FlatBufferBuilder builder, bool isDailyActivity) { builder.AddBool(4, isDailyActivity, false); }
    public static void AddSort(FlatBufferBuilder builder, int sort) { builder.AddInt(5, sort, 0); }
    public static Offset<ActivityTypeDoc> EndActivityTypeDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<ActivityTypeDoc>(o);
    }

    /// <summary>
    /// This is a binary search: span is the number of rows still in range and start is the first of
    /// them. With 5 rows and a key above row 2, middle becomes 3, start becomes 3 and span becomes
    /// 2. The rows must be sorted ascending by Id. It returns null when no row matches.
    /// </summary>
    public static ActivityTypeDoc? __lookup_by_key(int vectorLocation, int key, ByteBuffer bb) {
      int span = bb.GetInt(vectorLocation - 4);
      int start = 0;
      while (span != 0) {
        int middle = span / 2;
        int tableOffset = Table.__indirect(vectorLocation + 4 * (start + middle), bb);
        // Passing bb.Length - tableOffset makes the static __offset treat tableOffset as the table
        // start, which gives the absolute position of the Id field.
        int comp = bb.GetInt(Table.__offset(4, bb.Length - tableOffset, bb)).CompareTo(key);
        if (comp > 0) {
          span = middle;
        } else if (comp < 0) {
          middle++;
          start += middle;
          span -= middle;
        } else {
          return new ActivityTypeDoc().__assign(tableOffset, bb);
        }
      }
      return null;
    }
  };

}
