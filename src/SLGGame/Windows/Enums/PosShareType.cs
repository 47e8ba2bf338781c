/*
 * Sources of a shared position; None is the zero value.
 */
namespace SLGGame
{
    public enum PosShareType
    {
        None,
        Surface,
        Bookmark,
        Radar,
        Report,
    }
}
