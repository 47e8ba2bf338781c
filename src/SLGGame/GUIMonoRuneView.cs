/*
 * Rune page references: a list of rune slots, a skill background with its markers, a next-stage
 * text, and upgrade buttons in normal and gray form. It also holds max-stage, effect, background
 * and one-key red objects.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace SLGGame
{
	public class GUIMonoRuneView : GarvaFen._AALBasicUIWndMono
	{
        public List<GUIMonoRuneItem> runeItems;
		public Image iconSkillBg;
		public GameObject iconActivated;
		public GameObject maxStageLevel;
		public GameObject btnSkillSelect;

		public Text txtNextStage;
		public GameObject btnUpgradeStage;
		public GameObject btnUpgradeStagGray;
		public GameObject goMaxStage;
		public GameObject goEffect;
        public GameObject goBgImage;

        public GameObject goOneKeyUpRed;
    }
}
