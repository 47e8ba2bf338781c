/*
 * Widget references for one hero select icon cell: select button and highlight, nested icon,
 * summon, level and name texts, style image, team object and image, and red icon.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoHeroSelectIcon : _TALUGUIMonoGridItem
    {
        public GameObject btnSelect;
        public GameObject goSelect;
        public GUIMonoHeroIconItem gUIMonoHeroIconItem;
        public Text txtSummon;
        public Image imgStyle;
        public Text txtLevel;
        public GameObject goTeam;
        public Image imgTeam;

        public GameObject goRedIcon;
        public Text txtName;
    }
}
