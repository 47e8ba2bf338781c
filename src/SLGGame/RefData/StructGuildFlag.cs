namespace SLGGame.RefData
{
  public struct StructGuildFlag : FlatBuffers.IFlatbufferObject
  {
    private FlatBuffers.Struct __p;
    public FlatBuffers.ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, FlatBuffers.ByteBuffer _bb) { __p.bb_pos = _i; __p.bb = _bb; }
    public StructGuildFlag __assign(int _i, FlatBuffers.ByteBuffer _bb) { __init(_i, _bb); return this; }

  public int MainId { get { return __p.bb.GetInt(__p.bb_pos + 0); } }
  public int SubId { get { return __p.bb.GetInt(__p.bb_pos + 4); } }

    public static FlatBuffers.Offset<StructGuildFlag> CreateStructGuildFlag(FlatBuffers.FlatBufferBuilder builder, int MainId, int SubId) {
      // Aligns to 4 and reserves 8 bytes. The builder writes backwards, so SubId is put first and
      // lands at +4, with MainId at +0, matching the getters.
      builder.Prep(4, 8);
      builder.PutInt(SubId);
      builder.PutInt(MainId);
      return new FlatBuffers.Offset<StructGuildFlag>(builder.Offset);
    }
  };

}
