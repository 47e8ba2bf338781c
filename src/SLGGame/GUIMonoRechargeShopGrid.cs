/*
 * A grid of recharge shop item cells that adds nothing to its generic base.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoRechargeShopGrid : GarvaFen._TALUGUIMonoGridWnd<GUIMonoRechargeShopItem>
    {
    }
}
