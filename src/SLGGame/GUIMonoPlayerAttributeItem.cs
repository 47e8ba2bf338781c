/*
 * Grid row for GUIMonoPlayerAttributeGird, holding title, content and value texts, separate title
 * and attribute objects, an added title and value pair, and two background objects.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public class GUIMonoPlayerAttributeItem : _TALUGUIMonoGridItem
    {
        public Text titleTxt;
        public Text contextTxt;
        public Text valueTxt;
        public GameObject titleGo;
        public GameObject attributeGo;
        public Text txtAddTitle;
        public Text txtAddValue;
        public GameObject goBg1;
        public GameObject goBg2;
    }
}
