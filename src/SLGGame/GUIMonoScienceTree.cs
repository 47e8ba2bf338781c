/*
 * Holds the references of the science tree windows. Instead of one objName, the class exposes
 * eight static names, all under the single assetPath. Its instance fields form one layout: a lock
 * text, a lock object, a close button and the list of GUIMonoScienceItem nodes.
 */
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoScienceTree : GarvaFen._AALBasicUIWndMono {

		public static string assetPath {
			get {
				return "ui/ui_game";
			}
		}

        /// <summary>
        /// Each of the eight name getters returns a fixed string and needs no instance.
        /// </summary>
        public static string armamentName {
            get
            {
                return "Win_ScienceTreeArmament";
            }
        }

        public static string armyEnhanceName
        {
            get
            {
                return "Win_ScienceTreeArmyEnhance";
            }
        }

        public static string castleDefenceName
        {
            get
            {
                return "Win_ScienceTreeCastleDefence";
            }
        }

        public static string economicsName
        {
            get
            {
                return "Win_ScienceTreeEconomics";
            }
        }

        public static string enemyWeakenName
        {
            get
            {
                return "Win_ScienceTreeEnemyWeaken";
            }
        }

        public static string heroName
        {
            get
            {
                return "Win_ScienceTreeHero";
            }
        }

        public static string huntName
        {
            get
            {
                return "Win_ScienceTreeHunt";
            }
        }

        public static string soldierName
        {
            get
            {
                return "Win_ScienceTreeSoldier";
            }
        }

        public Text lockDescTxt;
        public GameObject lockGo;
        public GameObject closeBtn;
        /// <summary>
        /// Each node carries its own scienceId, and nothing here checks the ids for duplicates.
        /// </summary>
        public List<GUIMonoScienceItem> monoItemlist;
    }
}
