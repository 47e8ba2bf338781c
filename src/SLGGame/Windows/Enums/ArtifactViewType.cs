/*
 * Artifact view modes; the default None selects no mode.
 */
namespace SLGGame
{
    public enum ArtifactViewType
    {
        None,
        Force,
        Upgrade,
    }
}
