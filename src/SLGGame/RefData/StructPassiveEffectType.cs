/*
 * Reads and writes a 12-byte FlatBuffers struct: an int effect type at offset 0, a value-type byte
 * at offset 4 followed by three pad bytes, and a float value at offset 8.
 */
using Google.FlatBuffers;

namespace SLGGame.RefData
{

  public struct StructPassiveEffectType : IFlatbufferObject
  {
    private Struct __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Struct(_i, _bb); }
    public StructPassiveEffectType __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public EnumPassiveEffectType Type { get { return (EnumPassiveEffectType)__p.bb.GetInt(__p.bb_pos + 0); } }
    public EnumBuffValueType ValueType { get { return (EnumBuffValueType)__p.bb.GetSbyte(__p.bb_pos + 4); } }
    public float Value { get { return __p.bb.GetFloat(__p.bb_pos + 8); } }

    public static Offset<StructPassiveEffectType> CreateStructPassiveEffectType(FlatBufferBuilder builder, EnumPassiveEffectType Type, EnumBuffValueType ValueType, float Value) {
      // Built back to front: the float, then the padding, then the value-type byte, then the type
      // cast to int, so each field lands at the offset its getter reads.
      builder.Prep(4, 12);
      builder.PutFloat(Value);
      builder.Pad(3);
      builder.PutSbyte((sbyte)ValueType);
      builder.PutInt((int)Type);
      return new Offset<StructPassiveEffectType>(builder.Offset);
    }
  };

}
