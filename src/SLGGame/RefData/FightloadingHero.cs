/*
 * Reads and writes a FlatBuffers table whose one int field is Id. Writers call
 * CreateFightloadingHero, or StartFightloadingHero, AddId and EndFightloadingHero in that order.
 * Readers bind a table with __assign, and __lookup_by_key finds a table in a vector sorted by Id.
 */
using Google.FlatBuffers;

namespace SLGGame.RefData
{

  public struct FightloadingHero : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public FightloadingHero __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Slot 4 is field 0. If the table does not hold Id, this reads 0.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    public static Offset<FightloadingHero> CreateFightloadingHero(FlatBufferBuilder builder,
        int id = 0) {
      builder.StartTable(1);
      FightloadingHero.AddId(builder, id);
      return FightloadingHero.EndFightloadingHero(builder);
    }

    public static void StartFightloadingHero(FlatBufferBuilder builder) { builder.StartTable(1); }
    /// <summary>
    /// The builder stores the value only when it differs from the default 0 (or it forces
    /// defaults), so an Id of 0 is left out and reads back as 0 through the absent branch.
    /// </summary>
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static Offset<FightloadingHero> EndFightloadingHero(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<FightloadingHero>(o);
    }

    public static FightloadingHero? __lookup_by_key(int vectorLocation, int key, ByteBuffer bb) {
      int span = bb.GetInt(vectorLocation - 4);
      int start = 0;
      while (span != 0) {
        int middle = span / 2;
        int tableOffset = Table.__indirect(vectorLocation + 4 * (start + middle), bb);
        // Binary search over the Ids, with the vector length read 4 bytes before the first
        // element. With span 5 and start 0, middle is 2; if that Id is below key, start becomes 3
        // and span 2. The search returns null once span reaches 0.
        int comp = bb.GetInt(Table.__offset(4, bb.Length - tableOffset, bb)).CompareTo(key);
        if (comp > 0) {
          span = middle;
        } else if (comp < 0) {
          middle++;
          start += middle;
          span -= middle;
        } else {
          return new FightloadingHero().__assign(tableOffset, bb);
        }
      }
      return null;
    }
  };

}
