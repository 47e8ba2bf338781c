/*
 * Holds the scene references for a battle shadow detail window: a row container, a close button
 * and a time label. The static assetPath and objName properties return fixed strings that name its
 * asset and object.
 */
namespace SLGGame
{
    using GarvaFen;
    using UnityEngine;
    using UnityEngine.UI;

    public class GUIMonoBattleShadowDetail : _AALBasicUIWndMono
    {
        public GUIMonoBattleShadowDetailContainer BattleShadowDetailContainerMono;
        public GameObject btnClose;
        public Text txtTime;

        public static string assetPath
        {
            get
            {
                return "ui/ui_game";
            }
        }

        public static string objName
        {
            get
            {
                return "Win_BattleShadowDetail";
            }
        }
    }
}
