/*
 * Holds a city info panel: name, level and position texts, a guild flag and code, attack and
 * defense objects, lists of skill icons and visit reward items, and a position button.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;


namespace SLGGame
{
	public class GUIMonoSubCityHegemonyInfo:GarvaFen._AALBasicUIWndMono
	{
        public Text txtCityName;
        public Text txtCityLevel;
        public GameObject goGuild;
        public Image imgGuildFlag;
        public Text txtGuildCode;
        public GameObject goCityAttact;
        public GameObject goCityDefense;
        public List<GUIMonoSubSkillIcon> monoCitySkillList;
        public List<GUIMonoBackpackItem> monoCityVisitReward;
        public Text txtCityPos;
        public GameObject btnCityPos;
	}
}
