/*
 * Widget references for one GUIMonoHeroSelectGrid cell: icon, select highlight and button,
 * discharge button, async-team and recommend objects, a camp image and imgSryle.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoHeroSelectItem : _TALUGUIMonoGridItem
    {
        public GUIMonoHeroIconItem heroIconItem;
        public GameObject goSelect;
        public GameObject btnSelect;
        public GameObject btnDischarge;
        public GameObject goAsyncTeam;
        public GameObject goRecommend;
        public Image imgCamp;
        public Image imgSryle;
    }
}
