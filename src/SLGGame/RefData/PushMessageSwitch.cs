using System;
using Google.FlatBuffers;

namespace SLGGame.RefData
{
    public struct PushMessageSwitch : IFlatbufferObject
    {
        private Table __p;
        public ByteBuffer ByteBuffer { get { return __p.bb; } }
        public static PushMessageSwitch GetRootAsPushMessageSwitch(ByteBuffer _bb) { return GetRootAsPushMessageSwitch(_bb, new PushMessageSwitch()); }
        public static PushMessageSwitch GetRootAsPushMessageSwitch(ByteBuffer _bb, PushMessageSwitch obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
        public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
        public PushMessageSwitch __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

        public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
        public EnumPushType Type { get { int o = __p.__offset(6); return o != 0 ? (EnumPushType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumPushType.None; } }
        public string Key { get { int o = __p.__offset(8); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
        public Span<byte> GetKeyBytes() { return __p.__vector_as_span(8); }
#else
        public ArraySegment<byte>? GetKeyBytes() { return __p.__vector_as_arraysegment(8); }
#endif
        public int Default { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
        public EnumUIType UiType { get { int o = __p.__offset(12); return o != 0 ? (EnumUIType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumUIType.None; } }

        public static Offset<PushMessageSwitch> CreatePushMessageSwitch(FlatBufferBuilder builder,
            int id = 0,
            EnumPushType type = EnumPushType.None,
            StringOffset keyOffset = default(StringOffset),
            int Default = 0,
            EnumUIType uiType = EnumUIType.None)
        {
            builder.StartTable(5);
            PushMessageSwitch.AddDefault(builder, Default);
            PushMessageSwitch.AddKey(builder, keyOffset);
            PushMessageSwitch.AddId(builder, id);
            PushMessageSwitch.AddUiType(builder, uiType);
            PushMessageSwitch.AddType(builder, type);
            return PushMessageSwitch.EndPushMessageSwitch(builder);
        }

        public static void StartPushMessageSwitch(FlatBufferBuilder builder) { builder.StartTable(5); }
        public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
        public static void AddType(FlatBufferBuilder builder, EnumPushType type) { builder.AddSbyte(1, (sbyte)type, (sbyte)0); }
        public static void AddKey(FlatBufferBuilder builder, StringOffset keyOffset) { builder.AddOffset(2, keyOffset.Value, 0); }
        public static void AddDefault(FlatBufferBuilder builder, int Default) { builder.AddInt(3, Default, 0); }
        public static void AddUiType(FlatBufferBuilder builder, EnumUIType uiType) { builder.AddSbyte(4, (sbyte)uiType, (sbyte)0); }
        public static Offset<PushMessageSwitch> EndPushMessageSwitch(FlatBufferBuilder builder)
        {
            int o = builder.EndTable();
            return new Offset<PushMessageSwitch>(o);
        }
        public static VectorOffset CreateSortedVectorOfPushMessageSwitch(FlatBufferBuilder builder, Offset<PushMessageSwitch>[] offsets)
        {
            Array.Sort(offsets, (Offset<PushMessageSwitch> o1, Offset<PushMessageSwitch> o2) => builder.DataBuffer.GetInt(Table.__offset(4, o1.Value, builder.DataBuffer)).CompareTo(builder.DataBuffer.GetInt(Table.__offset(4, o2.Value, builder.DataBuffer))));
            return builder.CreateVectorOfTables(offsets);
        }

        public static PushMessageSwitch? __lookup_by_key(int vectorLocation, int key, ByteBuffer bb)
        {
            int span = bb.GetInt(vectorLocation - 4);
            int start = 0;
            while (span != 0)
            {
                int middle = span / 2;
                int tableOffset = Table.__indirect(vectorLocation + 4 * (start + middle), bb);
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
                    return new PushMessageSwitch().__assign(tableOffset, bb);
                }
            }
            return null;
        }
    }
}
