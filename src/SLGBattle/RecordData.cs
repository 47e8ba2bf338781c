/*
 * Defines the serializable data of a battle record and of the team info attached to it, and
 * converts each type to and from its US2FS_ counterpart. Each type pairs an InitBy... method,
 * which fills it from the US2FS_ object, with a Get... method, which builds a new one. The
 * containers call the same pair on every nested item, so BattleRecord, MailDataRecord and
 * TeamServerData each convert their whole tree in one call. Lists are only appended to while
 * reading, so each instance should start empty and be filled once.
 */
using System.Collections.Generic;
using TrueSync;
using US2FS;

namespace SLGBattle
{
    /// <summary>
    /// Summary of one recorded battle; as a struct it is copied on assignment, so changing a copy
    /// does not change BattleRecord.Head.
    /// </summary>
    [System.Serializable]
    public struct RecordHead
    {
        public string DateTime;
        public int LevelId;
        public bool Victory;
        public ushort TotalFrameCount;
        public long RandomSeed;
        public int RefDataVersion;
        public int MaxBattleCount;
        public int BattleType;
        public int AdditionInfo;

        /// <summary>
        /// Overwrites all nine fields from the US2FS_ head; the victory flag is inverted here and
        /// inverted back when writing.
        /// </summary>
        public void InitBySerializableRecordHead(US2FS_RecordHead _recordHead)
        {
            DateTime = _recordHead.getDateTime();
            LevelId = _recordHead.getLevelId();
            // The stored code is inverted: 0 reads as a win, any other value as a loss.
            Victory = _recordHead.getVictory() == 0 ? true : false;
            // In the default unchecked context the cast keeps only the low 16 bits, so a stored
            // 70000 would read back as 4464 (70000 − 65536).
            TotalFrameCount = (ushort)_recordHead.getTotalFrameCount();
            RandomSeed = _recordHead.getRandomSeed();
            RefDataVersion = _recordHead.getRefDataVersion();
            MaxBattleCount = _recordHead.getMaxBattleCount();
            BattleType = _recordHead.getBattleType();
            AdditionInfo = _recordHead.getAdditionInfo();
        }

        /// <summary>
        /// Builds a new US2FS_ head on every call from the current field values.
        /// </summary>
        public US2FS_RecordHead GetSerializableRecordHead()
        {
            US2FS_RecordHead _recordHead = new US2FS_RecordHead();
            
            _recordHead.setDateTime(DateTime);
            _recordHead.setLevelId(LevelId);

            // Mirrors the read side: a win is written as 0 and a loss as 1, so a round trip keeps
            // Victory unchanged.
            int _victiry = Victory ? 0 : 1;
            _recordHead.setVictory(_victiry);
            _recordHead.setTotalFrameCount(TotalFrameCount);
            _recordHead.setRandomSeed(RandomSeed);
            _recordHead.setRefDataVersion(RefDataVersion);
            _recordHead.setMaxBattleCount(MaxBattleCount);
            _recordHead.setBattleType(BattleType);
            _recordHead.setAdditionInfo(AdditionInfo);
            return _recordHead;
        }
    }

    /// <summary>
    /// One recorded entry: a frame number plus a component type name and its payload, both kept as
    /// plain strings that this type never parses.
    /// </summary>
    [System.Serializable]
    public struct RecordData
    {
        public int FrameCount;
        public string ComponentType;
        public string ComponentInfo;

        /// <summary>
        /// Overwrites all three fields; FrameCount is a full int here, unlike the 16-bit
        /// TotalFrameCount in the head.
        /// </summary>
        public void InitBySerializableStruct(US2FS_RecordData _serializableStruct)
        {
            FrameCount = _serializableStruct.getFrameCount();
            ComponentType = _serializableStruct.getComponentType();
            ComponentInfo = _serializableStruct.getComponentInfo();
        }

        public US2FS_RecordData GetSerializableStruct()
        {
            US2FS_RecordData _serializableStruct = new US2FS_RecordData();
            _serializableStruct.setFrameCount(FrameCount);
            _serializableStruct.setComponentType(ComponentType);
            _serializableStruct.setComponentInfo(ComponentInfo);
            return _serializableStruct;
        }
    }

