/*
 * Holds a health bar's widgets: blood, shield and overflow shield transforms, buff icons, an SP
 * slider with perGridSp, and fill and background images.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class WCGGGUIMonoBloodBar : _AALBasicUIWndMono
	{
		/// <summary>
		/// These three are Transforms, unlike sldSP, which is a Slider.
		/// </summary>
		public Transform sldBlood;
		public Transform sldBlood_shield;
		public Transform sldOverFlowShield;

		public GameObject goBuff;
		public List<Image> imgBuffIcon;

		public GameObject spBarGo;

		public int perGridSp;
		public Slider sldSP;

		public Image sldBloodFillImage;
		public Image sldBloodBgImage;
	}
}
