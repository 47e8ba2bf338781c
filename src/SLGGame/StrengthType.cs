/*
 * Two strength category enums with implicit int values; StrengthClientType adds entries, so names
 * the two share carry different numbers.
 */
namespace SLGGame
{
    public enum StrengthType
    {
        Total,
        Build,
        Science,
        ArmyApparatus,
        ArmySkill,
        Solider,
        LordSkill,
        Hero,
        Equip,
        Artifact
    }
    /// <summary>
    /// Here Build is 2 and NONE is 14, so converting from StrengthType must match by name, not by
    /// cast.
    /// </summary>
    public enum StrengthClientType
    {
        Total,
        Develop,//建筑经济
        Build,  
        Science, 
        Battle,//建筑战斗
        ArmyApparatus,
        ArmySkill,
        Solider,
        Lord,//将领
        LordSkill,
        Hero,
        Card,//卡牌
        Equip,
        Artifact,
        NONE
    }
}
