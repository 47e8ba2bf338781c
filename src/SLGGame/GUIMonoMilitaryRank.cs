/*
 * Holds references to close, left and right button objects and a list of GUIMonoMilitaryRankItem
 * entries, and exposes constant asset path and object name strings as static properties.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


namespace SLGGame
{
    //军衔弹窗
    public class GUIMonoMilitaryRank : _AALBasicUIWndMono
    {
        public GameObject closeBtn;
        public GameObject leftBtn;
        public GameObject rightBtn;
        public List<GUIMonoMilitaryRankItem> rankItem;
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_MilitaryRank"; } }
    }
}
