/*
 * Defines the FlatBuffers view of one terrain row, holding Id, XSize and YSize, and of a root
 * table that holds a vector of such rows. Readers root Terrain1RefData on a buffer and fetch rows
 * by index, or by Id through a binary search that assumes the vector is sorted by Id. Writers
 * create each row with CreateTerrain1 and order and pack the rows with
 * CreateSortedVectorOfTerrain1. They then wrap the vector with CreateTerrain1RefData and finish
 * the buffer with FinishTerrain1RefDataBuffer.
 */
namespace SLGGame.RefData
{
    using Google.FlatBuffers;

    public struct Terrain1 : IFlatbufferObject
    {
        private Table __p;
        public ByteBuffer ByteBuffer { get { return __p.bb; } }
        public static Terrain1 GetRootAsTerrain1(ByteBuffer _bb) { return GetRootAsTerrain1(_bb, new Terrain1()); }
        public static Terrain1 GetRootAsTerrain1(ByteBuffer _bb, Terrain1 obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
        public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
        public Terrain1 __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

        /// <summary>
        /// 地形Id
        /// </summary>
        public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
        /// <summary>
        /// Fields 0, 1 and 2 live in vtable slots 4, 6 and 8. Each getter returns 0 when its field
        /// is absent from the table.
        /// </summary>
        public int XSize { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
        public int YSize { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

        public static Offset<Terrain1> CreateTerrain1(FlatBufferBuilder builder,
            int id = 0,
            int xSize = 0,
            int ySize = 0) {
            // Fields are added in reverse slot order. AddInt leaves out a value equal to its
            // default of 0 unless the builder forces defaults, and the getters mirror this by
            // reading 0 for a missing field.
            builder.StartTable(3);
            AddYSize(builder, ySize);
            AddXSize(builder, xSize);
            AddId(builder, id);
            return EndTerrain1(builder);
        }

        public static void StartTerrain1(FlatBufferBuilder builder) { builder.StartTable(3); }
        public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
        public static void AddXSize(FlatBufferBuilder builder, int xSize) { builder.AddInt(1, xSize, 0); }
        public static void AddYSize(FlatBufferBuilder builder, int ySize) { builder.AddInt(2, ySize, 0); }
        public static Offset<Terrain1> EndTerrain1(FlatBufferBuilder builder) {
            int o = builder.EndTable();
            return new Offset<Terrain1>(o);
        }
        public static VectorOffset CreateSortedVectorOfTerrain1(FlatBufferBuilder builder, Offset<Terrain1>[] offsets) {
            // Sorts the row offsets by Id, reading each Id straight from the builder's buffer
            // through vtable slot 4. The binary search in __lookup_by_key needs the finished
            // vector ordered this way.
            System.Array.Sort(offsets, (Offset<Terrain1> o1, Offset<Terrain1> o2) => builder.DataBuffer.GetInt(Table.__offset(4, o1.Value, builder.DataBuffer)).CompareTo(builder.DataBuffer.GetInt(Table.__offset(4, o2.Value, builder.DataBuffer))));
            return builder.CreateVectorOfTables(offsets);
        }

        public static Terrain1? __lookup_by_key(int vectorLocation, int key, ByteBuffer bb) {
            // The 4 bytes just before the first element hold the vector length, which is the
            // starting search span.
            int span = bb.GetInt(vectorLocation - 4);
            int start = 0;
            while (span != 0) {
                int middle = span / 2;
                int tableOffset = Table.__indirect(vectorLocation + 4 * (start + middle), bb);
                // Follows the candidate row's vtable to slot 4 and compares its Id with the key.
                // The static __offset expects the table position counted from the buffer end, so
                // bb.Length - tableOffset hands it the row's absolute position.
                int comp = bb.GetInt(Table.__offset(4, bb.Length - tableOffset, bb)).CompareTo(key);
                if (comp > 0) {
                    span = middle;
                } else if (comp < 0) {
                    // Worked example with Ids 1, 3, 5, 7, 9 and key 7. With span 5, middle 2 reads
                    // Id 5, which is too small, so start becomes 3 and span 2. Then middle 1 reads
                    // index 4, Id 9, which is too large, so span becomes 1. Finally middle 0 reads
                    // index 3, Id 7, a match.
                    middle++;
                    start += middle;
                    span -= middle;
                } else {
                    return new Terrain1().__assign(tableOffset, bb);
                }
            }
            // A span of 0 means no row holds the key, and an empty vector ends here at once.
            return null;
        }
    };

    public struct Terrain1RefData : IFlatbufferObject
    {
        private Table __p;
        public ByteBuffer ByteBuffer { get { return __p.bb; } }
        public static Terrain1RefData GetRootAsTerrain1RefData(ByteBuffer _bb) { return GetRootAsTerrain1RefData(_bb, new Terrain1RefData()); }
        public static Terrain1RefData GetRootAsTerrain1RefData(ByteBuffer _bb, Terrain1RefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
        public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
        public Terrain1RefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }
    
        /// <summary>
        /// An offset of 0 for slot 4 means the vector is absent, which yields null. Otherwise
        /// element j is the 4-byte offset at vector start + j*4, followed to its table. The method
        /// does not range-check j.
        /// </summary>
        public Terrain1? Terrain1s(int j) { int o = __p.__offset(4); return o != 0 ? (Terrain1?)(new Terrain1()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
        public int Terrain1sLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }
        public Terrain1? Terrain1sByKey(int key)
        {
            int o = __p.__offset(4);
            // Returns null when the vector is absent or no row has the key. A match relies on the
            // vector having been written sorted by Id.
            return o != 0 ? Terrain1.__lookup_by_key(__p.__vector(o), key, __p.bb) : null;
        }
    
        public static Offset<Terrain1RefData> CreateTerrain1RefData(FlatBufferBuilder builder,
            VectorOffset Terrain1sOffset = default(VectorOffset)) {
            builder.StartTable(1);
            AddTerrain1s(builder, Terrain1sOffset);
            return EndTerrain1RefData(builder);
        }
    
        public static void StartTerrain1RefData(FlatBufferBuilder builder) { builder.StartTable(1); }
        public static void AddTerrain1s(FlatBufferBuilder builder, VectorOffset Terrain1sOffset) { builder.AddOffset(0, Terrain1sOffset.Value, 0); }
        public static VectorOffset CreateTerrain1sVector(FlatBufferBuilder builder, Offset<Terrain1>[] data)
        {
            // Elements are 4-byte offsets with 4-byte alignment, and looping from the end keeps
            // data[0] first because the builder writes back to front. Unlike
            // CreateSortedVectorOfTerrain1, this keeps the given order, so Terrain1sByKey only
            // finds rows if data is already sorted by Id.
            builder.StartVector(4, data.Length, 4);
            for (int i = data.Length - 1; i >= 0; i--)
            {
                builder.AddOffset(data[i].Value);
            }
            return builder.EndVector();
        }
        public static void StartTerrain1sVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        public static Offset<Terrain1RefData> EndTerrain1RefData(FlatBufferBuilder builder) {
            int o = builder.EndTable();
            return new Offset<Terrain1RefData>(o);
        }
        public static void FinishTerrain1RefDataBuffer(FlatBufferBuilder builder, Offset<Terrain1RefData> offset) { builder.Finish(offset.Value); }
    };
    
}
