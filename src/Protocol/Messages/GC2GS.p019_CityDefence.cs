// The game protocol's messages in GC2GS.p019_CityDefence: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p019_CityDefence
{
    public class GC2GS_019_001_SpeedRestoreCrystal : _AALProtocolStructure
    {
        public GC2GS_019_001_SpeedRestoreCrystal() : base(19, 1) { }
        /// <summary>
        /// Writes no fields, so nothing in the message names a particular target; the message type
        /// is the whole request.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_019_002_SpeedRestoreWall : _AALProtocolStructure
    {
        public GC2GS_019_002_SpeedRestoreWall() : base(19, 2) { }
        /// <summary>
        /// The first of four int fields; the wall is chosen by this id.
        /// </summary>
        private int _m_wallId;
        public int getWallId() { return _m_wallId; }
        public void setWallId(int _value) { _m_wallId = _value; }
        private int _m_restoreType;
        public int getRestoreType() { return _m_restoreType; }
        public void setRestoreType(int _value) { _m_restoreType = _value; }
        private int _m_itemId;
        public int getItemId() { return _m_itemId; }
        public void setItemId(int _value) { _m_itemId = _value; }
        private int _m_num;
        public int getNum() { return _m_num; }
        public void setNum(int _value) { _m_num = _value; }
        /// <summary>
        /// The layout is wallId, restoreType, itemId, num, four ints in declaration order. It
        /// matches the shape of GC2GS_017_002_SpeedUpAstrologySkill, with the wall id where the
        /// skill id stands there.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_wallId); _buf.field(ref _m_restoreType); _buf.field(ref _m_itemId); _buf.field(ref _m_num); }
    }
}
