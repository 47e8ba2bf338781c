/*
 * Reads and writes an 8-byte FlatBuffers struct of two ints: Id at offset 0 and Point at offset 4.
 */
using Google.FlatBuffers;

namespace SLGGame.RefData
{

  public struct StructPointRewardList : IFlatbufferObject
  {
    private Struct __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Struct(_i, _bb); }
    public StructPointRewardList __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { return __p.bb.GetInt(__p.bb_pos + 0); } }
    public int Point { get { return __p.bb.GetInt(__p.bb_pos + 4); } }

    public static Offset<StructPointRewardList> CreateStructPointRewardList(FlatBufferBuilder builder, int Id, int Point) {
      // Point is put first because the builder fills backwards, which leaves Id at offset 0.
      builder.Prep(4, 8);
      builder.PutInt(Point);
      builder.PutInt(Id);
      return new Offset<StructPointRewardList>(builder.Offset);
    }
  };

}
