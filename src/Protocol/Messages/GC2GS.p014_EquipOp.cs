// The game protocol's messages in GC2GS.p014_EquipOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p014_EquipOp
{
    public class GC2GS_014_001_EquipPutOn : _AALProtocolStructure
    {
        public GC2GS_014_001_EquipPutOn() : base(14, 1) { }
        private int _m_actorId;
        public int getActorId() { return _m_actorId; }
        public void setActorId(int _value) { _m_actorId = _value; }
        /// <summary>
        /// The list starts empty. The caller fills it through getEquipSid, or replaces it through
        /// setEquipSid, with 64-bit equipment ids.
        /// </summary>
        private List<long> _m_equipSid = new List<long>();
        public List<long> getEquipSid() { return _m_equipSid; }
        public void setEquipSid(List<long> _value) { _m_equipSid = _value; }
        /// <summary>
        /// The actor id is written first, then the id list. One message can put several pieces of
        /// equipment on one actor.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_actorId); _buf.field(ref _m_equipSid); }
    }

    public class GC2GS_014_001_EquipPutOnRes : _AALProtocolStructure
    {
        /// <summary>
        /// Shares (14, 1) with GC2GS_014_001_EquipPutOn.
        /// </summary>
        public GC2GS_014_001_EquipPutOnRes() : base(14, 1) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private int _m_actorId;
        public int getActorId() { return _m_actorId; }
        public void setActorId(int _value) { _m_actorId = _value; }
        private List<long> _m_equipSid = new List<long>();
        public List<long> getEquipSid() { return _m_equipSid; }
        public void setEquipSid(List<long> _value) { _m_equipSid = _value; }
        /// <summary>
        /// Puts the result code first, then repeats actorId and equipSid in the same relative order
        /// as the request.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_actorId); _buf.field(ref _m_equipSid); }
    }

    public class GC2GS_014_002_EquipTakeOff : _AALProtocolStructure
    {
        public GC2GS_014_002_EquipTakeOff() : base(14, 2) { }
        /// <summary>
        /// Unlike the put-on message, taking equipment off sends only the id list and no actor id.
        /// </summary>
        private List<long> _m_equipSid = new List<long>();
        public List<long> getEquipSid() { return _m_equipSid; }
        public void setEquipSid(List<long> _value) { _m_equipSid = _value; }
        /// <summary>
        /// The body is just the list of 64-bit ids.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_equipSid); }
    }

    public class GC2GS_014_002_EquipTakeOffRes : _AALProtocolStructure
    {
        public GC2GS_014_002_EquipTakeOffRes() : base(14, 2) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        /// <summary>
        /// An actor id comes back in the reply even though GC2GS_014_002_EquipTakeOff does not send
        /// one.
        /// </summary>
        private int _m_actorId;
        public int getActorId() { return _m_actorId; }
        public void setActorId(int _value) { _m_actorId = _value; }
        private List<long> _m_equipSid = new List<long>();
        public List<long> getEquipSid() { return _m_equipSid; }
        public void setEquipSid(List<long> _value) { _m_equipSid = _value; }
        /// <summary>
        /// The order is resultCode, actorId, equipSid, which is the same layout as
        /// GC2GS_014_001_EquipPutOnRes.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_actorId); _buf.field(ref _m_equipSid); }
    }

    public class GC2GS_014_003_EquipStrengthen : _AALProtocolStructure
    {
        public GC2GS_014_003_EquipStrengthen() : base(14, 3) { }
        /// <summary>
        /// Holds a single long here, not a list, so each message names exactly one piece of
        /// equipment.
        /// </summary>
        private long _m_equipSid;
        public long getEquipSid() { return _m_equipSid; }
        public void setEquipSid(long _value) { _m_equipSid = _value; }
        /// <summary>
        /// The body is that one 64-bit id.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_equipSid); }
    }

    public class GC2GS_014_003_EquipStrengthenRes : _AALProtocolStructure
    {
        public GC2GS_014_003_EquipStrengthenRes() : base(14, 3) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }

    public class GC2GS_014_004_EquipStarLevelUp : _AALProtocolStructure
    {
        public GC2GS_014_004_EquipStarLevelUp() : base(14, 4) { }
        /// <summary>
        /// No fields; the operation is sent with its id pair alone.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_014_004_EquipStarLevelUpRes : _AALProtocolStructure
    {
        public GC2GS_014_004_EquipStarLevelUpRes() : base(14, 4) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        /// <summary>
        /// Only a result code is returned.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }

    public class GC2GS_014_005_EquipInfoUpdateRes : _AALProtocolStructure
    {
        public GC2GS_014_005_EquipInfoUpdateRes() : base(14, 5) { }
        /// <summary>
        /// Unlike the list fields, this object field starts null. getEquip returns null until
        /// setEquip is called or the buffer fills it.
        /// </summary>
        private global::GC2GS.GC2GS_EquipInfo _m_equip;
        public global::GC2GS.GC2GS_EquipInfo getEquip() { return _m_equip; }
        public void setEquip(global::GC2GS.GC2GS_EquipInfo _value) { _m_equip = _value; }
        /// <summary>
        /// The single object is the whole body, and the buffer handles its nested fields.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_equip); }
    }

    /// <summary>
    /// Has the same body as GC2GS_014_003_EquipStrengthen, one equipment id, but its own pair (14,
    /// 7).
    /// </summary>
    public class GC2GS_014_007_EquipAutoStrengthen : _AALProtocolStructure
    {
        public GC2GS_014_007_EquipAutoStrengthen() : base(14, 7) { }
        private long _m_equipSid;
        public long getEquipSid() { return _m_equipSid; }
        public void setEquipSid(long _value) { _m_equipSid = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_equipSid); }
    }

    public class GC2GS_014_007_EquipAutoStrengthenRes : _AALProtocolStructure
    {
        public GC2GS_014_007_EquipAutoStrengthenRes() : base(14, 7) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }

    public class GC2GS_014_008_EquipResolve : _AALProtocolStructure
    {
        public GC2GS_014_008_EquipResolve() : base(14, 8) { }
        /// <summary>
        /// Sends several 64-bit ids in one message. The name is plural here, unlike the single-id
        /// strengthen messages.
        /// </summary>
        private List<long> _m_equipSids = new List<long>();
        public List<long> getEquipSids() { return _m_equipSids; }
        public void setEquipSids(List<long> _value) { _m_equipSids = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_equipSids); }
    }

    public class GC2GS_014_008_EquipResolveRes : _AALProtocolStructure
    {
        public GC2GS_014_008_EquipResolveRes() : base(14, 8) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        /// <summary>
        /// The items sent back are GC2GS_ItemInfo entries. The list starts empty, so a reply
        /// without items still writes a list.
        /// </summary>
        private List<global::GC2GS.GC2GS_ItemInfo> _m_items = new List<global::GC2GS.GC2GS_ItemInfo>();
        public List<global::GC2GS.GC2GS_ItemInfo> getItems() { return _m_items; }
        public void setItems(List<global::GC2GS.GC2GS_ItemInfo> _value) { _m_items = _value; }
        /// <summary>
        /// The result code is written before the item list.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_items); }
    }

    public class GC2GS_014_009_EquipForge : _AALProtocolStructure
    {
        public GC2GS_014_009_EquipForge() : base(14, 9) { }
        /// <summary>
        /// The int refId is the only input for starting a forge.
        /// </summary>
        private int _m_refId;
        public int getRefId() { return _m_refId; }
        public void setRefId(int _value) { _m_refId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_refId); }
    }

    public class GC2GS_014_009_EquipForgeRes : _AALProtocolStructure
    {
        public GC2GS_014_009_EquipForgeRes() : base(14, 9) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }

    public class GC2GS_014_010_EquipForgeCrystalSpeedUp : _AALProtocolStructure
    {
        public GC2GS_014_010_EquipForgeCrystalSpeedUp() : base(14, 10) { }
        /// <summary>
        /// Empty body, like GC2GS_014_011_EquipForgeItemSpeedUp. Only the second id number, 10 or
        /// 11, tells the two apart.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_014_010_EquipForgeCrystalSpeedUpRes : _AALProtocolStructure
    {
        public GC2GS_014_010_EquipForgeCrystalSpeedUpRes() : base(14, 10) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }

    public class GC2GS_014_011_EquipForgeItemSpeedUp : _AALProtocolStructure
    {
        public GC2GS_014_011_EquipForgeItemSpeedUp() : base(14, 11) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_014_011_EquipForgeItemSpeedUpRes : _AALProtocolStructure
    {
        public GC2GS_014_011_EquipForgeItemSpeedUpRes() : base(14, 11) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }

    public class GC2GS_014_012_EquipForgeCancel : _AALProtocolStructure
    {
        public GC2GS_014_012_EquipForgeCancel() : base(14, 12) { }
        /// <summary>
        /// Uses the same single refId field as the forge message.
        /// </summary>
        private int _m_refId;
        public int getRefId() { return _m_refId; }
        public void setRefId(int _value) { _m_refId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_refId); }
    }

    public class GC2GS_014_012_EquipForgeCancelRes : _AALProtocolStructure
    {
        public GC2GS_014_012_EquipForgeCancelRes() : base(14, 12) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }

    public class GC2GS_014_013_EquipForgeFreeTime : _AALProtocolStructure
    {
        public GC2GS_014_013_EquipForgeFreeTime() : base(14, 13) { }
        /// <summary>
        /// Another single refId body, under (14, 13).
        /// </summary>
        private int _m_refId;
        public int getRefId() { return _m_refId; }
        public void setRefId(int _value) { _m_refId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_refId); }
    }

    public class GC2GS_014_013_EquipForgeFreeTimeRes : _AALProtocolStructure
    {
        public GC2GS_014_013_EquipForgeFreeTimeRes() : base(14, 13) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }

    public class GC2GS_014_014_EquipForgeSucRes : _AALProtocolStructure
    {
        /// <summary>
        /// Carries a refId and no result code, unlike the other Res classes in this namespace.
        /// </summary>
        public GC2GS_014_014_EquipForgeSucRes() : base(14, 14) { }
        private int _m_refId;
        public int getRefId() { return _m_refId; }
        public void setRefId(int _value) { _m_refId = _value; }
        /// <summary>
        /// The body is just the refId.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_refId); }
    }

    public class GC2GS_014_015_EquipListRes : _AALProtocolStructure
    {
        public GC2GS_014_015_EquipListRes() : base(14, 15) { }
        /// <summary>
        /// A whole list of GC2GS_EquipInfo objects, where GC2GS_014_005_EquipInfoUpdateRes carries
        /// only one.
        /// </summary>
        private List<global::GC2GS.GC2GS_EquipInfo> _m_equipList = new List<global::GC2GS.GC2GS_EquipInfo>();
        public List<global::GC2GS.GC2GS_EquipInfo> getEquipList() { return _m_equipList; }
        public void setEquipList(List<global::GC2GS.GC2GS_EquipInfo> _value) { _m_equipList = _value; }
        /// <summary>
        /// The list is the entire body, so an empty list gives a message with no entries.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_equipList); }
    }

    public class GC2GS_014_016_EquipOneKeyStrengthen : _AALProtocolStructure
    {
        public GC2GS_014_016_EquipOneKeyStrengthen() : base(14, 16) { }
        /// <summary>
        /// Only an actor id is sent, not equipment ids, so the message applies to one actor as a
        /// whole.
        /// </summary>
        private int _m_actorId;
        public int getActorId() { return _m_actorId; }
        public void setActorId(int _value) { _m_actorId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_actorId); }
    }

    public class GC2GS_014_016_EquipOneKeyStrengthenRes : _AALProtocolStructure
    {
        public GC2GS_014_016_EquipOneKeyStrengthenRes() : base(14, 16) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        /// <summary>
        /// Returns only a result code.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); }
    }
}
