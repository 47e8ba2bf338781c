/*
 * Specialises the generic container window for GUIMonoPlayerStrengthPointItem rows and adds no
 * members.
 */
namespace SLGGame
{
    using GarvaFen;
    using UnityEngine;

    public class GUIMonoPlayerStrengthPointContainer : _TALUGUIMonoContainerWnd<GUIMonoPlayerStrengthPointItem>
    {
    }
}
