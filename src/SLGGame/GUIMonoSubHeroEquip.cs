/*
 * Widget references for the equipment panel: four GUIMonoSubHeroEquipSlot fields for head, body,
 * leg and weapon, a detail panel, show-detail, auto-wear and one-key buttons, a red object, and
 * resonance and gold cost texts.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoSubHeroEquip: _AALBasicUIWndMono
	{
		public GUIMonoSubHeroEquipSlot monoEquipHead;
		public GUIMonoSubHeroEquipSlot monoEquipBody;
		public GUIMonoSubHeroEquipSlot monoEquipLeg;
		public GUIMonoSubHeroEquipSlot monoEquipWeapon;
		public GUIMonoSubHeroEquipDetail monoEquipDetail;
		public GameObject btnShowDetail;
		public GameObject btnAutoWear;
		public GameObject btnOneKeyEquip;
        public GameObject goOneKeyEquipRed;

        public Text txtResonance;
		public Text txtOneKeyCostGold;
    }
}
