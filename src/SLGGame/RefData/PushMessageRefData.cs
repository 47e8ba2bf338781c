/*
 * Reads and builds a FlatBuffers root table whose single field holds a vector of PushMessage
 * tables. Reading starts at GetRootAsPushMessageRefData. Rows are then fetched by position, or by
 * Id through PushMessage.__lookup_by_key, a binary search that only works if the vector is sorted
 * by Id. Building goes in this order: create the PushMessage tables, then their vector, then this
 * table, then call FinishPushMessageRefDataBuffer.
 */
using Google.FlatBuffers;

namespace SLGGame.RefData
{
    public struct PushMessageRefData : IFlatbufferObject
    {
        private Table __p;
        public ByteBuffer ByteBuffer { get { return __p.bb; } }
        public static PushMessageRefData GetRootAsPushMessageRefData(ByteBuffer _bb) { return GetRootAsPushMessageRefData(_bb, new PushMessageRefData()); }
        /// <summary>
        /// The 4-byte value at Position is an offset from Position, so their sum is the table
        /// start.
        /// </summary>
        public static PushMessageRefData GetRootAsPushMessageRefData(ByteBuffer _bb, PushMessageRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
        public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
        public PushMessageRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

        /// <summary>
        /// Each element is a 4-byte offset, hence j * 4; j is not bounds-checked here, and an
        /// absent field gives null.
        /// </summary>
        public PushMessage? PushMessages(int j) { int o = __p.__offset(4); return o != 0 ? (PushMessage?)(new PushMessage()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
        /// <summary>
        /// An absent field reads as an empty vector.
        /// </summary>
        public int PushMessagesLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }
        /// <summary>
        /// A vector built with CreatePushMessagesVector keeps caller order, so lookups can miss
        /// unless it was built with CreateSortedVectorOfPushMessage.
        /// </summary>
        public PushMessage? PushMessagesByKey(int key) { int o = __p.__offset(4); return o != 0 ? PushMessage.__lookup_by_key(__p.__vector(o), key, __p.bb) : null; }

        public static Offset<PushMessageRefData> CreatePushMessageRefData(FlatBufferBuilder builder,
            VectorOffset PushMessagesOffset = default(VectorOffset))
        {
            builder.StartTable(1);
            PushMessageRefData.AddPushMessages(builder, PushMessagesOffset);
            return PushMessageRefData.EndPushMessageRefData(builder);
        }

        public static void StartPushMessageRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
        public static void AddPushMessages(FlatBufferBuilder builder, VectorOffset PushMessagesOffset) { builder.AddOffset(0, PushMessagesOffset.Value, 0); }
        /// <summary>
        /// Offsets are added last to first because the builder writes backwards, which leaves
        /// data[0] at index 0.
        /// </summary>
        public static VectorOffset CreatePushMessagesVector(FlatBufferBuilder builder, Offset<PushMessage>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
        public static void StartPushMessagesVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        public static Offset<PushMessageRefData> EndPushMessageRefData(FlatBufferBuilder builder)
        {
            int o = builder.EndTable();
            return new Offset<PushMessageRefData>(o);
        }
        /// <summary>
        /// Writes the root offset, so it must come after the root table is ended.
        /// </summary>
        public static void FinishPushMessageRefDataBuffer(FlatBufferBuilder builder, Offset<PushMessageRefData> offset) { builder.Finish(offset.Value); }
    }
}
