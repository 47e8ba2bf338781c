/*
 * Records a city wall's identity and remaining HP and copies them to and from US2FS_CityWallInfo.
 * HP is a TrueSync FP inside the battle but travels as a float.
 */
using System;
using TrueSync;
namespace SLGBattle
{
    [Serializable]
    public struct CityWallInfo
    {
        public uint         ActorSid;
        public int          ActorRefId;                     //参考ID   对应ActorProperties已经配置好的数据 
        public FP           RemainHP;                       //城墙剩余血量
       
        public void InitBySerializableStruct(US2FS.US2FS_CityWallInfo _serializableStruct)
        {
            ActorSid = (uint)(_serializableStruct.getActorSid());
            ActorRefId = _serializableStruct.getActorRefId();
            // Float to FP conversion, the reverse of the float cast in GetSerializableStruct.
            RemainHP = (FP)_serializableStruct.getRemainHP();
         }

        public US2FS.US2FS_CityWallInfo GetSerializableStruct()
        {
            US2FS.US2FS_CityWallInfo _serializableStruct = new US2FS.US2FS_CityWallInfo();

            // The sid is cast to int for transfer and is cast back to uint on read.
            _serializableStruct.setActorSid((int)ActorSid);
            _serializableStruct.setActorRefId(ActorRefId);
            _serializableStruct.setRemainHP((float)RemainHP);

            return _serializableStruct;
        }
    }
}
