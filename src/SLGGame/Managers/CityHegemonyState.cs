namespace SLGGame
{
    /// <summary>
    /// 争霸区域的状态（服务器的 cityState；开启通知的 1 为开启）
    /// </summary>
    public enum CityHegemonyState
    {
        Shield = 0,     //未开放
        Opening = 1,    //已开放
        Scramble = 2,   //争夺中
    }
}
