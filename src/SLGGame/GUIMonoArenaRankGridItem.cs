/*
 * Holds the Inspector references for one row of the arena ranking grid. The row has a rank number
 * with its background image, head icon, level, name, power, a button, a background and a subtitle
 * icon. No logic lives here.
 */
using UnityEngine.UI;
using UnityEngine;
using GarvaFen;

namespace SLGGame
{
    //排行格子
    public class GUIMonoArenaRankGridItem : _TALUGUIMonoGridItem
    {
        //rank条目
        [TransManually]
        public Image numImg;               //奇数与偶数用八个背景图
        [TransManually]
        public Text numTxt;                //排名

        //rank条目
        [TransManually]
        public Image headIconImg;           
        [TransManually]
        public Text levelTxt;               
        [TransManually]
        public Text nameTxt;
        [TransManually]
        public Text powerTxt;

        public GameObject btn;

        [TransManually]
        public Image bgImg;

        //冠军和流星雨
        public GUIMonoSubTitleIcon monoTitleIcon;      
    }
}
