/*
 * Reads and writes one FlatBuffers table row made of an integer Id, a description string and an
 * inline vector of 8-byte StructCommonResource entries. Each accessor finds its field through the
 * row's vtable. A field that was never written reads as 0, null or length 0. A row can be built
 * with the one-call Create helper, or with Start, the Add calls and then End. __lookup_by_key
 * finds a row by Id in a vector of such rows, using a binary search.
 */
using Google.FlatBuffers;

namespace SLGGame.RefData
{

  public struct TaskRoadToConquestDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public TaskRoadToConquestDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public string RoadToConquestDes { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    /// <summary>
    /// The entries are structs stored inside the vector, so entry j sits j * 8 bytes past the
    /// vector start and needs no indirection. j must be below RoadToConquestSpiteLength, because
    /// nothing here checks it.
    /// </summary>
    public StructCommonResource? RoadToConquestSpite(int j) { int o = __p.__offset(8); return o != 0 ? (StructCommonResource?)(new StructCommonResource()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
    public int RoadToConquestSpiteLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<TaskRoadToConquestDoc> CreateTaskRoadToConquestDoc(FlatBufferBuilder builder,
        int id = 0,
        StringOffset roadToConquestDesOffset = default(StringOffset),
        VectorOffset roadToConquestSpiteOffset = default(VectorOffset)) {
      // Fields are added from slot 2 down to slot 0. The slot number passed to each Add call, not
      // the order of the calls, decides where the getters find the field. The string and the
      // vector must be built before this call, because the builder will not start another object
      // while a table is open.
      builder.StartTable(3);
      TaskRoadToConquestDoc.AddRoadToConquestSpite(builder, roadToConquestSpiteOffset);
      TaskRoadToConquestDoc.AddRoadToConquestDes(builder, roadToConquestDesOffset);
      TaskRoadToConquestDoc.AddId(builder, id);
      return TaskRoadToConquestDoc.EndTaskRoadToConquestDoc(builder);
    }

    public static void StartTaskRoadToConquestDoc(FlatBufferBuilder builder) { builder.StartTable(3); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddRoadToConquestDes(FlatBufferBuilder builder, StringOffset roadToConquestDesOffset) { builder.AddOffset(1, roadToConquestDesOffset.Value, 0); }
    public static void AddRoadToConquestSpite(FlatBufferBuilder builder, VectorOffset roadToConquestSpiteOffset) { builder.AddOffset(2, roadToConquestSpiteOffset.Value, 0); }
    /// <summary>
    /// Opens a vector of 8-byte, 4-aligned structs. The caller writes the structs last to first and
    /// then closes the vector with the builder's EndVector.
    /// </summary>
    public static void StartRoadToConquestSpiteVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
    public static Offset<TaskRoadToConquestDoc> EndTaskRoadToConquestDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<TaskRoadToConquestDoc>(o);
    }

    /// <summary>
    /// Needs the vector of rows sorted by ascending Id. vectorLocation is the first element, and
    /// the element count is the int in the 4 bytes before it. With 5 rows and start 0, the first
    /// probe is index 2. If that Id is below the key, start becomes 3 and span becomes 2, so the
    /// next probe is index 4. The search returns null once span reaches 0 without a match, which
    /// includes an empty vector.
    /// </summary>
    public static TaskRoadToConquestDoc? __lookup_by_key(int vectorLocation, int key, ByteBuffer bb) {
      int span = bb.GetInt(vectorLocation - 4);
      int start = 0;
      while (span != 0) {
        int middle = span / 2;
        int tableOffset = Table.__indirect(vectorLocation + 4 * (start + middle), bb);
        // Compares the probed row's Id, stored at vtable offset 4 (slot 0), with the key. A
        // positive result keeps only the lower half of the range.
        int comp = bb.GetInt(Table.__offset(4, bb.Length - tableOffset, bb)).CompareTo(key);
        if (comp > 0) {
          span = middle;
        } else if (comp < 0) {
          middle++;
          start += middle;
          span -= middle;
        } else {
          return new TaskRoadToConquestDoc().__assign(tableOffset, bb);
        }
      }
      return null;
    }
  };

}
