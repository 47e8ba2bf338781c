/*
 * Carries the data needed to spawn one battle actor and copies it to and from the
 * US2FS_ActorCreateInfo transfer struct. InitBySerializableStruct and GetSerializableStruct mirror
 * each other field by field, so a field added to one must be added to the other. The birth
 * position is converted between TrueSync FP and float in both directions, so a round trip need not
 * give back the exact fixed-point value.
 */
using System;
using TrueSync;
namespace SLGBattle
{
    [Serializable]
    public struct ActorCreateInfo
    {
        public uint         ActorSid;
        public int          ActorRefId;                     //参考ID   对应ActorProperties已经配置好的数据
        public TSVector2    BirthPos;
        public Comp         Comp;                           //阵营
        public int          ArmyRefID;                      //Army的参考配置ID
        public int          BattlegroundID;                 //战场编号 用于定位actor
        public int          TeamIndex;                      //阵型编号
        public int          OwnerID;                        //英雄ownID
        public ActorProperties ActorPropertie;             

        public void InitBySerializableStruct(US2FS.US2FS_ActorCreateInfo _serializableStruct)
        {
            ActorSid            = (uint)(_serializableStruct.getActorSid());
            ActorRefId          = _serializableStruct.getActorRefId();
            // The two float coordinates become one fixed-point vector, with the transfer struct's
            // X and Y going to BirthPos.x and BirthPos.y.
            BirthPos            = new TSVector2((FP)_serializableStruct.getBirthPosX(), (FP)_serializableStruct.getBirthPosY());
            // The integer is cast straight to Comp, so a value that matches no enum member is kept
            // as is.
            this.Comp           = (Comp)_serializableStruct.getComp();
            ArmyRefID           = _serializableStruct.getArmyRefID();
            BattlegroundID      = _serializableStruct.getBattlegroundID();
            TeamIndex           = _serializableStruct.getTeamIndex();
            OwnerID             = _serializableStruct.getOwnerID();
            // A new ActorProperties is created first and then filled only from the nested transfer
            // struct, so nothing from the previous properties is carried over.
            ActorPropertie      = new ActorProperties();
            ActorPropertie.InitBySerializableStruct(_serializableStruct.getActorPropertie());
        }

        public US2FS.US2FS_ActorCreateInfo GetSerializableStruct()
        {
            US2FS.US2FS_ActorCreateInfo _serializableStruct = new US2FS.US2FS_ActorCreateInfo();

            _serializableStruct.setActorSid(ActorSid);
            _serializableStruct.setActorRefId(ActorRefId);
            _serializableStruct.setBirthPosX((float)BirthPos.x);
            _serializableStruct.setBirthPosY((float)BirthPos.y);
            // Comp travels as its underlying integer and is cast back in InitBySerializableStruct.
            _serializableStruct.setComp((int)this.Comp);
            _serializableStruct.setArmyRefID(ArmyRefID);
            _serializableStruct.setBattlegroundID(BattlegroundID);
            _serializableStruct.setTeamIndex(TeamIndex);
            _serializableStruct.setOwnerID(OwnerID);
            _serializableStruct.setActorPropertie(ActorPropertie.GetSerializableStruct());
           
            return _serializableStruct;
        }
    }
}
