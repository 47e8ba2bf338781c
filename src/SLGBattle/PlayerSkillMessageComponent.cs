/*
 * Unique component holding attacker and defender PlayerBaseInfo, each with two PlayerSkillInfo
 * slots of type, level, FP cooldown and release flag.
 */
using System;
using XLua;
using Entitas;
using Entitas.CodeGeneration.Attributes;
using TrueSync;
///专门负责玩家技能消息
namespace SLGBattle
{
    [Logic]
    [Unique]
    public class PlayerSkillMessageComponent : IComponent
    {
        //玩家攻击方
        public PlayerBaseInfo Attacker;
        //玩家防守方
        public PlayerBaseInfo Defender;
    }
    /// <summary>
    /// Plain class, not a component; either slot stays null until assigned.
    /// </summary>
    public class PlayerBaseInfo
    {
        public PlayerSkillInfo SkillInfo1;
        public PlayerSkillInfo SkillInfo2;
    }
    //玩家技能信息
    [Serializable]
    public class PlayerSkillInfo
    {
        public int SkillType;
        public int SkillLvl;
        //技能CD
        public FP SkillCD;
        public bool IsRelease;
        /// <summary>
        /// Declaring this constructor removes the implicit parameterless one, so every instance
        /// needs all four values.
        /// </summary>
        public PlayerSkillInfo(int _skillType,int _skillLvl,FP _SkillCD,bool _isRelease)
        {
            SkillType = _skillType;
            SkillLvl = _skillLvl;
            SkillCD = _SkillCD;
            IsRelease = _isRelease;
        }
    }
}
