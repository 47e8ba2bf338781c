/*
 * Holds the UI parts of one item cell as public fields and has no logic. Many windows in this
 * document embed it to show an item, and two classes subclass it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DG.Tweening;

namespace SLGGame
{
    public class GUIMonoBackpackItem : GarvaFen._TALUGUIMonoGridItem
    {
        public Image imgBg;
        public Image imgQuality;
        public Image imgIcon;
        public Text number;
        public Text name;
        public GameObject goFirstDrop;

        public GameObject btnSelect;

        public Image imgShard;
        public Image imgHero;

        public GameObject goNumber;
        public GameObject goSpecial;
        public Text txtSpecial;

        public Text txtEquipLevel;

        public GameObject goHeroShard;
        public GameObject goEquipShard;

        public GameObject goStarsParent;
        /// <summary>
        /// Starts as an empty list rather than null, so callers can iterate it before any star
        /// object is added.
        /// </summary>
        public List<GameObject> goStars = new List<GameObject>();

        public Text numberRangeTxt;
    }
}
