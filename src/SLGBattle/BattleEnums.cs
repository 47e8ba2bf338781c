namespace SLGBattle
{
    /// <summary>
    /// The battle's course: BattleInitSystem sets Loading, then Doing once every actor is loaded;
    /// the battle ends in Over.
    /// </summary>
    public enum BattleState
    {
        None,
        Loading,
        Doing,
        Stopping,
        Over,
    }

    public enum BattleProces
    {
        None,
        ActorLoadingCompleted,
    }

    /// <summary>
    /// The side an actor fights on; A and B name the same two sides.
    /// </summary>
    public enum Comp
    {
        Attacker = 0,
        Defender = 1,
        A = Attacker,
        B = Defender,
    }

    public enum PrepareState
    {
        Battle,
        Wait,
        Prepare,
        Start,
    }

    public enum HeroSkillState
    {
        None,
        HeroSkillStart,
        HeroSkillOver,
    }

    public enum PlayerSkillState
    {
        None,
        PlayerSkillStart,
        PlayerSkillOver,
    }

    /// <summary>
    /// Kinds of commander skill: an INITIATION skill works from the battle's start and is never
    /// released.
    /// </summary>
    public enum ESLG_SKILL
    {
        NONE,
        INITIATION,
    }

    /// <summary>
    /// What the hurt tip shows for a hit or heal: a normal attack, a skill, a heal, a dot's bleed or
    /// a critical hit (BattleUtils.CritCalculation).
    /// </summary>
    public enum BRIDAVEXSpecialHurtTipType
    {
        None,
        Skill,
        HEAL,
        BLEED,
        CRIT,
        NONE = None,
    }
}