    /// <summary>
    /// A full battle record: the head, the actors at start, the per-frame entries, both sides'
    /// battle info, the final actor states and the city wall. Every member starts non-null, so a
    /// new instance can be read into or written out directly.
    /// </summary>
    [System.Serializable]
    public class BattleRecord
    {
        // 战斗记录信息
        public RecordHead Head = new RecordHead();
        public List<ActorCreateInfo> InitActors = new  List<ActorCreateInfo>();
        public List<RecordData> Data = new List<RecordData>();
        public PlayrerBattleInfo MyBattleInfo = new PlayrerBattleInfo();
        public PlayrerBattleInfo EnemyBattleInfo = new PlayrerBattleInfo();
        public List<ActorFinalInfo> FinalActors = new List<ActorFinalInfo>();
        public CityWallInfo CityWall = new CityWallInfo();

        /// <summary>
        /// Fills this record from a US2FS_ record. The lists are appended to and never cleared, so
        /// calling this twice on one instance duplicates every actor and data entry; use a new
        /// BattleRecord each time. Inside each loop the getter is called again on every pass, once
        /// for the count and once for the item.
        /// </summary>
        public void InitBySerializableStruct(US2FS_BattleRecord _serializableStruct)
        {
            // Head is a field, not a property, so this call updates the stored struct in place
            // rather than a temporary copy.
            Head.InitBySerializableRecordHead(_serializableStruct.getHead());

            // Each item gets its own new object before being filled, so list entries are never
            // built on a shared instance.
            for (int i = 0; i < _serializableStruct.getInitActors().Count; ++i)
            {
                var _item = new ActorCreateInfo();
                _item.InitBySerializableStruct(_serializableStruct.getInitActors()[i]);
                InitActors.Add(_item);
            }

            for (int i = 0; i < _serializableStruct.getData().Count; ++i)
            {
                // RecordData is a struct, so it is filled in the local and then a copy of it is
                // added to the list.
                var _data = new RecordData();
                _data.InitBySerializableStruct(_serializableStruct.getData()[i]);
                Data.Add(_data);
            }

            MyBattleInfo.InitBySerializableStruct(_serializableStruct.getMyBattleInfo());
            EnemyBattleInfo.InitBySerializableStruct(_serializableStruct.getEnemyBattleInfo());
            CityWall.InitBySerializableStruct(_serializableStruct.getCityWall());

            for (int i = 0; i < _serializableStruct.getFinalActors().Count; ++i)
            {
                var _item = new ActorFinalInfo();
                _item.InitBySerializableStruct(_serializableStruct.getFinalActors()[i]);
                FinalActors.Add(_item);
            }
        }

        /// <summary>
        /// Writes the single-valued parts first, then appends the three lists item by item in index
        /// order, matching the index order used when reading.
        /// </summary>
        public US2FS_BattleRecord GetSerializableStruct(){
            US2FS_BattleRecord _serializableStruct = new US2FS_BattleRecord();
            
            _serializableStruct.setHead(Head.GetSerializableRecordHead());
            _serializableStruct.setMyBattleInfo(MyBattleInfo.GetSerializableStruct());
            _serializableStruct.setEnemyBattleInfo(EnemyBattleInfo.GetSerializableStruct());
            _serializableStruct.setCityWall(CityWall.GetSerializableStruct());

            for (int i = 0; i < InitActors.Count; ++i){
                _serializableStruct.addInitActors(InitActors[i].GetSerializableStruct());
            }

            for(int i = 0; i < Data.Count; ++i){
                _serializableStruct.addData(Data[i].GetSerializableStruct());
            }

            for(int i = 0; i < FinalActors.Count; ++i){
                _serializableStruct.addFinalActors(FinalActors[i].GetSerializableStruct());
            }

            return _serializableStruct;
        }
    }

    /// <summary>
    /// 战报附加信息记录的数据
    /// </summary>
    [System.Serializable]
    public class MailDataRecord
    {
        public TeamServerData MyTeamData = null;
        public TeamServerData EnemyTeamData = null;

