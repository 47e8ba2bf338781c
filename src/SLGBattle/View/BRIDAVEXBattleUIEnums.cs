/// <summary>
/// 血条的阵营关系: 我方的英雄与敌方的英雄用不同的血条
/// </summary>
public enum BRIDAVEXRelationType
{
    SELF,
    ENEMY,
}

/// <summary>
/// 血条类型, 血条窗口按它分池
/// </summary>
public enum BRIDAVEXBloodBarType
{
    NONE,
    HERO_BLOOD,
    ENEMY_HERO_BLOOD,
}

/// <summary>
/// 战斗操作域类型
/// </summary>
public enum BRIDAVEXOperationGridType
{
    NORMAL,
    HERO,
}
