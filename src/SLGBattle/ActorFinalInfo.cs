/*
 * Holds one actor's end-of-battle record and copies it to and from the US2FS_ActorFinalInfo
 * transfer struct. The record covers the actor's identity, battlefield, formation and camp, its
 * remaining and killed soldiers, the damage it took and dealt, and its healing and shield totals.
 * The two methods mirror each other field by field, so any new statistic has to be added to both
 * in the same way.
 */
using System;
using TrueSync;
namespace SLGBattle
{
    [Serializable]
    public struct ActorFinalInfo
    {
        /// <summary>
        /// Kept as uint here but sent as int by GetSerializableStruct and cast back on read.
        /// </summary>
        public uint         ActorSid;
        public int          BattlegroundID;
        public int          ActorRefId;                     //参考ID   对应ActorProperties已经配置好的数据
        public int          TeamIndex;                      //阵型编号
        public Comp         Comp;                           //阵营
        public int          RemainingSoldier;               //剩余兵力
        public int          BekilledSoldier;                //被杀兵力
        public int          BearDamage;                     //承受伤害
        public int          TotalMagicBeHurt;               //总共受到的伤害
        public int          SkillExportDamage;              //技能伤害输出
        public int          ExportDamage;                   //总共伤害输出
        public int          TotalHeal;                      //总共治疗量
        public int          TotalHealShield;                //总共治疗护盾量
       
        public void InitBySerializableStruct(US2FS.US2FS_ActorFinalInfo _serializableStruct)
        {
            // In the default unchecked context the uint and int casts wrap and undo each other.
            // For example, 3000000000 is sent as -1294967296 and read back as 3000000000.
            ActorSid                    = (uint)_serializableStruct.getActorSid();
            BattlegroundID              = _serializableStruct.getBattlegroundID();
            ActorRefId                  = _serializableStruct.getActorRefId();
            TeamIndex                   = _serializableStruct.getTeamIndex();
            // The integer is cast straight to Comp, so a value that matches no enum member is kept
            // as is.
            this.Comp                   = (Comp)_serializableStruct.getComp();
            RemainingSoldier            = _serializableStruct.getRemainingSoldier();
            BekilledSoldier             = _serializableStruct.getBekilledSoldier();
            BearDamage                  = _serializableStruct.getBearDamage();
            TotalMagicBeHurt            = _serializableStruct.getTotalMagicBeHurt();
            SkillExportDamage           = _serializableStruct.getSkillExportDamage();
            ExportDamage                = _serializableStruct.getExportDamage();
            TotalHeal                   = _serializableStruct.getTotalHeal();
            TotalHealShield             = _serializableStruct.getTotalHealShield();
        }

        public US2FS.US2FS_ActorFinalInfo GetSerializableStruct()
        {
            US2FS.US2FS_ActorFinalInfo _serializableStruct = new US2FS.US2FS_ActorFinalInfo();

            // The uint is cast to int for the transfer struct and may come out negative when it is
            // above int.MaxValue.
            _serializableStruct.setActorSid((int)ActorSid);
            _serializableStruct.setBattlegroundID(BattlegroundID);
            _serializableStruct.setActorRefId(ActorRefId);
            _serializableStruct.setTeamIndex(TeamIndex);
            // The camp is written as its underlying integer, which is the form
            // InitBySerializableStruct casts back.
            _serializableStruct.setComp((int)this.Comp);
            _serializableStruct.setRemainingSoldier(RemainingSoldier);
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