        /// <summary>
        /// Replaces both team objects with new ones before filling them, so a repeat call discards
        /// earlier team data instead of appending to old hero lists.
        /// </summary>
        public void InitBySerializableStruct(US2FS_MailDataRecord _serializableStruct)
        {
            MyTeamData = new TeamServerData();
            EnemyTeamData = new TeamServerData();

            MyTeamData.InitBySerializableStruct(_serializableStruct.getMyTeamData());
            EnemyTeamData.InitBySerializableStruct(_serializableStruct.getEnemyTeamData());
        }

        /// <summary>
        /// Both team fields start null and are set only by InitBySerializableStruct or by outside
        /// assignment, so calling this on a new, unfilled instance throws a NullReferenceException.
        /// </summary>
        public US2FS_MailDataRecord GetSerializableStruct()
        {
            US2FS_MailDataRecord _serializableStruct = new US2FS_MailDataRecord();
            _serializableStruct.setMyTeamData(MyTeamData.GetSerializableStruct());
            _serializableStruct.setEnemyTeamData(EnemyTeamData.GetSerializableStruct());
            return _serializableStruct;
        }
    }

    [System.Serializable]
    public class TeamServerData
    {
        public List<HeroServerData> HeroList = new List<HeroServerData>();

        public int OrdnanceID;

        public int OrdnanceLevel;

        public int WarSkillArrangeOne;

        public int WarSkillArrangeTwo;

        public int WarSkillArrangeOneLevel;

        public int WarSkillArrangeTwoLevel;

        public List<int> TeamHaloList = new List<int>();

        public long Power;
        public string DefTip;

        /// <summary>
        /// Appends heroes and halo ids to the existing lists, so a second call on the same instance
        /// doubles them, while the scalar fields are simply overwritten.
        /// </summary>
        public void InitBySerializableStruct(US2FS_TeamServerData _serializableStruct)
        {
            for (int i = 0; i < _serializableStruct.getHeroList().Count; ++i)
            {
                var _data = new HeroServerData();
                _data.InitBySerializableStruct(_serializableStruct.getHeroList()[i]);
                HeroList.Add(_data);
            }

            for (int i = 0; i < _serializableStruct.getTeamHaloList().Count; ++i)
            {
                TeamHaloList.Add(_serializableStruct.getTeamHaloList()[i]);
            }

            OrdnanceID = _serializableStruct.getOrdnanceID();
            OrdnanceLevel = _serializableStruct.getOrdnanceLevel();
            WarSkillArrangeOne = _serializableStruct.getWarSkillArrangeOne();
            WarSkillArrangeTwo = _serializableStruct.getWarSkillArrangeTwo();
            WarSkillArrangeOneLevel = _serializableStruct.getWarSkillArrangeOneLevel();
            WarSkillArrangeTwoLevel = _serializableStruct.getWarSkillArrangeTwoLevel();
            Power = _serializableStruct.getPower();
            DefTip = _serializableStruct.getDefTip();
        }

        /// <summary>
        /// Scalars are written first; then each hero is converted with its own
        /// GetSerializableStruct, and the halo ids are appended in list order.
        /// </summary>
        public US2FS_TeamServerData GetSerializableStruct()
        {
            US2FS_TeamServerData _serializableStruct = new US2FS_TeamServerData();
            _serializableStruct.setOrdnanceID(OrdnanceID);
            _serializableStruct.setOrdnanceLevel(OrdnanceLevel);
            _serializableStruct.setWarSkillArrangeOne(WarSkillArrangeOne);
            _serializableStruct.setWarSkillArrangeTwo(WarSkillArrangeTwo);
            _serializableStruct.setWarSkillArrangeOneLevel(WarSkillArrangeOneLevel);
            _serializableStruct.setWarSkillArrangeTwoLevel(WarSkillArrangeTwoLevel);
            _serializableStruct.setPower(Power);
            _serializableStruct.setDefTip(DefTip);

            for (int i = 0; i < HeroList.Count; ++i)
            {
                _serializableStruct.addHeroList(HeroList[i].GetSerializableStruct());
            }

            for (int i = 0; i < TeamHaloList.Count; ++i)
            {
                _serializableStruct.addTeamHaloList(TeamHaloList[i]);
            }

            return _serializableStruct;
        }
    }

