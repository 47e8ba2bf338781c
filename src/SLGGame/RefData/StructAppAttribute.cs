/*
 * Reads and writes an 8-byte FlatBuffers struct: an attribute type byte at offset 0, three pad
 * bytes, then an int value at offset 4.
 */
using Google.FlatBuffers;

namespace SLGGame.RefData
{

  public struct StructAppAttribute : IFlatbufferObject
  {
    private Struct __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Struct(_i, _bb); }
    public StructAppAttribute __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public EnumAppAttribute AppAttributeType { get { return (EnumAppAttribute)__p.bb.GetSbyte(__p.bb_pos + 0); } }
    public int AppAttributeValue { get { return __p.bb.GetInt(__p.bb_pos + 4); } }

    public static Offset<StructAppAttribute> CreateStructAppAttribute(FlatBufferBuilder builder, EnumAppAttribute AppAttributeType, int AppAttributeValue) {
      // The builder writes backwards, so the value goes in first, then the padding, then the type
      // byte, giving the layout the getters read.
      builder.Prep(4, 8);
      builder.PutInt(AppAttributeValue);
      builder.Pad(3);
      builder.PutSbyte((sbyte)AppAttributeType);
      return new Offset<StructAppAttribute>(builder.Offset);
    }
  };

}
