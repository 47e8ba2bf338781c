/*
 * A window holding a close button, a title text and an item-receive grid of item cells, plus its
 * constant path and object name.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace SLGGame
{
    public class GUIMonoGiftDetailInfo :GarvaFen._AALBasicUIWndMono
    {
        public GameObject btnClose;
        public GUIMonoItemReceiveGrid itemRecGrid;
        public Text txtTitle;

        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_GiftDetailInfo"; } }
    }
}
