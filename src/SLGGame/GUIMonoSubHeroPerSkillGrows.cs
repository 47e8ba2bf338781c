/*
 * Widget references for the per-skill growth panel: active and passive skill items, a next-level
 * text for each kind, left and right buttons, and current and total index texts.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoSubHeroPerSkillGrows: _AALBasicUIWndMono
	{
		public GameObject btnClose;
        
        public GUIMonoSubSkillItem monoActiveSkill;
        public List<GUIMonoSubSkillItem> monoPassiveSkill; 
        public Text txtNextActiveSkillLevel;
        public Text txtNextPassiveSkillLevel;
		public GameObject btnLeft;
		public GameObject btnRight;
		public Text txtCurIndex;
        public Text txtTotalIndex;
    }
}
