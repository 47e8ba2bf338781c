/*
 * Widget references for the equipment detail panel: close button, a parent object for resonance
 * entries, one GUIMonoSubEquipResonance and a ScrollRect.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoSubHeroEquipDetail : _AALBasicUIWndMono
    {
		//-- 该组件所属 ui 的属性
		public GameObject btnClose;

		//-- 该组件提供的属性
		public GameObject goEquipResParent;
		public GUIMonoSubEquipResonance monoEquipResonance;
        public ScrollRect scrollRect;
    }
}
