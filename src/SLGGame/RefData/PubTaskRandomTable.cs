/*
 * Reads and builds two FlatBuffers tables: a PubTaskRandomDoc row holding an Id, a level range and
 * a vector of 8-byte StructPubTaskRandomList structs, and a PubTaskRandomDocRefData root holding a
 * vector of such rows. Reading starts from GetRootAsPubTaskRandomDocRefData on a ByteBuffer. Each
 * accessor then returns a small struct view over the same buffer and decodes a field only when it
 * is read. Building runs the other way: each row is written between StartTable and EndTable, the
 * rows go into a vector, and the root is written and sealed with Finish. Key lookup
 * binary-searches that vector on Id, so it needs the rows sorted, as
 * CreateSortedVectorOfPubTaskRandomDoc produces.
 */
using System;
using Google.FlatBuffers;

namespace SLGGame.RefData
{
    public struct PubTaskRandomDoc : IFlatbufferObject
    {
        private Table __p;
        public ByteBuffer ByteBuffer { get { return __p.bb; } }
        public static PubTaskRandomDoc GetRootAsPubTaskRandomDoc(ByteBuffer _bb) { return GetRootAsPubTaskRandomDoc(_bb, new PubTaskRandomDoc()); }
        /// <summary>
        /// The buffer begins with a 4-byte offset to the root table, counted from where it is read,
        /// so the root lies at that value plus Position.
        /// </summary>
        public static PubTaskRandomDoc GetRootAsPubTaskRandomDoc(ByteBuffer _bb, PubTaskRandomDoc obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
        public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
        public PubTaskRandomDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

        public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } }
        /// <summary>
        /// An absent field reads as 1, matching the builder default, so a writer passing 1 stores
        /// nothing and readers still see 1.
        /// </summary>
        public int PubTaskLevelMin { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 1; } }
        public int PubTaskLevelMax { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 1; } }
        /// <summary>
        /// Elements are structs stored inline at 8 bytes each, so element j starts j * 8 bytes into
        /// the vector. Null only means the field is absent; j is not compared with
        /// PubTaskRandomListLength here.
        /// </summary>
        public StructPubTaskRandomList? PubTaskRandomList(int j) { int o = __p.__offset(10); return o != 0 ? (StructPubTaskRandomList?)(new StructPubTaskRandomList()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
        public int PubTaskRandomListLength { get { int o = __p.__offset(10); return o != 0 ? __p.__vector_len(o) : 0; } }

        public static Offset<PubTaskRandomDoc> CreatePubTaskRandomDoc(FlatBufferBuilder builder,
            int id = 0,
            int pubTaskLevelMin = 1,
            int pubTaskLevelMax = 1,
            VectorOffset pubTaskRandomListOffset = default(VectorOffset))
        {
            builder.StartTable(4);
            PubTaskRandomDoc.AddPubTaskRandomList(builder, pubTaskRandomListOffset);
            PubTaskRandomDoc.AddPubTaskLevelMax(builder, pubTaskLevelMax);
            PubTaskRandomDoc.AddPubTaskLevelMin(builder, pubTaskLevelMin);
            PubTaskRandomDoc.AddId(builder, id);
            return PubTaskRandomDoc.EndPubTaskRandomDoc(builder);
        }

        public static void StartPubTaskRandomDoc(FlatBufferBuilder builder) { builder.StartTable(4); }
        /// <summary>
        /// AddInt takes the slot index, the value and the schema default, and a value equal to the
        /// default is not written.
        /// </summary>
        public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
        public static void AddPubTaskLevelMin(FlatBufferBuilder builder, int pubTaskLevelMin) { builder.AddInt(1, pubTaskLevelMin, 1); }
        public static void AddPubTaskLevelMax(FlatBufferBuilder builder, int pubTaskLevelMax) { builder.AddInt(2, pubTaskLevelMax, 1); }
        public static void AddPubTaskRandomList(FlatBufferBuilder builder, VectorOffset pubTaskRandomListOffset) { builder.AddOffset(3, pubTaskRandomListOffset.Value, 0); }
        /// <summary>
        /// Element size 8 with 4-byte alignment is the same stride PubTaskRandomList reads with.
        /// </summary>
        public static void StartPubTaskRandomListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
        public static Offset<PubTaskRandomDoc> EndPubTaskRandomDoc(FlatBufferBuilder builder)
        {
            int o = builder.EndTable();
            return new Offset<PubTaskRandomDoc>(o);
        }

        public static VectorOffset CreateSortedVectorOfPubTaskRandomDoc(FlatBufferBuilder builder, Offset<PubTaskRandomDoc>[] offsets)
        {
            // Offsets from the builder count back from the buffer end, and the static
            // Table.__offset resolves them that way to read each row's Id at vtable slot 4 for the
            // comparison.
            Array.Sort(offsets, (Offset<PubTaskRandomDoc> o1, Offset<PubTaskRandomDoc> o2) => builder.DataBuffer.GetInt(Table.__offset(4, o1.Value, builder.DataBuffer)).CompareTo(builder.DataBuffer.GetInt(Table.__offset(4, o2.Value, builder.DataBuffer))));
            return builder.CreateVectorOfTables(offsets);
        }

        public static PubTaskRandomDoc? __lookup_by_key(int vectorLocation, int key, ByteBuffer bb)
        {
            // A vector is prefixed by its element count, stored 4 bytes before the first element.
            int span = bb.GetInt(vectorLocation - 4);
            int start = 0;
            while (span != 0)
            {
                int middle = span / 2;
                int tableOffset = Table.__indirect(vectorLocation + 4 * (start + middle), bb);
                // bb.Length - tableOffset turns the absolute table position into the end-relative
                // form the static __offset expects, and the Id at slot 4 is then compared with
                // key.
                int comp = bb.GetInt(Table.__offset(4, bb.Length - tableOffset, bb)).CompareTo(key);
                if (comp > 0)
                {
                    span = middle;
                }
                else if (comp < 0)
                {
                    // Skip past the middle element. With Ids 2,4,6,8,10 and key 8: start 0, span 5
                    // checks 6 and moves to start 3, span 2; that checks 10 and shrinks span to 1;
                    // then 8 is found at index 3.
                    middle++;
                    start += middle;
                    span -= middle;
                }
                else
                {
                    return new PubTaskRandomDoc().__assign(tableOffset, bb);
                }
            }
            return null;
        }
    }

    public struct PubTaskRandomDocRefData : IFlatbufferObject
    {
        private Table __p;
        public ByteBuffer ByteBuffer { get { return __p.bb; } }
        public static PubTaskRandomDocRefData GetRootAsPubTaskRandomDocRefData(ByteBuffer _bb) { return GetRootAsPubTaskRandomDocRefData(_bb, new PubTaskRandomDocRefData()); }
        public static PubTaskRandomDocRefData GetRootAsPubTaskRandomDocRefData(ByteBuffer _bb, PubTaskRandomDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
        public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
        public PubTaskRandomDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

        /// <summary>
        /// This vector holds 4-byte offsets to tables, so the slot is followed with __indirect
        /// rather than read in place.
        /// </summary>
        public PubTaskRandomDoc? PubTaskRandomDocs(int j) { int o = __p.__offset(4); return o != 0 ? (PubTaskRandomDoc?)(new PubTaskRandomDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
        public int PubTaskRandomDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }
        /// <summary>
        /// Returns a correct answer only when the vector was written sorted by Id.
        /// </summary>
        public PubTaskRandomDoc? PubTaskRandomDocsByKey(int key) { int o = __p.__offset(4); return o != 0 ? PubTaskRandomDoc.__lookup_by_key(__p.__vector(o), key, __p.bb) : null; }

        public static Offset<PubTaskRandomDocRefData> CreatePubTaskRandomDocRefData(FlatBufferBuilder builder,
            VectorOffset PubTaskRandomDocsOffset = default(VectorOffset))
        {
            builder.StartTable(1);
            PubTaskRandomDocRefData.AddPubTaskRandomDocs(builder, PubTaskRandomDocsOffset);
            return PubTaskRandomDocRefData.EndPubTaskRandomDocRefData(builder);
        }

        public static void StartPubTaskRandomDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
        public static void AddPubTaskRandomDocs(FlatBufferBuilder builder, VectorOffset PubTaskRandomDocsOffset) { builder.AddOffset(0, PubTaskRandomDocsOffset.Value, 0); }
        /// <summary>
        /// The builder writes back to front, so adding from the last element leaves data[0] first
        /// in the vector.
        /// </summary>
        public static VectorOffset CreatePubTaskRandomDocsVector(FlatBufferBuilder builder, Offset<PubTaskRandomDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
        public static void StartPubTaskRandomDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        public static Offset<PubTaskRandomDocRefData> EndPubTaskRandomDocRefData(FlatBufferBuilder builder)
        {
            int o = builder.EndTable();
            return new Offset<PubTaskRandomDocRefData>(o);
        }
        public static void FinishPubTaskRandomDocRefDataBuffer(FlatBufferBuilder builder, Offset<PubTaskRandomDocRefData> offset) { builder.Finish(offset.Value); }
    }
}
