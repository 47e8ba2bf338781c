/*
 * Widget references for the artifact panel: one GUIMonoSubHeroEquipSlot, a list of detail texts, a
 * skill description, an add object and an auto-wear button.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoSubHeroArtifact : _AALBasicUIWndMono
	{
		public GUIMonoSubHeroEquipSlot monoEquipArtifact;

		public List<Text> txtArtifactDetailList;
		public Text txtSkillDesc;

		public GameObject goArtifactAdd;
		public GameObject btnAutoWear;
	}
}
