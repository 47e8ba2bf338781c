/*
 * Defines the FlatBuffers reader and writer for production rows. ProduceDocRefData is a root table
 * holding a vector of offsets to ProduceDoc rows. Each row holds an Id, a Desc string, and two
 * enum values stored as single signed bytes. Reading starts at GetRootAsProduceDocRefData on a
 * loaded buffer and follows ProduceDocs(j) to a row. Writing builds the Desc string first, then
 * each row, then the row vector, then the root, and ends with FinishProduceDocRefDataBuffer.
 */
using Google.FlatBuffers;

namespace SLGGame.RefData
{

  public struct ProduceDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public ProduceDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public string Desc { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    /// <summary>
    /// Each enum is stored as one signed byte and cast back on read, so only values that fit in an
    /// sbyte survive a round trip. An absent field reads as None.
    /// </summary>
    public EnumProduceType ProduceType { get { int o = __p.__offset(8); return o != 0 ? (EnumProduceType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumProduceType.None; } }
    public EnumFunctionType FunctionType { get { int o = __p.__offset(10); return o != 0 ? (EnumFunctionType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumFunctionType.None; } }

    public static Offset<ProduceDoc> CreateProduceDoc(FlatBufferBuilder builder,
        int id = 0,
        StringOffset descOffset = default(StringOffset),
        EnumProduceType produceType = EnumProduceType.None,
        EnumFunctionType functionType = EnumFunctionType.None) {
      // The 4-byte Desc offset and Id go in before the two 1-byte enums, which keeps alignment
      // padding inside the table low. Each Add still names its own slot, so this order moves no
      // value.
      builder.StartTable(4);
      ProduceDoc.AddDesc(builder, descOffset);
      ProduceDoc.AddId(builder, id);
      ProduceDoc.AddFunctionType(builder, functionType);
      ProduceDoc.AddProduceType(builder, produceType);
      return ProduceDoc.EndProduceDoc(builder);
    }

    public static void StartProduceDoc(FlatBufferBuilder builder) { builder.StartTable(4); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddDesc(FlatBufferBuilder builder, StringOffset descOffset) { builder.AddOffset(1, descOffset.Value, 0); }
    /// <summary>
    /// The enum is cast to sbyte with default 0, so a value whose byte is 0 is not stored and reads
    /// back as EnumProduceType.None.
    /// </summary>
    public static void AddProduceType(FlatBufferBuilder builder, EnumProduceType produceType) { builder.AddSbyte(2, (sbyte)produceType, 0); }
    public static void AddFunctionType(FlatBufferBuilder builder, EnumFunctionType functionType) { builder.AddSbyte(3, (sbyte)functionType, 0); }
    public static Offset<ProduceDoc> EndProduceDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<ProduceDoc>(o);
    }
  };

  public struct ProduceDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static ProduceDocRefData GetRootAsProduceDocRefData(ByteBuffer _bb) { return GetRootAsProduceDocRefData(_bb, new ProduceDocRefData()); }
    /// <summary>
    /// The first 4 bytes at Position give the root table's offset from Position. For example, a
    /// stored 12 with Position 0 puts the root at byte 12.
    /// </summary>
    public static ProduceDocRefData GetRootAsProduceDocRefData(ByteBuffer _bb, ProduceDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public ProduceDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Rows are reached through one level of indirection: the vector stores 4-byte offsets at j *
    /// 4, not the rows themselves. j must stay below ProduceDocsLength.
    /// </summary>
    public ProduceDoc? ProduceDocs(int j) { int o = __p.__offset(4); return o != 0 ? (ProduceDoc?)(new ProduceDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int ProduceDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<ProduceDocRefData> CreateProduceDocRefData(FlatBufferBuilder builder,
        VectorOffset ProduceDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      ProduceDocRefData.AddProduceDocs(builder, ProduceDocsOffset);
      return ProduceDocRefData.EndProduceDocRefData(builder);
    }

    public static void StartProduceDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddProduceDocs(FlatBufferBuilder builder, VectorOffset ProduceDocsOffset) { builder.AddOffset(0, ProduceDocsOffset.Value, 0); }
    /// <summary>
    /// Offsets are added last to first because the builder grows downward, so data[0] ends up as
    /// ProduceDocs(0).
    /// </summary>
    public static VectorOffset CreateProduceDocsVector(FlatBufferBuilder builder, Offset<ProduceDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartProduceDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<ProduceDocRefData> EndProduceDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<ProduceDocRefData>(o);
    }
    /// <summary>
    /// Finish writes the root offset at the front of the buffer, which is the value
    /// GetRootAsProduceDocRefData reads back.
    /// </summary>
    public static void FinishProduceDocRefDataBuffer(FlatBufferBuilder builder, Offset<ProduceDocRefData> offset) { builder.Finish(offset.Value); }
  };

}
