/*
 * Extra mail kinds; None is zero, followed by Null.
 */
namespace SLGGame
{
    public enum MailMultiType
    {
        None,
        Null,
        RevengeReport,
        SpiedOnReport,
    }
}
