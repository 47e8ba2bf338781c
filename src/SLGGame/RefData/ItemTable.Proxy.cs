/*
 * Wraps the root table of Item.bytes, whose only field is the vector of Item rows, for both
 * reading and building. ItemTable reads rows through Items and ItemsLength. Builders create each
 * Item, gather the offsets with CreateItemsVector or CreateSortedVectorOfItem, and then call
 * CreateItemRefData and FinishItemRefDataBuffer.
 */
namespace SLGGame.RefData
{
    using Google.FlatBuffers;

    public struct ItemRefData : IFlatbufferObject
    {
        private Google.FlatBuffers.Table __p;
        public Google.FlatBuffers.ByteBuffer ByteBuffer { get { return __p.bb; } }
        public static ItemRefData GetRootAsItemRefData(Google.FlatBuffers.ByteBuffer _bb) { return GetRootAsItemRefData(_bb, new ItemRefData()); }
        /// <summary>
        /// Adds the relative root offset stored at Position to Position itself to find the table.
        /// </summary>
        public static ItemRefData GetRootAsItemRefData(Google.FlatBuffers.ByteBuffer _bb, ItemRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
        public void __init(int _i, Google.FlatBuffers.ByteBuffer _bb) { __p = new Google.FlatBuffers.Table(_i, _bb); }
        public ItemRefData __assign(int _i, Google.FlatBuffers.ByteBuffer _bb) { __init(_i, _bb); return this; }

        /// <summary>
        /// Each element is a 4-byte offset to an Item; __indirect follows entry j at the vector
        /// start plus j*4. Returns null if the vector field is missing.
        /// </summary>
        public Item? Items(int j) { int o = __p.__offset(4); return o != 0 ? (Item?)(new Item()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
        public int ItemsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }
        /// <summary>
        /// Uses Item.__lookup_by_key, which needs the vector sorted by Id.
        /// </summary>
        public Item? ItemsByKey(int key) { int o = __p.__offset(4); return o != 0 ? Item.__lookup_by_key(__p.__vector(o), key, __p.bb) : null; }

        public static Google.FlatBuffers.Offset<ItemRefData> CreateItemRefData(Google.FlatBuffers.FlatBufferBuilder builder,
            VectorOffset ItemsOffset = default(VectorOffset))
        {
            builder.StartTable(1);
            ItemRefData.AddItems(builder, ItemsOffset);
            return ItemRefData.EndItemRefData(builder);
        }

        public static void StartItemRefData(Google.FlatBuffers.FlatBufferBuilder builder) { builder.StartTable(1); }
        public static void AddItems(Google.FlatBuffers.FlatBufferBuilder builder, VectorOffset ItemsOffset) { builder.AddOffset(0, ItemsOffset.Value, 0); }
        /// <summary>
        /// Writes offsets from last to first because the builder fills backwards; the input order
        /// is kept, and nothing is sorted.
        /// </summary>
        public static VectorOffset CreateItemsVector(Google.FlatBuffers.FlatBufferBuilder builder, Offset<Item>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
        public static void StartItemsVector(Google.FlatBuffers.FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        public static Offset<ItemRefData> EndItemRefData(Google.FlatBuffers.FlatBufferBuilder builder)
        {
            int o = builder.EndTable();
            return new Offset<ItemRefData>(o);
        }
        public static void FinishItemRefDataBuffer(Google.FlatBuffers.FlatBufferBuilder builder, Offset<ItemRefData> offset) { builder.Finish(offset.Value); }
    };
};
