/*
 * Reads, builds and loads activity reward rows stored as FlatBuffers, and serves them by Id or by
 * position. ActivityRewardDoc reads seven fields from a row table: four ints, a vector of 8-byte
 * reward structs, another int and an int vector. It can also binary-search a row vector sorted by
 * Id. ActivityRewardDocRefData is the root that holds that vector. ActivityRewardDocTable
 * registers itself with CLRefDataModule before the first scene loads, and its Init fills a static
 * Id dictionary from the loaded buffer. Failed lookups log and return row 0, or a freshly built
 * empty row when nothing is loaded.
 */
using System;
using Google.FlatBuffers;
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame.RefData
{
	public struct ActivityRewardDoc : IFlatbufferObject
	{
		private Table __p;
		public ByteBuffer ByteBuffer { get { return __p.bb; } }
		public static ActivityRewardDoc GetRootAsActivityRewardDoc(ByteBuffer _bb) { return GetRootAsActivityRewardDoc(_bb, new ActivityRewardDoc()); }
		public static ActivityRewardDoc GetRootAsActivityRewardDoc(ByteBuffer _bb, ActivityRewardDoc obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
		public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
		public ActivityRewardDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

		/// <summary>
		/// Each field's vtable slot is 4 + 2 × its index (Id is field 0, so slot 4; PointRank is
		/// field 5, so slot 14). A zero slot means the field was not written. The builder also
		/// skips a value equal to its default 0, so an absent field and a stored 0 read the same.
		/// </summary>
		public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
		public int RewardId { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
		public int CastleRank { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
		public int Weight { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
		/// <summary>
		/// RewardList elements are 8-byte structs stored inline, so element j is at vector start +
		/// j*8 with no __indirect; j must stay below RewardListLength.
		/// </summary>
		public StructPointRewardList? RewardList(int j) { int o = __p.__offset(12); return o != 0 ? (StructPointRewardList?)(new StructPointRewardList()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
		public int RewardListLength { get { int o = __p.__offset(12); return o != 0 ? __p.__vector_len(o) : 0; } }
		public int PointRank { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
		/// <summary>
		/// j must stay below RankRewardLength; when the vector is absent, every j reads 0, the same
		/// as a stored 0.
		/// </summary>
		public int RankReward(int j) { int o = __p.__offset(16); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
		public int RankRewardLength { get { int o = __p.__offset(16); return o != 0 ? __p.__vector_len(o) : 0; } }
		/// <summary>
		/// Returns the raw little-endian bytes of the RankReward vector, 4 per entry, or null when
		/// the field is absent.
		/// </summary>
		public ArraySegment<byte>? GetRankRewardBytes() { return __p.__vector_as_arraysegment(16); }

		public static Offset<ActivityRewardDoc> CreateActivityRewardDoc(FlatBufferBuilder builder,
		   int id = 0,
		   int rewardId = 0,
		   int castleRank = 0,
		   int weight = 0,
		   VectorOffset rewardListOffset = default(VectorOffset),
		   int pointRank = 0,
		   VectorOffset rankRewardOffset = default(VectorOffset))
		{
			// Fields are added in reverse index order, which the builder allows. Every value is 4
			// bytes, so no padding falls between them. The vector offsets passed in must already
			// be finished, because a vector cannot be built while a table is open.
			builder.StartTable(7);
			AddRankReward(builder, rankRewardOffset);
			AddPointRank(builder, pointRank);
			AddRewardList(builder, rewardListOffset);
			AddWeight(builder, weight);
			AddCastleRank(builder, castleRank);
			AddRewardId(builder, rewardId);
			AddId(builder, id);
			return EndActivityRewardDoc(builder);
		}

		public static void StartActivityRewardDoc(FlatBufferBuilder builder) { builder.StartTable(7); }
		public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
		public static void AddRewardId(FlatBufferBuilder builder, int rewardId) { builder.AddInt(1, rewardId, 0); }
		public static void AddCastleRank(FlatBufferBuilder builder, int castleRank) { builder.AddInt(2, castleRank, 0); }
		public static void AddWeight(FlatBufferBuilder builder, int weight) { builder.AddInt(3, weight, 0); }
		public static void AddRewardList(FlatBufferBuilder builder, VectorOffset rewardListOffset) { builder.AddOffset(4, rewardListOffset.Value, 0); }
		/// <summary>
		/// Element size is 8 and alignment is 4. There is no Create helper, so callers write each
		/// struct themselves, last element first, and then call EndVector.
		/// </summary>
		public static void StartRewardListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
		public static void AddPointRank(FlatBufferBuilder builder, int pointRank) { builder.AddInt(5, pointRank, 0); }
		public static void AddRankReward(FlatBufferBuilder builder, VectorOffset rankRewardOffset) { builder.AddOffset(6, rankRewardOffset.Value, 0); }
		/// <summary>
		/// Ints are added last to first because the builder grows backward, which leaves data[0]
		/// first.
		/// </summary>
		public static VectorOffset CreateRankRewardVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
		public static void StartRankRewardVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
		public static Offset<ActivityRewardDoc> EndActivityRewardDoc(FlatBufferBuilder builder) {
			int o = builder.EndTable();
			return new Offset<ActivityRewardDoc>(o);
		}
		public static VectorOffset CreateSortedVectorOfActivityRewardDoc(FlatBufferBuilder builder, Offset<ActivityRewardDoc>[] offsets) {
			// Sorts row offsets ascending by the Id read from the builder's own buffer, so
			// __lookup_by_key can binary-search the finished vector. Offsets count from the buffer
			// end because the builder fills backward.
			Array.Sort(offsets, (Offset<ActivityRewardDoc> o1, Offset<ActivityRewardDoc> o2) => builder.DataBuffer.GetInt(Table.__offset(4, o1.Value, builder.DataBuffer)).CompareTo(builder.DataBuffer.GetInt(Table.__offset(4, o2.Value, builder.DataBuffer))));
			return builder.CreateVectorOfTables(offsets);
		}

		public static ActivityRewardDoc? __lookup_by_key(int vectorLocation, int key, ByteBuffer bb) {
			// The vector's element count is stored in the 4 bytes just before its first element.
			int span = bb.GetInt(vectorLocation - 4);
			int start = 0;
			// Searches [start, start+span). For Ids 10,20,30,40,50 and key 40: middle 2 reads 30,
			// which is too small, so start becomes 3 and span 2. Middle 1 then reads index 4 = 50,
			// too big, so span becomes 1. Middle 0 reads index 3 = 40 and returns it. When span
			// reaches 0, the key is not present.
			while (span != 0) {
				int middle = span / 2;
				int tableOffset = Table.__indirect(vectorLocation + 4 * (start + middle), bb);
				// This __offset overload takes a position counted from the buffer end, hence
				// bb.Length - tableOffset; the search is only valid if the vector is sorted by Id.
				int comp = bb.GetInt(Table.__offset(4, bb.Length - tableOffset, bb)).CompareTo(key);
				if (comp > 0) {
					span = middle;
				} else if (comp < 0) {
					// Also skips middle itself, because it has already been compared.
					middle++;
					start += middle;
					span -= middle;
				} else {
					return new ActivityRewardDoc().__assign(tableOffset, bb);
				}
			}
			return null;
		}
	}

	public struct ActivityRewardDocRefData : IFlatbufferObject
	{
		private Table __p;
		public ByteBuffer ByteBuffer { get { return __p.bb; } }
		public static ActivityRewardDocRefData GetRootAsActivityRewardDocRefData(ByteBuffer _bb) { return GetRootAsActivityRewardDocRefData(_bb, new ActivityRewardDocRefData()); }
		public static ActivityRewardDocRefData GetRootAsActivityRewardDocRefData(ByteBuffer _bb, ActivityRewardDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
		public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
		public ActivityRewardDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

		/// <summary>
		/// Entry j is a 4-byte offset at vector start + j*4, which __indirect follows to the row; j
		/// must stay below ActivityRewardDocsLength.
		/// </summary>
		public ActivityRewardDoc? ActivityRewardDocs(int j) { int o = __p.__offset(4); return o != 0 ? (ActivityRewardDoc?)(new ActivityRewardDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
		public int ActivityRewardDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }
		/// <summary>
		/// Returns null if the vector field is absent or no row has the key. The result is only
		/// meaningful when the vector is sorted by Id, as CreateSortedVectorOfActivityRewardDoc
		/// produces.
		/// </summary>
		public ActivityRewardDoc? ActivityRewardDocsByKey(int key) { int o = __p.__offset(4); return o != 0 ? ActivityRewardDoc.__lookup_by_key(__p.__vector(o), key, __p.bb) : null; }

		public static Offset<ActivityRewardDocRefData> CreateActivityRewardDocRefData(FlatBufferBuilder builder,
		   VectorOffset ActivityRewardDocsOffset = default(VectorOffset))
		{
			builder.StartTable(1);
			AddActivityRewardDocs(builder, ActivityRewardDocsOffset);
			return EndActivityRewardDocRefData(builder);
		}

		public static void StartActivityRewardDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
		public static void AddActivityRewardDocs(FlatBufferBuilder builder, VectorOffset ActivityRewardDocsOffset) { builder.AddOffset(0, ActivityRewardDocsOffset.Value, 0); }
		public static VectorOffset CreateActivityRewardDocsVector(FlatBufferBuilder builder, Offset<ActivityRewardDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
		public static void StartActivityRewardDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
		public static Offset<ActivityRewardDocRefData> EndActivityRewardDocRefData(FlatBufferBuilder builder) {
			int o = builder.EndTable();
			return new Offset<ActivityRewardDocRefData>(o);
		}

		public static void FinishActivityRewardDocRefDataBuffer(FlatBufferBuilder builder, Offset<ActivityRewardDocRefData> offset) { builder.Finish(offset.Value); }
	}

    public class ActivityRewardDocTable : IRefData
    {
        /// <summary>
        /// Stays default until LoadData succeeds; its null ByteBuffer is what every accessor treats
        /// as not loaded.
        /// </summary>
        private static ActivityRewardDocRefData _m_RefData;
        /// <summary>
        /// Cached row 0 for the fallback; a default struct with a null ByteBuffer marks it as not
        /// cached yet.
        /// </summary>
        private static ActivityRewardDoc _m_FakeData;
		static string dataFile = "ActivityRewardDoc.bytes";
		/// <summary>
		/// Filled by LoadData; when Ids repeat, the first row is kept.
		/// </summary>
		static Dictionary<int, ActivityRewardDoc> _DataDic = new Dictionary<int, ActivityRewardDoc>();

		private static bool isLoaded;
		public static bool IsLoaded
		{
			 get
			{
				return isLoaded;
			}
		}
		/// <summary>
		/// 外部查询键是否存在
		/// </summary>
        public static bool ContainsKey(int _key)
        {
            if (_m_RefData.ByteBuffer == null)
                return false;
            return _DataDic.ContainsKey(_key);
        }

        /// <summary>
        /// 查询key的数据
        /// </summary>
        /// <param name="_key">Key传入的参数</param>
        public static ActivityRewardDoc ActivityRewardDocsByKey(int _key)
        {
            // A missing key logs an error and returns FakeData rather than throwing. That result
            // looks like a real row (row 0) when rows exist, so use ContainsKey first when absence
            // matters.
            if (_m_RefData.ByteBuffer != null && _DataDic.ContainsKey(_key))
				return _DataDic[_key];

			   /// 没数据
			Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);
			return FakeData();
        }

        /// <summary>
        /// 数据数量
        /// </summary>
        public static int Count
        {
            get
            {
                int __p = 0;
                // Count is 0 before a load, or when the root lacks the vector.
                if (_m_RefData.ByteBuffer != null)
                    __p = _m_RefData.ActivityRewardDocsLength;
                return __p;
            }
        }

        /// <summary>
        /// 数据下标
        /// </summary>
        /// <param name="_index">数据下标</param>
        public static ActivityRewardDoc ActivityRewardDocs(int _index)
        {
            // Only the upper bound is compared: with 3 rows, index 3 logs and returns the
            // fallback.
            if (_m_RefData.ByteBuffer != null && _index < _m_RefData.ActivityRewardDocsLength)
            {
                ActivityRewardDoc? __p = _m_RefData.ActivityRewardDocs(_index);
                if (__p.HasValue)
                    return __p.Value;
            }

            Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
            return FakeData();
        }

        /// <summary>
        /// 第一个元素数据
        /// </summary>
        static ActivityRewardDoc FakeData()
        {
            if (_m_FakeData.ByteBuffer != null)
                return _m_FakeData;

            // This branch never stores into _m_FakeData, so each call made while the table is
            // empty builds a new buffer.
            if (_m_RefData.ByteBuffer == null || _m_RefData.ActivityRewardDocsLength == 0)
            {
                // No rows to copy: hand back an empty row whose fields all read as 0.
                FlatBufferBuilder builder = new FlatBufferBuilder(16);
                // Starting a 7-slot table and adding nothing leaves a vtable with no field
                // entries. Every getter then takes its default path: ints read 0, lengths read 0
                // and RewardList returns null.
                ActivityRewardDoc.StartActivityRewardDoc(builder);
                Offset<ActivityRewardDoc> emptyRow = ActivityRewardDoc.EndActivityRewardDoc(builder);
                // Finish writes the root offset that GetRootAsActivityRewardDoc reads at
                // DataBuffer.Position.
                builder.Finish(emptyRow.Value);
                return ActivityRewardDoc.GetRootAsActivityRewardDoc(builder.DataBuffer);
            }

            // The length check above means entry 0 exists, so Value is present; later calls return
            // this cached copy.
            _m_FakeData = _m_RefData.ActivityRewardDocs(0).Value;
            return _m_FakeData;
        }

		static ActivityRewardDocTable _m_instace;
		
		public ActivityRewardDocTable()
		{
			
		}

		//注册函数！！！
		[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
		public static void Register()
		{
			// All table state is static; the instance is only what CLRefDataModule holds so that
			// it can call Init.
			_m_instace = new ActivityRewardDocTable();
			CLRefDataModule.AddRefData(_m_instace);  //将注册方法 添加到导表器模块
		}
		
        
		private static void LoadData()
        {
			// With a null buffer nothing changes: IsLoaded stays false and lookups keep falling
			// back.
			byte[] buffer = CLRefDataModule.GetFlatBuffersData(dataFile);
			if(buffer != null)
			{
                ByteBuffer byteBuffer = new ByteBuffer(buffer);
				_m_RefData = ActivityRewardDocRefData.GetRootAsActivityRewardDocRefData (byteBuffer);
				// Count reads the root assigned just above, so it must come after that assignment.
				int _length = Count;

				for (int i = 0; i < _length; i++) {
					ActivityRewardDoc _d = ActivityRewardDocs(i);
					// A repeated Id is logged at info level, and the later row stays reachable
					// only by index.
					if(_DataDic.ContainsKey(_d.Id)) {
						Debug.LogFormat("{0} Key重复!", _d.Id);
					} else {
						_DataDic.Add(_d.Id, _d);
					}					
				}
				// Set only after the dictionary has been filled.
				isLoaded = true;
			}
        }

		public void Init (){ LoadData(); }
	}
}
