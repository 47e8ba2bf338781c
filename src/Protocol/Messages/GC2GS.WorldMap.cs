// The game protocol's structures of the world map's area load (005_001): the monsters and resource points on the map.
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>A monster on the map: its cell, its GrandMapMonster id and the monster teams left of its QueueNum.</summary>
    public class GC2GS_WorldMonsterInfo : _AALProtocolStructure
    {
        private int _m_posX;
        public int getPosX() { return _m_posX; }
        public void setPosX(int _value) { _m_posX = _value; }
        private int _m_posY;
        public int getPosY() { return _m_posY; }
        public void setPosY(int _value) { _m_posY = _value; }
        private int _m_monsterId;
        public int getMonsterId() { return _m_monsterId; }
        public void setMonsterId(int _value) { _m_monsterId = _value; }
        private int _m_remainNum;
        public int getRemainNum() { return _m_remainNum; }
        public void setRemainNum(int _value) { _m_remainNum = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_posX); _buf.field(ref _m_posY); _buf.field(ref _m_monsterId); _buf.field(ref _m_remainNum); }
    }

    /// <summary>A resource point on the map: the server's id, its map object (GrandMapObject id), its cell, the store left and how much a team gathers a second.</summary>
    public class GC2GS_WorldResourceInfo : _AALProtocolStructure
    {
        private int _m_id;
        public int getId() { return _m_id; }
        public void setId(int _value) { _m_id = _value; }
        private int _m_refId;
        public int getRefId() { return _m_refId; }
        public void setRefId(int _value) { _m_refId = _value; }
        private int _m_posX;
        public int getPosX() { return _m_posX; }
        public void setPosX(int _value) { _m_posX = _value; }
        private int _m_posY;
        public int getPosY() { return _m_posY; }
        public void setPosY(int _value) { _m_posY = _value; }
        private float _m_store;
        public float getStore() { return _m_store; }
        public void setStore(float _value) { _m_store = _value; }
        private float _m_speed;
        public float getSpeed() { return _m_speed; }
        public void setSpeed(float _value) { _m_speed = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_id); _buf.field(ref _m_refId); _buf.field(ref _m_posX); _buf.field(ref _m_posY); _buf.field(ref _m_store); _buf.field(ref _m_speed); }
    }
}
