/*
 * A container of item cells that declares nothing beyond its generic base's element type.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoItemReceiveGrid : GarvaFen._TALUGUIMonoContainerWnd<GUIMonoBackpackItem>
    {
    }
}
