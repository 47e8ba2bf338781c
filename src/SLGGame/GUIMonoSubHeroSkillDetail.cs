/*
 * Widget references for the skill detail panel: close button, a GUIMonoSubSkillItem, a list of
 * GUIMonoAttribute description rows, and type and tips texts.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoSubHeroSkillDetail : _AALBasicUIWndMono
    {
        //-- 该组件所属 ui 的属性
        public GameObject btnClose;
        //-- 该组件提供的属性
        public GUIMonoSubSkillItem monoSkilldetail;
        public List<GUIMonoAttribute> monoSkillDescList;
        public Text txtSkillType;
        public Text txtSkillTips;
    }
}
