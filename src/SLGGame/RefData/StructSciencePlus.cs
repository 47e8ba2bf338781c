/*
 * Reads and writes an 8-byte FlatBuffers struct with an int SciencePlusId at offset 0 and a
 * plus-type byte at offset 4.
 */
using Google.FlatBuffers;

namespace SLGGame.RefData
{

  public struct StructSciencePlus : IFlatbufferObject
  {
    private Struct __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Struct(_i, _bb); }
    public StructSciencePlus __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int SciencePlusId { get { return __p.bb.GetInt(__p.bb_pos + 0); } }
    public EnumSciencePlusType SciencePlusType { get { return (EnumSciencePlusType)__p.bb.GetSbyte(__p.bb_pos + 4); } }

    public static Offset<StructSciencePlus> CreateStructSciencePlus(FlatBufferBuilder builder, int SciencePlusId, EnumSciencePlusType SciencePlusType) {
      // The three pad bytes go in first because they sit at the end of the struct, after the type
      // byte at offset 4, and the builder fills backwards.
      builder.Prep(4, 8);
      builder.Pad(3);
      builder.PutSbyte((sbyte)SciencePlusType);
      builder.PutInt(SciencePlusId);
      return new Offset<StructSciencePlus>(builder.Offset);
    }
  };

}
