// The lord answers in GC2GS.p013_MainCityOp: a talent upgraded, a talent tree reset, the player's portrait changed.
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p013_MainCityOp
{
    /// <summary>升级天赋的结果：玩家已学的全部天赋（各天赋当前等级的 MasterSkillDoc id）</summary>
    public class GC2GS_013_003_UpTalentRes : _AALProtocolStructure
    {
        /// <summary>
        /// Like the other answers in this file, passes 13 as the first number and the talent
        /// action's number as the second.
        /// </summary>
        public GC2GS_013_003_UpTalentRes() : base(13, 3) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        /// <summary>
        /// Starts empty, not null. Per the summary above, it holds one MasterSkillDoc id per
        /// learned talent, so its length is the number of talents learned.
        /// </summary>
        private List<int> _m_talentIds = new List<int>();
        public List<int> getTalentIds() { return _m_talentIds; }
        public void setTalentIds(List<int> _value) { _m_talentIds = _value; }
        /// <summary>
        /// Result code first, then the talent id list; changing this order changes the binary
        /// layout.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_talentIds); }
    }

    /// <summary>重置天赋树的结果：重置的天赋类型（EnumTalentType）</summary>
    public class GC2GS_013_004_ResetTalentRes : _AALProtocolStructure
    {
        public GC2GS_013_004_ResetTalentRes() : base(13, 4) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_talentType;
        public int getTalentType() { return _m_talentType; }
        public void setTalentType(int _value) { _m_talentType = _value; }
        /// <summary>
        /// Two ints in the order result code, then talent type. Both are int, so swapping the calls
        /// would silently swap the values on reading.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_talentType); }
    }

    /// <summary>更换头像的结果：新头像（MasterIconDoc id）</summary>
    public class GC2GS_013_005_ChangeIconRes : _AALProtocolStructure
    {
        public GC2GS_013_005_ChangeIconRes() : base(13, 5) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_iconId;
        public int getIconId() { return _m_iconId; }
        public void setIconId(int _value) { _m_iconId = _value; }
        /// <summary>
        /// Same shape as ResetTalentRes: result code, then icon id. Both are int, so only the call
        /// order keeps them apart.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_iconId); }
    }
}
