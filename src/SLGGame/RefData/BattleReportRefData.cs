/*
 * Views the root FlatBuffers table of a BattleReport data file, whose only field is a vector of
 * BattleReport rows, and builds that table. Rows are read in place through the positioned Table,
 * either by index or by Id through BattleReport's binary search.
 */
namespace SLGGame.RefData
{
using Google.FlatBuffers;

public struct BattleReportRefData : IFlatbufferObject
{
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  public static BattleReportRefData GetRootAsBattleReportRefData(ByteBuffer _bb) { return GetRootAsBattleReportRefData(_bb, new BattleReportRefData()); }
  /// <summary>
  /// The root offset stored at Position is relative to Position, so their sum is the table's
  /// absolute start.
  /// </summary>
  public static BattleReportRefData GetRootAsBattleReportRefData(ByteBuffer _bb, BattleReportRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
  public BattleReportRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// A zero vtable entry means the vector was never written, giving null. Each element is a 4-byte
  /// offset that __indirect follows to its row.
  /// </summary>
  public BattleReport? BattleReports(int j) { int o = __p.__offset(4); return o != 0 ? (BattleReport?)(new BattleReport()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
  public int BattleReportsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }
  /// <summary>
  /// The binary search assumes the vector is sorted by Id, as CreateSortedVectorOfBattleReport
  /// makes it; CreateBattleReportsVector keeps the caller's order.
  /// </summary>
  public BattleReport? BattleReportsByKey(int key) { int o = __p.__offset(4); return o != 0 ? BattleReport.__lookup_by_key(__p.__vector(o), key, __p.bb) : null; }

  public static Offset<BattleReportRefData> CreateBattleReportRefData(FlatBufferBuilder builder,
      VectorOffset BattleReportsOffset = default(VectorOffset)) {
    builder.StartTable(1);
    AddBattleReports(builder, BattleReportsOffset);
    return EndBattleReportRefData(builder);
  }

  public static void StartBattleReportRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
  public static void AddBattleReports(FlatBufferBuilder builder, VectorOffset BattleReportsOffset) { builder.AddOffset(0, BattleReportsOffset.Value, 0); }
  public static VectorOffset CreateBattleReportsVector(FlatBufferBuilder builder, Offset<BattleReport>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
  public static void StartBattleReportsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
  public static Offset<BattleReportRefData> EndBattleReportRefData(FlatBufferBuilder builder) {
    int o = builder.EndTable();
    return new Offset<BattleReportRefData>(o);
  }
  public static void FinishBattleReportRefDataBuffer(FlatBufferBuilder builder, Offset<BattleReportRefData> offset) { builder.Finish(offset.Value); }
};


}
