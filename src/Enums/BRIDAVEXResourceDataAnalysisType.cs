/// <summary>
/// Declares five values numbered 0 to 4; TOTALNUM is zero, so it is the default.
/// </summary>
public enum BRIDAVEXResourceDataAnalysisType
{
    TOTALNUM,
    CUR_NUM,
    CREEPSNUM,
    UTILIZATION,
    ACTOR_ABOUT,
}
