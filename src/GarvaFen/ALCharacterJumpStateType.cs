namespace GarvaFen
{
    /// <summary>
    /// 生物跳跃状态
    /// </summary>
    public enum ALCharacterJumpStateType
    {
        NONE,
        JUMP,
        FALL,
    }
}
