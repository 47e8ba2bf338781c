/*
 * Reads and builds a FlatBuffers root table whose single field, slot 0, is a vector of
 * TaskRoadToConquestDoc tables. To read, a caller roots the struct on a byte buffer with
 * GetRootAsTaskRoadToConquestDocRefData and then fetches rows by index or by Id. To build, the
 * caller creates the row offsets first, packs them with CreateTaskRoadToConquestDocsVector, wraps
 * the vector with CreateTaskRoadToConquestDocRefData, and finishes the buffer.
 */
namespace SLGGame.RefData
{
    using Google.FlatBuffers;

    /// <summary>
    /// About the RefData Table
    /// </summary>
    public struct TaskRoadToConquestDocRefData : IFlatbufferObject
    {
        private Table __p;
        public ByteBuffer ByteBuffer { get { return __p.bb; } }
        public static TaskRoadToConquestDocRefData GetRootAsTaskRoadToConquestDocRefData(ByteBuffer _bb) { return GetRootAsTaskRoadToConquestDocRefData(_bb, new TaskRoadToConquestDocRefData()); }
        /// <summary>
        /// The four bytes at the buffer position hold an offset to the root table, so adding the
        /// position gives the table's absolute start.
        /// </summary>
        public static TaskRoadToConquestDocRefData GetRootAsTaskRoadToConquestDocRefData(ByteBuffer _bb, TaskRoadToConquestDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
        public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
        public TaskRoadToConquestDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }
    
        /// <summary>
        /// Vtable slot 4 is field 0, and an offset of 0 means the vector is absent, which yields
        /// null. Otherwise each element is a 4-byte offset, so row j is read at vector start + j*4
        /// and followed to its table with __indirect. The method does not check j against
        /// TaskRoadToConquestDocsLength.
        /// </summary>
        public TaskRoadToConquestDoc? TaskRoadToConquestDocs(int j) { int o = __p.__offset(4); return o != 0 ? (TaskRoadToConquestDoc?)(new TaskRoadToConquestDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
        public int TaskRoadToConquestDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }
        /// <summary>
        /// The search over the raw vector is left to TaskRoadToConquestDoc.__lookup_by_key. The
        /// result is null when the vector field is absent, and otherwise whatever that lookup
        /// returns.
        /// </summary>
        public TaskRoadToConquestDoc? TaskRoadToConquestDocsByKey(int key)
        {
            int o = __p.__offset(4);
            return o != 0 ? TaskRoadToConquestDoc.__lookup_by_key(__p.__vector(o), key, __p.bb) : null;
        }
    
        public static Offset<TaskRoadToConquestDocRefData> CreateTaskRoadToConquestDocRefData(FlatBufferBuilder builder,
            VectorOffset TaskRoadToConquestDocsOffset = default(VectorOffset)) {
            builder.StartTable(1);
            AddTaskRoadToConquestDocs(builder, TaskRoadToConquestDocsOffset);
            return EndTaskRoadToConquestDocRefData(builder);
        }
    
        public static void StartTaskRoadToConquestDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
        public static void AddTaskRoadToConquestDocs(FlatBufferBuilder builder, VectorOffset TaskRoadToConquestDocsOffset) { builder.AddOffset(0, TaskRoadToConquestDocsOffset.Value, 0); }
        public static VectorOffset CreateTaskRoadToConquestDocsVector(FlatBufferBuilder builder, Offset<TaskRoadToConquestDoc>[] data)
        {
            // Elements are 4-byte offsets with 4-byte alignment. The builder writes back to front,
            // so the loop runs from the last item down, which leaves data[0] first in the finished
            // vector.
            builder.StartVector(4, data.Length, 4);
            for (int i = data.Length - 1; i >= 0; i--)
            {
                builder.AddOffset(data[i].Value);
            }
            return builder.EndVector();
        }
        public static void StartTaskRoadToConquestDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        public static Offset<TaskRoadToConquestDocRefData> EndTaskRoadToConquestDocRefData(FlatBufferBuilder builder) {
            int o = builder.EndTable();
            return new Offset<TaskRoadToConquestDocRefData>(o);
        }
        public static void FinishTaskRoadToConquestDocRefDataBuffer(FlatBufferBuilder builder, Offset<TaskRoadToConquestDocRefData> offset) { builder.Finish(offset.Value); }
    };
    
}
