/*
 * Gives typed read access to one item row inside a FlatBuffers buffer, plus the builder calls that
 * write such a row. Each getter looks up its field slot in the row's vtable and returns the stored
 * value, or the schema default (0, false or null) when the slot is empty. Writers call StartItem,
 * the Add methods and EndItem, or CreateItem in one step, building strings and vectors before the
 * table. CreateSortedVectorOfItem orders rows by Id so that __lookup_by_key can binary-search
 * them.
 */
namespace SLGGame.RefData
{
    using System;
    using Google.FlatBuffers;

    public struct Item : IFlatbufferObject
    {
        private Table __p;
        public ByteBuffer ByteBuffer { get { return __p.bb; } }
        public static Item GetRootAsItem(ByteBuffer _bb) { return GetRootAsItem(_bb, new Item()); }
        public static Item GetRootAsItem(ByteBuffer _bb, Item obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
        public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
        public Item __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

        /// <summary>
        /// Vtable slots are 4 + 2 × field index: Id is field 0 at slot 4, and DiamondPrice is field
        /// 12 at slot 28. A zero slot means the field was not written.
        /// </summary>
        public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
        /// <summary>
        /// Returns null when absent; GetItemNameBytes gives the raw UTF-8 bytes without building a
        /// string.
        /// </summary>
        public string ItemName { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
        public ArraySegment<byte>? GetItemNameBytes() { return __p.__vector_as_arraysegment(6); }
        /// <summary>
        /// Stored as one signed byte and cast to the enum; an absent field reads as value 0.
        /// </summary>
        public EnumItemType ItemType { get { int o = __p.__offset(8); return (EnumItemType)(o != 0 ? __p.bb.GetSbyte(o + __p.bb_pos) : (sbyte)0); } }
        public EnumQuality Quality { get { int o = __p.__offset(10); return (EnumQuality)(o != 0 ? __p.bb.GetSbyte(o + __p.bb_pos) : (sbyte)0); } }
        public int Price { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
        /// <summary>
        /// Any nonzero byte reads as true.
        /// </summary>
        public bool Frameable { get { int o = __p.__offset(14); return o != 0 ? 0 != __p.bb.Get(o + __p.bb_pos) : (bool)false; } }
        public bool ShowInBag { get { int o = __p.__offset(16); return o != 0 ? 0 != __p.bb.Get(o + __p.bb_pos) : (bool)false; } }
        public string NameKey { get { int o = __p.__offset(18); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
        public ArraySegment<byte>? GetNameKeyBytes() { return __p.__vector_as_arraysegment(18); }
        /// <summary>
        /// Icon entries are inline structs of 8 bytes each, so entry j sits at the vector start
        /// plus j*8; StartIconVector uses the same 8-byte element size.
        /// </summary>
        public StructCommonResource? Icon(int j) { int o = __p.__offset(20); return o != 0 ? (StructCommonResource?)(new StructCommonResource()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
        public int IconLength { get { int o = __p.__offset(20); return o != 0 ? __p.__vector_len(o) : 0; } }
        public string Des { get { int o = __p.__offset(22); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
        public ArraySegment<byte>? GetDesBytes() { return __p.__vector_as_arraysegment(22); }
        /// <summary>
        /// Each button is one sbyte. When the vector is absent the call returns enum value 0 for
        /// any j, so compare j with ItemButtonLength first.
        /// </summary>
        public EnumItemButton ItemButton(int j) { int o = __p.__offset(24); return o != 0 ? (EnumItemButton)__p.bb.GetSbyte(__p.__vector(o) + j * 1) : (EnumItemButton)0; }
        public int ItemButtonLength { get { int o = __p.__offset(24); return o != 0 ? __p.__vector_len(o) : 0; } }
        public ArraySegment<byte>? GetItemButtonBytes() { return __p.__vector_as_arraysegment(24); }
        /// <summary>
        /// ProduceIdList elements are 4-byte ints at the vector start plus j*4; returns 0 when the
        /// vector is absent.
        /// </summary>
        public int ProduceIdList(int j) { int o = __p.__offset(26); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
        public int ProduceIdListLength { get { int o = __p.__offset(26); return o != 0 ? __p.__vector_len(o) : 0; } }
        public ArraySegment<byte>? GetProduceIdListBytes() { return __p.__vector_as_arraysegment(26); }
        public int DiamondPrice { get { int o = __p.__offset(28); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

        public static Google.FlatBuffers.Offset<Item> CreateItem(Google.FlatBuffers.FlatBufferBuilder builder,
            int id = 0,
            StringOffset itemNameOffset = default(StringOffset),
            EnumItemType itemType = EnumItemType.None,
            EnumQuality quality = EnumQuality.None,
            int price = 0,
            bool frameable = false,
            bool showInBag = false,
            StringOffset nameKeyOffset = default(StringOffset),
            VectorOffset iconOffset = default(VectorOffset),
            StringOffset desOffset = default(StringOffset),
            VectorOffset ItemButtonOffset = default(VectorOffset),
            VectorOffset produceIdListOffset = default(VectorOffset),
            int diamondPrice = 0)
        {
            // Fields go in largest first, the 4-byte ints and offsets and then the 1-byte bools
            // and sbytes, so the smaller fields pack without padding between them.
            builder.StartTable(13);
            Item.AddDiamondPrice(builder, diamondPrice);
            Item.AddProduceIdList(builder, produceIdListOffset);
            Item.AddItemButton(builder, ItemButtonOffset);
            Item.AddDes(builder, desOffset);
            Item.AddIcon(builder, iconOffset);
            Item.AddNameKey(builder, nameKeyOffset);
            Item.AddPrice(builder, price);
            Item.AddItemName(builder, itemNameOffset);
            Item.AddId(builder, id);
            Item.AddShowInBag(builder, showInBag);
            Item.AddFrameable(builder, frameable);
            Item.AddQuality(builder, quality);
            Item.AddItemType(builder, itemType);
            return Item.EndItem(builder);
        }

        public static void StartItem(Google.FlatBuffers.FlatBufferBuilder builder) { builder.StartTable(13); }
        /// <summary>
        /// The last argument is the default. FlatBufferBuilder skips a value equal to it unless
        /// ForceDefaults is set, and the getter then still returns 0.
        /// </summary>
        public static void AddId(Google.FlatBuffers.FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
        public static void AddItemName(Google.FlatBuffers.FlatBufferBuilder builder, StringOffset itemNameOffset) { builder.AddOffset(1, itemNameOffset.Value, 0); }
        public static void AddItemType(Google.FlatBuffers.FlatBufferBuilder builder, EnumItemType itemType) { builder.AddSbyte(2, (sbyte)itemType, 0); }
        public static void AddQuality(Google.FlatBuffers.FlatBufferBuilder builder, EnumQuality quality) { builder.AddSbyte(3, (sbyte)quality, 0); }
        public static void AddPrice(Google.FlatBuffers.FlatBufferBuilder builder, int price) { builder.AddInt(4, price, 0); }
        public static void AddFrameable(Google.FlatBuffers.FlatBufferBuilder builder, bool frameable) { builder.AddBool(5, frameable, false); }
        public static void AddShowInBag(Google.FlatBuffers.FlatBufferBuilder builder, bool showInBag) { builder.AddBool(6, showInBag, false); }
        public static void AddNameKey(Google.FlatBuffers.FlatBufferBuilder builder, StringOffset nameKeyOffset) { builder.AddOffset(7, nameKeyOffset.Value, 0); }
        public static void AddIcon(Google.FlatBuffers.FlatBufferBuilder builder, VectorOffset iconOffset) { builder.AddOffset(8, iconOffset.Value, 0); }
        public static void StartIconVector(Google.FlatBuffers.FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
        public static void AddDes(Google.FlatBuffers.FlatBufferBuilder builder, StringOffset desOffset) { builder.AddOffset(9, desOffset.Value, 0); }
        public static void AddItemButton(Google.FlatBuffers.FlatBufferBuilder builder, VectorOffset ItemButtonOffset) { builder.AddOffset(10, ItemButtonOffset.Value, 0); }
        /// <summary>
        /// The builder writes back to front, so looping from the last element keeps data[0] at
        /// index 0 in the finished vector.
        /// </summary>
        public static VectorOffset CreateItemButtonVector(Google.FlatBuffers.FlatBufferBuilder builder, EnumItemButton[] data) { builder.StartVector(1, data.Length, 1); for (int i = data.Length - 1; i >= 0; i--) builder.AddSbyte((sbyte)data[i]); return builder.EndVector(); }
        public static void StartItemButtonVector(Google.FlatBuffers.FlatBufferBuilder builder, int numElems) { builder.StartVector(1, numElems, 1); }
        public static void AddProduceIdList(Google.FlatBuffers.FlatBufferBuilder builder, VectorOffset produceIdListOffset) { builder.AddOffset(11, produceIdListOffset.Value, 0); }
        /// <summary>
        /// Uses the same reversed loop as CreateItemButtonVector, with 4-byte elements and
        /// alignment.
        /// </summary>
        public static VectorOffset CreateProduceIdListVector(Google.FlatBuffers.FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
        public static void StartProduceIdListVector(Google.FlatBuffers.FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        public static void AddDiamondPrice(Google.FlatBuffers.FlatBufferBuilder builder, int diamondPrice) { builder.AddInt(12, diamondPrice, 0); }
        public static Offset<Item> EndItem(Google.FlatBuffers.FlatBufferBuilder builder)
        {
            int o = builder.EndTable();
            return new Offset<Item>(o);
        }
        public static VectorOffset CreateSortedVectorOfItem(Google.FlatBuffers.FlatBufferBuilder builder, Offset<Item>[] offsets)
        {
            // Sorts by the Id read from each built table; o1.Value counts from the buffer's end,
            // which is the form Table.__offset expects.
            System.Array.Sort(offsets, (Offset<Item> o1, Offset<Item> o2) => builder.DataBuffer.GetInt(Table.__offset(4, o1.Value, builder.DataBuffer)).CompareTo(builder.DataBuffer.GetInt(Table.__offset(4, o2.Value, builder.DataBuffer))));
            return builder.CreateVectorOfTables(offsets);
        }

        public static Item? __lookup_by_key(int vectorLocation, int key, ByteBuffer bb)
        {
            // The uint32 just before the first element holds the vector length; span is the number
            // of rows still in range, beginning at start.
            int span = bb.GetInt(vectorLocation - 4);
            int start = 0;
            while (span != 0)
            {
                // Example: with span 5 and start 0, the probe is row 2; if its Id is below the
                // key, middle becomes 3, start 3 and span 2, so the next probe is row 4.
                int middle = span / 2;
                int tableOffset = Table.__indirect(vectorLocation + 4 * (start + middle), bb);
                // Table.__offset takes a position counted from the buffer's end, hence bb.Length -
                // tableOffset; the Id read there is compared with the key.
                int comp = bb.GetInt(Table.__offset(4, bb.Length - tableOffset, bb)).CompareTo(key);
                if (comp > 0)
                {
                    span = middle;
                }
                else if (comp < 0)
                {
                    middle++;
                    start += middle;
                    span -= middle;
                }
                else
                {
                    // The returned Item points at the matched table inside bb; no bytes are
                    // copied.
                    return new Item().__assign(tableOffset, bb);
                }
            }
            // Span reaching 0 means no row has this Id.
            return null;
        }
    };
};
