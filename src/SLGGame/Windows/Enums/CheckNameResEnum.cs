/*
 * Name check results; Sussess is zero, and the other values are length, format, sensitive-word and
 * repeat failures.
 */
namespace SLGGame
{
    public enum CheckNameResEnum
    {
        Sussess,
        NameLengthShort,
        NameLengthLong,
        NameWrongFormat,
        NameSensitive,
        /// <summary>服务器上已有同名的玩家或公会</summary>
        NameRepeat,
    }
}
