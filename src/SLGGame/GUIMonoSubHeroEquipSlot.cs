/*
 * Widget references for one equipment slot: exist, select and red-icon objects, a
 * GUIMonoEquipInfoItem view, a click button and a WCGSfxMono.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoSubHeroEquipSlot : _AALBasicUIWndMono
    {
		//-- 该组件所属 ui 的属性
        public GameObject goItemExist;
        public GameObject goItemSelect;
        public GameObject goItemRedIcon;
        public GUIMonoEquipInfoItem monoItem;
        public GameObject btnClick;
        public WCGSfxMono monoSfx;
    }
}
