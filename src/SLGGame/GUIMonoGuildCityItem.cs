/*
 * Binds one guild city row: name, level, type, power, skill, position and status texts, go and
 * upgrade buttons, a new marker and a list of skill icons.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public partial class GUIMonoGuildCityItem : _AALBasicUIWndMono
    {
        public Text txtCityName;
        public Text txtCityLevel;
        public Text txtCityType;
        public Text txtCityPower;
        public Text txtSkillDesc;
        public Text txtCityPos;
        public Text txtCityStatus;
        public GameObject btnGoCity;
        public GameObject btnGoUpgrade;
        public GameObject goNew;
        public List<GUIMonoSubSkillIcon> monoCitySkillList;        
    }
}
