namespace GarvaFen
{
    /// <summary>
    /// 生物动作所在的动画层
    /// </summary>
    public enum CreatureActionLayer
    {
        BASE,
        UPPER,
    }
}
