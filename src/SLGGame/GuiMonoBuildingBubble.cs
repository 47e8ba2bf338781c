/*
 * Holds only the getBtn object for a building bubble.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GuiMonoBuildingBubble : _AALBasicUIWndMono
    {
        public GameObject getBtn;
    }
}
