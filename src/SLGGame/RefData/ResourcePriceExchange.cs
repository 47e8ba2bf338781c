/*
 * Reads and builds a FlatBuffers table of exchange price rows and exposes it through a static
 * lookup class. ResourcePriceExchange views one row in place inside a ByteBuffer.
 * ResourcePriceExchangeRefData views the root object that holds the vector of rows, and the static
 * Create/Start/Add/End methods of both write the same layout with a FlatBufferBuilder. At startup
 * Register hands a ResourcePriceExchangeTable instance to CLRefDataModule, and Init then loads the
 * .bytes file, roots the buffer and indexes the rows by Id in a dictionary. Until that load
 * succeeds, the static lookups see a null buffer and answer with zero, false or the fallback row.
 */
namespace SLGGame.RefData
{
	using Google.FlatBuffers;
	using System;
	using System.Collections.Generic;
	using UnityEngine;

	//市集兑换价格表
	public struct	ResourcePriceExchange : Google.FlatBuffers.IFlatbufferObject
	{
		/// <summary>
		/// Cursor into the shared buffer; a default-constructed struct has a null buffer here,
		/// which the table class below uses as its "not loaded" test.
		/// </summary>
		private Table __p;
		public ByteBuffer ByteBuffer { get { return __p.bb; } }
		public static ResourcePriceExchange GetRootAsResourcePriceExchange(ByteBuffer _bb) { return GetRootAsResourcePriceExchange(_bb, new ResourcePriceExchange()); }
		/// <summary>
		/// The buffer starts with a 4-byte offset to the root table, relative to the current
		/// Position, so adding Position gives the absolute table start.
		/// </summary>
		public static ResourcePriceExchange GetRootAsResourcePriceExchange(ByteBuffer _bb, ResourcePriceExchange obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
		public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
		public ResourcePriceExchange __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

		/// <summary>
		/// Each getter looks up its vtable slot at offset 4 + 2 * slot, so Id is slot 0 at 4 and
		/// AddUpValue is slot 5 at 14; a result of 0 means the field was not stored and the getter
		/// returns the default 0.
		/// </summary>
		public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
		public int ItemId { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
		public int MinValue { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
		public int MaxValue { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
		/// <summary>
		/// The only float field, read with GetFloat from slot 4 (vtable offset 12).
		/// </summary>
		public float Price { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
		public int AddUpValue { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

		public static Offset<ResourcePriceExchange> CreateResourcePriceExchange(FlatBufferBuilder builder,
			int id = 0,
			int itemId = 0,
			int minValue = 0,
			int maxValue = 0,
			float price = 0.0f,
			int addUpValue = 0) {
			// Six slots are reserved to match the six Add methods; every field is 4 bytes wide, so
			// the add order does not affect alignment.
			builder.StartTable(6);
			ResourcePriceExchange.AddAddUpValue(builder, addUpValue);
			ResourcePriceExchange.AddPrice(builder, price);
			ResourcePriceExchange.AddMaxValue(builder, maxValue);
			ResourcePriceExchange.AddMinValue(builder, minValue);
			ResourcePriceExchange.AddItemId(builder, itemId);
			ResourcePriceExchange.AddId(builder, id);
			return ResourcePriceExchange.EndResourcePriceExchange(builder);
		}

		public static void StartResourcePriceExchange(FlatBufferBuilder builder) { builder.StartTable(6); }
		/// <summary>
		/// Slot numbers passed to AddInt must stay in step with the getters' vtable offsets; a
		/// value equal to the default 0 is normally not written and reads back as 0 through the
		/// absent-field path.
		/// </summary>
		public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
		public static void AddItemId(FlatBufferBuilder builder, int itemId) { builder.AddInt(1, itemId, 0); }
		public static void AddMinValue(FlatBufferBuilder builder, int minValue) { builder.AddInt(2, minValue, 0); }
		public static void AddMaxValue(FlatBufferBuilder builder, int maxValue) { builder.AddInt(3, maxValue, 0); }
		public static void AddPrice(FlatBufferBuilder builder, float price) { builder.AddFloat(4, price, 0.0); }
		public static void AddAddUpValue(FlatBufferBuilder builder, int addUpValue) { builder.AddInt(5, addUpValue, 0); }
		public static Offset<ResourcePriceExchange> EndResourcePriceExchange(FlatBufferBuilder builder) {
			int o = builder.EndTable();
			return new Offset<ResourcePriceExchange>(o);
		}
		/// <summary>
		/// Sorts the row offsets ascending by the Id at vtable offset 4 before writing the vector,
		/// which the binary search in __lookup_by_key depends on. The rows must already be finished
		/// in this builder, because the comparer reads them from builder.DataBuffer. With duplicate
		/// Ids, the search may hit any one of them.
		/// </summary>
		public static VectorOffset CreateSortedVectorOfResourcePriceExchange(FlatBufferBuilder builder, Offset<ResourcePriceExchange>[] offsets) {
			Array.Sort(offsets, (Offset<ResourcePriceExchange> o1, Offset<ResourcePriceExchange> o2) => builder.DataBuffer.GetInt(Table.__offset(4, o1.Value, builder.DataBuffer)).CompareTo(builder.DataBuffer.GetInt(Table.__offset(4, o2.Value, builder.DataBuffer))));
			return builder.CreateVectorOfTables<ResourcePriceExchange>(offsets);
		}
		/// <summary>
		/// Binary search over a vector of table offsets sorted by Id; vectorLocation points past
		/// the length prefix, so the element count is 4 bytes before it. Example with 5 rows and a
		/// key above the middle Id: start 0, span 5 tests index 2, then start becomes 3 and span 2,
		/// so index 4 is tested next. Null is returned once span reaches 0.
		/// </summary>
		public static ResourcePriceExchange? __lookup_by_key(int vectorLocation, int key, ByteBuffer bb) {
			int span = bb.GetInt(vectorLocation - 4); int start = 0;
			while (span != 0) {
				int middle = span / 2;
				int tablePos = Table.__indirect(vectorLocation + 4 * (start + middle), bb);
				// The static Table.__offset takes a position counted from the buffer end, hence
				// bb.Length - tablePos.
				int comp = bb.GetInt(Table.__offset(4, bb.Length - tablePos, bb)).CompareTo(key);
				if (comp > 0) {
					span = middle;
				} else if (comp < 0) {
					// Moves past the tested element: start advances one beyond it and span shrinks
					// by the same amount.
					middle++;
					start += middle;
					span -= middle;
				} else {
					return new ResourcePriceExchange().__assign(tablePos, bb);
				}
			}
			return null;
		}
	};

	public struct ResourcePriceExchangeRefData : Google.FlatBuffers.IFlatbufferObject
	{
		private Table __p;
		public ByteBuffer ByteBuffer { get { return __p.bb; } }
		public static ResourcePriceExchangeRefData GetRootAsResourcePriceExchangeRefData(ByteBuffer _bb) { return GetRootAsResourcePriceExchangeRefData(_bb, new ResourcePriceExchangeRefData()); }
		public static ResourcePriceExchangeRefData GetRootAsResourcePriceExchangeRefData(ByteBuffer _bb, ResourcePriceExchangeRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
		public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
		public ResourcePriceExchangeRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

		/// <summary>
		/// Follows the 4-byte offset stored at element j to reach that row's table; j is not
		/// range-checked here, so it must stay below ResourcePriceExchangesLength. Null is returned
		/// only when the vector field is absent.
		/// </summary>
		public ResourcePriceExchange? ResourcePriceExchanges(int j) { int o = __p.__offset(4); return o != 0 ? (ResourcePriceExchange?)(new ResourcePriceExchange()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null;}
		public int ResourcePriceExchangesLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }
		/// <summary>
		/// Finds rows only if the vector was written with
		/// CreateSortedVectorOfResourcePriceExchange, since the lookup is a binary search on Id.
		/// </summary>
		public ResourcePriceExchange? ResourcePriceExchangesByKey(int key) { int o = __p.__offset(4); return o != 0 ? ResourcePriceExchange.__lookup_by_key(__p.__vector(o), key, __p.bb) : null; }

		public static Offset<ResourcePriceExchangeRefData> CreateResourcePriceExchangeRefData(FlatBufferBuilder builder,
			VectorOffset ResourcePriceExchangesOffset = default(VectorOffset)) {
			builder.StartTable(1);
			ResourcePriceExchangeRefData.AddResourcePriceExchanges(builder, ResourcePriceExchangesOffset);
			return ResourcePriceExchangeRefData.EndResourcePriceExchangeRefData(builder);
		}

		public static void StartResourcePriceExchangeRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
		public static void AddResourcePriceExchanges(FlatBufferBuilder builder, VectorOffset ResourcePriceExchangesOffset) { builder.AddOffset(0, ResourcePriceExchangesOffset.Value, 0); }
		/// <summary>
		/// The builder writes back to front, so offsets are added from the last element down to
		/// leave data[0] as element 0.
		/// </summary>
		public static VectorOffset CreateResourcePriceExchangesVector(FlatBufferBuilder builder, Offset<ResourcePriceExchange>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
		public static void StartResourcePriceExchangesVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
		public static Offset<ResourcePriceExchangeRefData> EndResourcePriceExchangeRefData(FlatBufferBuilder builder) {
			int o = builder.EndTable();
			return new Offset<ResourcePriceExchangeRefData>(o);
		}
		public static void FinishResourcePriceExchangeRefDataBuffer(FlatBufferBuilder builder, Offset<ResourcePriceExchangeRefData> offset) { builder.Finish(offset.Value); }
	};

	/// <summary>
	/// Static access layer over the loaded buffer: each lookup first checks that _m_RefData has a
	/// buffer, so calls before a successful load return false, 0 or the fallback row instead of
	/// throwing.
	/// </summary>
	public class ResourcePriceExchangeTable : IRefData
	{
        private static string dataFile = "ResourcePriceExchange.bytes";

        private static ResourcePriceExchangeRefData _m_RefData;
        private static ResourcePriceExchange _m_FakeData; //没有数据时临时使用的
        /// <summary>
        /// Maps Id to row views that read from the single loaded buffer; it is filled in LoadData,
        /// and only the first row for each Id is kept.
        /// </summary>
        private static Dictionary<int, ResourcePriceExchange> _DataDic = new Dictionary<int, ResourcePriceExchange>();
        private static bool isLoaded = false;
        public static bool IsLoaded {
            get { return isLoaded; }
        }

		private static ResourcePriceExchangeTable _m_instace;
		public ResourcePriceExchangeTable() { }
		public static bool ContainsKey(int _key)
		{
			if (_m_RefData.ByteBuffer == null)
			return false;
			return _DataDic.ContainsKey(_key);
		}

		/// <summary>
		/// Answers from the dictionary rather than the binary search, so it works even on an
		/// unsorted vector. A missing key logs an error and returns the fallback row, which callers
		/// cannot tell apart from a real row; call ContainsKey first when a miss matters.
		/// </summary>
		public static ResourcePriceExchange ResourcePriceExchangesByKey(int _key)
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
				count = _m_RefData.ResourcePriceExchangesLength;
				return count;
			}
		}

		public static ResourcePriceExchange ResourcePriceExchanges(int _index)
		{
			// An index at or past the length logs an error and ends in the fallback row.
			if (_m_RefData.ByteBuffer != null && _index < _m_RefData.ResourcePriceExchangesLength)
			{
				var _res = _m_RefData.ResourcePriceExchanges(_index);
				if (_res != null)
				return (ResourcePriceExchange)_res;
			}

            UnityEngine.Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
			return FakeData();
		}

		/// <summary>
		/// The fallback is the table's first row, cached after the first use.
		/// With no rows loaded, it is an empty row whose fields read as 0.
		/// </summary>
		private static ResourcePriceExchange FakeData()
		{
			if (_m_FakeData.ByteBuffer != null)
			return _m_FakeData;

			if (_m_RefData.ByteBuffer == null || _m_RefData.ResourcePriceExchangesLength == 0)
				return CLRefDataModule.EmptyRow<ResourcePriceExchange>();
			var _res = _m_RefData.ResourcePriceExchanges(0);
			_m_FakeData = (ResourcePriceExchange)_res;
			return (ResourcePriceExchange)_res;
		}

		/// <summary>
		/// Unity runs this before the first scene loads; it only registers the instance with
		/// CLRefDataModule, and the data is read later by Init.
		/// </summary>
		[UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
		public static void Register()
		{
            _m_instace = new ResourcePriceExchangeTable();
			CLRefDataModule.AddRefData(_m_instace);
		}

        /// <summary>
        /// The rows are read through the public Count and ResourcePriceExchanges, both of which
        /// depend on _m_RefData, so the root must be assigned before the loop. When
        /// GetFlatBuffersData returns null, nothing is assigned and IsLoaded stays false, with no
        /// log here.
        /// </summary>
        private static void LoadData()
        {
            var data = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (data != null)
			{
				ByteBuffer t_bytebuf = new ByteBuffer(data);
				_m_RefData = ResourcePriceExchangeRefData.GetRootAsResourcePriceExchangeRefData(t_bytebuf);

				var t_dataCount = Count;
				for (int i = 0; i < t_dataCount; i++)
				{
					var t_temp = ResourcePriceExchanges(i);

					// A repeated Id is logged as a plain message rather than an error, and the
					// later row is dropped.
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
}
