/*
 * A plain MonoBehaviour that holds one timer row: a time text, a progress slider and three action
 * buttons.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoBuildingUpgradeTimeItem : MonoBehaviour {
		public Text time;
		public Slider progressSlider;
		public GameObject speedUpFreeBtn;
		public GameObject speedUpBtn;
		public GameObject GuildHelpBtn;
	}
}
