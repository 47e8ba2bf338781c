namespace SLGGame
{
    /// <summary>
    /// 领主天赋树：重置天赋（013_004 ResetTalent）时的天赋类型，与升级天赋时的类型相同（1 内政 / 2 战略）
    /// </summary>
    public enum EnumTalentType
    {
        None = 0,
        /// <summary>内政（经济）天赋，消耗天赋点</summary>
        Economics = 1,
        /// <summary>战略（统帅）天赋，消耗战略点</summary>
        Lord = 2,
    }
}