    [System.Serializable]
    public class HeroServerData
    {
        public int HeroId;

        /// <summary>
        /// Level, StarLevel, RundStage and ArmyEnchantlvl default to 1 only until
        /// InitBySerializableStruct overwrites them with whatever the US2FS_ object holds, 0
        /// included.
        /// </summary>
        public int Level = 1;       //武将等级
        public int StarLevel = 1;   //武将星级
        public int RundStage = 1;   //武将分支段位

        public int ArmyID; //兵种ID
        public int ArmyEnchantlvl = 1; //兵种精进lvl

        public int MaxTroop; //驻兵数量
        public int TeamSlot; //所在队伍的位置

        // 战斗记录的统计数据
        public int RemainingSoldier;
        public int WoundedSoldier;
        public int BekilledSoldier;
        public int BearDamage;
        public int TotalMagicBeHurt;
        public int SkillExportDamage;
        public int ExportDamage;
        public int TotalHeal;
        public int TotalHealShield;

        /// <summary>
        /// Copies all seventeen fields as given; no value is checked or clamped.
        /// </summary>
        public void InitBySerializableStruct(US2FS_HeroServerData _serializableStruct)
        {
            HeroId = _serializableStruct.getHeroId();
            Level = _serializableStruct.getLevel();
            StarLevel = _serializableStruct.getStarLevel();
            RundStage = _serializableStruct.getRundStage();
            ArmyID = _serializableStruct.getArmyID();
            ArmyEnchantlvl = _serializableStruct.getArmyEnchantlvl();
            MaxTroop = _serializableStruct.getMaxTroop();
            TeamSlot = _serializableStruct.getTeamSlot();
            RemainingSoldier = _serializableStruct.getRemainingSoldier();
            WoundedSoldier = _serializableStruct.getWoundedSoldier();
            BekilledSoldier = _serializableStruct.getBekilledSoldier();
            BearDamage = _serializableStruct.getBearDamage();
            TotalMagicBeHurt = _serializableStruct.getTotalMagicBeHurt();
            SkillExportDamage = _serializableStruct.getSkillExportDamage();
            ExportDamage = _serializableStruct.getExportDamage();
            TotalHeal = _serializableStruct.getTotalHeal();
            TotalHealShield = _serializableStruct.getTotalHealShield();
        }

        /// <summary>
        /// Writes the same seventeen fields back, so a hero round-trips unchanged as long as the
        /// US2FS_ setters and getters keep values as given.
        /// </summary>
        public US2FS_HeroServerData GetSerializableStruct()
        {
            US2FS_HeroServerData _serializableStruct = new US2FS_HeroServerData();
            _serializableStruct.setHeroId(HeroId);
            _serializableStruct.setLevel(Level);
            _serializableStruct.setStarLevel(StarLevel);
            _serializableStruct.setRundStage(RundStage);
            _serializableStruct.setArmyID(ArmyID);
            _serializableStruct.setArmyEnchantlvl(ArmyEnchantlvl);
            _serializableStruct.setMaxTroop(MaxTroop);
            _serializableStruct.setTeamSlot(TeamSlot);
            _serializableStruct.setRemainingSoldier(RemainingSoldier);
            _serializableStruct.setWoundedSoldier(WoundedSoldier);
            _serializableStruct.setBekilledSoldier(BekilledSoldier);
            _serializableStruct.setBearDamage(BearDamage);
            _serializableStruct.setTotalMagicBeHurt(TotalMagicBeHurt);
            _serializableStruct.setSkillExportDamage(SkillExportDamage);
            _serializableStruct.setExportDamage(ExportDamage);
            _serializableStruct.setTotalHeal(TotalHeal);
            _serializableStruct.setTotalHealShield(TotalHealShield);
            return _serializableStruct;
        }
    }
}
