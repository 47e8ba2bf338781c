/*
 * Describes an 8-byte inline struct of two floats, Condition at byte 0 and LossArmy at byte 4. The
 * writer aligns to 4 bytes and pushes LossArmy before Condition because the builder fills
 * backward. The returned offset must be used at once, by AddStruct or inside a vector.
 */
namespace SLGGame.RefData
{
  public struct StructHeroHpCondition : Google.FlatBuffers.IFlatbufferObject
  {
    private Google.FlatBuffers.Struct __p;
    public Google.FlatBuffers.ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, Google.FlatBuffers.ByteBuffer _bb) { __p = new Google.FlatBuffers.Struct(_i, _bb); }
    public StructHeroHpCondition __assign(int _i, Google.FlatBuffers.ByteBuffer _bb) { __init(_i, _bb); return this; }

  public float Condition { get { return __p.bb.GetFloat(__p.bb_pos + 0); } }
  public float LossArmy { get { return __p.bb.GetFloat(__p.bb_pos + 4); } }

    public static Google.FlatBuffers.Offset<StructHeroHpCondition> CreateStructHeroHpCondition(Google.FlatBuffers.FlatBufferBuilder builder, float Condition, float LossArmy) {
      builder.Prep(4, 8);
      builder.PutFloat(LossArmy);
      builder.PutFloat(Condition);
      return new Google.FlatBuffers.Offset<StructHeroHpCondition>(builder.Offset);
    }
  };

}
