/*
 * Reads and writes a 4-byte FlatBuffers struct holding one int, ItemType, read at the struct's own
 * position.
 */
using Google.FlatBuffers;

namespace SLGGame.RefData
{

  public struct StructHeroCard : IFlatbufferObject
  {
    private Struct __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Struct(_i, _bb); }
    public StructHeroCard __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int ItemType { get { return __p.bb.GetInt(__p.bb_pos + 0); } }

    public static Offset<StructHeroCard> CreateStructHeroCard(FlatBufferBuilder builder, int ItemType) {
      // Aligns to 4 and reserves 4 bytes before writing the single int.
      builder.Prep(4, 4);
      builder.PutInt(ItemType);
      return new Offset<StructHeroCard>(builder.Offset);
    }
  };

}
