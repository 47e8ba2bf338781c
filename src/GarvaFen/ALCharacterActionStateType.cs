namespace GarvaFen
{
    /// <summary>
    /// 生物动作状态类型
    /// </summary>
    public enum ALCharacterActionStateType
    {
        /// <summary>
        /// 执行动作
        /// </summary>
        ACTION,
        /// <summary>
        /// 被打断
        /// </summary>
        INTERRUPT,
        /// <summary>
        /// 死亡
        /// </summary>
        DEAD,
    }
}
