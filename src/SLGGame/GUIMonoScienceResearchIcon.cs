/*
 * An icon part reused by science tree items and by the research and level-max windows: an image,
 * name and progress texts, a slider and three state objects.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoScienceResearchIcon :GarvaFen._AALBasicUIWndMono {
		public Image icon;
		public Text itemNameTxt;
		public Text progressTxt;
		public Slider progressSlider;
		public GameObject lockGo;
		public GameObject workingGo;
		public GameObject limitGo;
	}
}
