/*
 * Widget references for one resonance block: resonance and needed-level texts plus a list of
 * attribute texts and a list of images.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoSubEquipResonance : _AALBasicUIWndMono
	{
        //-- 该组件提供的属性
        public Text txtResonance;

        public Text txtNeedLevel;
        public List<Text> txtAttrDescList;
        public List<Image> imgList;
    }
}
