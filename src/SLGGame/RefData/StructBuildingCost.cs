/*
 * Reads and writes an 8-byte FlatBuffers struct of two ints, read in place: CostType at offset 0
 * and CostNum at offset 4.
 */
using Google.FlatBuffers;

namespace SLGGame.RefData
{

  public struct StructBuildingCost : IFlatbufferObject
  {
    private Struct __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Struct(_i, _bb); }
    public StructBuildingCost __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int CostType { get { return __p.bb.GetInt(__p.bb_pos + 0); } }
    public int CostNum { get { return __p.bb.GetInt(__p.bb_pos + 4); } }

    public static Offset<StructBuildingCost> CreateStructBuildingCost(FlatBufferBuilder builder, int CostType, int CostNum) {
      // CostNum is put first because the builder fills backwards, which leaves CostType at the
      // lower offset.
      builder.Prep(4, 8);
      builder.PutInt(CostNum);
      builder.PutInt(CostType);
      return new Offset<StructBuildingCost>(builder.Offset);
    }
  };

}
