using TrueSync;

namespace SLGBattle
{
    /// <summary>
    /// One shield on a hero: the buff that gave it and what it can still absorb.
    /// </summary>
    public struct ShieldInfo
    {
        public int BuffID;
        public FP ShieldVale;
    }

    /// <summary>
    /// A skill still cooling down and the time left.
    /// </summary>
    public class SkillCooldown
    {
        public int SkillId;
        public FP CoolDownTime;
    }

    /// <summary>
    /// One actor's totals for the battle record.
    /// </summary>
    public class SkillDamageInfo
    {
        public FP TotalDamage;
        public FP CurSkillDamage;
        public FP TotalSkillDamage;
        public FP TotalBeHurt;
        public FP TotalMagicBeHurt;
        public FP TotalHeal;
        public FP TotalHealShield;
    }
}
