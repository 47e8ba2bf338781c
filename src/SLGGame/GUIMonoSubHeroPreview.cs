/*
 * Widget references used as a field by both GUIMonoHeroInfoNEW and GUIMonoHeroInfoPreviewNEW:
 * stars, avatar, style and camp visuals, name, stage and power texts, and an arm button, object
 * and text.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoSubHeroPreview : _AALBasicUIWndMono
	{
		//-- 该组件所属 ui 的属性
        public List<GameObject> goStars;
		public GameObject goAvatar;
		public Image imgStyle;
		public Image imgCamp;
		public Text txtCamp;
        public GameObject btnCamp;
        public GameObject goTxtCamp;
		public Text txtName;
		public Text txtHeroStage;
		public Text txtPower;
		public GameObject btnArm;
		public GameObject goArm;
		public Text txtArm;
	}
}
