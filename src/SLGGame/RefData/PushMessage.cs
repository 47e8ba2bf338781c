using System;
using Google.FlatBuffers;

namespace SLGGame.RefData
{
    public struct PushMessage : IFlatbufferObject
    {
        private Table __p;
        public ByteBuffer ByteBuffer { get { return __p.bb; } }
        public static PushMessage GetRootAsPushMessage(ByteBuffer _bb) { return GetRootAsPushMessage(_bb, new PushMessage()); }
        public static PushMessage GetRootAsPushMessage(ByteBuffer _bb, PushMessage obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
        public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
        public PushMessage __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

        public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
        public EnumPushLag Language { get { int o = __p.__offset(6); return o != 0 ? (EnumPushLag)__p.bb.GetSbyte(o + __p.bb_pos) : EnumPushLag.None; } }
        public string SetBuildEnd { get { int o = __p.__offset(8); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
        public Span<byte> GetSetBuildEndBytes() { return __p.__vector_as_span(8); }
#else
        public ArraySegment<byte>? GetSetBuildEndBytes() { return __p.__vector_as_arraysegment(8); }
#endif
        public string SetTimeEnd { get { int o = __p.__offset(10); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
        public Span<byte> GetSetTimeEndBytes() { return __p.__vector_as_span(10); }
#else
        public ArraySegment<byte>? GetSetTimeEndBytes() { return __p.__vector_as_arraysegment(10); }
#endif
        public string SetSoldiersRecruitEnd { get { int o = __p.__offset(12); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
        public Span<byte> GetSetSoldiersRecruitEndBytes() { return __p.__vector_as_span(12); }
#else
        public ArraySegment<byte>? GetSetSoldiersRecruitEndBytes() { return __p.__vector_as_arraysegment(12); }
#endif
        public string SetSoldiersTreatmentEnd { get { int o = __p.__offset(14); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
        public Span<byte> GetSetSoldiersTreatmentEndBytes() { return __p.__vector_as_span(14); }
#else
        public ArraySegment<byte>? GetSetSoldiersTreatmentEndBytes() { return __p.__vector_as_arraysegment(14); }
#endif
        public string SetTreasureEnd { get { int o = __p.__offset(16); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
        public Span<byte> GetSetTreasureEndBytes() { return __p.__vector_as_span(16); }
#else
        public ArraySegment<byte>? GetSetTreasureEndBytes() { return __p.__vector_as_arraysegment(16); }
#endif
        public string SetResourcesEnd { get { int o = __p.__offset(18); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
        public Span<byte> GetSetResourcesEndBytes() { return __p.__vector_as_span(18); }
#else
        public ArraySegment<byte>? GetSetResourcesEndBytes() { return __p.__vector_as_arraysegment(18); }
#endif
        public string SetPubEnd { get { int o = __p.__offset(20); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
        public Span<byte> GetSetPubEndBytes() { return __p.__vector_as_span(20); }
#else
        public ArraySegment<byte>? GetSetPubEndBytes() { return __p.__vector_as_arraysegment(20); }
#endif
        public string SetExpeditionFull { get { int o = __p.__offset(22); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
        public Span<byte> GetSetExpeditionFullBytes() { return __p.__vector_as_span(22); }
#else
        public ArraySegment<byte>? GetSetExpeditionFullBytes() { return __p.__vector_as_arraysegment(22); }
#endif
        public string SetPhysicalStrengthFull { get { int o = __p.__offset(24); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
        public Span<byte> GetSetPhysicalStrengthFullBytes() { return __p.__vector_as_span(24); }
#else
        public ArraySegment<byte>? GetSetPhysicalStrengthFullBytes() { return __p.__vector_as_arraysegment(24); }
#endif
        public string SetKillTokenFull { get { int o = __p.__offset(26); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
        public Span<byte> GetSetKillTokenFullBytes() { return __p.__vector_as_span(26); }
#else
        public ArraySegment<byte>? GetSetKillTokenFullBytes() { return __p.__vector_as_arraysegment(26); }
#endif
        public string SetFeudallordBuffEnd { get { int o = __p.__offset(28); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
        public Span<byte> GetSetFeudallordBuffEndBytes() { return __p.__vector_as_span(28); }
#else
        public ArraySegment<byte>? GetSetFeudallordBuffEndBytes() { return __p.__vector_as_arraysegment(28); }
#endif
        public string SetTroopsComeBcak { get { int o = __p.__offset(30); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
        public Span<byte> GetSetTroopsComeBcakBytes() { return __p.__vector_as_span(30); }
#else
        public ArraySegment<byte>? GetSetTroopsComeBcakBytes() { return __p.__vector_as_arraysegment(30); }
#endif
        public string SetBeAttacked { get { int o = __p.__offset(32); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
        public Span<byte> GetSetBeAttackedBytes() { return __p.__vector_as_span(32); }
#else
        public ArraySegment<byte>? GetSetBeAttackedBytes() { return __p.__vector_as_arraysegment(32); }
#endif
        public string SetProtectEnd { get { int o = __p.__offset(34); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
        public Span<byte> GetSetProtectEndBytes() { return __p.__vector_as_span(34); }
#else
        public ArraySegment<byte>? GetSetProtectEndBytes() { return __p.__vector_as_arraysegment(34); }
#endif
        public string SetPersonalMail { get { int o = __p.__offset(36); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
        public Span<byte> GetSetPersonalMailBytes() { return __p.__vector_as_span(36); }
#else
        public ArraySegment<byte>? GetSetPersonalMailBytes() { return __p.__vector_as_arraysegment(36); }
#endif
        public string SetLeaderMail { get { int o = __p.__offset(38); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
        public Span<byte> GetSetLeaderMailBytes() { return __p.__vector_as_span(38); }
#else
        public ArraySegment<byte>? GetSetLeaderMailBytes() { return __p.__vector_as_arraysegment(38); }
#endif
        public string PushBeInvestigate { get { int o = __p.__offset(40); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
#if ENABLE_SPAN_T
        public Span<byte> GetPushBeInvestigateBytes() { return __p.__vector_as_span(40); }
#else
        public ArraySegment<byte>? GetPushBeInvestigateBytes() { return __p.__vector_as_arraysegment(40); }
#endif

        public static Offset<PushMessage> CreatePushMessage(FlatBufferBuilder builder,
            int id = 0,
            EnumPushLag language = EnumPushLag.None,
            StringOffset setBuildEndOffset = default(StringOffset),
            StringOffset setTimeEndOffset = default(StringOffset),
            StringOffset setSoldiersRecruitEndOffset = default(StringOffset),
            StringOffset setSoldiersTreatmentEndOffset = default(StringOffset),
            StringOffset setTreasureEndOffset = default(StringOffset),
            StringOffset setResourcesEndOffset = default(StringOffset),
            StringOffset setPubEndOffset = default(StringOffset),
            StringOffset setExpeditionFullOffset = default(StringOffset),
            StringOffset setPhysicalStrengthFullOffset = default(StringOffset),
            StringOffset setKillTokenFullOffset = default(StringOffset),
            StringOffset setFeudallordBuffEndOffset = default(StringOffset),
            StringOffset setTroopsComeBcakOffset = default(StringOffset),
            StringOffset setBeAttackedOffset = default(StringOffset),
            StringOffset setProtectEndOffset = default(StringOffset),
            StringOffset setPersonalMailOffset = default(StringOffset),
            StringOffset setLeaderMailOffset = default(StringOffset),
            StringOffset PushBeInvestigateOffset = default(StringOffset))
        {
            builder.StartTable(19);
            PushMessage.AddPushBeInvestigate(builder, PushBeInvestigateOffset);
            PushMessage.AddSetLeaderMail(builder, setLeaderMailOffset);
            PushMessage.AddSetPersonalMail(builder, setPersonalMailOffset);
            PushMessage.AddSetProtectEnd(builder, setProtectEndOffset);
            PushMessage.AddSetBeAttacked(builder, setBeAttackedOffset);
            PushMessage.AddSetTroopsComeBcak(builder, setTroopsComeBcakOffset);
            PushMessage.AddSetFeudallordBuffEnd(builder, setFeudallordBuffEndOffset);
            PushMessage.AddSetKillTokenFull(builder, setKillTokenFullOffset);
            PushMessage.AddSetPhysicalStrengthFull(builder, setPhysicalStrengthFullOffset);
            PushMessage.AddSetExpeditionFull(builder, setExpeditionFullOffset);
            PushMessage.AddSetPubEnd(builder, setPubEndOffset);
            PushMessage.AddSetResourcesEnd(builder, setResourcesEndOffset);
            PushMessage.AddSetTreasureEnd(builder, setTreasureEndOffset);
            PushMessage.AddSetSoldiersTreatmentEnd(builder, setSoldiersTreatmentEndOffset);
            PushMessage.AddSetSoldiersRecruitEnd(builder, setSoldiersRecruitEndOffset);
            PushMessage.AddSetTimeEnd(builder, setTimeEndOffset);
            PushMessage.AddSetBuildEnd(builder, setBuildEndOffset);
            PushMessage.AddId(builder, id);
            PushMessage.AddLanguage(builder, language);
            return PushMessage.EndPushMessage(builder);
        }

        public static void StartPushMessage(FlatBufferBuilder builder) { builder.StartTable(19); }
        public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
        public static void AddLanguage(FlatBufferBuilder builder, EnumPushLag language) { builder.AddSbyte(1, (sbyte)language, (sbyte)0); }
        public static void AddSetBuildEnd(FlatBufferBuilder builder, StringOffset setBuildEndOffset) { builder.AddOffset(2, setBuildEndOffset.Value, 0); }
        public static void AddSetTimeEnd(FlatBufferBuilder builder, StringOffset setTimeEndOffset) { builder.AddOffset(3, setTimeEndOffset.Value, 0); }
        public static void AddSetSoldiersRecruitEnd(FlatBufferBuilder builder, StringOffset setSoldiersRecruitEndOffset) { builder.AddOffset(4, setSoldiersRecruitEndOffset.Value, 0); }
        public static void AddSetSoldiersTreatmentEnd(FlatBufferBuilder builder, StringOffset setSoldiersTreatmentEndOffset) { builder.AddOffset(5, setSoldiersTreatmentEndOffset.Value, 0); }
        public static void AddSetTreasureEnd(FlatBufferBuilder builder, StringOffset setTreasureEndOffset) { builder.AddOffset(6, setTreasureEndOffset.Value, 0); }
        public static void AddSetResourcesEnd(FlatBufferBuilder builder, StringOffset setResourcesEndOffset) { builder.AddOffset(7, setResourcesEndOffset.Value, 0); }
        public static void AddSetPubEnd(FlatBufferBuilder builder, StringOffset setPubEndOffset) { builder.AddOffset(8, setPubEndOffset.Value, 0); }
        public static void AddSetExpeditionFull(FlatBufferBuilder builder, StringOffset setExpeditionFullOffset) { builder.AddOffset(9, setExpeditionFullOffset.Value, 0); }
        public static void AddSetPhysicalStrengthFull(FlatBufferBuilder builder, StringOffset setPhysicalStrengthFullOffset) { builder.AddOffset(10, setPhysicalStrengthFullOffset.Value, 0); }
        public static void AddSetKillTokenFull(FlatBufferBuilder builder, StringOffset setKillTokenFullOffset) { builder.AddOffset(11, setKillTokenFullOffset.Value, 0); }
        public static void AddSetFeudallordBuffEnd(FlatBufferBuilder builder, StringOffset setFeudallordBuffEndOffset) { builder.AddOffset(12, setFeudallordBuffEndOffset.Value, 0); }
        public static void AddSetTroopsComeBcak(FlatBufferBuilder builder, StringOffset setTroopsComeBcakOffset) { builder.AddOffset(13, setTroopsComeBcakOffset.Value, 0); }
        public static void AddSetBeAttacked(FlatBufferBuilder builder, StringOffset setBeAttackedOffset) { builder.AddOffset(14, setBeAttackedOffset.Value, 0); }
        public static void AddSetProtectEnd(FlatBufferBuilder builder, StringOffset setProtectEndOffset) { builder.AddOffset(15, setProtectEndOffset.Value, 0); }
        public static void AddSetPersonalMail(FlatBufferBuilder builder, StringOffset setPersonalMailOffset) { builder.AddOffset(16, setPersonalMailOffset.Value, 0); }
        public static void AddSetLeaderMail(FlatBufferBuilder builder, StringOffset setLeaderMailOffset) { builder.AddOffset(17, setLeaderMailOffset.Value, 0); }
        public static void AddPushBeInvestigate(FlatBufferBuilder builder, StringOffset PushBeInvestigateOffset) { builder.AddOffset(18, PushBeInvestigateOffset.Value, 0); }
        public static Offset<PushMessage> EndPushMessage(FlatBufferBuilder builder)
        {
            int o = builder.EndTable();
            return new Offset<PushMessage>(o);
        }
        public static VectorOffset CreateSortedVectorOfPushMessage(FlatBufferBuilder builder, Offset<PushMessage>[] offsets)
        {
            Array.Sort(offsets, (Offset<PushMessage> o1, Offset<PushMessage> o2) => builder.DataBuffer.GetInt(Table.__offset(4, o1.Value, builder.DataBuffer)).CompareTo(builder.DataBuffer.GetInt(Table.__offset(4, o2.Value, builder.DataBuffer))));
            return builder.CreateVectorOfTables(offsets);
        }

        public static PushMessage? __lookup_by_key(int vectorLocation, int key, ByteBuffer bb)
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
                    return new PushMessage().__assign(tableOffset, bb);
                }
            }
            return null;
        }
    }
}
