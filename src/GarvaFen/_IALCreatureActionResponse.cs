namespace GarvaFen
{
    /// <summary>
    /// 响应生物动作的状态接口
    /// </summary>
    public interface _IALCreatureActionResponse
    {
        /// <summary>
        /// 状态类型
        /// </summary>
        ALCharacterActionStateType getState();
    }
}
