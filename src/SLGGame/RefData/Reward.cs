/*
 * Defines the FlatBuffers reward table and a static loader for it. A Reward row holds an Id, an
 * optional comment string and two vectors of fixed-size structs stored inline. StructRewardNum
 * holds RewardNum and RewardNumWeight ints, and StructRewardItem holds ItemList, ItemNumMin,
 * ItemNumMax and ItemWeight ints. RewardRefData is the root that holds the vector of Reward
 * offsets. Register hands a RewardTable to CLRefDataModule before the first scene loads, and Init
 * reads Reward.bytes, roots it and indexes the rows by Id; until then every static accessor
 * returns empty or fallback results.
 */
namespace SLGGame.RefData
{
	using Google.FlatBuffers;
	using System;
	using System.Collections.Generic;
	using UnityEngine;

	public struct	Reward : Google.FlatBuffers.IFlatbufferObject
	{
		private Table __p;
		public ByteBuffer ByteBuffer { get { return __p.bb; } }
		public static Reward GetRootAsReward(ByteBuffer _bb) { return GetRootAsReward(_bb, new Reward()); }
		/// <summary>
		/// The first int at Position is the offset to the root table, relative to Position.
		/// </summary>
		public static Reward GetRootAsReward(ByteBuffer _bb, Reward obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
		public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
		public Reward __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

		public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
		/// <summary>
		/// Strings are stored by offset; an absent comment returns null rather than an empty
		/// string, so callers must handle null.
		/// </summary>
		public string Comment { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
		/// <summary>
		/// Returns the raw UTF-8 bytes of Comment without building a string, or null when the field
		/// is absent.
		/// </summary>
		public ArraySegment<byte>? GetCommentBytes() { return __p.__vector_as_arraysegment(6); }
		/// <summary>
		/// Structs sit inline in the vector, so element j is found at vector start + j * 8 with no
		/// offset indirection, unlike the Rewards vector of tables; 8 is the size of
		/// StructRewardNum's two ints.
		/// </summary>
		public StructRewardNum? RewardNum(int j) { int o = __p.__offset(8); return o != 0 ? (StructRewardNum?)(new StructRewardNum()).__assign(__p.__vector(o) + j * 8, __p.bb) : null;}
		public int RewardNumLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
		/// <summary>
		/// Uses the same inline layout with a 16-byte stride, matching the four ints of
		/// StructRewardItem; j is not range-checked, so it must stay below RewardItemLength.
		/// </summary>
		public StructRewardItem? RewardItem(int j) { int o = __p.__offset(10); return o != 0 ? (StructRewardItem?)(new StructRewardItem()).__assign(__p.__vector(o) + j * 16, __p.bb) : null;}
		public int RewardItemLength { get { int o = __p.__offset(10); return o != 0 ? __p.__vector_len(o) : 0; } }

		public static Offset<Reward> CreateReward(FlatBufferBuilder builder,
			int id = 0,
			StringOffset commentOffset = default(StringOffset),
			VectorOffset rewardNumOffset = default(VectorOffset),
			VectorOffset rewardItemOffset = default(VectorOffset)) {
			// The string and both vectors must be created in the builder before StartTable,
			// because FlatBuffers cannot write nested objects while a table is open.
			builder.StartTable(4);
			Reward.AddRewardItem(builder, rewardItemOffset);
			Reward.AddRewardNum(builder, rewardNumOffset);
			Reward.AddComment(builder, commentOffset);
			Reward.AddId(builder, id);
			return Reward.EndReward(builder);
		}

		public static void StartReward(FlatBufferBuilder builder) { builder.StartTable(4); }
		public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
		/// <summary>
		/// A default StringOffset has value 0, equal to the default, so no comment is written and
		/// Comment then reads null.
		/// </summary>
		public static void AddComment(FlatBufferBuilder builder, StringOffset commentOffset) { builder.AddOffset(1, commentOffset.Value, 0); }
		public static void AddRewardNum(FlatBufferBuilder builder, VectorOffset rewardNumOffset) { builder.AddOffset(2, rewardNumOffset.Value, 0); }
		/// <summary>
		/// Element size 8 with alignment 4; the caller then writes each StructRewardNum from last
		/// to first with CreateStructRewardNum and closes with builder.EndVector before passing the
		/// result to AddRewardNum.
		/// </summary>
		public static void StartRewardNumVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }

		public static void AddRewardItem(FlatBufferBuilder builder, VectorOffset rewardItemOffset) { builder.AddOffset(3, rewardItemOffset.Value, 0); }
		/// <summary>
		/// Same procedure for StructRewardItem, with 16-byte elements.
		/// </summary>
		public static void StartRewardItemVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(16, numElems, 4); }
		public static Offset<Reward> EndReward(FlatBufferBuilder builder) {
			int o = builder.EndTable();
			return new Offset<Reward>(o);
		}
		/// <summary>
		/// Sorts ascending by Id (vtable offset 4) so that RewardsByKey on the root can
		/// binary-search; the rows must already be finished in this builder.
		/// </summary>
		public static VectorOffset CreateSortedVectorOfReward(FlatBufferBuilder builder, Offset<Reward>[] offsets) {
			Array.Sort(offsets, (Offset<Reward> o1, Offset<Reward> o2) => builder.DataBuffer.GetInt(Table.__offset(4, o1.Value, builder.DataBuffer)).CompareTo(builder.DataBuffer.GetInt(Table.__offset(4, o2.Value, builder.DataBuffer))));
			return builder.CreateVectorOfTables<Reward>(offsets);
		}
		/// <summary>
		/// Binary search keyed on Id, with the count read 4 bytes before vectorLocation. Example
		/// with 4 rows and a key below the Id at index 2: span 4 tests index 2, span becomes 2 and
		/// index 1 is tested next. If nothing matches, span reaches 0 and null is returned.
		/// </summary>
		public static Reward? __lookup_by_key(int vectorLocation, int key, ByteBuffer bb) {
			int span = bb.GetInt(vectorLocation - 4); int start = 0;
			while (span != 0) {
				int middle = span / 2;
				int tablePos = Table.__indirect(vectorLocation + 4 * (start + middle), bb);
				// bb.Length - tablePos converts the position to the end-relative form that the
				// static Table.__offset expects.
				int comp = bb.GetInt(Table.__offset(4, bb.Length - tablePos, bb)).CompareTo(key);
				if (comp > 0) {
					span = middle;
				} else if (comp < 0) {
					middle++;
					start += middle;
					span -= middle;
				} else {
					return new Reward().__assign(tablePos, bb);
				}
			}
			return null;
		}
	};

