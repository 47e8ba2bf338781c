/*
 * Bookmark filters; All is the zero default and first.
 */
namespace SLGGame
{
    public enum BookmarksType
    {
        All,
        Common,
        Friend,
        Enemy,
    }
}
