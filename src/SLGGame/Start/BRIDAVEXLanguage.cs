namespace SLGGame
{
    /// <summary>
    /// 游戏语言; 名称即语言表数据库中该语言的表名
    /// </summary>
    public enum BRIDAVEXLanguage
    {
        NONE = 0,
        EN = 1,
        CN = 2,
    }
}
