/*
 * Reads and writes TaskRecommendDoc rows, each an id paired with a task id, in FlatBuffers form,
 * and serves them by index. TaskRecommendDocRefData is the root table whose vector points to each
 * row. TaskRecommendDocTable registers an instance with CLRefDataModule before the first scene
 * loads; when the module calls Init, it reads TaskRecommendDoc.bytes and keeps only the root. No
 * key index is built, so rows are reached by position through TaskRecommendDocs and Count. If the
 * file is missing, Count stays 0 and every index logs an error and returns row 0 or an empty row.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  public struct TaskRecommendDoc : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public TaskRecommendDoc __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Slots 0 and 1 sit at vtable offsets 4 and 6, and a field the row omits reads as 0.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int TaskId { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    public static Offset<TaskRecommendDoc> CreateTaskRecommendDoc(FlatBufferBuilder builder,
        int id = 0,
        int taskId = 0) {
      // Both fields are 4-byte ints. A 0 passed for either is left out under the builder's default
      // settings, and its getter still reads 0.
      builder.StartTable(2);
      TaskRecommendDoc.AddTaskId(builder, taskId);
      TaskRecommendDoc.AddId(builder, id);
      return TaskRecommendDoc.EndTaskRecommendDoc(builder);
    }

    public static void StartTaskRecommendDoc(FlatBufferBuilder builder) { builder.StartTable(2); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddTaskId(FlatBufferBuilder builder, int taskId) { builder.AddInt(1, taskId, 0); }
    public static Offset<TaskRecommendDoc> EndTaskRecommendDoc(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<TaskRecommendDoc>(o);
    }
  };

  public struct TaskRecommendDocRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static TaskRecommendDocRefData GetRootAsTaskRecommendDocRefData(ByteBuffer _bb) { return GetRootAsTaskRecommendDocRefData(_bb, new TaskRecommendDocRefData()); }
    /// <summary>
    /// Adds the relative offset stored at the buffer's Position to Position itself to reach the
    /// root table.
    /// </summary>
    public static TaskRecommendDocRefData GetRootAsTaskRecommendDocRefData(ByteBuffer _bb, TaskRecommendDocRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public TaskRecommendDocRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Follows the 4-byte offset at vector start + j*4 to row j; j must be below
    /// TaskRecommendDocsLength, and the result is null only when the vector is absent.
    /// </summary>
    public TaskRecommendDoc? TaskRecommendDocs(int j) { int o = __p.__offset(4); return o != 0 ? (TaskRecommendDoc?)(new TaskRecommendDoc()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int TaskRecommendDocsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<TaskRecommendDocRefData> CreateTaskRecommendDocRefData(FlatBufferBuilder builder,
        VectorOffset TaskRecommendDocsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      TaskRecommendDocRefData.AddTaskRecommendDocs(builder, TaskRecommendDocsOffset);
      return TaskRecommendDocRefData.EndTaskRecommendDocRefData(builder);
    }

    public static void StartTaskRecommendDocRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddTaskRecommendDocs(FlatBufferBuilder builder, VectorOffset TaskRecommendDocsOffset) { builder.AddOffset(0, TaskRecommendDocsOffset.Value, 0); }
    /// <summary>
    /// Offsets are pushed last to first because the builder grows backwards, so data[0] ends up
    /// first in the vector.
    /// </summary>
    public static VectorOffset CreateTaskRecommendDocsVector(FlatBufferBuilder builder, Offset<TaskRecommendDoc>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartTaskRecommendDocsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<TaskRecommendDocRefData> EndTaskRecommendDocRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<TaskRecommendDocRefData>(o);
    }
    public static void FinishTaskRecommendDocRefDataBuffer(FlatBufferBuilder builder, Offset<TaskRecommendDocRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over TaskRecommendDoc.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class TaskRecommendDocTable : IRefData
  {
    static string dataFile = "TaskRecommendDoc.bytes";
    /// <summary>
    /// Stays default until LoadData succeeds; its null ByteBuffer marks the table as not loaded.
    /// </summary>
    static TaskRecommendDocRefData _m_RefData;
    /// <summary>
    /// Caches row 0 once FakeData has found it.
    /// </summary>
    static TaskRecommendDoc _m_FakeData;
    static TaskRecommendDocTable _m_instace;

    public static int Count
    {
      get
      {
        if (_m_RefData.ByteBuffer != null)
          return _m_RefData.TaskRecommendDocsLength;

        return 0;
      }
    }

    public static TaskRecommendDoc TaskRecommendDocs(int _index)
    {
      // Only the upper bound is checked: with 3 rows, index 3 logs an error and returns FakeData.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.TaskRecommendDocsLength)
      {
        TaskRecommendDoc? _struct = _m_RefData.TaskRecommendDocs(_index);
        if (_struct.HasValue)
          return _struct.Value;
      }

      Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
      return FakeData();
    }

    /// <summary>
    /// Row 0 stands in for a missing row, as in the other tables.
    /// With no rows loaded, it is an empty row whose fields read as 0.
    /// </summary>
    static TaskRecommendDoc FakeData()
    {
      // A cached row 0 is returned at once. The empty-row result is not cached, so a later load
      // can still fill the cache.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.TaskRecommendDocsLength == 0)
        return CLRefDataModule.EmptyRow<TaskRecommendDoc>();
      // Has a value here because the check above proved the vector has at least one row.
      _m_FakeData = _m_RefData.TaskRecommendDocs(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity runs this before the first scene loads. It only registers the instance, and the data
    /// is read when CLRefDataModule calls Init.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new TaskRecommendDocTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      // A null result leaves the root at its default, so every lookup falls back as if nothing
      // were loaded.
      if (_data != null)
      {
        // Only the root is kept; rows stay in the buffer and are read again on each index lookup.
        _m_RefData = TaskRecommendDocRefData.GetRootAsTaskRecommendDocRefData(new ByteBuffer(_data));
      }
    }

    public void Init()
    {
      LoadData();
    }
  }

}