	public struct RewardRefData : Google.FlatBuffers.IFlatbufferObject
	{
		private Table __p;
		public ByteBuffer ByteBuffer { get { return __p.bb; } }
		public static RewardRefData GetRootAsRewardRefData(ByteBuffer _bb) { return GetRootAsRewardRefData(_bb, new RewardRefData()); }
		public static RewardRefData GetRootAsRewardRefData(ByteBuffer _bb, RewardRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
		public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
		public RewardRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

		/// <summary>
		/// Each vector element is a 4-byte offset, resolved through __indirect to the row's table.
		/// </summary>
		public Reward? Rewards(int j) { int o = __p.__offset(4); return o != 0 ? (Reward?)(new Reward()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null;}
		public int RewardsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }
		public Reward? RewardsByKey(int key) { int o = __p.__offset(4); return o != 0 ? Reward.__lookup_by_key(__p.__vector(o), key, __p.bb) : null; }

		public static Offset<RewardRefData> CreateRewardRefData(FlatBufferBuilder builder,
			VectorOffset RewardsOffset = default(VectorOffset)) {
			builder.StartTable(1);
			RewardRefData.AddRewards(builder, RewardsOffset);
			return RewardRefData.EndRewardRefData(builder);
		}

		public static void StartRewardRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
		public static void AddRewards(FlatBufferBuilder builder, VectorOffset RewardsOffset) { builder.AddOffset(0, RewardsOffset.Value, 0); }
		/// <summary>
		/// Offsets are pushed from last to first because the builder grows downward, leaving
		/// data[0] as element 0.
		/// </summary>
		public static VectorOffset CreateRewardsVector(FlatBufferBuilder builder, Offset<Reward>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
		public static void StartRewardsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
		public static Offset<RewardRefData> EndRewardRefData(FlatBufferBuilder builder) {
			int o = builder.EndTable();
			return new Offset<RewardRefData>(o);
		}
		public static void FinishRewardRefDataBuffer(FlatBufferBuilder builder, Offset<RewardRefData> offset) { builder.Finish(offset.Value); }
	};

	/// <summary>
	/// _m_RefData stays default until a load succeeds, and its null ByteBuffer is the guard that
	/// each accessor checks.
	/// </summary>
	public class RewardTable : IRefData
	{
        private static string dataFile = "Reward.bytes";

        private static RewardRefData _m_RefData;
        private static Reward _m_FakeData; //没有数据时临时使用的
        /// <summary>
        /// Filled by LoadData and shared by all callers; the values are row views that read their
        /// fields from the loaded buffer on each access.
        /// </summary>
        private static Dictionary<int, Reward> _DataDic = new Dictionary<int, Reward>();
        private static bool isLoaded = false;
        public static bool IsLoaded {
            get { return isLoaded; }
        }

		private static RewardTable _m_instace;
		public RewardTable() { }
		public static bool ContainsKey(int _key)
		{
			if (_m_RefData.ByteBuffer == null)
			return false;
			return _DataDic.ContainsKey(_key);
		}

		/// <summary>
		/// Missing keys and unloaded data both log an error and return FakeData, so pair this with
		/// ContainsKey when a miss must be detected.
		/// </summary>
		public static Reward RewardsByKey(int _key)
		{
			if (_m_RefData.ByteBuffer != null && _DataDic.ContainsKey(_key))
			return _DataDic[_key];

            UnityEngine.Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);

			return FakeData();
		}

		public static int Count {
			get {
				int count = 0;
				if (_m_RefData.ByteBuffer != null)
				count = _m_RefData.RewardsLength;
				return count;
			}
		}

		public static Reward Rewards(int _index)
		{
			// An index at or past RewardsLength logs an error and returns the fallback row.
			if (_m_RefData.ByteBuffer != null && _index < _m_RefData.RewardsLength)
			{
				var _res = _m_RefData.Rewards(_index);
				if (_res != null)
				return (Reward)_res;
			}

            UnityEngine.Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
			return FakeData();
		}

		/// <summary>
		/// The fallback is the first reward, cached once read.
		/// With no rows loaded, it is an empty row whose fields read as 0.
		/// </summary>
		private static Reward FakeData()
		{
			// _m_FakeData is cached only after row 0 is read; the empty row from CLRefDataModule
			// is not cached, so it is requested again on each call.
			if (_m_FakeData.ByteBuffer != null)
			return _m_FakeData;

			if (_m_RefData.ByteBuffer == null || _m_RefData.RewardsLength == 0)
				return CLRefDataModule.EmptyRow<Reward>();
			var _res = _m_RefData.Rewards(0);
			_m_FakeData = (Reward)_res;
			return (Reward)_res;
		}

		/// <summary>
		/// Runs before the first scene load and only registers the instance; the data is read later
		/// by Init.
		/// </summary>
		[UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
		public static void Register()
		{
            _m_instace = new RewardTable();
			CLRefDataModule.AddRefData(_m_instace);
		}

        /// <summary>
        /// Count and Rewards(i) both read _m_RefData, so the root must be set before the loop; a
        /// null result from GetFlatBuffersData leaves the table unloaded and IsLoaded false.
        /// </summary>
        private static void LoadData()
        {
            var data = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (data != null)
			{
				ByteBuffer t_bytebuf = new ByteBuffer(data);
				_m_RefData = RewardRefData.GetRootAsRewardRefData(t_bytebuf);

				var t_dataCount = Count;
				for (int i = 0; i < t_dataCount; i++)
				{
					var t_temp = Rewards(i);

					// A repeated Id keeps the first row and logs the repeat with Debug.LogFormat,
					// not as an error.
					if (_DataDic.ContainsKey(t_temp.Id))
					{
                        UnityEngine.Debug.LogFormat("{0} Key重复!", t_temp.Id);
					}
					else
					{
						_DataDic.Add(t_temp.Id, t_temp);
					}
				}

                isLoaded = true;

			}
        }

        public void Init()
        {
            LoadData();
        }
    }

	public struct StructRewardNum : Google.FlatBuffers.IFlatbufferObject
	{
		private Struct __p;
		public ByteBuffer ByteBuffer { get { return __p.bb; } }
		public void __init(int _i, ByteBuffer _bb) { __p = new Struct(_i, _bb); }
		public StructRewardNum __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

		/// <summary>
		/// Struct fields sit at fixed byte offsets from bb_pos with no vtable, so they have no
		/// defaults and are always present.
		/// </summary>
		public int RewardNum { get { return __p.bb.GetInt(__p.bb_pos + 0); } }
		public int RewardNumWeight { get { return __p.bb.GetInt(__p.bb_pos + 4); } }

		/// <summary>
		/// Prep aligns to 4 and reserves 8 bytes. The fields are put last to first because the
		/// builder writes downward, which leaves RewardNum at offset 0 and RewardNumWeight at 4.
		/// Within Reward these structs are written inline inside a vector opened by
		/// StartRewardNumVector.
		/// </summary>
		public static Offset<StructRewardNum> CreateStructRewardNum(FlatBufferBuilder builder, int RewardNum, int RewardNumWeight) {
			builder.Prep(4, 8);
			builder.PutInt(RewardNumWeight);
			builder.PutInt(RewardNum);
			return new Offset<StructRewardNum>(builder.Offset);
		}
	};
	public struct StructRewardItem : Google.FlatBuffers.IFlatbufferObject
	{
		private Struct __p;
		public ByteBuffer ByteBuffer { get { return __p.bb; } }
		public void __init(int _i, ByteBuffer _bb) { __p = new Struct(_i, _bb); }
		public StructRewardItem __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

		/// <summary>
		/// Offsets 0, 4, 8 and 12 match the 16-byte stride used by Reward.RewardItem.
		/// </summary>
		public int ItemList { get { return __p.bb.GetInt(__p.bb_pos + 0); } }
		public int ItemNumMin { get { return __p.bb.GetInt(__p.bb_pos + 4); } }
		public int ItemNumMax { get { return __p.bb.GetInt(__p.bb_pos + 8); } }
		public int ItemWeight { get { return __p.bb.GetInt(__p.bb_pos + 12); } }

		/// <summary>
		/// ItemWeight is put first and ItemList last so that, read forward, ItemList is at offset 0
		/// and ItemWeight at 12; changing the Put order would swap the fields on read.
		/// </summary>
		public static Offset<StructRewardItem> CreateStructRewardItem(FlatBufferBuilder builder, int ItemList, int ItemNumMin, int ItemNumMax, int ItemWeight) {
			builder.Prep(4, 16);
			builder.PutInt(ItemWeight);
			builder.PutInt(ItemNumMax);
			builder.PutInt(ItemNumMin);
			builder.PutInt(ItemList);
			return new Offset<StructRewardItem>(builder.Offset);
		}
	};
}
