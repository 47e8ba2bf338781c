/*
 * Binds the power change popup: separate up and down objects, each with its own amount text.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public partial class GUIMonoPowerChange : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_PowerChange"; } }

        public GameObject goUp;
        public GameObject goDown;
        public Text txtPowerUp;
        public Text txtPowerDown;
    }
}
