/*
 * Holds the references for a player summary: level, ID, VIP, power, currency and token texts, an
 * experience slider, a raw icon image, several button objects and a GUIMonoSubTitleIcon. Unlike
 * most windows here, it defines no static asset path or object name.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public class GUIMonoPlayerInfo : _AALBasicUIWndMono
    {
        public GameObject btnBind;
        /// <summary>
        /// This is a RawImage rather than an Image, so it displays a Texture instead of a Sprite.
        /// </summary>
        public RawImage rawPlayerIcon;
        public Text txtPlayerLevel;
        public Text txtPlayerUID;
        public Text txtVip;
        public Text txtPower;
        public Text txtGold;
        public Text txtDiamond;
        public Text txtAP;
        public Text txtEnergy;
        public Text txtHuntToken;
        public Slider sldPlayerExp;
        public GameObject btnVip;
        public GameObject btnEnergy;
        public GameObject btnAP;
        public GameObject btnHuntToken;
        public GameObject addDiamondBtn;
        public GUIMonoSubTitleIcon monoTitleIcon;
    }
}
