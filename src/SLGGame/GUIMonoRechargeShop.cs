/*
 * Recharge shop window: a grid of shop items, a close button, a time text and five category
 * toggles (recommend, resource, accelerate, warfare and other), plus its path and object name.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoRechargeShop : GarvaFen._AALBasicUIWndMono
    {
        public GUIMonoRechargeShopGrid RechargeShopGridMono;

        public GameObject btnClose;

        public Toggle tgRecommend;
        public Toggle tgResource;
        public Toggle tgAccelerate;
        public Toggle tgWarfare;
        public Toggle tgOther;
        
        public Text txtTime;

        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_RechargeShop"; } }
    }
}
