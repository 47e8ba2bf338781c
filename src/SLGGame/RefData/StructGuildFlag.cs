/*
 * Describes an 8-byte inline struct of two ints, MainId at byte 0 and SubId at byte 4. The writer
 * pushes SubId first because the builder writes backward, which leaves MainId at the lower
 * address.
 */
namespace SLGGame.RefData
{
  public struct StructGuildFlag : Google.FlatBuffers.IFlatbufferObject
  {
    private Google.FlatBuffers.Struct __p;
    public Google.FlatBuffers.ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, Google.FlatBuffers.ByteBuffer _bb) { __p = new Google.FlatBuffers.Struct(_i, _bb); }
    public StructGuildFlag __assign(int _i, Google.FlatBuffers.ByteBuffer _bb) { __init(_i, _bb); return this; }

  public int MainId { get { return __p.bb.GetInt(__p.bb_pos + 0); } }
  public int SubId { get { return __p.bb.GetInt(__p.bb_pos + 4); } }

    public static Google.FlatBuffers.Offset<StructGuildFlag> CreateStructGuildFlag(Google.FlatBuffers.FlatBufferBuilder builder, int MainId, int SubId) {
      builder.Prep(4, 8);
      builder.PutInt(SubId);
      builder.PutInt(MainId);
      return new Google.FlatBuffers.Offset<StructGuildFlag>(builder.Offset);
    }
  };

}
