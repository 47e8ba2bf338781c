/*
 * Holds the city map unlock window, found through assetPath and objName, as parallel arrays of
 * unlock buttons, locked and unlocked objects, and their tip texts.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GuiMonoCityMapUnlock : GarvaFen._AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_CityMapUnlock"; } }



        /// <summary>
        /// Arrays line up by index: slot i uses unlockBtnList[i], lockGoList[i], unlockGoList[i]
        /// and the matching tip texts.
        /// </summary>
        public GameObject[] unlockBtnList;
        public GameObject[] lockGoList;
        public GameObject[] unlockGoList;
        public Text[] lockTipTxtList;
        public Text[] unlockTipTxtList;
    }

}
