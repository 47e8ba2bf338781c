/*
 * Widget references for the skill info panel: one active and a list of passive GUIMonoSubSkillItem
 * entries, plus a GUIMonoSubHeroSkillDetail panel.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoSubHeroSkillInfo : _AALBasicUIWndMono
    {
        //-- 该组件所属 ui 的属性
        public GUIMonoSubSkillItem monoActiveSkill;
        public List<GUIMonoSubSkillItem> monoPassiveSkill;
        public GUIMonoSubHeroSkillDetail monoSkilldetail;
    }
}
