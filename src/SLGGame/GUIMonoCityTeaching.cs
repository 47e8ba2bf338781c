/*
 * Holds UI references for a window with left, right and close buttons and a list of texture
 * objects, plus constant asset path and object name strings.
 */
namespace SLGGame
{
    using GarvaFen;
    using System.Collections.Generic;
    using UnityEngine;
    using XLua;

    public class GUIMonoCityTeaching : _AALBasicUIWndMono
    {
        public GameObject btnClose;
        public GameObject btnLeft;
        public GameObject btnRight;
        public List<GameObject> goTextureList;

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
                return "Win_CityTeaching";
            }
        }
    }
}
