/*
 * Reads and writes a 4-byte FlatBuffers struct holding one int skill id, read at the struct's own
 * position.
 */
using Google.FlatBuffers;

namespace SLGGame.RefData
{

  public struct StructSkillInfoList : IFlatbufferObject
  {
    private Struct __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Struct(_i, _bb); }
    public StructSkillInfoList __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Skillid { get { return __p.bb.GetInt(__p.bb_pos + 0); } }

    public static Offset<StructSkillInfoList> CreateStructSkillInfoList(FlatBufferBuilder builder, int Skillid) {
      // Aligns to 4 and reserves 4 bytes before writing the single int.
      builder.Prep(4, 4);
      builder.PutInt(Skillid);
      return new Offset<StructSkillInfoList>(builder.Offset);
    }
  };

}
