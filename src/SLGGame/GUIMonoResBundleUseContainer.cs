/*
 * A container of bundle-use rows with one extra object named as an empty tip.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoResBundleUseContainer : GarvaFen._TALUGUIMonoContainerWnd<GUIMonoResBundleUseItem>
    {
        public GameObject goEmptyTip;
    }
}
