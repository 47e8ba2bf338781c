/*
 * Reads and writes an 8-byte FlatBuffers struct: a target type byte at offset 0, an attribute byte
 * at offset 1, two pad bytes, and a float value at offset 4.
 */
using Google.FlatBuffers;

namespace SLGGame.RefData
{

  public struct StructSkillEffectTarInfo : IFlatbufferObject
  {
    private Struct __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Struct(_i, _bb); }
    public StructSkillEffectTarInfo __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public EnumSkillEffectTarType Type { get { return (EnumSkillEffectTarType)__p.bb.GetSbyte(__p.bb_pos + 0); } }
    public EnumAttribute Attribute { get { return (EnumAttribute)__p.bb.GetSbyte(__p.bb_pos + 1); } }
    public float Value { get { return __p.bb.GetFloat(__p.bb_pos + 4); } }

    public static Offset<StructSkillEffectTarInfo> CreateStructSkillEffectTarInfo(FlatBufferBuilder builder, EnumSkillEffectTarType Type, EnumAttribute Attribute, float Value) {
      // Built back to front: the float, then two pad bytes, then Attribute before Type, so Type
      // ends at offset 0 and Attribute at offset 1.
      builder.Prep(4, 8);
      builder.PutFloat(Value);
      builder.Pad(2);
      builder.PutSbyte((sbyte)Attribute);
      builder.PutSbyte((sbyte)Type);
      return new Offset<StructSkillEffectTarInfo>(builder.Offset);
    }
  };

}
