/*
 * One entry in GUIMonoPlayerIconSelectGird: icon, quality and effect images, plus selection,
 * select button and lock objects.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;
using Entitas;

namespace SLGGame
{
    public class GUIMonoPlayerIconSelectItem : _TALUGUIMonoGridItem
    {
        public Image icon;
        public Image qualityImg;
        public Image iamgeEffect;
        public GameObject selectGo;
        public GameObject selBtn;
        public GameObject lockGo;
    }
}
