
/*
 * Holds before and after texts for player level, hero level, equipment, hunt token and energy,
 * along with a separate level text, a GUIMonoItemReceiveGrid and a close button object.
 */
using GarvaFen;

using Entitas;

using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoPlayerLevelUp : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }

        public static string objName { get { return "Win_PlayerLevelUp"; } }

        public Text txtPrePlayerLevel;

        public Text txtPreHeroLevel;

        public Text txtPreEquip;

        public Text txtPreHuntToken;

        public Text txtPreEnergy;

        /// <summary>
        /// The Aft fields list equipment before hero level, so the two groups are declared, and
        /// shown in the inspector, in different orders.
        /// </summary>
        public Text txtAftPlayerLevel;

        public Text txtAftEquip;

        public Text txtAftHeroLevel;

        public Text txtAftHuntToken;

        public Text txtAftEnergy;

        public Text txtLevel;

        public GUIMonoItemReceiveGrid monoItemReceiveGrid;

        public GameObject BtnClosed;

    }
}
