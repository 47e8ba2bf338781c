/*
 * A container of shop item rows that adds nothing to its generic base.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoShopContainer : GarvaFen._TALUGUIMonoContainerWnd<GUIMonoShopItem>
    {
    }
}
