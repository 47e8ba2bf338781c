/*
 * Holds one skill icon: image, name and description texts, a tip object and a clickable button
 * object.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoSubSkillIcon:GarvaFen._AALBasicUIWndMono
	{
        public Image imgIcon;
        public Text txtName;
        public Text txtDes;
        public GameObject goTip;
        public GameObject btnIcon;

	}
}
