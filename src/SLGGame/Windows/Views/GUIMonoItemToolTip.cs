/*
 * Holds the view references for the item tooltip: an item icon view, type and description texts,
 * and the owned-count text together with its goHave object. assetPath and objName locate the
 * window to load.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 物品提示：物品、类型、描述与拥有数量
    /// </summary>
    public class GUIMonoItemToolTip : _AALBasicUIWndMono
    {
        [TransManually]
        public Text txtDesc;
        [TransManually]
        public Text txtHave;
        public GameObject goHave;
        [TransManually]
        public Text txtType;
        public GUIMonoBackpackItem itemMono;

        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_ItemToolTip"; } }
    }
}
