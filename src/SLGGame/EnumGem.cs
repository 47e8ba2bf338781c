namespace SLGGame
{
    /// <summary>
    /// 加速请求的方式（speedType）：1 为钻石或免费（道具 id 为 -1 时免费），道具加速为 2
    /// </summary>
    public enum EnumGem
    {
        ONE_PEACH = 1,
    }
}
