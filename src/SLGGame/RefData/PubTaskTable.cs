/*
 * Defines FlatBuffers access for quest rows and keeps a loaded copy in static state. PubTaskDoc
 * reads one row: an Id, a name string, a one-byte quality enum, four int fields that default to 1,
 * a byte vector of requirement enums, and two vectors of 8-byte reward structs. PubTaskDocRefData
 * is the root that holds the row vector. PubTaskDocTable is registered with CLRefDataModule before
 * the first scene loads; Init then loads PubTaskDoc.bytes through that module and copies each row
 * into a dictionary keyed by Id. Lookups that miss, or that run before a successful load, log an
 * error and return a fallback row.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Google.FlatBuffers;

namespace SLGGame.RefData
{
    public struct PubTaskDoc : IFlatbufferObject
    {
        private Table __p;
        public ByteBuffer ByteBuffer { get { return __p.bb; } }
        public static PubTaskDoc GetRootAsPubTaskDoc(ByteBuffer _bb) { return GetRootAsPubTaskDoc(_bb, new PubTaskDoc()); }
        public static PubTaskDoc GetRootAsPubTaskDoc(ByteBuffer _bb, PubTaskDoc obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
        public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
        public PubTaskDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

        public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 0; } }
        /// <summary>
        /// Returns null when the row has no name; the string is decoded from the buffer each time
        /// the property is read.
        /// </summary>
        public string PubTaskName { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
        /// <summary>
        /// Gives the raw UTF-8 bytes of the name as a segment of the buffer, skipping string
        /// decoding; it is null when the field is absent.
        /// </summary>
        public ArraySegment<byte>? GetPubTaskNameBytes() { return __p.__vector_as_arraysegment(6); }
        /// <summary>
        /// Stored as one signed byte and cast to the enum; an absent field reads as
        /// EnumPubTaskQuality.None.
        /// </summary>
        public EnumPubTaskQuality PubTaskQuality { get { int o = __p.__offset(8); return o != 0 ? (EnumPubTaskQuality)__p.bb.GetSbyte(o + __p.bb_pos) : EnumPubTaskQuality.None; } }
        public int PubTaskStar { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 1; } }
        public int PubTaskTime { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 1; } }
        public int PubTaskNeedHeros { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 1; } }
        public int PubTaskNeedPowers { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : 1; } }
        /// <summary>
        /// Each element takes one byte, so element j sits at the vector start plus j. An absent
        /// vector yields the enum's default value for any j.
        /// </summary>
        public EnumPubTaskRequire PubTaskRequire(int j) { int o = __p.__offset(18); return o != 0 ? (EnumPubTaskRequire)__p.bb.GetSbyte(__p.__vector(o) + j) : default(EnumPubTaskRequire); }
        public int PubTaskRequireLength { get { int o = __p.__offset(18); return o != 0 ? __p.__vector_len(o) : 0; } }
        public ArraySegment<byte>? GetPubTaskRequireBytes() { return __p.__vector_as_arraysegment(18); }
        /// <summary>
        /// Reward entries are 8-byte structs stored inline; the guild reward vector below has the
        /// same layout in its own slot.
        /// </summary>
        public StructRewardItemlList? PubTaskReward(int j) { int o = __p.__offset(20); return o != 0 ? (StructRewardItemlList?)(new StructRewardItemlList()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
        public int PubTaskRewardLength { get { int o = __p.__offset(20); return o != 0 ? __p.__vector_len(o) : 0; } }
        public StructRewardItemlList? PubTaskGuildReward(int j) { int o = __p.__offset(22); return o != 0 ? (StructRewardItemlList?)(new StructRewardItemlList()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
        public int PubTaskGuildRewardLength { get { int o = __p.__offset(22); return o != 0 ? __p.__vector_len(o) : 0; } }

        public static Offset<PubTaskDoc> CreatePubTaskDoc(FlatBufferBuilder builder,
            int id = 0,
            StringOffset pubTaskNameOffset = default(StringOffset),
            EnumPubTaskQuality pubTaskQuality = EnumPubTaskQuality.None,
            int pubTaskStar = 1,
            int pubTaskTime = 1,
            int pubTaskNeedHeros = 1,
            int pubTaskNeedPowers = 1,
            VectorOffset pubTaskRequireOffset = default(VectorOffset),
            VectorOffset pubTaskRewardOffset = default(VectorOffset),
            VectorOffset pubTaskGuildRewardOffset = default(VectorOffset))
        {
            // Ten slots, one per field, numbered 0 to 9 in the Add methods below.
            builder.StartTable(10);
            PubTaskDoc.AddPubTaskGuildReward(builder, pubTaskGuildRewardOffset);
            PubTaskDoc.AddPubTaskReward(builder, pubTaskRewardOffset);
            PubTaskDoc.AddPubTaskRequire(builder, pubTaskRequireOffset);
            PubTaskDoc.AddPubTaskNeedPowers(builder, pubTaskNeedPowers);
            PubTaskDoc.AddPubTaskNeedHeros(builder, pubTaskNeedHeros);
            PubTaskDoc.AddPubTaskTime(builder, pubTaskTime);
            PubTaskDoc.AddPubTaskStar(builder, pubTaskStar);
            PubTaskDoc.AddPubTaskName(builder, pubTaskNameOffset);
            PubTaskDoc.AddId(builder, id);
            // The one-byte quality is added after all the 4-byte fields, so those fields stay
            // 4-byte aligned without padding between them.
            PubTaskDoc.AddPubTaskQuality(builder, pubTaskQuality);
            return PubTaskDoc.EndPubTaskDoc(builder);
        }

        public static void StartPubTaskDoc(FlatBufferBuilder builder) { builder.StartTable(10); }
        public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
        /// <summary>
        /// Strings and vectors must already be built and are linked by offset; a zero offset, the
        /// default, leaves the field out.
        /// </summary>
        public static void AddPubTaskName(FlatBufferBuilder builder, StringOffset pubTaskNameOffset) { builder.AddOffset(1, pubTaskNameOffset.Value, 0); }
        /// <summary>
        /// With a default of 0, a quality whose byte value is 0 is not stored and is read back
        /// through the absent-field path.
        /// </summary>
        public static void AddPubTaskQuality(FlatBufferBuilder builder, EnumPubTaskQuality pubTaskQuality) { builder.AddSbyte(2, (sbyte)pubTaskQuality, 0); }
        public static void AddPubTaskStar(FlatBufferBuilder builder, int pubTaskStar) { builder.AddInt(3, pubTaskStar, 1); }
        public static void AddPubTaskTime(FlatBufferBuilder builder, int pubTaskTime) { builder.AddInt(4, pubTaskTime, 1); }
        public static void AddPubTaskNeedHeros(FlatBufferBuilder builder, int pubTaskNeedHeros) { builder.AddInt(5, pubTaskNeedHeros, 1); }
        public static void AddPubTaskNeedPowers(FlatBufferBuilder builder, int pubTaskNeedPowers) { builder.AddInt(6, pubTaskNeedPowers, 1); }
        public static void AddPubTaskRequire(FlatBufferBuilder builder, VectorOffset pubTaskRequireOffset) { builder.AddOffset(7, pubTaskRequireOffset.Value, 0); }
        /// <summary>
        /// Adds from the last element back because the builder grows toward the front, which leaves
        /// data[0] first.
        /// </summary>
        public static VectorOffset CreatePubTaskRequireVector(FlatBufferBuilder builder, EnumPubTaskRequire[] data) { builder.StartVector(1, data.Length, 1); for (int i = data.Length - 1; i >= 0; i--) builder.AddSbyte((sbyte)data[i]); return builder.EndVector(); }
        public static void StartPubTaskRequireVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(1, numElems, 1); }
        public static void AddPubTaskReward(FlatBufferBuilder builder, VectorOffset pubTaskRewardOffset) { builder.AddOffset(8, pubTaskRewardOffset.Value, 0); }
        /// <summary>
        /// The 8-byte stride with 4-byte alignment matches the j * 8 reads in PubTaskReward and
        /// PubTaskGuildReward.
        /// </summary>
        public static void StartPubTaskRewardVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
        public static void AddPubTaskGuildReward(FlatBufferBuilder builder, VectorOffset pubTaskGuildRewardOffset) { builder.AddOffset(9, pubTaskGuildRewardOffset.Value, 0); }
        public static void StartPubTaskGuildRewardVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
        public static Offset<PubTaskDoc> EndPubTaskDoc(FlatBufferBuilder builder)
        {
            int o = builder.EndTable();
            return new Offset<PubTaskDoc>(o);
        }

        public static VectorOffset CreateSortedVectorOfPubTaskDoc(FlatBufferBuilder builder, Offset<PubTaskDoc>[] offsets)
        {
            // Sorts by the Id read from each finished row, so that PubTaskDocsByKey on the root
            // can binary-search the vector.
            Array.Sort(offsets, (Offset<PubTaskDoc> o1, Offset<PubTaskDoc> o2) => builder.DataBuffer.GetInt(Table.__offset(4, o1.Value, builder.DataBuffer)).CompareTo(builder.DataBuffer.GetInt(Table.__offset(4, o2.Value, builder.DataBuffer))));
            return builder.CreateVectorOfTables(offsets);
        }

        public static PubTaskDoc? __lookup_by_key(int vectorLocation, int key, ByteBuffer bb)
        {
            // Takes the element count from the vector's length prefix; the search narrows the
            // range [start, start + span) until it is empty or a match is found.
            int span = bb.GetInt(vectorLocation - 4);
            int start = 0;
            while (span != 0)
            {
                int middle = span / 2;
                int tableOffset = Table.__indirect(vectorLocation + 4 * (start + middle), bb);
                // Converts the absolute table position into the end-relative form the static
                // __offset takes, then compares that row's Id with key.
                int comp = bb.GetInt(Table.__offset(4, bb.Length - tableOffset, bb)).CompareTo(key);
                if (comp > 0)
                {
                    span = middle;
                }
                else if (comp < 0)
                {
                    // The key is larger, so continue after the middle. With Ids 1,3,5 and key 5,
                    // middle 1 holds 3, giving start 2 and span 1; then index 2 matches.
                    middle++;
                    start += middle;
                    span -= middle;
                }
                else
                {
                    return new PubTaskDoc().__assign(tableOffset, bb);
                }
            }
            return null;
        }
    }

    public struct PubTaskDocRefData : IFlatbufferObject
    {
        private Table __p;
        public ByteBuffer ByteBuffer { get { return __p.bb; } }
        public static PubTaskDocRefData GetRootAsPubTaskDocRefData(ByteBuffer _bb) { return GetRootAsPubTaskDocRefData(_bb, new PubTaskDocRefData()); }
        public static PubTaskDocRefData GetRootAsPubTaskDocRefData(ByteBuffer _bb, PubTaskDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
        public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
        public PubTaskDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

        /// <summary>
        /// Each vector slot is an offset to a table, resolved with __indirect; j is not
        /// range-checked here.
        /// </summary>
        public PubTaskDoc? PubTaskDocs(int j) { int o = __p.__offset(4); return o != 0 ? (PubTaskDoc?)(new PubTaskDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
        public int PubTaskDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }
        /// <summary>
        /// Binary search over the stored order, correct only if the vector was written sorted by
        /// Id.
        /// </summary>
        public PubTaskDoc? PubTaskDocsByKey(int key) { int o = __p.__offset(4); return o != 0 ? PubTaskDoc.__lookup_by_key(__p.__vector(o), key, __p.bb) : null; }

        public static Offset<PubTaskDocRefData> CreatePubTaskDocRefData(FlatBufferBuilder builder,
            VectorOffset PubTaskDocsOffset = default(VectorOffset))
        {
            builder.StartTable(1);
            PubTaskDocRefData.AddPubTaskDocs(builder, PubTaskDocsOffset);
            return PubTaskDocRefData.EndPubTaskDocRefData(builder);
        }

        public static void StartPubTaskDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
        public static void AddPubTaskDocs(FlatBufferBuilder builder, VectorOffset PubTaskDocsOffset) { builder.AddOffset(0, PubTaskDocsOffset.Value, 0); }
        public static VectorOffset CreatePubTaskDocsVector(FlatBufferBuilder builder, Offset<PubTaskDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
        public static void StartPubTaskDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        public static Offset<PubTaskDocRefData> EndPubTaskDocRefData(FlatBufferBuilder builder)
        {
            int o = builder.EndTable();
            return new Offset<PubTaskDocRefData>(o);
        }
        /// <summary>
        /// Writes the root offset at the front of the buffer, where GetRootAsPubTaskDocRefData
        /// reads it back.
        /// </summary>
        public static void FinishPubTaskDocRefDataBuffer(FlatBufferBuilder builder, Offset<PubTaskDocRefData> offset) { builder.Finish(offset.Value); }
    }

    public class PubTaskDocTable : IRefData
    {
        private static string dataFile = "PubTaskDoc.bytes";
        /// <summary>
        /// Stays a default struct until LoadData succeeds; its null ByteBuffer is the not-loaded
        /// test every accessor uses.
        /// </summary>
        private static PubTaskDocRefData _m_RefData;
        /// <summary>
        /// Filled by LoadData and never cleared. PubTaskDocsByKey reads only this and not the
        /// buffer's binary search, so row order in the file does not matter here.
        /// </summary>
        private static Dictionary<int, PubTaskDoc> _DataDic = new Dictionary<int, PubTaskDoc>();
        /// <summary>
        /// Stays default until FakeData first reads row 0; its null ByteBuffer is how FakeData
        /// tells that nothing is cached yet.
        /// </summary>
        private static PubTaskDoc _m_FakeData;
        private static bool isLoaded = false;
        /// <summary>
        /// Keeps the registered instance referenced from static state.
        /// </summary>
        private static PubTaskDocTable _m_instace;
        public static bool IsLoaded { get { return isLoaded; } }

        public static bool ContainsKey(int _key)
        {
            if (_m_RefData.ByteBuffer == null)
                 return false;
            return _DataDic.ContainsKey(_key);
        }

        public static PubTaskDoc PubTaskDocsByKey(int _key)
        {
            if (_m_RefData.ByteBuffer != null)
            {
                if (_DataDic.ContainsKey(_key))
                {
                    return _DataDic[_key];
                }
            }
            // A missing Id is only logged and the caller still gets a row, often row 0, so check
            // ContainsKey first when a miss must be told apart.
            Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);
            return FakeData();
        }

        public static Int32 Count {
            get 
            {
                if (_m_RefData.ByteBuffer == null)
                {
                    return 0;
                }
                return _m_RefData.PubTaskDocsLength;
            }
        }

        public static PubTaskDoc PubTaskDocs(int _index)
        {
            if (_m_RefData.ByteBuffer != null)
            {
                // An index at or past the row count logs an error and returns the fallback row.
                if (_index < _m_RefData.PubTaskDocsLength)
                {
                    var _refData = _m_RefData.PubTaskDocs(_index);
                    if (_refData != null)
                    {
                        return _refData.Value;
                    }
                }
            }
            Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
            return FakeData();
        }

        /// <summary>
        /// The first quest is read once and cached as the fallback for every miss.
        /// With no rows loaded, it is an empty row whose fields read as 0.
        /// </summary>
        private static PubTaskDoc FakeData()
        {
            if (_m_FakeData.ByteBuffer != null)
                return _m_FakeData;
            // Also covers a loaded file with no rows, where there is no row 0 to read.
            if (_m_RefData.ByteBuffer == null || _m_RefData.PubTaskDocsLength == 0)
                return CLRefDataModule.EmptyRow<PubTaskDoc>();
            var _refData = _m_RefData.PubTaskDocs(0);
            _m_FakeData = _refData.Value;
            return _m_FakeData;
        }

        /// <summary>
        /// Unity calls this before the first scene loads; it only registers the instance, and
        /// loading waits for Init.
        /// </summary>
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new PubTaskDocTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        private static void LoadData()
        {
            // A null result leaves everything unloaded: isLoaded stays false and all lookups keep
            // falling back.
            byte[] bytes = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (bytes != null)
            {
                ByteBuffer bb = new ByteBuffer(bytes);
                _m_RefData = PubTaskDocRefData.GetRootAsPubTaskDocRefData(bb);
                // Count is read once, and because i stays below it, PubTaskDocs(i) always takes
                // its in-range path below.
                int c = Count;
                for (int i = 0; i < c; i++)
                {
                    var _data = PubTaskDocs(i);
                    //为什么要判断Key重复，因为有可能数据表有重复数据，会导致异常
                    if (_DataDic.ContainsKey(_data.Id))
                    {
                        // The first row with an Id is kept and later ones are skipped. Because the
                        // dictionary persists, a second Init logs every Id here.
                        Debug.LogFormat("{0} Key重复!", _data.Id);
                        continue;
                    }
                    _DataDic.Add(_data.Id, _data);
                }
                // Set only after every row has been read into the dictionary.
                isLoaded = true;
            }
        }
        public void Init()
        {
            LoadData();
        }
    }
}
