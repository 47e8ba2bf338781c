/*
 * Reads and writes the root table of a FlatBuffers buffer whose single field is a vector of
 * InitialBuildingDoc tables. Readers call GetRootAsInitialBuildingDocRefData on a ByteBuffer and
 * then index or search the vector. Writers build each row first, pass the row offsets to
 * CreateInitialBuildingDocsVector, wrap that vector with CreateInitialBuildingDocRefData, and call
 * FinishInitialBuildingDocRefDataBuffer last. The struct holds only a Table cursor into the
 * buffer, so every read goes to the underlying bytes.
 */
namespace SLGGame.RefData
{
    using Google.FlatBuffers;

    public struct InitialBuildingDocRefData : IFlatbufferObject
    {
        private Google.FlatBuffers.Table __p;
        public Google.FlatBuffers.ByteBuffer ByteBuffer { get { return __p.bb; } }
        public static InitialBuildingDocRefData GetRootAsInitialBuildingDocRefData(Google.FlatBuffers.ByteBuffer _bb) { return GetRootAsInitialBuildingDocRefData(_bb, new InitialBuildingDocRefData()); }
        /// <summary>
        /// The int stored at the buffer's Position is an offset to the root table, measured from
        /// that position; with Position 0 and a stored 12, the table starts at byte 12.
        /// </summary>
        public static InitialBuildingDocRefData GetRootAsInitialBuildingDocRefData(Google.FlatBuffers.ByteBuffer _bb, InitialBuildingDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
        public void __init(int _i, Google.FlatBuffers.ByteBuffer _bb) { __p = new Google.FlatBuffers.Table(_i, _bb); }
        public InitialBuildingDocRefData __assign(int _i, Google.FlatBuffers.ByteBuffer _bb) { __init(_i, _bb); return this; }

        /// <summary>
        /// Vector elements are 4-byte offsets, so row j is read at the vector start plus j*4 and
        /// followed with __indirect; returns null when the vector field is absent.
        /// </summary>
        public InitialBuildingDoc? InitialBuildingDocs(int j) { int o = __p.__offset(4); return o != 0 ? (InitialBuildingDoc?)(new InitialBuildingDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
        public int InitialBuildingDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }
        /// <summary>
        /// Binary search by key, which gives correct results only if the vector was written sorted
        /// by key.
        /// </summary>
        public InitialBuildingDoc? InitialBuildingDocsByKey(int key) { int o = __p.__offset(4); return o != 0 ? InitialBuildingDoc.__lookup_by_key(__p.__vector(o), key, __p.bb) : null; }

        public static Google.FlatBuffers.Offset<InitialBuildingDocRefData> CreateInitialBuildingDocRefData(Google.FlatBuffers.FlatBufferBuilder builder,
            VectorOffset InitialBuildingDocsOffset = default(VectorOffset))
        {
            builder.StartTable(1);
            InitialBuildingDocRefData.AddInitialBuildingDocs(builder, InitialBuildingDocsOffset);
            return InitialBuildingDocRefData.EndInitialBuildingDocRefData(builder);
        }

        public static void StartInitialBuildingDocRefData(Google.FlatBuffers.FlatBufferBuilder builder) { builder.StartTable(1); }
        public static void AddInitialBuildingDocs(Google.FlatBuffers.FlatBufferBuilder builder, VectorOffset InitialBuildingDocsOffset) { builder.AddOffset(0, InitialBuildingDocsOffset.Value, 0); }
        public static VectorOffset CreateInitialBuildingDocsVector(Google.FlatBuffers.FlatBufferBuilder builder, Offset<InitialBuildingDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
        public static void StartInitialBuildingDocsVector(Google.FlatBuffers.FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        public static Offset<InitialBuildingDocRefData> EndInitialBuildingDocRefData(Google.FlatBuffers.FlatBufferBuilder builder)
        {
            int o = builder.EndTable();
            return new Offset<InitialBuildingDocRefData>(o);
        }
        public static void FinishInitialBuildingDocRefDataBuffer(Google.FlatBuffers.FlatBufferBuilder builder, Offset<InitialBuildingDocRefData> offset) { builder.Finish(offset.Value); }
    };
};
