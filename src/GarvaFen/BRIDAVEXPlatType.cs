/*
 * Lists publishing platform types; NONE comes first and is the default value 0.
 */
namespace GarvaFen
{
    /// <summary>
    /// 发布平台类型
    /// </summary>
    public enum BRIDAVEXPlatType
    {
        NONE,
        SELF,
        INTERNAL,
        EXTERNAL_DEMO,
        GOOGLE,
        GOOGLE_SEA,
        CN,
    }
}
