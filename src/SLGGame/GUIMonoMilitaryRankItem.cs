/*
 * Holds the references for one rank entry: several texts, two reward lists, state and decoration
 * objects, buff arrays and two icon images. It defines no static asset path or object name of its
 * own.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


namespace SLGGame
{
    public class GUIMonoMilitaryRankItem : _AALBasicUIWndMono
    {
        public Text titleTxt;
        public Text levelRequireTxt;
        public Text exploitTxt;
        public Text playerNumTxt;
        public Text featsPunishTxt;
        public List<GUIMonoBackpackItem> compassRewards;
        public List<GUIMonoBackpackItem> dayRewards;
        public GameObject currentGo;
        public GameObject nextGo;
        public GameObject compassBgGo;
        public GameObject compassBtn;
        public GameObject compassRewardGo;
        /// <summary>
        /// Buff objects, names and values are kept in three separate arrays rather than in one
        /// array of records.
        /// </summary>
        public GameObject[] buffGoArray;
        public Text[] buffNameArray;
        public Text[] buffValueArray;
        public GameObject rewardLabelGo;
        public Image iconBgImg;
        public Image iconImg;
    }
}
