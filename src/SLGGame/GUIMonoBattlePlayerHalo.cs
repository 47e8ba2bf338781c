/*
 * Holds the Inspector references for one side's halo panel in the battle screen. It has a halo
 * count text, enabled and disabled state objects, a halo button, and a panel with a list of halo
 * view items.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    //光环
    public class GUIMonoBattlePlayerHalo : _AALBasicUIWndMono
    {
        public Text txtHaloNum;             //光环数量

        public GameObject goEnable;          //光环可用状态
        public GameObject goDisEnable;
        public GameObject btnHalo;

        public GameObject goHaloPanel;       //光环面板

        public List<GUIMonoHaloViewItem> haloViewItemList;   //光环面板预制

    }
}
