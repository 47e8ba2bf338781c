/// <summary>
/// Declares OnStart, OnAwake and Never; OnStart is zero, so it is the default value.
/// </summary>
public enum AutoApplySchedule
{
    OnStart,
    OnAwake,
    Never,
}
