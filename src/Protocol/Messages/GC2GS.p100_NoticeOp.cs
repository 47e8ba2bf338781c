// The game protocol's messages in GC2GS.p100_NoticeOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p100_NoticeOp
{
    public class GC2GS_100_005_UserResNotice : _AALProtocolStructure
    {
        public GC2GS_100_005_UserResNotice() : base(100, 5) { }
        private List<global::GC2GS.GC2GS_ItemInfo> _m_itemList = new List<global::GC2GS.GC2GS_ItemInfo>();
        public List<global::GC2GS.GC2GS_ItemInfo> getItemList() { return _m_itemList; }
        public void setItemList(List<global::GC2GS.GC2GS_ItemInfo> _value) { _m_itemList = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_itemList); }
    }

    public class GC2GS_100_024_DailyRecordNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_024_DailyRecordNoticeRes() : base(100, 24) { }
        private global::GC2GS.GC2GS_RecordInfo _m_record;
        public global::GC2GS.GC2GS_RecordInfo getRecord() { return _m_record; }
        public void setRecord(global::GC2GS.GC2GS_RecordInfo _value) { _m_record = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_record); }
    }

    public class GC2GS_100_030_UpdateTaskNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_030_UpdateTaskNoticeRes() : base(100, 30) { }
        private global::GC2GS.GC2GS_TaskInfo _m_newTaskInfo;
        public global::GC2GS.GC2GS_TaskInfo getNewTaskInfo() { return _m_newTaskInfo; }
        public void setNewTaskInfo(global::GC2GS.GC2GS_TaskInfo _value) { _m_newTaskInfo = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_newTaskInfo); }
    }

    public class GC2GS_100_031_UpdateActivityBoxNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_031_UpdateActivityBoxNoticeRes() : base(100, 31) { }
        private global::GC2GS.GC2GS_ActivityTaskBoxInfo _m_boxInfo;
        public global::GC2GS.GC2GS_ActivityTaskBoxInfo getBoxInfo() { return _m_boxInfo; }
        public void setBoxInfo(global::GC2GS.GC2GS_ActivityTaskBoxInfo _value) { _m_boxInfo = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_boxInfo); }
    }

    public class GC2GS_100_039_ChapterTaskInfoNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_039_ChapterTaskInfoNoticeRes() : base(100, 39) { }
        private int _m_chapterId;
        public int getChapterId() { return _m_chapterId; }
        public void setChapterId(int _value) { _m_chapterId = _value; }
        private int _m_rewardStage;
        public int getRewardStage() { return _m_rewardStage; }
        public void setRewardStage(int _value) { _m_rewardStage = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_chapterId); _buf.field(ref _m_rewardStage); }
    }

    public class GC2GS_100_044_MainLineTaskListNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_044_MainLineTaskListNoticeRes() : base(100, 44) { }
        private List<global::GC2GS.GC2GS_TaskInfo> _m_taskInfos = new List<global::GC2GS.GC2GS_TaskInfo>();
        public List<global::GC2GS.GC2GS_TaskInfo> getTaskInfos() { return _m_taskInfos; }
        public void setTaskInfos(List<global::GC2GS.GC2GS_TaskInfo> _value) { _m_taskInfos = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_taskInfos); }
    }

    public class GC2GS_100_046_TaskActivityValueNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_046_TaskActivityValueNoticeRes() : base(100, 46) { }
        private int _m_activity;
        public int getActivity() { return _m_activity; }
        public void setActivity(int _value) { _m_activity = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_activity); }
    }

    public class GC2GS_100_059_ConquerTaskListNoticeRes : _AALProtocolStructure
    {
        public GC2GS_100_059_ConquerTaskListNoticeRes() : base(100, 59) { }
        private List<global::GC2GS.GC2GS_TaskInfo> _m_taskList = new List<global::GC2GS.GC2GS_TaskInfo>();
        public List<global::GC2GS.GC2GS_TaskInfo> getTaskList() { return _m_taskList; }
        public void setTaskList(List<global::GC2GS.GC2GS_TaskInfo> _value) { _m_taskList = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_taskList); }
    }
}
