/*
 * Merchant window references: a list of merchant slots, a close button, and one text each for
 * grain, wood, stone, iron and gold, plus a time text.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace SLGGame
{
    public class GUIMonoMerchantman : GarvaFen._AALBasicUIWndMono
    {
        public List<GUIMonoMerchantmanItem> monoMerchantmanItemList;
        public GameObject btnClose;

        public Text txtGrain;
        public Text txtWood;
        public Text txtStone;
        public Text txtIron;
        public Text txtGold;
        public Text txtTime;

        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_Merchantman"; } }
    }
}
