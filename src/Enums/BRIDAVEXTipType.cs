/// <summary>
/// Declares WARNING then HYPERLINK; WARNING is zero, so it is the default.
/// </summary>
public enum BRIDAVEXTipType
{
    WARNING,
    HYPERLINK,
}
