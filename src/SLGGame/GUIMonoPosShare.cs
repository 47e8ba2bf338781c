/*
 * Binds the position share window: close and share buttons, a share text, world and guild toggles,
 * and an input field.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public partial class GUIMonoPosShare : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_PosShare"; } }
        public GameObject btnClose;
        public GameObject btnShare;
        public Text txtShare;
        public Toggle tgWorld;
        public Toggle tgGuild;
        public InputField inputField;
    }
}
