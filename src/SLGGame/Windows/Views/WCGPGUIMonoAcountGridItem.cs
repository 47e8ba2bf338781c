/*
 * Holds one saved-account row for a grid window: its name text and the select and delete button
 * objects.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 一个已保存账号：账号名，选择与删除按钮
    /// </summary>
    public class WCGPGUIMonoAcountGridItem : _TALUGUIMonoGridItem
    {
        [TransManually]
        public Text txtAcount;
        public GameObject btnAcount;
        public GameObject btnDel;
    }
}
