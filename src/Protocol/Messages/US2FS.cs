// The game protocol's messages in US2FS: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace US2FS
{
    /// <summary>
    /// No constructor passes an id pair, as in every US2FS type shown. These structures nest inside
    /// one another: US2FS_BattleRecord holds lists of this type in initActors.
    /// </summary>
    public class US2FS_ActorCreateInfo : _AALProtocolStructure
    {
        /// <summary>
        /// The actor sid is a long here, but US2FS_ActorFinalInfo and US2FS_CityWallInfo carry it
        /// as an int. Code matching entries across them must convert, and a long above int range
        /// has no equal there.
        /// </summary>
        private long _m_actorSid;
        public long getActorSid() { return _m_actorSid; }
        public void setActorSid(long _value) { _m_actorSid = _value; }
        private int _m_actorRefId;
        public int getActorRefId() { return _m_actorRefId; }
        public void setActorRefId(int _value) { _m_actorRefId = _value; }
        /// <summary>
        /// Birth position is two floats, X then Y, visited in that order right after the ref id.
        /// </summary>
        private float _m_birthPosX;
        public float getBirthPosX() { return _m_birthPosX; }
        public void setBirthPosX(float _value) { _m_birthPosX = _value; }
        private float _m_birthPosY;
        public float getBirthPosY() { return _m_birthPosY; }
        public void setBirthPosY(float _value) { _m_birthPosY = _value; }
        /// <summary>
        /// Camp-like value stored as an int. The name is kept as is, and the code gives it no
        /// range.
        /// </summary>
        private int _m_comp;
        public int getComp() { return _m_comp; }
        public void setComp(int _value) { _m_comp = _value; }
        private int _m_armyRefID;
        public int getArmyRefID() { return _m_armyRefID; }
        public void setArmyRefID(int _value) { _m_armyRefID = _value; }
        private int _m_battlegroundID;
        public int getBattlegroundID() { return _m_battlegroundID; }
        public void setBattlegroundID(int _value) { _m_battlegroundID = _value; }
        private int _m_teamIndex;
        public int getTeamIndex() { return _m_teamIndex; }
        public void setTeamIndex(int _value) { _m_teamIndex = _value; }
        private int _m_ownerID;
        public int getOwnerID() { return _m_ownerID; }
        public void setOwnerID(int _value) { _m_ownerID = _value; }
        /// <summary>
        /// Starts null. It is the last field visited, after the nine scalars, and it carries its
        /// own nested field list.
        /// </summary>
        private global::US2FS.US2FS_ActorProperties _m_actorPropertie;
        public global::US2FS.US2FS_ActorProperties getActorPropertie() { return _m_actorPropertie; }
        public void setActorPropertie(global::US2FS.US2FS_ActorProperties _value) { _m_actorPropertie = _value; }
        /// <summary>
        /// The buffer visits fields in declaration order: sid, ref id, X, Y, comp, army ref,
        /// battleground, team index, owner, properties. Any new field has to be added in the same
        /// place on both ends.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_actorSid); _buf.field(ref _m_actorRefId); _buf.field(ref _m_birthPosX); _buf.field(ref _m_birthPosY); _buf.field(ref _m_comp); _buf.field(ref _m_armyRefID); _buf.field(ref _m_battlegroundID); _buf.field(ref _m_teamIndex); _buf.field(ref _m_ownerID); _buf.field(ref _m_actorPropertie); }
    }

    /// <summary>
    /// No birth position, army, owner or properties are carried here. The body is the actor's
    /// identity followed by soldier and damage totals.
    /// </summary>
    public class US2FS_ActorFinalInfo : _AALProtocolStructure
    {
        /// <summary>
        /// The sid is an int here, unlike the long sid in US2FS_ActorCreateInfo.
        /// </summary>
        private int _m_actorSid;
        public int getActorSid() { return _m_actorSid; }
        public void setActorSid(int _value) { _m_actorSid = _value; }
        private int _m_battlegroundID;
        public int getBattlegroundID() { return _m_battlegroundID; }
        public void setBattlegroundID(int _value) { _m_battlegroundID = _value; }
        private int _m_actorRefId;
        public int getActorRefId() { return _m_actorRefId; }
        public void setActorRefId(int _value) { _m_actorRefId = _value; }
        private int _m_teamIndex;
        public int getTeamIndex() { return _m_teamIndex; }
        public void setTeamIndex(int _value) { _m_teamIndex = _value; }
        private int _m_comp;
        public int getComp() { return _m_comp; }
        public void setComp(int _value) { _m_comp = _value; }
        /// <summary>
        /// The stats from remainingSoldier through totalHealShield also appear in
        /// US2FS_HeroServerData in the same order, except that HeroServerData puts woundedSoldier
        /// between remainingSoldier and bekilledSoldier.
        /// </summary>
        private int _m_remainingSoldier;
        public int getRemainingSoldier() { return _m_remainingSoldier; }
        public void setRemainingSoldier(int _value) { _m_remainingSoldier = _value; }
        private int _m_bekilledSoldier;
        public int getBekilledSoldier() { return _m_bekilledSoldier; }
        public void setBekilledSoldier(int _value) { _m_bekilledSoldier = _value; }
        private int _m_bearDamage;
        public int getBearDamage() { return _m_bearDamage; }
        public void setBearDamage(int _value) { _m_bearDamage = _value; }
        private int _m_totalMagicBeHurt;
        public int getTotalMagicBeHurt() { return _m_totalMagicBeHurt; }
        public void setTotalMagicBeHurt(int _value) { _m_totalMagicBeHurt = _value; }
        private int _m_skillExportDamage;
        public int getSkillExportDamage() { return _m_skillExportDamage; }
        public void setSkillExportDamage(int _value) { _m_skillExportDamage = _value; }
        private int _m_exportDamage;
        public int getExportDamage() { return _m_exportDamage; }
        public void setExportDamage(int _value) { _m_exportDamage = _value; }
        private int _m_totalHeal;
        public int getTotalHeal() { return _m_totalHeal; }
        public void setTotalHeal(int _value) { _m_totalHeal = _value; }
        private int _m_totalHealShield;
        public int getTotalHealShield() { return _m_totalHealShield; }
        public void setTotalHealShield(int _value) { _m_totalHealShield = _value; }
        /// <summary>
        /// The order differs from US2FS_ActorCreateInfo: battlegroundID comes second here, ahead of
        /// actorRefId. Code copying between the two cannot rely on field position.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_actorSid); _buf.field(ref _m_battlegroundID); _buf.field(ref _m_actorRefId); _buf.field(ref _m_teamIndex); _buf.field(ref _m_comp); _buf.field(ref _m_remainingSoldier); _buf.field(ref _m_bekilledSoldier); _buf.field(ref _m_bearDamage); _buf.field(ref _m_totalMagicBeHurt); _buf.field(ref _m_skillExportDamage); _buf.field(ref _m_exportDamage); _buf.field(ref _m_totalHeal); _buf.field(ref _m_totalHealShield); }
    }

    public class US2FS_ActorProperties : _AALProtocolStructure
    {
        private int _m_activeSkillID;
        public int getActiveSkillID() { return _m_activeSkillID; }
        public void setActiveSkillID(int _value) { _m_activeSkillID = _value; }
        private int _m_maxTroops;
        public int getMaxTroops() { return _m_maxTroops; }
        public void setMaxTroops(int _value) { _m_maxTroops = _value; }
        /// <summary>
        /// A float, the same type as remainHP in US2FS_CityWallInfo.
        /// </summary>
        private float _m_wallMaxHp;
        public float getWallMaxHp() { return _m_wallMaxHp; }
        public void setWallMaxHp(float _value) { _m_wallMaxHp = _value; }
        /// <summary>
        /// Nothing in this class ties attributeType to attributeValue. Each add method appends to
        /// its own list only, so equal lengths depend on the callers.
        /// </summary>
        private List<int> _m_attributeType = new List<int>();
        public List<int> getAttributeType() { return _m_attributeType; }
        public void setAttributeType(List<int> _value) { _m_attributeType = _value; }
        /// <summary>
        /// Appends to whatever list is held. After setAttributeType(null) this throws
        /// NullReferenceException, because List.Add is called on a null reference.
        /// </summary>
        public void addAttributeType(int _value) { _m_attributeType.Add(_value); }
        private List<float> _m_attributeValue = new List<float>();
        public List<float> getAttributeValue() { return _m_attributeValue; }
        public void setAttributeValue(List<float> _value) { _m_attributeValue = _value; }
        public void addAttributeValue(float _value) { _m_attributeValue.Add(_value); }
        /// <summary>
        /// Three scalars are visited first: skill id, max troops and wall max HP. Then come the
        /// type list and the value list, in that order.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_activeSkillID); _buf.field(ref _m_maxTroops); _buf.field(ref _m_wallMaxHp); _buf.field(ref _m_attributeType); _buf.field(ref _m_attributeValue); }
    }

    public class US2FS_BattleRecord : _AALProtocolStructure
    {
        /// <summary>
        /// Starts null. Unlike the list fields, it gets no default instance.
        /// </summary>
        private global::US2FS.US2FS_RecordHead _m_head;
        public global::US2FS.US2FS_RecordHead getHead() { return _m_head; }
        public void setHead(global::US2FS.US2FS_RecordHead _value) { _m_head = _value; }
        /// <summary>
        /// An empty list by default. addInitActors appends to the held list, and setInitActors
        /// replaces it with the caller's own list.
        /// </summary>
        private List<global::US2FS.US2FS_ActorCreateInfo> _m_initActors = new List<global::US2FS.US2FS_ActorCreateInfo>();
        public List<global::US2FS.US2FS_ActorCreateInfo> getInitActors() { return _m_initActors; }
        public void setInitActors(List<global::US2FS.US2FS_ActorCreateInfo> _value) { _m_initActors = _value; }
        public void addInitActors(global::US2FS.US2FS_ActorCreateInfo _value) { _m_initActors.Add(_value); }
        /// <summary>
        /// Each entry carries its own frame count, so entries can be ordered by frame. The list
        /// keeps whatever order they were added in.
        /// </summary>
        private List<global::US2FS.US2FS_RecordData> _m_data = new List<global::US2FS.US2FS_RecordData>();
        public List<global::US2FS.US2FS_RecordData> getData() { return _m_data; }
        public void setData(List<global::US2FS.US2FS_RecordData> _value) { _m_data = _value; }
        public void addData(global::US2FS.US2FS_RecordData _value) { _m_data.Add(_value); }
        /// <summary>
        /// My and enemy battle info share one type, so only their position in _fields decides which
        /// side a value lands on.
        /// </summary>
        private global::US2FS.US2FS_PlayrerBattleInfo _m_myBattleInfo;
        public global::US2FS.US2FS_PlayrerBattleInfo getMyBattleInfo() { return _m_myBattleInfo; }
        public void setMyBattleInfo(global::US2FS.US2FS_PlayrerBattleInfo _value) { _m_myBattleInfo = _value; }
        private global::US2FS.US2FS_PlayrerBattleInfo _m_enemyBattleInfo;
        public global::US2FS.US2FS_PlayrerBattleInfo getEnemyBattleInfo() { return _m_enemyBattleInfo; }
        public void setEnemyBattleInfo(global::US2FS.US2FS_PlayrerBattleInfo _value) { _m_enemyBattleInfo = _value; }
        /// <summary>
        /// A single US2FS_CityWallInfo that starts null until setCityWall is called.
        /// </summary>
        private global::US2FS.US2FS_CityWallInfo _m_cityWall;
        public global::US2FS.US2FS_CityWallInfo getCityWall() { return _m_cityWall; }
        public void setCityWall(global::US2FS.US2FS_CityWallInfo _value) { _m_cityWall = _value; }
        private List<global::US2FS.US2FS_ActorFinalInfo> _m_finalActors = new List<global::US2FS.US2FS_ActorFinalInfo>();
        public List<global::US2FS.US2FS_ActorFinalInfo> getFinalActors() { return _m_finalActors; }
        public void setFinalActors(List<global::US2FS.US2FS_ActorFinalInfo> _value) { _m_finalActors = _value; }
        public void addFinalActors(global::US2FS.US2FS_ActorFinalInfo _value) { _m_finalActors.Add(_value); }
        /// <summary>
        /// Visited as head, init actors, data, my info, enemy info, city wall, final actors.
        /// Swapping the two US2FS_PlayrerBattleInfo calls would swap the sides.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_head); _buf.field(ref _m_initActors); _buf.field(ref _m_data); _buf.field(ref _m_myBattleInfo); _buf.field(ref _m_enemyBattleInfo); _buf.field(ref _m_cityWall); _buf.field(ref _m_finalActors); }
    }

    public class US2FS_CityWallInfo : _AALProtocolStructure
    {
        private int _m_actorSid;
        public int getActorSid() { return _m_actorSid; }
        public void setActorSid(int _value) { _m_actorSid = _value; }
        private int _m_actorRefId;
        public int getActorRefId() { return _m_actorRefId; }
        public void setActorRefId(int _value) { _m_actorRefId = _value; }
        private float _m_remainHP;
        public float getRemainHP() { return _m_remainHP; }
        public void setRemainHP(float _value) { _m_remainHP = _value; }
        /// <summary>
        /// An int sid, an int ref id, then the remaining HP as a float.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_actorSid); _buf.field(ref _m_actorRefId); _buf.field(ref _m_remainHP); }
    }

    public class US2FS_FightingHeroTeam : _AALProtocolStructure
    {
        /// <summary>
        /// _fields visits nothing, so this structure carries no data of its own.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class US2FS_HeroServerData : _AALProtocolStructure
    {
        private int _m_heroId;
        public int getHeroId() { return _m_heroId; }
        public void setHeroId(int _value) { _m_heroId = _value; }
        private int _m_level;
        public int getLevel() { return _m_level; }
        public void setLevel(int _value) { _m_level = _value; }
        private int _m_starLevel;
        public int getStarLevel() { return _m_starLevel; }
        public void setStarLevel(int _value) { _m_starLevel = _value; }
        /// <summary>
        /// An int stage value. The name is kept as it stands.
        /// </summary>
        private int _m_rundStage;
        public int getRundStage() { return _m_rundStage; }
        public void setRundStage(int _value) { _m_rundStage = _value; }
        private int _m_armyID;
        public int getArmyID() { return _m_armyID; }
        public void setArmyID(int _value) { _m_armyID = _value; }
        private int _m_armyEnchantlvl;
        public int getArmyEnchantlvl() { return _m_armyEnchantlvl; }
        public void setArmyEnchantlvl(int _value) { _m_armyEnchantlvl = _value; }
        /// <summary>
        /// Max troop count for this hero, an int. US2FS_ActorProperties holds a similar value as
        /// maxTroops.
        /// </summary>
        private int _m_maxTroop;
        public int getMaxTroop() { return _m_maxTroop; }
        public void setMaxTroop(int _value) { _m_maxTroop = _value; }
        /// <summary>
        /// The team slot is an int, and nothing here limits its range.
        /// </summary>
        private int _m_teamSlot;
        public int getTeamSlot() { return _m_teamSlot; }
        public void setTeamSlot(int _value) { _m_teamSlot = _value; }
        private int _m_remainingSoldier;
        public int getRemainingSoldier() { return _m_remainingSoldier; }
        public void setRemainingSoldier(int _value) { _m_remainingSoldier = _value; }
        /// <summary>
        /// This field appears only here. US2FS_ActorFinalInfo has no wounded count.
        /// </summary>
        private int _m_woundedSoldier;
        public int getWoundedSoldier() { return _m_woundedSoldier; }
        public void setWoundedSoldier(int _value) { _m_woundedSoldier = _value; }
        private int _m_bekilledSoldier;
        public int getBekilledSoldier() { return _m_bekilledSoldier; }
        public void setBekilledSoldier(int _value) { _m_bekilledSoldier = _value; }
        private int _m_bearDamage;
        public int getBearDamage() { return _m_bearDamage; }
        public void setBearDamage(int _value) { _m_bearDamage = _value; }
        private int _m_totalMagicBeHurt;
        public int getTotalMagicBeHurt() { return _m_totalMagicBeHurt; }
        public void setTotalMagicBeHurt(int _value) { _m_totalMagicBeHurt = _value; }
        private int _m_skillExportDamage;
        public int getSkillExportDamage() { return _m_skillExportDamage; }
        public void setSkillExportDamage(int _value) { _m_skillExportDamage = _value; }
        private int _m_exportDamage;
        public int getExportDamage() { return _m_exportDamage; }
        public void setExportDamage(int _value) { _m_exportDamage = _value; }
        private int _m_totalHeal;
        public int getTotalHeal() { return _m_totalHeal; }
        public void setTotalHeal(int _value) { _m_totalHeal = _value; }
        private int _m_totalHealShield;
        public int getTotalHealShield() { return _m_totalHealShield; }
        public void setTotalHealShield(int _value) { _m_totalHealShield = _value; }
        /// <summary>
        /// Seventeen ints in declaration order, from heroId to totalHealShield. All of them default
        /// to 0 in a new structure.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_heroId); _buf.field(ref _m_level); _buf.field(ref _m_starLevel); _buf.field(ref _m_rundStage); _buf.field(ref _m_armyID); _buf.field(ref _m_armyEnchantlvl); _buf.field(ref _m_maxTroop); _buf.field(ref _m_teamSlot); _buf.field(ref _m_remainingSoldier); _buf.field(ref _m_woundedSoldier); _buf.field(ref _m_bekilledSoldier); _buf.field(ref _m_bearDamage); _buf.field(ref _m_totalMagicBeHurt); _buf.field(ref _m_skillExportDamage); _buf.field(ref _m_exportDamage); _buf.field(ref _m_totalHeal); _buf.field(ref _m_totalHealShield); }
    }

    public class US2FS_MailDataRecord : _AALProtocolStructure
    {
        /// <summary>
        /// Both sides use US2FS_TeamServerData and both start null. The first visited becomes my
        /// team data and the second enemy team data.
        /// </summary>
        private global::US2FS.US2FS_TeamServerData _m_myTeamData;
        public global::US2FS.US2FS_TeamServerData getMyTeamData() { return _m_myTeamData; }
        public void setMyTeamData(global::US2FS.US2FS_TeamServerData _value) { _m_myTeamData = _value; }
        private global::US2FS.US2FS_TeamServerData _m_enemyTeamData;
        public global::US2FS.US2FS_TeamServerData getEnemyTeamData() { return _m_enemyTeamData; }
        public void setEnemyTeamData(global::US2FS.US2FS_TeamServerData _value) { _m_enemyTeamData = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_myTeamData); _buf.field(ref _m_enemyTeamData); }
    }

    public class US2FS_PlayrerBattleInfo : _AALProtocolStructure
    {
        /// <summary>
        /// The name is a string that starts null. The player id that follows is a long, like the
        /// guild id in GC2GS_100_016.
        /// </summary>
        private string _m_playerName;
        public string getPlayerName() { return _m_playerName; }
        public void setPlayerName(string _value) { _m_playerName = _value; }
        private long _m_playerID;
        public long getPlayerID() { return _m_playerID; }
        public void setPlayerID(long _value) { _m_playerID = _value; }
        private int _m_playerComp;
        public int getPlayerComp() { return _m_playerComp; }
        public void setPlayerComp(int _value) { _m_playerComp = _value; }
        /// <summary>
        /// Skill levels are declared and visited before the skill ids. US2FS_TeamServerData does
        /// the reverse, ids before levels, so mapping between the two must pair them by name, not
        /// by position.
        /// </summary>
        private int _m_skillOneLvl;
        public int getSkillOneLvl() { return _m_skillOneLvl; }
        public void setSkillOneLvl(int _value) { _m_skillOneLvl = _value; }
        private int _m_skillTwoLvl;
        public int getSkillTwoLvl() { return _m_skillTwoLvl; }
        public void setSkillTwoLvl(int _value) { _m_skillTwoLvl = _value; }
        private int _m_skillOne;
        public int getSkillOne() { return _m_skillOne; }
        public void setSkillOne(int _value) { _m_skillOne = _value; }
        private int _m_skillTwo;
        public int getSkillTwo() { return _m_skillTwo; }
        public void setSkillTwo(int _value) { _m_skillTwo = _value; }
        /// <summary>
        /// An empty int list by default. addHaloList appends to the held list, and setHaloList
        /// replaces it.
        /// </summary>
        private List<int> _m_haloList = new List<int>();
        public List<int> getHaloList() { return _m_haloList; }
        public void setHaloList(List<int> _value) { _m_haloList = _value; }
        public void addHaloList(int _value) { _m_haloList.Add(_value); }
        /// <summary>
        /// Another empty int list. It is visited after haloList and is the last field of the
        /// structure.
        /// </summary>
        private List<int> _m_playerItemID = new List<int>();
        public List<int> getPlayerItemID() { return _m_playerItemID; }
        public void setPlayerItemID(List<int> _value) { _m_playerItemID = _value; }
        public void addPlayerItemID(int _value) { _m_playerItemID.Add(_value); }
        /// <summary>
        /// Visited as name, id, comp, the two skill levels, the two skill ids, the halo list, then
        /// the item ids.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_playerName); _buf.field(ref _m_playerID); _buf.field(ref _m_playerComp); _buf.field(ref _m_skillOneLvl); _buf.field(ref _m_skillTwoLvl); _buf.field(ref _m_skillOne); _buf.field(ref _m_skillTwo); _buf.field(ref _m_haloList); _buf.field(ref _m_playerItemID); }
    }

    public class US2FS_RecordData : _AALProtocolStructure
    {
        /// <summary>
        /// The frame count is an int. The two strings after it start null, so an entry built
        /// without setters carries null for both.
        /// </summary>
        private int _m_frameCount;
        public int getFrameCount() { return _m_frameCount; }
        public void setFrameCount(int _value) { _m_frameCount = _value; }
        private string _m_componentType;
        public string getComponentType() { return _m_componentType; }
        public void setComponentType(string _value) { _m_componentType = _value; }
        private string _m_componentInfo;
        public string getComponentInfo() { return _m_componentInfo; }
        public void setComponentInfo(string _value) { _m_componentInfo = _value; }
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_frameCount); _buf.field(ref _m_componentType); _buf.field(ref _m_componentInfo); }
    }

    public class US2FS_RecordHead : _AALProtocolStructure
    {
        /// <summary>
        /// The date and time are held as a string, not a number, and are the first field of the
        /// head.
        /// </summary>
        private string _m_dateTime;
        public string getDateTime() { return _m_dateTime; }
        public void setDateTime(string _value) { _m_dateTime = _value; }
        private int _m_levelId;
        public int getLevelId() { return _m_levelId; }
        public void setLevelId(int _value) { _m_levelId = _value; }
        /// <summary>
        /// The outcome is an int rather than a bool, and a new head holds 0.
        /// </summary>
        private int _m_victory;
        public int getVictory() { return _m_victory; }
        public void setVictory(int _value) { _m_victory = _value; }
        private int _m_totalFrameCount;
        public int getTotalFrameCount() { return _m_totalFrameCount; }
        public void setTotalFrameCount(int _value) { _m_totalFrameCount = _value; }
        /// <summary>
        /// The seed is a long, the only 64-bit field of the head.
        /// </summary>
        private long _m_randomSeed;
        public long getRandomSeed() { return _m_randomSeed; }
        public void setRandomSeed(long _value) { _m_randomSeed = _value; }
        private int _m_refDataVersion;
        public int getRefDataVersion() { return _m_refDataVersion; }
        public void setRefDataVersion(int _value) { _m_refDataVersion = _value; }
        private int _m_maxBattleCount;
        public int getMaxBattleCount() { return _m_maxBattleCount; }
        public void setMaxBattleCount(int _value) { _m_maxBattleCount = _value; }
        private int _m_battleType;
        public int getBattleType() { return _m_battleType; }
        public void setBattleType(int _value) { _m_battleType = _value; }
        private int _m_additionInfo;
        public int getAdditionInfo() { return _m_additionInfo; }
        public void setAdditionInfo(int _value) { _m_additionInfo = _value; }
        /// <summary>
        /// Visited as the date string, then levelId, victory and totalFrameCount, the long seed,
        /// then four ints.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_dateTime); _buf.field(ref _m_levelId); _buf.field(ref _m_victory); _buf.field(ref _m_totalFrameCount); _buf.field(ref _m_randomSeed); _buf.field(ref _m_refDataVersion); _buf.field(ref _m_maxBattleCount); _buf.field(ref _m_battleType); _buf.field(ref _m_additionInfo); }
    }

    public class US2FS_TeamServerData : _AALProtocolStructure
    {
        /// <summary>
        /// An empty list of US2FS_HeroServerData by default. Each hero is visited through its
        /// seventeen ints.
        /// </summary>
        private List<global::US2FS.US2FS_HeroServerData> _m_heroList = new List<global::US2FS.US2FS_HeroServerData>();
        public List<global::US2FS.US2FS_HeroServerData> getHeroList() { return _m_heroList; }
        public void setHeroList(List<global::US2FS.US2FS_HeroServerData> _value) { _m_heroList = _value; }
        public void addHeroList(global::US2FS.US2FS_HeroServerData _value) { _m_heroList.Add(_value); }
        /// <summary>
        /// An int list, like haloList in US2FS_PlayrerBattleInfo. addTeamHaloList appends to the
        /// list currently held.
        /// </summary>
        private List<int> _m_teamHaloList = new List<int>();
        public List<int> getTeamHaloList() { return _m_teamHaloList; }
        public void setTeamHaloList(List<int> _value) { _m_teamHaloList = _value; }
        public void addTeamHaloList(int _value) { _m_teamHaloList.Add(_value); }
        private int _m_ordnanceID;
        public int getOrdnanceID() { return _m_ordnanceID; }
        public void setOrdnanceID(int _value) { _m_ordnanceID = _value; }
        private int _m_ordnanceLevel;
        public int getOrdnanceLevel() { return _m_ordnanceLevel; }
        public void setOrdnanceLevel(int _value) { _m_ordnanceLevel = _value; }
        /// <summary>
        /// Skill ids come before their levels here. US2FS_PlayrerBattleInfo declares levels first.
        /// </summary>
        private int _m_warSkillArrangeOne;
        public int getWarSkillArrangeOne() { return _m_warSkillArrangeOne; }
        public void setWarSkillArrangeOne(int _value) { _m_warSkillArrangeOne = _value; }
        private int _m_warSkillArrangeTwo;
        public int getWarSkillArrangeTwo() { return _m_warSkillArrangeTwo; }
        public void setWarSkillArrangeTwo(int _value) { _m_warSkillArrangeTwo = _value; }
        private int _m_warSkillArrangeOneLevel;
        public int getWarSkillArrangeOneLevel() { return _m_warSkillArrangeOneLevel; }
        public void setWarSkillArrangeOneLevel(int _value) { _m_warSkillArrangeOneLevel = _value; }
        private int _m_warSkillArrangeTwoLevel;
        public int getWarSkillArrangeTwoLevel() { return _m_warSkillArrangeTwoLevel; }
        public void setWarSkillArrangeTwoLevel(int _value) { _m_warSkillArrangeTwoLevel = _value; }
        /// <summary>
        /// Power is a long, the same type as GC2GS_100_032's power.
        /// </summary>
        private long _m_power;
        public long getPower() { return _m_power; }
        public void setPower(long _value) { _m_power = _value; }
        /// <summary>
        /// A string that starts null. It is the last field visited.
        /// </summary>
        private string _m_defTip;
        public string getDefTip() { return _m_defTip; }
        public void setDefTip(string _value) { _m_defTip = _value; }
        /// <summary>
        /// Visited as the hero list, the halo list, the two ordnance ints, the four war skill ints,
        /// the long power, then the string.
        /// </summary>
        protected override void _fields(ALProtocolBuf _buf) { _buf.field(ref _m_heroList); _buf.field(ref _m_teamHaloList); _buf.field(ref _m_ordnanceID); _buf.field(ref _m_ordnanceLevel); _buf.field(ref _m_warSkillArrangeOne); _buf.field(ref _m_warSkillArrangeTwo); _buf.field(ref _m_warSkillArrangeOneLevel); _buf.field(ref _m_warSkillArrangeTwoLevel); _buf.field(ref _m_power); _buf.field(ref _m_defTip); }
    }
}
