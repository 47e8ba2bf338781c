// The game protocol's messages in GC2GS.p022_PubOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p022_PubOp
{
    public class GC2GS_022_001_PubTaskList : _AALProtocolStructure
    {
        public GC2GS_022_001_PubTaskList() : base(22, 1) { }
        /// <summary>
        /// A request with no fields, answered by GC2GS_022_001_PubTaskListRes under the same pair
        /// (22, 1).
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_022_001_PubTaskListRes : _AALProtocolStructure
    {
        public GC2GS_022_001_PubTaskListRes() : base(22, 1) { }
        /// <summary>
        /// Starts empty. The getter returns this list, and the setter stores the caller's list
        /// without copying.
        /// </summary>
        private List<global::GC2GS.GC2GS_PubTask> _m_taskList = new List<global::GC2GS.GC2GS_PubTask>();
        public List<global::GC2GS.GC2GS_PubTask> getTaskList() { return _m_taskList; }
        public void setTaskList(List<global::GC2GS.GC2GS_PubTask> _value) { _m_taskList = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_taskList); }
    }

    public class GC2GS_022_002_PubTaskProcessing : _AALProtocolStructure
    {
        public GC2GS_022_002_PubTaskProcessing() : base(22, 2) { }
        private long _m_taskSid;
        public long getTaskSid() { return _m_taskSid; }
        public void setTaskSid(long _value) { _m_taskSid = _value; }
        /// <summary>
        /// An int list that starts empty, so a request built without setActorId still hands the
        /// buffer a list.
        /// </summary>
        private List<int> _m_actorId = new List<int>();
        public List<int> getActorId() { return _m_actorId; }
        public void setActorId(List<int> _value) { _m_actorId = _value; }
        /// <summary>
        /// taskSid, a long, goes before the actor list. PubTaskCancel uses the same long taskSid to
        /// name a task.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_taskSid); _buf.field(ref _m_actorId); }
    }

    public class GC2GS_022_003_PubTaskCancel : _AALProtocolStructure
    {
        public GC2GS_022_003_PubTaskCancel() : base(22, 3) { }
        private long _m_taskSid;
        public long getTaskSid() { return _m_taskSid; }
        public void setTaskSid(long _value) { _m_taskSid = _value; }
        /// <summary>
        /// Only the long taskSid is sent; the reply, GC2GS_022_003_PubTaskCancelRes, shares (22,
        /// 3).
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_taskSid); }
    }

    public class GC2GS_022_003_PubTaskCancelRes : _AALProtocolStructure
    {
        public GC2GS_022_003_PubTaskCancelRes() : base(22, 3) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private List<int> _m_actorId = new List<int>();
        public List<int> getActorId() { return _m_actorId; }
        public void setActorId(List<int> _value) { _m_actorId = _value; }
        /// <summary>
        /// The result code comes first, then an int list of actor ids of the same type as the one
        /// sent in PubTaskProcessing.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_actorId); }
    }

    public class GC2GS_022_004_PubTaskUpdateRes : _AALProtocolStructure
    {
        public GC2GS_022_004_PubTaskUpdateRes() : base(22, 4) { }
        private List<global::GC2GS.GC2GS_PubTask> _m_taskList = new List<global::GC2GS.GC2GS_PubTask>();
        public List<global::GC2GS.GC2GS_PubTask> getTaskList() { return _m_taskList; }
        public void setTaskList(List<global::GC2GS.GC2GS_PubTask> _value) { _m_taskList = _value; }
        /// <summary>
        /// Same body as PubTaskListRes and PubTaskAddRes: a single GC2GS_PubTask list. Only the
        /// second ids, 4 here, 1 and 6 there, tell the three apart, so a receiver must go by the
        /// ids, not by the shape.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_taskList); }
    }

    public class GC2GS_022_005_PubTaskCrystalRefresh : _AALProtocolStructure
    {
        public GC2GS_022_005_PubTaskCrystalRefresh() : base(22, 5) { }
        /// <summary>
        /// Writes no fields; the message type alone is the request.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_022_006_PubTaskAddRes : _AALProtocolStructure
    {
        public GC2GS_022_006_PubTaskAddRes() : base(22, 6) { }
        private List<global::GC2GS.GC2GS_PubTask> _m_taskList = new List<global::GC2GS.GC2GS_PubTask>();
        public List<global::GC2GS.GC2GS_PubTask> getTaskList() { return _m_taskList; }
        public void setTaskList(List<global::GC2GS.GC2GS_PubTask> _value) { _m_taskList = _value; }
        /// <summary>
        /// Same single-list body as PubTaskUpdateRes; it is told apart only by (22, 6).
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_taskList); }
    }
}
