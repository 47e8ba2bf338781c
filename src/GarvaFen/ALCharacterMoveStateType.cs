namespace GarvaFen
{
    /// <summary>
    /// 生物移动状态
    /// </summary>
    public enum ALCharacterMoveStateType
    {
        IDLE,
        WALK,
        RUN,
    }
}
