/*
 * A grid item with an astrology icon, team and selected markers, a click button, and index, name
 * and count texts.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoAstrologyTeamItem : _TALUGUIMonoGridItem
    {
        public Image imgAstrologyIcon;
        public GameObject goTeam;
        public GameObject goSelected;
        public GameObject btnAstrologyItem;

        public Text txtTeamIndex;
        public Text txtAstrologyName;
        public Text txtAstrologyNum;
    }
}
