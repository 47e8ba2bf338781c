/*
 * Holds one player's battle setup and copies it to and from the US2FS_PlayrerBattleInfo transfer
 * struct. The setup has a name, an id, a camp, two skills with their levels, and lists of halo ids
 * and item ids. Two small holders, AttributeValue and CheckAttrValue, pair an attribute type code
 * with a value and group such pairs under an actor id.
 */
using System;
using System.Collections.Generic;
using TrueSync;

namespace SLGBattle
{

    /// <summary>
    ///  客户端创建机器人需要的数据
    /// </summary>
    [Serializable]
    public class PlayrerBattleInfo
    {
        public string PlayerName;
        public long PlayerID;
        public Comp PlayerComp;
        public int SkillOneLvl;
        public int SkillTwoLvl;
        public int SkillOne;
        public int SkillTwo;

        public List<int> HaloList;
        public List<int> PlayerItemID;

        /// <summary>
        /// Both lists are created here, so InitBySerializableStruct and GetSerializableStruct can
        /// use them without null checks.
        /// </summary>
        public PlayrerBattleInfo()
        {
            HaloList = new List<int>();
            PlayerItemID = new List<int>();
        }

        public void InitBySerializableStruct(US2FS.US2FS_PlayrerBattleInfo _serializableStruct)
        {
            PlayerName = _serializableStruct.getPlayerName();
            PlayerID = _serializableStruct.getPlayerID();
            PlayerComp = (Comp)_serializableStruct.getPlayerComp();
            SkillOneLvl = _serializableStruct.getSkillOneLvl();
            SkillTwoLvl = _serializableStruct.getSkillTwoLvl();
            SkillOne = _serializableStruct.getSkillOne();
            SkillTwo = _serializableStruct.getSkillTwo();

            // Entries are appended and the lists are not cleared first, so a second call on the
            // same object adds the halo and item ids again.
            for (int i = 0; i < _serializableStruct.getHaloList().Count; i++)
            {
                HaloList.Add(_serializableStruct.getHaloList()[i]);
            }

            for (int i = 0; i < _serializableStruct.getPlayerItemID().Count; i++)
            {
                PlayerItemID.Add(_serializableStruct.getPlayerItemID()[i]);
            }
        }

        public US2FS.US2FS_PlayrerBattleInfo GetSerializableStruct()
        {
            US2FS.US2FS_PlayrerBattleInfo _serializableStruct = new US2FS.US2FS_PlayrerBattleInfo();

            _serializableStruct.setPlayerName(PlayerName);
            _serializableStruct.setPlayerID(PlayerID);
            // The camp is written as its underlying integer, which InitBySerializableStruct casts
            // back to Comp.
            _serializableStruct.setPlayerComp((int)PlayerComp);
            _serializableStruct.setSkillOneLvl(SkillOneLvl);
            _serializableStruct.setSkillTwoLvl(SkillTwoLvl);
            _serializableStruct.setSkillOne(SkillOne);
            _serializableStruct.setSkillTwo(SkillTwo);
            // Entries are added one at a time in list order, so the reading side sees the same
            // order.
            for (int i = 0; i < HaloList.Count; i++)
            {
                _serializableStruct.addHaloList(HaloList[i]);
            }

            for (int i = 0; i < PlayerItemID.Count; i++)
            {
                _serializableStruct.addPlayerItemID(PlayerItemID[i]);
            }
            return _serializableStruct;

        }
      
    }

    /// <summary>
    /// One attribute reading made of an integer type code and its float value.
    /// </summary>
    public class AttributeValue
    {
        public int attributeType;
        public float  value;
    };

    /// <summary>
    /// Collects the attribute readings of one actor. The attrs list starts empty.
    /// </summary>
    public class CheckAttrValue
    {
        public int actorId;
        public List<AttributeValue> attrs;

        public CheckAttrValue()
        {
            attrs = new List<AttributeValue>();
        }
    };
}
