using Google.FlatBuffers;

namespace SLGGame.RefData
{

  public struct ActivityTypeDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public ActivityTypeDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    public static Offset<ActivityTypeDoc> CreateActivityTypeDoc(FlatBufferBuilder builder,
        int id = 0) {
      builder.StartTable(1);
      ActivityTypeDoc.AddId(builder, id);
      return ActivityTypeDoc.EndActivityTypeDoc(builder);
    }

    public static void StartActivityTypeDoc(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static Offset<ActivityTypeDoc> EndActivityTypeDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<ActivityTypeDoc>(o);
    }

    public static ActivityTypeDoc? __lookup_by_key(int vectorLocation, int key, ByteBuffer bb) {
      int span = bb.GetInt(vectorLocation - 4);
      int start = 0;
      while (span != 0) {
        int middle = span / 2;
        int tableOffset = Table.__indirect(vectorLocation + 4 * (start + middle), bb);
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
