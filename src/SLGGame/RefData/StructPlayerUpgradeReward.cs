/*
 * Reads and writes an 8-byte FlatBuffers struct of two ints: RewardItem at offset 0 and RewardNum
 * at offset 4.
 */
using Google.FlatBuffers;

namespace SLGGame.RefData
{

  public struct StructPlayerUpgradeReward : IFlatbufferObject
  {
    private Struct __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Struct(_i, _bb); }
    public StructPlayerUpgradeReward __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int RewardItem { get { return __p.bb.GetInt(__p.bb_pos + 0); } }
    public int RewardNum { get { return __p.bb.GetInt(__p.bb_pos + 4); } }

    public static Offset<StructPlayerUpgradeReward> CreateStructPlayerUpgradeReward(FlatBufferBuilder builder, int RewardItem, int RewardNum) {
      // RewardNum is put first because the builder fills backwards, which leaves RewardItem at
      // offset 0.
      builder.Prep(4, 8);
      builder.PutInt(RewardNum);
      builder.PutInt(RewardItem);
      return new Offset<StructPlayerUpgradeReward>(builder.Offset);
    }
  };

}
