/*
 * Widget references for one skill item, used by several panels: icon and frame images, name,
 * description and level texts, two go buttons and an unlock object.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoSubSkillItem : _AALBasicUIWndMono
    {
		//-- 该组件所属 ui 的属性
		public Image imgSkillIcon;
        public Image imgFrame;
        public Text txtSkillName;
        public Text txtSkillDesc;
        public Text txtSkillLevel;
        public GameObject btnGo;
        public GameObject btnSelectGo;
        public GameObject goUnlock;
    }
}
