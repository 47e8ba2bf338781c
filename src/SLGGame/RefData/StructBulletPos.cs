/*
 * Reads and writes a 12-byte FlatBuffers struct of three floats: X, Y and Z at offsets 0, 4 and 8.
 */
using Google.FlatBuffers;

namespace SLGGame.RefData
{

  public struct StructBulletPos : IFlatbufferObject
  {
    private Struct __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Struct(_i, _bb); }
    public StructBulletPos __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public float X { get { return __p.bb.GetFloat(__p.bb_pos + 0); } }
    public float Y { get { return __p.bb.GetFloat(__p.bb_pos + 4); } }
    public float Z { get { return __p.bb.GetFloat(__p.bb_pos + 8); } }

    public static Offset<StructBulletPos> CreateStructBulletPos(FlatBufferBuilder builder, float X, float Y, float Z) {
      // Prep reserves 12 bytes at 4-byte alignment. Z goes in first because the builder fills
      // backwards, so X ends at offset 0.
      builder.Prep(4, 12);
      builder.PutFloat(Z);
      builder.PutFloat(Y);
      builder.PutFloat(X);
      return new Offset<StructBulletPos>(builder.Offset);
    }
  };

}
