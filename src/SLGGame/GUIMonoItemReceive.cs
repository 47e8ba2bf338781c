/*
 * An item-receive window that holds two separate item grids, named single and multiple, and a
 * close button, plus its path and object name.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoItemReceive : GarvaFen._AALBasicUIWndMono
    {
        public GameObject btnClose;

        public GUIMonoItemReceiveGrid itemReceiveGridSingle;
        public GUIMonoItemReceiveGrid itemReceiveGridMultiple;

        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_ItemReceive"; } }
    }
}
