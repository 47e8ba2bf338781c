/*
 * Binds a position in a FlatBuffers buffer as a struct with no fields, so only its buffer can be
 * read back.
 */
using Google.FlatBuffers;

namespace SLGGame.RefData
{

  public struct StructPubTaskRandomList : IFlatbufferObject
  {
    private Struct __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Struct(_i, _bb); }
    public StructPubTaskRandomList __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }


  };

}
