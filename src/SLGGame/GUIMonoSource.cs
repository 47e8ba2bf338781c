/*
 * Item source window: an item cell with owned text, a card detail button, an empty tip, a view
 * point object, one source row and a scroll rect, along with a close button, path and object name.
 */
using UnityEngine;
using UnityEngine.UI;

namespace  SLGGame
{
    public class GUIMonoSource : GarvaFen._AALBasicUIWndMono
    {
        public GameObject btnClose;

        public GUIMonoBackpackItem monoItem;

        public Text txtItemHave;

        public GameObject btnCardDetail;
        public GameObject goNullTips;

        public GameObject goViewPoint;

        public GUIMonoSubSourceItem monoSourceItem;

        public ScrollRect scrollRect;

        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_Source"; } }
    }
}
