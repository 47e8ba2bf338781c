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

/// <summary>
/// The kinds of effect a skill effect string names (see _AWCGEffectInfo.readEffectInfo).
/// </summary>
public enum BRIDAVEXEffectType
{
    NONE,
    DMG,
    HEAL,
    ADD_SP,
    RMV_SP,
    ADD_BUF,
    PLAY_SFX,
    INTERRUPT,
    DISPEL,
    PURIFY,
    DMG_HPPCT,
}

/// <summary>
/// How an AI node's conditions combine.
/// </summary>
public enum BRIDAVEXJudgeChar
{
    NONE,
    AND,
    OR,
}
