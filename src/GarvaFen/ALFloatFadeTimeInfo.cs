using System;

/// <summary>
/// 渐变控制的时间参数
/// </summary>
[Serializable]
public class ALFloatFadeTimeInfo
{
    /// <summary>
    /// 初速度
    /// </summary>
    public float srcSpeed;
    /// <summary>
    /// 总时长
    /// </summary>
    public float totalTime;
    /// <summary>
    /// 第一段加速的时长
    /// </summary>
    public float firstAccSpeedTime;
}
