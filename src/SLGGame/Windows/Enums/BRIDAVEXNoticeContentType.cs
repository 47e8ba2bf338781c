/*
 * Content kinds for a notice; TEXT is the default value.
 */
namespace SLGGame
{
    public enum BRIDAVEXNoticeContentType
    {
        TEXT,
        IMAGE,
    }
}
