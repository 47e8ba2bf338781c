// The game protocol's messages in GC2GS.p031_SpyOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p031_SpyOp
{
    public class GC2GS_031_001_SpyInfo : _AALProtocolStructure
    {
        public GC2GS_031_001_SpyInfo() : base(31, 1) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_031_001_SpyInfoRes : _AALProtocolStructure
    {
        public GC2GS_031_001_SpyInfoRes() : base(31, 1) { }
        private List<int> _m_spyInfoList = new List<int>();
        public List<int> getSpyInfoList() { return _m_spyInfoList; }
        public void setSpyInfoList(List<int> _value) { _m_spyInfoList = _value; }
        private List<int> _m_spiedInfoList = new List<int>();
        public List<int> getSpiedInfoList() { return _m_spiedInfoList; }
        public void setSpiedInfoList(List<int> _value) { _m_spiedInfoList = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_spyInfoList); _buf.field(ref _m_spiedInfoList); }
    }

    public class GC2GS_031_002_DoSpy : _AALProtocolStructure
    {
        public GC2GS_031_002_DoSpy() : base(31, 2) { }
        private float _m_x;
        public float getX() { return _m_x; }
        public void setX(float _value) { _m_x = _value; }
        private float _m_y;
        public float getY() { return _m_y; }
        public void setY(float _value) { _m_y = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_x); _buf.field(ref _m_y); }
    }

    public class GC2GS_031_004_SpeedUpSpy : _AALProtocolStructure
    {
        public GC2GS_031_004_SpeedUpSpy() : base(31, 4) { }
        private long _m_spyId;
        public long getSpyId() { return _m_spyId; }
        public void setSpyId(long _value) { _m_spyId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_spyId); }
    }

    public class GC2GS_031_005_SelectSpyTarget : _AALProtocolStructure
    {
        public GC2GS_031_005_SelectSpyTarget() : base(31, 5) { }
        private float _m_x;
        public float getX() { return _m_x; }
        public void setX(float _value) { _m_x = _value; }
        private float _m_y;
        public float getY() { return _m_y; }
        public void setY(float _value) { _m_y = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_x); _buf.field(ref _m_y); }
    }

    public class GC2GS_031_005_SelectSpyTargetRes : _AALProtocolStructure
    {
        public GC2GS_031_005_SelectSpyTargetRes() : base(31, 5) { }
        private float _m_x;
        public float getX() { return _m_x; }
        public void setX(float _value) { _m_x = _value; }
        private float _m_y;
        public float getY() { return _m_y; }
        public void setY(float _value) { _m_y = _value; }
        private bool _m_isShieldOpen;
        public bool getIsShieldOpen() { return _m_isShieldOpen; }
        public void setIsShieldOpen(bool _value) { _m_isShieldOpen = _value; }
        private int _m_insightEyeLvl;
        public int getInsightEyeLvl() { return _m_insightEyeLvl; }
        public void setInsightEyeLvl(int _value) { _m_insightEyeLvl = _value; }
        private int _m_spySpendTimeSec;
        public int getSpySpendTimeSec() { return _m_spySpendTimeSec; }
        public void setSpySpendTimeSec(int _value) { _m_spySpendTimeSec = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_x); _buf.field(ref _m_y); _buf.field(ref _m_isShieldOpen); _buf.field(ref _m_insightEyeLvl); _buf.field(ref _m_spySpendTimeSec); }
    }
}
