/*
 * Reads and writes an 8-byte FlatBuffers struct that pairs an attribute type byte at offset 0 with
 * a float value at offset 4.
 */
using Google.FlatBuffers;

namespace SLGGame.RefData
{

  public struct StructAttributeType : IFlatbufferObject
  {
    private Struct __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Struct(_i, _bb); }
    public StructAttributeType __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public EnumAttribute Type { get { return (EnumAttribute)__p.bb.GetSbyte(__p.bb_pos + 0); } }
    public float Value { get { return __p.bb.GetFloat(__p.bb_pos + 4); } }

    public static Offset<StructAttributeType> CreateStructAttributeType(FlatBufferBuilder builder, EnumAttribute Type, float Value) {
      // Written back to front: the float, then three pad bytes, then the type byte, which lands at
      // offset 0.
      builder.Prep(4, 8);
      builder.PutFloat(Value);
      builder.Pad(3);
      builder.PutSbyte((sbyte)Type);
      return new Offset<StructAttributeType>(builder.Offset);
    }
  };

}
