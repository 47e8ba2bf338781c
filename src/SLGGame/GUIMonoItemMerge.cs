/*
 * Merge window references: an item cell with name, owned and needed count texts, and a slider with
 * minus and plus buttons and current and maximum merge counts. It also holds merge controls and a
 * close button.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoItemMerge : GarvaFen._AALBasicUIWndMono
    {
        public GameObject btnClose;
        public GUIMonoBackpackItem monoItem;
        public Text txtName;

        public Text txtCount;
        public Text txtNeedCount;

        public Slider sliderMerge;
        public Text txtCurMergeCount;
        public Text txtMaxMergeCount;
        public GameObject btnReduce;
        public GameObject btnAdd;

        public GameObject goMerge;
        public GameObject btnMerge;

        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_HeroCardMerge"; } }
    }
}
