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
    /// What the hurt tip shows for a hit or heal.
    /// </summary>
    public enum BRIDAVEXSpecialHurtTipType
    {
        None,
        Skill,
        HEAL,
        BLEED,
        NONE = None,
    }
}

/// <summary>
/// The kind of damage: physical, magic or holy (which no resistance lowers).
/// </summary>
public enum BRIDAVEXDmgType
{
    NONE,
    PHYS,
    MAGIC,
    HOLY,
}
