/// <summary>
/// Declares PROBABILITY then WEIGHT; PROBABILITY is zero, so it is the default.
/// </summary>
public enum BRIDAVEXRewardDropType
{
    PROBABILITY,
    WEIGHT,
}
