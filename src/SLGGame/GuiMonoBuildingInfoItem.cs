/*
 * One info grid row: content texts with their objects, a level text, and background, title, info
 * and blank-state objects set in the inspector.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GuiMonoBuildingInfoItem : _TALUGUIMonoGridItem
    {
        /// <summary>
        /// contentList and contentGoList are separate lists whose lengths are set independently.
        /// </summary>
        public List<Text> contentList;
        public List<GameObject> contentGoList;
        public Text levelTxt;
        public GameObject baseBgGo;
        public GameObject pluralBgGo;
        public GameObject selBgGo;
        public GameObject normalInfoTitleGo;
        public GameObject extraInfoTitleGo;
        public GameObject titleGo;
        public GameObject infoGo;
        public GameObject blankGo;
        public GameObject unBlankGo;
    }
}
