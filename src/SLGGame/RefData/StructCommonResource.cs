/*
 * Reads and writes the 8-byte FlatBuffers struct that StratocracySkill stores inline as icon
 * entries, with MainId at offset 0 and SubId at offset 4.
 */
using Google.FlatBuffers;

namespace SLGGame.RefData
{

  public struct StructCommonResource : IFlatbufferObject
  {
    private Struct __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Struct(_i, _bb); }
    public StructCommonResource __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int MainId { get { return __p.bb.GetInt(__p.bb_pos + 0); } }
    public int SubId { get { return __p.bb.GetInt(__p.bb_pos + 4); } }

    public static Offset<StructCommonResource> CreateStructCommonResource(FlatBufferBuilder builder, int MainId, int SubId) {
      // SubId is put first because the builder grows backwards, which leaves MainId at the
      // struct's start.
      builder.Prep(4, 8);
      builder.PutInt(SubId);
      builder.PutInt(MainId);
      return new Offset<StructCommonResource>(builder.Offset);
    }
  };

}
