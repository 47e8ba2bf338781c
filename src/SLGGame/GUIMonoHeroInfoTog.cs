/*
 * Pairs a Toggle and a red icon object with the HeroInfoTogType it stands for.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoHeroInfoTog : _AALBasicUIWndMono
	{
		public HeroInfoTogType heroInfoType;
		public Toggle togType;
		public GameObject goRedIcon;
	}
}
