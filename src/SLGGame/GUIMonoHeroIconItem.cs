/*
 * Grid item that holds one hero icon's images, texts and objects: background, icon, frame, level,
 * team marker, star list, name and a red icon object.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoHeroIconItem : _TALUGUIMonoGridItem
    {
        public Image imgHeroBg;
        public Image imgHeroIcon;
        public Image imgFrame;
        public Image imgBgLv;
        public GameObject goTeam;
        public Image imgTeam;
        public Text txtHeroLevel;
        public List<GameObject> goStarList;
        public Text txtName;
        public GameObject goRedIcon;
    }

}
