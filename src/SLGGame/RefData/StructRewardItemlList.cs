/*
 * Reads and writes an 8-byte FlatBuffers struct of two ints, read in place: ItemId at offset 0 and
 * ItemNum at offset 4.
 */
using Google.FlatBuffers;

namespace SLGGame.RefData
{

  public struct StructRewardItemlList : IFlatbufferObject
  {
    private Struct __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Struct(_i, _bb); }
    public StructRewardItemlList __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int ItemId { get { return __p.bb.GetInt(__p.bb_pos + 0); } }
    public int ItemNum { get { return __p.bb.GetInt(__p.bb_pos + 4); } }

    public static Offset<StructRewardItemlList> CreateStructRewardItemlList(FlatBufferBuilder builder, int ItemId, int ItemNum) {
      // ItemNum is put first because the builder fills backwards, which leaves ItemId at the
      // struct's start.
      builder.Prep(4, 8);
      builder.PutInt(ItemNum);
      builder.PutInt(ItemId);
      return new Offset<StructRewardItemlList>(builder.Offset);
    }
  };

}
