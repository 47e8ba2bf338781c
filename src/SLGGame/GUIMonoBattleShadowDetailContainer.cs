/*
 * Specialises the generic container window for GUIMonoBattleShadowDetailItem rows and adds no
 * members of its own.
 */
namespace SLGGame
{
    using GarvaFen;

    public class GUIMonoBattleShadowDetailContainer : _TALUGUIMonoContainerWnd<GUIMonoBattleShadowDetailItem>
    {
    }
}
