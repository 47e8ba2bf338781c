/*
 * Holds a radar grid item window together with its map position.
 */
namespace SLGGame
{
    public class MapRadarData
    {
        public GUIWndRadarGridItem radarContainerItem;
        public UnityEngine.Vector2 pos;
    }
}
