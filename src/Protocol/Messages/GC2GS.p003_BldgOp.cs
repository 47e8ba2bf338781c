// The game protocol's messages in GC2GS.p003_BldgOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p003_BldgOp
{
    /// <summary>
    /// Holds an int id, a map id and a position given only as posX and posZ, with no Y value.
    /// </summary>
    public class GC2GS_003_001_AddNewBldg : _AALProtocolStructure
    {
        /// <summary>
        /// Passes 3 and 1 to the base, the same numbers that appear as 003_001 in the class name;
        /// every message class in this file pairs its constructor ids with its name this way.
        /// </summary>
        public GC2GS_003_001_AddNewBldg() : base(3, 1) { }
        private int _m_id;
        public int getId() { return _m_id; }
        public void setId(int _value) { _m_id = _value; }
        private int _m_mapId;
        public int getMapId() { return _m_mapId; }
        public void setMapId(int _value) { _m_mapId = _value; }
        private int _m_posX;
        public int getPosX() { return _m_posX; }
        public void setPosX(int _value) { _m_posX = _value; }
        private int _m_posZ;
        public int getPosZ() { return _m_posZ; }
        public void setPosZ(int _value) { _m_posZ = _value; }
        /// <summary>
        /// The order id, mapId, posX, posZ sets the binary layout; moving one call shifts every
        /// later field.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_id); _buf.field(ref _m_mapId); _buf.field(ref _m_posX); _buf.field(ref _m_posZ); }
    }

    public class GC2GS_003_002_UpgradeBldg : _AALProtocolStructure
    {
        public GC2GS_003_002_UpgradeBldg() : base(3, 2) { }
        /// <summary>
        /// A building is named here by a long uid, unlike the int id of AddNewBldg; SpeedUpBldg,
        /// CancelBldgUp, Recruit, CancelRecruit, GainRs and UpgradeBldgRes carry the same kind of
        /// long value.
        /// </summary>
        private long _m_bldgUid;
        public long getBldgUid() { return _m_bldgUid; }
        public void setBldgUid(long _value) { _m_bldgUid = _value; }
        private int _m_type;
        public int getType() { return _m_type; }
        public void setType(int _value) { _m_type = _value; }
        /// <summary>
        /// The long uid goes first, then the int type.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_bldgUid); _buf.field(ref _m_type); }
    }

    public class GC2GS_003_003_MoveBldg : _AALProtocolStructure
    {
        public GC2GS_003_003_MoveBldg() : base(3, 3) { }
        /// <summary>
        /// An empty _fields adds nothing to the buffer; MoveBldg, SpeedRecruit, ApparatusInfos,
        /// CancelCure, SpeedCure and RemoveBldg all carry no uid or other field of their own.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_003_004_SpeedUpBldg : _AALProtocolStructure
    {
        public GC2GS_003_004_SpeedUpBldg() : base(3, 4) { }
        /// <summary>
        /// Called buildingUid here and in GainRs but bldgUid elsewhere; in every case it is a long
        /// and comes first.
        /// </summary>
        private long _m_buildingUid;
        public long getBuildingUid() { return _m_buildingUid; }
        public void setBuildingUid(long _value) { _m_buildingUid = _value; }
        private int _m_speedType;
        public int getSpeedType() { return _m_speedType; }
        public void setSpeedType(int _value) { _m_speedType = _value; }
        private int _m_itemId;
        public int getItemId() { return _m_itemId; }
        public void setItemId(int _value) { _m_itemId = _value; }
        private int _m_num;
        public int getNum() { return _m_num; }
        public void setNum(int _value) { _m_num = _value; }
        /// <summary>
        /// Layout is one long followed by three ints: buildingUid, speedType, itemId, num.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_buildingUid); _buf.field(ref _m_speedType); _buf.field(ref _m_itemId); _buf.field(ref _m_num); }
    }

    public class GC2GS_003_005_CancelBldgUp : _AALProtocolStructure
    {
        /// <summary>
        /// Carries only the building uid, so the request names the building and nothing else.
        /// </summary>
        public GC2GS_003_005_CancelBldgUp() : base(3, 5) { }
        private long _m_bldgUid;
        public long getBldgUid() { return _m_bldgUid; }
        public void setBldgUid(long _value) { _m_bldgUid = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_bldgUid); }
    }

    public class GC2GS_003_006_Recruit : _AALProtocolStructure
    {
        public GC2GS_003_006_Recruit() : base(3, 6) { }
        private int _m_soldierType;
        public int getSoldierType() { return _m_soldierType; }
        public void setSoldierType(int _value) { _m_soldierType = _value; }
        /// <summary>
        /// The field and accessor names are spelled quanity; the spelling sits only in the names
        /// and does not reach the binary form.
        /// </summary>
        private int _m_quanity;
        public int getQuanity() { return _m_quanity; }
        public void setQuanity(int _value) { _m_quanity = _value; }
        private int _m_type;
        public int getType() { return _m_type; }
        public void setType(int _value) { _m_type = _value; }
        private long _m_bldgUid;
        public long getBldgUid() { return _m_bldgUid; }
        public void setBldgUid(long _value) { _m_bldgUid = _value; }
        /// <summary>
        /// Recruit puts the building uid last, after soldierType, quanity and type, where the other
        /// building messages put it first; a reader must follow this order.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_soldierType); _buf.field(ref _m_quanity); _buf.field(ref _m_type); _buf.field(ref _m_bldgUid); }
    }

    public class GC2GS_003_007_CancelRecruit : _AALProtocolStructure
    {
        /// <summary>
        /// Same single-field layout as CancelBldgUp, a lone long bldgUid, but with ids 3, 7.
        /// </summary>
        public GC2GS_003_007_CancelRecruit() : base(3, 7) { }
        private long _m_bldgUid;
        public long getBldgUid() { return _m_bldgUid; }
        public void setBldgUid(long _value) { _m_bldgUid = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_bldgUid); }
    }

    public class GC2GS_003_008_SpeedRecruit : _AALProtocolStructure
    {
        public GC2GS_003_008_SpeedRecruit() : base(3, 8) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_003_011_GainRs : _AALProtocolStructure
    {
        /// <summary>
        /// The ids jump from 8 to 11; no class in this file uses 3, 9 or 3, 10.
        /// </summary>
        public GC2GS_003_011_GainRs() : base(3, 11) { }
        private long _m_buildingUid;
        public long getBuildingUid() { return _m_buildingUid; }
        public void setBuildingUid(long _value) { _m_buildingUid = _value; }
        private int _m_type;
        public int getType() { return _m_type; }
        public void setType(int _value) { _m_type = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_buildingUid); _buf.field(ref _m_type); }
    }

    public class GC2GS_003_012_UpApparatus : _AALProtocolStructure
    {
        public GC2GS_003_012_UpApparatus() : base(3, 12) { }
        /// <summary>
        /// The apparatus messages name their target by an int apparatusId, not a long uid.
        /// </summary>
        private int _m_apparatusId;
        public int getApparatusId() { return _m_apparatusId; }
        public void setApparatusId(int _value) { _m_apparatusId = _value; }
        private int _m_type;
        public int getType() { return _m_type; }
        public void setType(int _value) { _m_type = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_apparatusId); _buf.field(ref _m_type); }
    }

    public class GC2GS_003_013_SpeedApparatus : _AALProtocolStructure
    {
        public GC2GS_003_013_SpeedApparatus() : base(3, 13) { }
        private int _m_apparatusId;
        public int getApparatusId() { return _m_apparatusId; }
        public void setApparatusId(int _value) { _m_apparatusId = _value; }
        private int _m_speedType;
        public int getSpeedType() { return _m_speedType; }
        public void setSpeedType(int _value) { _m_speedType = _value; }
        private int _m_itemId;
        public int getItemId() { return _m_itemId; }
        public void setItemId(int _value) { _m_itemId = _value; }
        private int _m_num;
        public int getNum() { return _m_num; }
        public void setNum(int _value) { _m_num = _value; }
        /// <summary>
        /// Same four-step layout as SpeedUpBldg, except that the first field is an int apparatusId
        /// instead of a long uid, so the binary form is shorter.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_apparatusId); _buf.field(ref _m_speedType); _buf.field(ref _m_itemId); _buf.field(ref _m_num); }
    }

    public class GC2GS_003_014_CancelUpApparatus : _AALProtocolStructure
    {
        /// <summary>
        /// Carries only the apparatusId.
        /// </summary>
        public GC2GS_003_014_CancelUpApparatus() : base(3, 14) { }
        private int _m_apparatusId;
        public int getApparatusId() { return _m_apparatusId; }
        public void setApparatusId(int _value) { _m_apparatusId = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_apparatusId); }
    }

    public class GC2GS_003_015_ApparatusInfos : _AALProtocolStructure
    {
        public GC2GS_003_015_ApparatusInfos() : base(3, 15) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_003_016_Cure : _AALProtocolStructure
    {
        public GC2GS_003_016_Cure() : base(3, 16) { }
        private int _m_type;
        public int getType() { return _m_type; }
        public void setType(int _value) { _m_type = _value; }
        /// <summary>
        /// Starts as an empty list, so a Cure built without setSoldiers still has a list of zero
        /// soldiers rather than null.
        /// </summary>
        private List<global::GC2GS.GC2GS_SoldierInfo> _m_soldiers = new List<global::GC2GS.GC2GS_SoldierInfo>();
        public List<global::GC2GS.GC2GS_SoldierInfo> getSoldiers() { return _m_soldiers; }
        public void setSoldiers(List<global::GC2GS.GC2GS_SoldierInfo> _value) { _m_soldiers = _value; }
        /// <summary>
        /// The int type goes before the soldier list.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_type); _buf.field(ref _m_soldiers); }
    }

    public class GC2GS_003_017_CancelCure : _AALProtocolStructure
    {
        public GC2GS_003_017_CancelCure() : base(3, 17) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_003_018_SpeedCure : _AALProtocolStructure
    {
        public GC2GS_003_018_SpeedCure() : base(3, 18) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_003_019_RemoveBldg : _AALProtocolStructure
    {
        public GC2GS_003_019_RemoveBldg() : base(3, 19) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    /// <summary>
    /// Uses the same pair 3, 2 as GC2GS_003_002_UpgradeBldg; only the class and its layout differ,
    /// with an int resultCode placed before the long bldgUid.
    /// </summary>
    public class GC2GS_003_002_UpgradeBldgRes : _AALProtocolStructure
    {
        public GC2GS_003_002_UpgradeBldgRes() : base(3, 2) { }
        private int _m_resultCode;
        public int getResultCode() { return _m_resultCode; }
        public void setResultCode(int _value) { _m_resultCode = _value; }
        private long _m_bldgUid;
        public long getBldgUid() { return _m_bldgUid; }
        public void setBldgUid(long _value) { _m_bldgUid = _value; }
        /// <summary>
        /// resultCode is written first and bldgUid second, the reverse of where bldgUid sits in the
        /// request.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_resultCode); _buf.field(ref _m_bldgUid); }
    }
}
