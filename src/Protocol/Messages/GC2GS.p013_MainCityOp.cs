// The game protocol's messages in GC2GS.p013_MainCityOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p013_MainCityOp
{
    public class GC2GS_013_001_RestoreProsperity : _AALProtocolStructure
    {
        /// <summary>
        /// Passes the message's id pair to the base class: 13 is shared by every class in this
        /// namespace, and 1 names this operation.
        /// </summary>
        public GC2GS_013_001_RestoreProsperity() : base(13, 1) { }
        /// <summary>
        /// Makes no field calls, so this message adds no fields of its own to the binary form.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_013_002_PassiveEffectInfos : _AALProtocolStructure
    {
        public GC2GS_013_002_PassiveEffectInfos() : base(13, 2) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// Carries two ints: a talent id and a count.
    /// </summary>
    public class GC2GS_013_003_UpTalent : _AALProtocolStructure
    {
        public GC2GS_013_003_UpTalent() : base(13, 3) { }
        /// <summary>
        /// Like every int field here, it stays 0 until its setter is called or the buffer fills it.
        /// </summary>
        private int _m_talentId;
        public int getTalentId() { return _m_talentId; }
        public void setTalentId(int _value) { _m_talentId = _value; }
        private int _m_num;
        public int getNum() { return _m_num; }
        public void setNum(int _value) { _m_num = _value; }
        /// <summary>
        /// The order of the field calls is the order on the wire: talentId first, then num. For
        /// setTalentId(5) and setNum(2), the buffer handles 5 and then 2. Both fields are int, so
        /// swapping the calls would silently swap the values the other side reads.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_talentId); _buf.field(ref _m_num); }
    }

    public class GC2GS_013_004_ResetTalent : _AALProtocolStructure
    {
        public GC2GS_013_004_ResetTalent() : base(13, 4) { }
        private int _m_talentType;
        public int getTalentType() { return _m_talentType; }
        public void setTalentType(int _value) { _m_talentType = _value; }
        /// <summary>
        /// Passing by ref lets the buffer assign the field as well as take its value, so this one
        /// override can serve both encoding and decoding.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_talentType); }
    }

    public class GC2GS_013_005_ChangeIcon : _AALProtocolStructure
    {
        public GC2GS_013_005_ChangeIcon() : base(13, 5) { }
        private int _m_iconId;
        public int getIconId() { return _m_iconId; }
        public void setIconId(int _value) { _m_iconId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_iconId); }
    }

    public class GC2GS_013_006_GarrisonWall : _AALProtocolStructure
    {
        /// <summary>
        /// The team id is the whole body of this message.
        /// </summary>
        public GC2GS_013_006_GarrisonWall() : base(13, 6) { }
        private int _m_teamId;
        public int getTeamId() { return _m_teamId; }
        public void setTeamId(int _value) { _m_teamId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_teamId); }
    }

    /// <summary>
    /// Passes the same (13, 6) pair as GC2GS_013_006_GarrisonWall, so the pair alone does not tell
    /// the two apart. They differ only in class and in carrying a result code instead of a team id.
    /// </summary>
    public class GC2GS_013_006_GarrisonWallRes : _AALProtocolStructure
    {
        public GC2GS_013_006_GarrisonWallRes() : base(13, 6) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        /// <summary>
        /// The result code is the only field, so the body is a single int.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }

    public class GC2GS_013_007_WithdrawGarrisonWall : _AALProtocolStructure
    {
        public GC2GS_013_007_WithdrawGarrisonWall() : base(13, 7) { }
        /// <summary>
        /// Has no fields, so the id pair (13, 7) carries everything this message says.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_013_007_WithdrawGarrisonWallRes : _AALProtocolStructure
    {
        /// <summary>
        /// Shares (13, 7) with the message above and adds one int result code.
        /// </summary>
        public GC2GS_013_007_WithdrawGarrisonWallRes() : base(13, 7) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }

    public class GC2GS_013_008_StrengthScoreList : _AALProtocolStructure
    {
        public GC2GS_013_008_StrengthScoreList() : base(13, 8) { }
        /// <summary>
        /// Empty body; the fields come back in GC2GS_013_008_StrengthScoreListRes under the same
        /// pair.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_013_008_StrengthScoreListRes : _AALProtocolStructure
    {
        public GC2GS_013_008_StrengthScoreListRes() : base(13, 8) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        /// <summary>
        /// A 64-bit long, unlike the int result code before it.
        /// </summary>
        private long _m_maxPower;
        public long getMaxPower() { return _m_maxPower; }
        public void setMaxPower(long _value) { _m_maxPower = _value; }
        /// <summary>
        /// Starts as an empty list, so getStrengthScoreInfo returns a usable list on a fresh
        /// message. setStrengthScoreInfo replaces the reference, and will store null if given null.
        /// </summary>
        private List<global::GC2GS.GC2GS_StrengthScoreInfo> _m_strengthScoreInfo = new List<global::GC2GS.GC2GS_StrengthScoreInfo>();
        /// <summary>
        /// Returns the stored list itself, not a copy, so entries added through it are what _fields
        /// later writes.
        /// </summary>
        public List<global::GC2GS.GC2GS_StrengthScoreInfo> getStrengthScoreInfo() { return _m_strengthScoreInfo; }
        public void setStrengthScoreInfo(List<global::GC2GS.GC2GS_StrengthScoreInfo> _value) { _m_strengthScoreInfo = _value; }
        /// <summary>
        /// The wire order is resultCode (int), then maxPower (long), then the list of
        /// GC2GS_StrengthScoreInfo. A reader has to take them in that same order.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_maxPower); _buf.field(ref _m_strengthScoreInfo); }
    }

    public class GC2GS_013_009_LookOverOtherCity : _AALProtocolStructure
    {
        public GC2GS_013_009_LookOverOtherCity() : base(13, 9) { }
        /// <summary>
        /// The target is named by a 64-bit uid, not by an int id as in the other messages here.
        /// </summary>
        private long _m_uid;
        public long getUid() { return _m_uid; }
        public void setUid(long _value) { _m_uid = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_uid); }
    }

    public class GC2GS_013_009_LookOverOtherCityRes : _AALProtocolStructure
    {
        public GC2GS_013_009_LookOverOtherCityRes() : base(13, 9) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        /// <summary>
        /// Starts empty, so a result with no buildings still has a non-null list to write.
        /// </summary>
        private List<global::GC2GS.GC2GS_BldgInfo> _m_bldgs = new List<global::GC2GS.GC2GS_BldgInfo>();
        public List<global::GC2GS.GC2GS_BldgInfo> getBldgs() { return _m_bldgs; }
        public void setBldgs(List<global::GC2GS.GC2GS_BldgInfo> _value) { _m_bldgs = _value; }
        /// <summary>
        /// The result code comes first, then the building list.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_bldgs); }
    }

    public class GC2GS_013_010_UserProsperity : _AALProtocolStructure
    {
        public GC2GS_013_010_UserProsperity() : base(13, 10) { }
        /// <summary>
        /// No fields; the figures come back in the Res class with the same (13, 10) pair.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_013_010_UserProsperityRes : _AALProtocolStructure
    {
        public GC2GS_013_010_UserProsperityRes() : base(13, 10) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        /// <summary>
        /// Prosperity and its maximum are 32-bit floats, not ints, so fractional values pass
        /// through unchanged.
        /// </summary>
        private float _m_prosperity;
        public float getProsperity() { return _m_prosperity; }
        public void setProsperity(float _value) { _m_prosperity = _value; }
        private float _m_maxProsperity;
        public float getMaxProsperity() { return _m_maxProsperity; }
        public void setMaxProsperity(float _value) { _m_maxProsperity = _value; }
        private long _m_fightPower;
        public long getFightPower() { return _m_fightPower; }
        public void setFightPower(long _value) { _m_fightPower = _value; }
        /// <summary>
        /// The order is resultCode, prosperity, maxProsperity, fightPower. The two floats sit next
        /// to each other, so swapping their calls would go unnoticed by the types.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_prosperity); _buf.field(ref _m_maxProsperity); _buf.field(ref _m_fightPower); }
    }

    public class GC2GS_013_011_UpdateArea : _AALProtocolStructure
    {
        public GC2GS_013_011_UpdateArea() : base(13, 11) { }
        private int _m_areaId;
        public int getAreaId() { return _m_areaId; }
        public void setAreaId(int _value) { _m_areaId = _value; }
        private int _m_state;
        public int getState() { return _m_state; }
        public void setState(int _value) { _m_state = _value; }
        /// <summary>
        /// areaId is written before state. Both are ints, so this order is the only thing that
        /// separates them on the wire.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_areaId); _buf.field(ref _m_state); }
    }

    public class GC2GS_013_011_UpdateAreaRes : _AALProtocolStructure
    {
        public GC2GS_013_011_UpdateAreaRes() : base(13, 11) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }

    public class GC2GS_013_012_FinishCastleFire : _AALProtocolStructure
    {
        public GC2GS_013_012_FinishCastleFire() : base(13, 12) { }
        /// <summary>
        /// Empty body; the outcome arrives as a result code in GC2GS_013_012_FinishCastleFireRes.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_013_012_FinishCastleFireRes : _AALProtocolStructure
    {
        public GC2GS_013_012_FinishCastleFireRes() : base(13, 12) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }

    public class GC2GS_013_013_SpotInfo : _AALProtocolStructure
    {
        public GC2GS_013_013_SpotInfo() : base(13, 13) { }
        /// <summary>
        /// No fields are sent for this operation.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_013_013_SpotInfoRes : _AALProtocolStructure
    {
        public GC2GS_013_013_SpotInfoRes() : base(13, 13) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        /// <summary>
        /// Only a result code comes back under (13, 13).
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }
}
