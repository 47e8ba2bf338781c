/*
 * Loads the activity resource table from a FlatBuffers file and serves its rows by Id or by
 * position. ActivityResourceDocRefData is a view over the buffer root, a table whose single field
 * is a vector of ActivityResourceDoc rows, and its static helpers write that layout.
 * ActivityResourceDocTable registers an instance with CLRefDataModule before the first scene
 * loads. Its Init runs LoadData, which reads the bytes, keeps the root view in static state and
 * indexes the rows by Id. Key and index lookups that find nothing log an error and return a
 * fallback row.
 */
using Google.FlatBuffers;
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame.RefData
{
	public struct ActivityResourceDocRefData : IFlatbufferObject
	{
		private Table __p;
		public ByteBuffer ByteBuffer { get { return __p.bb; } }
		public static ActivityResourceDocRefData GetRootAsActivityResourceDocRefData(ByteBuffer _bb) { return GetRootAsActivityResourceDocRefData(_bb, new ActivityResourceDocRefData()); }
		/// <summary>
		/// The four bytes at Position hold the root table's offset relative to Position, so adding
		/// Position gives the absolute table start.
		/// </summary>
		public static ActivityResourceDocRefData GetRootAsActivityResourceDocRefData(ByteBuffer _bb, ActivityResourceDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
		public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
		public ActivityResourceDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

		/// <summary>
		/// Field 0 sits in vtable slot 4, and a zero offset means the vector was never written, so
		/// the result is null. Each element is a 4-byte offset, so entry j is at vector start +
		/// j*4, and __indirect follows it to the row table; j must stay below
		/// ActivityResourceDocsLength.
		/// </summary>
		public ActivityResourceDoc? ActivityResourceDocs(int j) { int o = __p.__offset(4); return o != 0 ? (ActivityResourceDoc?)(new ActivityResourceDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
		public int ActivityResourceDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }
		public ActivityResourceDoc? ActivityResourceDocsByKey(int key) { int o = __p.__offset(4); return o != 0 ? ActivityResourceDoc.__lookup_by_key(__p.__vector(o), key, __p.bb) : null; }

		public static Offset<ActivityResourceDocRefData> CreateActivityResourceDocRefData(FlatBufferBuilder builder,
		   VectorOffset ActivityResourceDocsOffset = default(VectorOffset))
		{
			builder.StartTable(1);
			AddActivityResourceDocs(builder, ActivityResourceDocsOffset);
			return EndActivityResourceDocRefData(builder);
		}

		public static void StartActivityResourceDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
		public static void AddActivityResourceDocs(FlatBufferBuilder builder, VectorOffset ActivityResourceDocsOffset) { builder.AddOffset(0, ActivityResourceDocsOffset.Value, 0); }
		/// <summary>
		/// The builder writes back to front, so elements are added last to first, which leaves
		/// data[0] first in the finished vector.
		/// </summary>
		public static VectorOffset CreateActivityResourceDocsVector(FlatBufferBuilder builder, Offset<ActivityResourceDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
		public static void StartActivityResourceDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
		public static Offset<ActivityResourceDocRefData> EndActivityResourceDocRefData(FlatBufferBuilder builder) {
			int o = builder.EndTable();
			return new Offset<ActivityResourceDocRefData>(o);
		}

		public static void FinishActivityResourceDocRefDataBuffer(FlatBufferBuilder builder, Offset<ActivityResourceDocRefData> offset) { builder.Finish(offset.Value); }
	}

    public class ActivityResourceDocTable : IRefData
    {
        /// <summary>
        /// Stays default until LoadData succeeds; its null ByteBuffer is what every accessor below
        /// treats as not loaded.
        /// </summary>
        private static ActivityResourceDocRefData _m_RefData;
        private static ActivityResourceDoc _m_FakeData;
		static string dataFile = "ActivityResourceDoc.bytes";
		/// <summary>
		/// Built by LoadData from the row vector; when Ids repeat, the first row wins.
		/// </summary>
		static Dictionary<int, ActivityResourceDoc> _DataDic = new Dictionary<int, ActivityResourceDoc>();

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
            // Returns false before loading without touching the dictionary.
            if (_m_RefData.ByteBuffer == null)
                return false;
            return _DataDic.ContainsKey(_key);
        }

        /// <summary>
        /// 查询key的数据
        /// </summary>
        /// <param name="_key">Key传入的参数</param>
        public static ActivityResourceDoc ActivityResourceDocsByKey(int _key)
        {
            // A missing key does not throw. It logs and returns FakeData, which is row 0 when rows
            // exist, so callers that must detect absent keys should call ContainsKey first.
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
                // Count is 0 before loading, or when the root lacks the vector.
                if (_m_RefData.ByteBuffer != null)
                    __p = _m_RefData.ActivityResourceDocsLength;
                return __p;
            }
        }

        /// <summary>
        /// 数据下标
        /// </summary>
        /// <param name="_index">数据下标</param>
        public static ActivityResourceDoc ActivityResourceDocs(int _index)
        {
            // Only the upper bound is compared: in a 5-row table, index 5 goes to the error log
            // and the fallback row.
            if (_m_RefData.ByteBuffer != null && _index < _m_RefData.ActivityResourceDocsLength)
            {
                ActivityResourceDoc? __p = _m_RefData.ActivityResourceDocs(_index);
                if (__p.HasValue)
                    return __p.Value;
            }

            Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
            return FakeData();
        }

        /// <summary>
        /// 第一个元素数据
        /// With no rows loaded, it is an empty row whose fields read as 0.
        /// </summary>
        static ActivityResourceDoc FakeData()
        {
            if (_m_FakeData.ByteBuffer != null)
                return _m_FakeData;

            // Caches entry 0 as the fallback. A default struct has a null ByteBuffer, which marks
            // the cache as empty. Without entries the fallback is an empty row.
            if (_m_RefData.ByteBuffer == null || _m_RefData.ActivityResourceDocsLength == 0)
                return CLRefDataModule.EmptyRow<ActivityResourceDoc>();
            // The length check above means entry 0 exists, so the nullable has a value here; later
            // calls return this cached copy.
            _m_FakeData = _m_RefData.ActivityResourceDocs(0).Value;
            return _m_FakeData;
        }

		static ActivityResourceDocTable _m_instace;
		
		public ActivityResourceDocTable()
		{
			
		}

		//注册函数！！！
		[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
		public static void Register()
		{
			// All table state is static; the instance is only what CLRefDataModule holds so that
			// it can call Init.
			_m_instace = new ActivityResourceDocTable();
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
				_m_RefData = ActivityResourceDocRefData.GetRootAsActivityResourceDocRefData (byteBuffer);
				// Count reads the root assigned just above, so it must come after that assignment.
				int _length = Count;

				for (int i = 0; i < _length; i++) {
					ActivityResourceDoc _d = ActivityResourceDocs(i);
					// A repeated Id is logged at info level, and the later row stays reachable
					// only by index.
					if(_DataDic.ContainsKey(_d.Id)) {
						Debug.LogFormat("{0} Key重复!", _d.Id);
					} else {
						_DataDic.Add(_d.Id, _d);
					}					
				}
				isLoaded = true;
			}
        }

		public void Init (){ LoadData(); }
	}
}
