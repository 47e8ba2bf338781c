using Google.FlatBuffers;

namespace SLGGame.RefData
{

  public struct SkillSummaryDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public SkillSummaryDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    public static Offset<SkillSummaryDoc> CreateSkillSummaryDoc(FlatBufferBuilder builder,
        int id = 0) {
      builder.StartTable(1);
      SkillSummaryDoc.AddId(builder, id);
      return SkillSummaryDoc.EndSkillSummaryDoc(builder);
    }

    public static void StartSkillSummaryDoc(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static Offset<SkillSummaryDoc> EndSkillSummaryDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<SkillSummaryDoc>(o);
    }
  };

}
