/*
 * Holds the references for the player buff window: a close button and thirteen GUIMonoPlayBuffItem
 * rows, each a separate named field rather than a list. They cover battle shadow, peace shield,
 * final damage bonus and reduction, crit and crit resist, march speed, and several production
 * speeds. The static properties return its fixed asset path and object name.
 */
namespace SLGGame
{
    using GarvaFen;
    using UnityEngine;

    public class GUIMonoPlayerBuff : _AALBasicUIWndMono
    {
        public GameObject btnClose;
        /// <summary>
        /// Each row is a fixed field, so adding a buff type means adding a field and assigning it
        /// in the scene.
        /// </summary>
        public GUIMonoPlayBuffItem itemBattleShadow;
        public GUIMonoPlayBuffItem itemPeaceShield;
        public GUIMonoPlayBuffItem itemFinalDmgBounus;
        public GUIMonoPlayBuffItem itemFinalDmgReduction;
        public GUIMonoPlayBuffItem itemCritValue;
        public GUIMonoPlayBuffItem itemCritResistValue;
        public GUIMonoPlayBuffItem itemMarchSpdAllBonusPer;
        public GUIMonoPlayBuffItem itemGoldProSpeed;
        public GUIMonoPlayBuffItem itemGrainProSpeed;
        public GUIMonoPlayBuffItem itemWoodProSpeed;
        public GUIMonoPlayBuffItem itemStoneProSpeed;
        public GUIMonoPlayBuffItem itemIronProSpeed;
        public GUIMonoPlayBuffItem itemVisitProSpeed;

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
                return "Win_PlayerBuff";
            }
        }
    }
}
