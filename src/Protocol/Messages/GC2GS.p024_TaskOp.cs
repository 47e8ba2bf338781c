// The game protocol's messages in GC2GS.p024_TaskOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p024_TaskOp
{
    public class GC2GS_024_001_TaskList : _AALProtocolStructure
    {
        public GC2GS_024_001_TaskList() : base(24, 1) { }
        /// <summary>
        /// A request with no fields, answered by GC2GS_024_001_TaskListRes under the same pair (24,
        /// 1).
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_024_001_TaskListRes : _AALProtocolStructure
    {
        public GC2GS_024_001_TaskListRes() : base(24, 1) { }
        /// <summary>
        /// The four list fields start empty. Their getters return these lists, and their setters
        /// store the caller's lists by reference.
        /// </summary>
        private List<global::GC2GS.GC2GS_TaskInfo> _m_mainLineInfos = new List<global::GC2GS.GC2GS_TaskInfo>();
        public List<global::GC2GS.GC2GS_TaskInfo> getMainLineInfos() { return _m_mainLineInfos; }
        public void setMainLineInfos(List<global::GC2GS.GC2GS_TaskInfo> _value) { _m_mainLineInfos = _value; }
        private List<global::GC2GS.GC2GS_TaskInfo> _m_activityInfos = new List<global::GC2GS.GC2GS_TaskInfo>();
        public List<global::GC2GS.GC2GS_TaskInfo> getActivityInfos() { return _m_activityInfos; }
        public void setActivityInfos(List<global::GC2GS.GC2GS_TaskInfo> _value) { _m_activityInfos = _value; }
        /// <summary>
        /// A single int that sits between activityInfos and activityBoxInfos in the layout, not
        /// after the lists.
        /// </summary>
        private int _m_activity;
        public int getActivity() { return _m_activity; }
        public void setActivity(int _value) { _m_activity = _value; }
        private List<global::GC2GS.GC2GS_ActivityTaskBoxInfo> _m_activityBoxInfos = new List<global::GC2GS.GC2GS_ActivityTaskBoxInfo>();
        public List<global::GC2GS.GC2GS_ActivityTaskBoxInfo> getActivityBoxInfos() { return _m_activityBoxInfos; }
        public void setActivityBoxInfos(List<global::GC2GS.GC2GS_ActivityTaskBoxInfo> _value) { _m_activityBoxInfos = _value; }
        /// <summary>
        /// Unlike the list fields, this one starts null and gets a value only through
        /// setChapterTaskInfo.
        /// </summary>
        private global::GC2GS.GC2GS_ChapterTaskInfo _m_chapterTaskInfo;
        public global::GC2GS.GC2GS_ChapterTaskInfo getChapterTaskInfo() { return _m_chapterTaskInfo; }
        public void setChapterTaskInfo(global::GC2GS.GC2GS_ChapterTaskInfo _value) { _m_chapterTaskInfo = _value; }
        private List<global::GC2GS.GC2GS_TaskInfo> _m_tutorialInfos = new List<global::GC2GS.GC2GS_TaskInfo>();
        public List<global::GC2GS.GC2GS_TaskInfo> getTutorialInfos() { return _m_tutorialInfos; }
        public void setTutorialInfos(List<global::GC2GS.GC2GS_TaskInfo> _value) { _m_tutorialInfos = _value; }
        /// <summary>
        /// The layout is mainLineInfos, activityInfos, activity, activityBoxInfos, chapterTaskInfo,
        /// tutorialInfos. Three lists share the GC2GS_TaskInfo element type, so only their position
        /// says which is which, and both sides must keep this order.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_mainLineInfos); _buf.field(ref _m_activityInfos); _buf.field(ref _m_activity); _buf.field(ref _m_activityBoxInfos); _buf.field(ref _m_chapterTaskInfo); _buf.field(ref _m_tutorialInfos); }
    }

    public class GC2GS_024_002_GainTaskReward : _AALProtocolStructure
    {
        public GC2GS_024_002_GainTaskReward() : base(24, 2) { }
        private int _m_taskId;
        public int getTaskId() { return _m_taskId; }
        public void setTaskId(int _value) { _m_taskId = _value; }
        /// <summary>
        /// Only the int taskId is sent.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_taskId); }
    }

    public class GC2GS_024_003_GainActivityBox : _AALProtocolStructure
    {
        public GC2GS_024_003_GainActivityBox() : base(24, 3) { }
        private int _m_boxId;
        public int getBoxId() { return _m_boxId; }
        public void setBoxId(int _value) { _m_boxId = _value; }
        /// <summary>
        /// Same single-int pattern as GainTaskReward, with a box id in place of the task id.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_boxId); }
    }

    public class GC2GS_024_004_GainChapterTaskReward : _AALProtocolStructure
    {
        public GC2GS_024_004_GainChapterTaskReward() : base(24, 4) { }
        private int _m_chapterId;
        public int getChapterId() { return _m_chapterId; }
        public void setChapterId(int _value) { _m_chapterId = _value; }
        /// <summary>
        /// Same single-int pattern again, with a chapter id.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_chapterId); }
    }
}
