/*
 * Holds the task list table, read from a shared ByteBuffer, with schema defaults for fields that
 * were not written. TaskListDocRefData is the root that holds the row vector, which can be
 * searched by Id once it is sorted; both types expose builder methods that write the same layout.
 * TaskListDocTable is registered with CLRefDataModule before the first scene loads. Init reads
 * TaskListDoc.bytes through that module and indexes the rows by Id in a static dictionary. From
 * then on, lookups go through the dictionary, and misses are logged and answered with a fallback
 * row.
 */
using System;
using System.Collections.Generic;
using Google.FlatBuffers;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame.RefData
{
	public struct TaskListDoc : IFlatbufferObject	{
		private Table __p;
		public ByteBuffer ByteBuffer { get { return __p.bb; } }
		public static TaskListDoc GetRootAsTaskListDoc(ByteBuffer _bb) { return GetRootAsTaskListDoc(_bb, new TaskListDoc()); }
		/// <summary>
		/// Resolves the root table by adding the offset stored at the buffer's Position to that
		/// Position.
		/// </summary>
		public static TaskListDoc GetRootAsTaskListDoc(ByteBuffer _bb, TaskListDoc obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
		public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
		public TaskListDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

		//任务编号
		public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
		//任务大类型
		public EnumTagType TaskMainType { get { int o = __p.__offset(6); return (EnumTagType)(o != 0 ? __p.bb.GetSbyte(o + __p.bb_pos) : (sbyte)0); } }
		//任务类型
		public EnumTaskType TaskType { get { int o = __p.__offset(8); return (EnumTaskType)(o != 0 ? __p.bb.GetSbyte(o + __p.bb_pos) : (sbyte)0); } }
		//任务需求
		public int RequireList(int j) { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
		/// <summary>
		/// Returns 0 when RequireList is absent; RequireList(j) reads 4-byte ints at j * 4 and does
		/// not check j, so keep j below this length.
		/// </summary>
		public int RequireListLength { get { int o = __p.__offset(10); return o != 0 ? __p.__vector_len(o) : 0; } }
		/// <summary>
		/// The segment covers the raw little-endian int bytes, 4 per entry, or is null when the
		/// field is absent.
		/// </summary>
		public ArraySegment<byte>? GetRequireListBytes() { return __p.__vector_as_arraysegment(10); }
		//任务需求进度
		public int TaskRequireProgress { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)1; } }
		//后续任务
		public int NextTaskId { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
		//推荐任务优先级
		public int RecommendPriority { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
		//主线任务类型
		public EnumMainTaskType MainTaskType { get { int o = __p.__offset(18); return (EnumMainTaskType)(o != 0 ? __p.bb.GetSbyte(o + __p.bb_pos) : (sbyte)0); } }
		//解锁类型
		public EnumUnlockType UnlockType { get { int o = __p.__offset(20); return (EnumUnlockType)(o != 0 ? __p.bb.GetSbyte(o + __p.bb_pos) : (sbyte)0); } }
		//解锁类型值，建筑解锁类型为建筑等级
		public int UnlockTypeValue { get { int o = __p.__offset(22); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
		//活跃度
		public int VitalityNum { get { int o = __p.__offset(24); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
		//奖励道具依据自然索性顺序
		public StructRewardItemlList? RewardItem(int j) { int o = __p.__offset(26); return o != 0 ? (StructRewardItemlList?)(new StructRewardItemlList()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
		/// <summary>
		/// RewardItem entries are 8-byte inline structs found at j * 8; only indices below this
		/// length are valid.
		/// </summary>
		public int RewardItemLength { get { int o = __p.__offset(26); return o != 0 ? __p.__vector_len(o) : 0; } }

		public static Offset<TaskListDoc> CreateTaskListDoc(FlatBufferBuilder builder,
			int id = 0,
			EnumTagType taskMainType = EnumTagType.None,
			EnumTaskType taskType = EnumTaskType.None,
			VectorOffset requireListOffset = default(VectorOffset),
			int taskRequireProgress = 1,
			int nextTaskId = 0,
			int RecommendPriority = 0,
			EnumMainTaskType mainTaskType = EnumMainTaskType.None,
			EnumUnlockType unlockType = EnumUnlockType.None,
			int unlockTypeValue = 0,
			int vitalityNum = 0,
			VectorOffset rewardItemOffset = default(VectorOffset)) {
			// There are twelve vtable slots, numbered 0 to 11 in the Add methods. Offsets and
			// 4-byte ints are added first and the four 1-byte enums last; the requireList and
			// rewardItem vectors must be finished before this call.
			builder.StartTable(12);
			AddRewardItem(builder, rewardItemOffset);
			AddVitalityNum(builder, vitalityNum);
			AddUnlockTypeValue(builder, unlockTypeValue);
			AddRecommendPriority(builder, RecommendPriority);
			AddNextTaskId(builder, nextTaskId);
			AddTaskRequireProgress(builder, taskRequireProgress);
			AddRequireList(builder, requireListOffset);
			AddId(builder, id);
			AddUnlockType(builder, unlockType);
			AddMainTaskType(builder, mainTaskType);
			AddTaskType(builder, taskType);
			AddTaskMainType(builder, taskMainType);
			return EndTaskListDoc(builder);
		}

		public static void StartTaskListDoc(FlatBufferBuilder builder) { builder.StartTable(12); }
		public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
		public static void AddTaskMainType(FlatBufferBuilder builder, EnumTagType taskMainType) { builder.AddSbyte(1, (sbyte)taskMainType, 0); }
		public static void AddTaskType(FlatBufferBuilder builder, EnumTaskType taskType) { builder.AddSbyte(2, (sbyte)taskType, 0); }
		public static void AddRequireList(FlatBufferBuilder builder, VectorOffset requireListOffset) { builder.AddOffset(3, requireListOffset.Value, 0); }
		/// <summary>
		/// Ints are added last to first because the builder writes backwards, so the vector ends up
		/// in array order.
		/// </summary>
		public static VectorOffset CreateRequireListVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
		public static void StartRequireListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
		/// <summary>
		/// The default here is 1, not 0: a progress of 1 is left out of the buffer, and a row with
		/// no progress field reads back as 1.
		/// </summary>
		public static void AddTaskRequireProgress(FlatBufferBuilder builder, int taskRequireProgress) { builder.AddInt(4, taskRequireProgress, 1); }
		public static void AddNextTaskId(FlatBufferBuilder builder, int nextTaskId) { builder.AddInt(5, nextTaskId, 0); }
		public static void AddRecommendPriority(FlatBufferBuilder builder, int RecommendPriority) { builder.AddInt(6, RecommendPriority, 0); }
		public static void AddMainTaskType(FlatBufferBuilder builder, EnumMainTaskType mainTaskType) { builder.AddSbyte(7, (sbyte)mainTaskType, 0); }
		public static void AddUnlockType(FlatBufferBuilder builder, EnumUnlockType unlockType) { builder.AddSbyte(8, (sbyte)unlockType, 0); }
		public static void AddUnlockTypeValue(FlatBufferBuilder builder, int unlockTypeValue) { builder.AddInt(9, unlockTypeValue, 0); }
		public static void AddVitalityNum(FlatBufferBuilder builder, int vitalityNum) { builder.AddInt(10, vitalityNum, 0); }
		public static void AddRewardItem(FlatBufferBuilder builder, VectorOffset rewardItemOffset) { builder.AddOffset(11, rewardItemOffset.Value, 0); }
		/// <summary>
		/// Reward structs are 8 bytes aligned to 4; write them in reverse order before EndVector.
		/// </summary>
		public static void StartRewardItemVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
		public static Offset<TaskListDoc> EndTaskListDoc(FlatBufferBuilder builder) {
			int o = builder.EndTable();
			return new Offset<TaskListDoc>(o);
		}
 public static VectorOffset CreateSortedVectorOfTaskListDoc(FlatBufferBuilder builder, Offset<TaskListDoc>[] offsets) {
   // Orders the rows by Id, read back from the builder's own buffer, which TaskListDocsByKey needs
   // for its search.
   Array.Sort(offsets, (Offset<TaskListDoc> o1, Offset<TaskListDoc> o2) => builder.DataBuffer.GetInt(Table.__offset(4, o1.Value, builder.DataBuffer)).CompareTo(builder.DataBuffer.GetInt(Table.__offset(4, o2.Value, builder.DataBuffer))));
   return builder.CreateVectorOfTables(offsets);
 }

 /// <summary>
 /// Example with Ids 3, 5, 8, 9 and key 6: span 4 gives middle 2, and Id 8 is higher, so span
 /// becomes 2. Middle 1 is Id 5, which is lower, so middle becomes 2, start 2 and span 0, and the
 /// loop ends with null.
 /// </summary>
 public static TaskListDoc? __lookup_by_key(int vectorLocation, int key, ByteBuffer bb) {
   // The vector's length prefix sits in the four bytes before its first element.
   int span = bb.GetInt(vectorLocation - 4);
   int start = 0;
   while (span != 0) {
     int middle = span / 2;
     int tableOffset = Table.__indirect(vectorLocation + 4 * (start + middle), bb);
     int comp = bb.GetInt(Table.__offset(4, bb.Length - tableOffset, bb)).CompareTo(key);
     if (comp > 0) {
       span = middle;
     } else if (comp < 0) {
       middle++;
       start += middle;
       span -= middle;
     } else {
       return new TaskListDoc().__assign(tableOffset, bb);
     }
   }
   // This is also the result for an empty vector, where span starts at 0.
   return null;
  }
	}


public struct TaskListDocRefData : IFlatbufferObject
	{
		private Table __p;
		public ByteBuffer ByteBuffer { get { return __p.bb; } }
		public static TaskListDocRefData GetRootAsTaskListDocRefData(ByteBuffer _bb) { return GetRootAsTaskListDocRefData(_bb, new TaskListDocRefData()); }
		public static TaskListDocRefData GetRootAsTaskListDocRefData(ByteBuffer _bb, TaskListDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
		public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
		public TaskListDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

		/// <summary>
		/// Each element is a 4-byte offset to a row, which __indirect follows; j is not
		/// range-checked.
		/// </summary>
		public TaskListDoc? TaskListDocs(int j) { int o = __p.__offset(4); return o != 0 ? (TaskListDoc?)(new TaskListDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
		public int TaskListDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }
  /// <summary>
  /// Yields null when the field is missing or the Id is not found; a vector that is not sorted by
  /// Id can miss rows that exist.
  /// </summary>
  public TaskListDoc? TaskListDocsByKey(int key) { int o = __p.__offset(4); return o != 0 ? TaskListDoc.__lookup_by_key(__p.__vector(o), key, __p.bb) : null; }

		public static Offset<TaskListDocRefData> CreateTaskListDocRefData(FlatBufferBuilder builder,
			VectorOffset TaskListDocsOffset = default(VectorOffset)) {
			builder.StartTable(1);
			AddTaskListDocs(builder, TaskListDocsOffset);
			return EndTaskListDocRefData(builder);
		}

		public static void StartTaskListDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
		public static void AddTaskListDocs(FlatBufferBuilder builder, VectorOffset TaskListDocsOffset) { builder.AddOffset(0, TaskListDocsOffset.Value, 0); }
  /// <summary>
  /// Keeps the given order and does not sort; use CreateSortedVectorOfTaskListDoc when keyed lookup
  /// is needed.
  /// </summary>
  public static VectorOffset CreateTaskListDocsVector(FlatBufferBuilder builder, Offset<TaskListDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
		public static void StartTaskListDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
		public static Offset<TaskListDocRefData> EndTaskListDocRefData(FlatBufferBuilder builder) {
			int o = builder.EndTable();
			return new Offset<TaskListDocRefData>(o);
		}
		/// <summary>
		/// Writes the root offset that GetRootAsTaskListDocRefData reads from the buffer start.
		/// </summary>
		public static void FinishTaskListDocRefDataBuffer(FlatBufferBuilder builder, Offset<TaskListDocRefData> offset) { builder.Finish(offset.Value); }
	}

	/// <summary>
	/// All state is static; the instance only serves as the IRefData handed to CLRefDataModule.
	/// </summary>
	public class TaskListDocTable:IRefData
	{
		private static TaskListDocRefData _m_RefData;
		private static TaskListDoc _m_FakeData;
		private static string dataFile = "TaskListDoc.bytes";
		/// <summary>
		/// The rows here are views that still point into the loaded buffer, keyed by Id.
		/// </summary>
		private static Dictionary<int, TaskListDoc> _DataDic = new Dictionary<int, TaskListDoc>();
		private static bool isLoaded = false;
		public static bool IsLoaded {
			get {
				return isLoaded;
			}
		}
		public static bool ContainsKey(int _key){
			// Reports false before loading, even for Ids that the file contains.
			if (_m_RefData.ByteBuffer == null) return false;
			return _DataDic.ContainsKey(_key);
		}
		//data access
		public static TaskListDoc TaskListDocsByKey(int _key){
			// Once data is loaded, a dictionary hit is returned; otherwise an error is logged with
			// the key and FakeData answers.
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
				// Returns 0 before loading, so loops over Count do nothing then.
				if (_m_RefData.ByteBuffer != null){
					_Count = _m_RefData.TaskListDocsLength;
				}
				return _Count;
			}
		}
		public static TaskListDoc TaskListDocs(int _index){
			if (_m_RefData.ByteBuffer != null){
				// An index at or beyond the row count takes the logged fallback path.
				if (_index < _m_RefData.TaskListDocsLength){
					TaskListDoc? _data =  _m_RefData.TaskListDocs(_index);
					if (_data.HasValue) {
						return _data.Value;
					}
				}
			}
			UnityEngine.Debug.LogErrorFormat (" 下标 = {0} 的数据不存在", _index);
			return FakeData ();
		}
		/// <summary>
		/// Once rows are loaded, the first row doubles as the fallback for every failed lookup and
		/// is cached after its first use.
		/// </summary>
		private static TaskListDoc FakeData(){
			if (_m_FakeData.ByteBuffer != null) {
				return _m_FakeData;
			}
			// Not cached here, so a lookup after a later load can still pick up row 0.
			if (_m_RefData.ByteBuffer == null || _m_RefData.TaskListDocsLength == 0)
				return CLRefDataModule.EmptyRow<TaskListDoc>();
			TaskListDoc? _data =  _m_RefData.TaskListDocs(0);
			_m_FakeData = _data.Value;
			return _data.Value;
		}

		/// <summary>
		/// Unity runs this before the first scene; it only hands the table to CLRefDataModule.
		/// </summary>
		[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]  
		public static void Register() {
			_m_instace = new TaskListDocTable ();
			CLRefDataModule.AddRefData (_m_instace);
		}

		private static TaskListDocTable _m_instace;
		private static void LoadData (){
			byte[] data = CLRefDataModule.GetFlatBuffersData (dataFile);
			if (data != null) {
				ByteBuffer bb = new ByteBuffer(data);
				// Set this first, because Count and TaskListDocs both test _m_RefData.ByteBuffer.
				_m_RefData = TaskListDocRefData.GetRootAsTaskListDocRefData (bb);
				int _count = Count;
				for (int _i = 0; _i < _count; _i++) {
					TaskListDoc _data = TaskListDocs (_i);
					// Duplicate Ids are logged, and the row read earlier stays in the dictionary.
					if (_DataDic.ContainsKey (_data.Id)) {
						Debug.LogFormat ("{0} Key重复!", _data.Id);
					} else {
						_DataDic.Add (_data.Id, _data);
					}
				}
				// Only reached when the data bytes were found; a null result leaves IsLoaded false
				// and every lookup falling back.
				isLoaded = true;
			}
		}
		public void Init(){
			LoadData ();
		}
	}
}
