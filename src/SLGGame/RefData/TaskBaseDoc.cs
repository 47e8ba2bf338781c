/*
 * Reads, builds and caches the rows of a task base table stored as FlatBuffers. TaskBaseDoc is a
 * view of one row inside a shared ByteBuffer, and TaskBaseDocRefData is the root that holds the
 * vector of rows; their static Start, Add, End and Create methods write that same layout through a
 * FlatBufferBuilder. TaskBaseDocTable registers with CLRefDataModule before the first scene loads.
 * Its Init loads the bytes and copies the rows into a dictionary keyed by Id. Lookups that miss
 * log an error and return a fallback row.
 */
using System;
using System.Collections.Generic;
using Google.FlatBuffers;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame.RefData
{
	public struct TaskBaseDoc : IFlatbufferObject	{
		private Table __p;
		public ByteBuffer ByteBuffer { get { return __p.bb; } }
		public static TaskBaseDoc GetRootAsTaskBaseDoc(ByteBuffer _bb) { return GetRootAsTaskBaseDoc(_bb, new TaskBaseDoc()); }
		/// <summary>
		/// The four bytes at Position hold the root table's offset relative to Position, so the sum
		/// is the table's absolute start.
		/// </summary>
		public static TaskBaseDoc GetRootAsTaskBaseDoc(ByteBuffer _bb, TaskBaseDoc obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
		public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
		public TaskBaseDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

		/// <summary>
		/// A vtable lookup of 0 means the field was never written, so the schema default comes
		/// back: 0 for numbers and the enum, null for strings.
		/// </summary>
		public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
		public EnumTaskType TaskType { get { int o = __p.__offset(6); return (EnumTaskType)(o != 0 ? __p.bb.GetSbyte(o + __p.bb_pos) : (sbyte)0); } }
		public string TaskName { get { int o = __p.__offset(8); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
		public ArraySegment<byte>? GetTaskNameBytes() { return __p.__vector_as_arraysegment(8); }
		public string TaskDes { get { int o = __p.__offset(10); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
		public ArraySegment<byte>? GetTaskDesBytes() { return __p.__vector_as_arraysegment(10); }
		/// <summary>
		/// Icons are an inline vector of 8-byte structs, so element j starts j * 8 bytes into it; j
		/// is not checked against TaskIconLength.
		/// </summary>
		public StructCommonResource? TaskIcon(int j) { int o = __p.__offset(12); return o != 0 ? (StructCommonResource?)(new StructCommonResource()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
		public int TaskIconLength { get { int o = __p.__offset(12); return o != 0 ? __p.__vector_len(o) : 0; } }

		public static Offset<TaskBaseDoc> CreateTaskBaseDoc(FlatBufferBuilder builder,
			int id = 0,
			EnumTaskType taskType = EnumTaskType.None,
			StringOffset taskNameOffset = default(StringOffset),
			StringOffset taskDesOffset = default(StringOffset),
			VectorOffset taskIconOffset = default(VectorOffset)) {
			// The strings and the icon vector must already be built, because the builder cannot
			// nest them inside an open table. Fields go from the 4-byte values down to the 1-byte
			// type to keep padding small; the slot number, not this order, fixes where readers
			// find each field.
			builder.StartTable(5);
			AddTaskIcon(builder, taskIconOffset);
			AddTaskDes(builder, taskDesOffset);
			AddTaskName(builder, taskNameOffset);
			AddId(builder, id);
			AddTaskType(builder, taskType);
			return EndTaskBaseDoc(builder);
		}

		public static void StartTaskBaseDoc(FlatBufferBuilder builder) { builder.StartTable(5); }
		/// <summary>
		/// The third argument is the default: unless the builder forces defaults, a value equal to
		/// it is left out of the buffer, and the getter returns that default when reading.
		/// </summary>
		public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
		public static void AddTaskType(FlatBufferBuilder builder, EnumTaskType taskType) { builder.AddSbyte(1, (sbyte)taskType, 0); }
		public static void AddTaskName(FlatBufferBuilder builder, StringOffset taskNameOffset) { builder.AddOffset(2, taskNameOffset.Value, 0); }
		public static void AddTaskDes(FlatBufferBuilder builder, StringOffset taskDesOffset) { builder.AddOffset(3, taskDesOffset.Value, 0); }
		public static void AddTaskIcon(FlatBufferBuilder builder, VectorOffset taskIconOffset) { builder.AddOffset(4, taskIconOffset.Value, 0); }
		/// <summary>
		/// An element size of 8 with 4-byte alignment matches the icon struct; the caller writes
		/// the structs last to first, then calls EndVector.
		/// </summary>
		public static void StartTaskIconVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
		public static Offset<TaskBaseDoc> EndTaskBaseDoc(FlatBufferBuilder builder) {
			int o = builder.EndTable();
			return new Offset<TaskBaseDoc>(o);
		}
 public static VectorOffset CreateSortedVectorOfTaskBaseDoc(FlatBufferBuilder builder, Offset<TaskBaseDoc>[] offsets) {
   // Sorting by Id in ascending order is what lets __lookup_by_key binary search the finished
   // vector.
   Array.Sort(offsets, (Offset<TaskBaseDoc> o1, Offset<TaskBaseDoc> o2) => builder.DataBuffer.GetInt(Table.__offset(4, o1.Value, builder.DataBuffer)).CompareTo(builder.DataBuffer.GetInt(Table.__offset(4, o2.Value, builder.DataBuffer))));
   return builder.CreateVectorOfTables(offsets);
 }

 /// <summary>
 /// Binary search in which span counts the rows still in play from index start. With five rows and
 /// the key at index 3, middle 2 compares low, so start becomes 3 and span 2; middle 1 reaches
 /// index 4, which compares high, so span becomes 1; middle 0 reaches index 3 and returns it.
 /// </summary>
 public static TaskBaseDoc? __lookup_by_key(int vectorLocation, int key, ByteBuffer bb) {
   int span = bb.GetInt(vectorLocation - 4);
   int start = 0;
   while (span != 0) {
     int middle = span / 2;
     int tableOffset = Table.__indirect(vectorLocation + 4 * (start + middle), bb);
     // The static __offset takes a position measured from the buffer end, hence bb.Length -
     // tableOffset.
     int comp = bb.GetInt(Table.__offset(4, bb.Length - tableOffset, bb)).CompareTo(key);
     if (comp > 0) {
       span = middle;
     } else if (comp < 0) {
       middle++;
       start += middle;
       span -= middle;
     } else {
       return new TaskBaseDoc().__assign(tableOffset, bb);
     }
   }
   return null;
  }
	}


public struct TaskBaseDocRefData : IFlatbufferObject
	{
		private Table __p;
		public ByteBuffer ByteBuffer { get { return __p.bb; } }
		public static TaskBaseDocRefData GetRootAsTaskBaseDocRefData(ByteBuffer _bb) { return GetRootAsTaskBaseDocRefData(_bb, new TaskBaseDocRefData()); }
		public static TaskBaseDocRefData GetRootAsTaskBaseDocRefData(ByteBuffer _bb, TaskBaseDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
		public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
		public TaskBaseDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

		public TaskBaseDoc? TaskBaseDocs(int j) { int o = __p.__offset(4); return o != 0 ? (TaskBaseDoc?)(new TaskBaseDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
		public int TaskBaseDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }
  /// <summary>
  /// Only correct when the vector was built sorted by Id, as CreateSortedVectorOfTaskBaseDoc does;
  /// CreateTaskBaseDocsVector keeps the order it is given.
  /// </summary>
  public TaskBaseDoc? TaskBaseDocsByKey(int key) { int o = __p.__offset(4); return o != 0 ? TaskBaseDoc.__lookup_by_key(__p.__vector(o), key, __p.bb) : null; }

		public static Offset<TaskBaseDocRefData> CreateTaskBaseDocRefData(FlatBufferBuilder builder,
			VectorOffset TaskBaseDocsOffset = default(VectorOffset)) {
			builder.StartTable(1);
			AddTaskBaseDocs(builder, TaskBaseDocsOffset);
			return EndTaskBaseDocRefData(builder);
		}

		public static void StartTaskBaseDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
		public static void AddTaskBaseDocs(FlatBufferBuilder builder, VectorOffset TaskBaseDocsOffset) { builder.AddOffset(0, TaskBaseDocsOffset.Value, 0); }
  /// <summary>
  /// The builder fills from the back, so adding the offsets last to first leaves them in array
  /// order.
  /// </summary>
  public static VectorOffset CreateTaskBaseDocsVector(FlatBufferBuilder builder, Offset<TaskBaseDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
		public static void StartTaskBaseDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
		public static Offset<TaskBaseDocRefData> EndTaskBaseDocRefData(FlatBufferBuilder builder) {
			int o = builder.EndTable();
			return new Offset<TaskBaseDocRefData>(o);
		}
		public static void FinishTaskBaseDocRefDataBuffer(FlatBufferBuilder builder, Offset<TaskBaseDocRefData> offset) { builder.Finish(offset.Value); }
	}

	public class TaskBaseDocTable:IRefData
	{
		/// <summary>
		/// Stays zeroed until LoadData runs; its null ByteBuffer is the not-loaded test that every
		/// accessor uses.
		/// </summary>
		private static TaskBaseDocRefData _m_RefData;
		private static TaskBaseDoc _m_FakeData;
		private static string dataFile = "TaskBaseDoc.bytes";
		private static Dictionary<int, TaskBaseDoc> _DataDic = new Dictionary<int, TaskBaseDoc>();
		private static bool isLoaded = false;
		public static bool IsLoaded {
			get {
				return isLoaded;
			}
		}
		public static bool ContainsKey(int _key){
			if (_m_RefData.ByteBuffer == null) return false;
			return _DataDic.ContainsKey(_key);
		}
		//data access
		public static TaskBaseDoc TaskBaseDocsByKey(int _key){
			// Misses, and calls made before loading, log an error and return FakeData instead of
			// throwing.
			if (_m_RefData.ByteBuffer != null){
				if(_DataDic.ContainsKey(_key))
				{
					return _DataDic[_key];
				}
			}
			UnityEngine.Debug.LogErrorFormat (" key = {0} 的数据不存在", _key);
			return FakeData ();;
		}
		public static int Count {
			get {
				int _Count = 0;
				if (_m_RefData.ByteBuffer != null){
					_Count = _m_RefData.TaskBaseDocsLength;
				}
				return _Count;
			}
		}
		public static TaskBaseDoc TaskBaseDocs(int _index){
			if (_m_RefData.ByteBuffer != null){
				if (_index < _m_RefData.TaskBaseDocsLength){
					TaskBaseDoc? _data =  _m_RefData.TaskBaseDocs(_index);
					if (_data.HasValue) {
						return _data.Value;
					}
				}
			}
			UnityEngine.Debug.LogErrorFormat (" 下标 = {0} 的数据不存在", _index);
			return FakeData ();
		}
		/// <summary>
		/// Caches row 0 as the fallback. With nothing loaded or no rows, it returns
		/// CLRefDataModule.EmptyRow without caching, so a later load can still set the cache.
		/// </summary>
		private static TaskBaseDoc FakeData(){
			if (_m_FakeData.ByteBuffer != null) {
				return _m_FakeData;
			}
			if (_m_RefData.ByteBuffer == null || _m_RefData.TaskBaseDocsLength == 0)
				return CLRefDataModule.EmptyRow<TaskBaseDoc>();
			TaskBaseDoc? _data =  _m_RefData.TaskBaseDocs(0);
			_m_FakeData = _data.Value;
			return _data.Value;
		}

		/// <summary>
		/// Runs before the first scene loads but only registers the table; rows load when Init is
		/// called.
		/// </summary>
		[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]  
		public static void Register() {
			_m_instace = new TaskBaseDocTable ();
			CLRefDataModule.AddRefData (_m_instace);
		}

		private static TaskBaseDocTable _m_instace;
		private static void LoadData (){
			byte[] data = CLRefDataModule.GetFlatBuffersData (dataFile);
			if (data != null) {
				ByteBuffer bb = new ByteBuffer(data);
				// Must come before the loop, because Count and TaskBaseDocs read _m_RefData and
				// would otherwise yield 0 rows.
				_m_RefData = TaskBaseDocRefData.GetRootAsTaskBaseDocRefData (bb);
				int _count = Count;
				for (int _i = 0; _i < _count; _i++) {
					TaskBaseDoc _data = TaskBaseDocs (_i);
					// A repeated Id keeps the first row and is only logged.
					if (_DataDic.ContainsKey (_data.Id)) {
						Debug.LogFormat ("{0} Key重复!", _data.Id);
					} else {
						_DataDic.Add (_data.Id, _data);
					}
				}
				isLoaded = true;
			}
		}
		public void Init(){
			LoadData ();
		}
	}
}
