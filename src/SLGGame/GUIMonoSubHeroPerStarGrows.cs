/*
 * Widget references for the per-star growth panel: next-star objects and goNext, paired current
 * and next texts for six stats, and left, right and index controls.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoSubHeroPerStarGrows: _AALBasicUIWndMono
	{
		public GameObject btnClose;
		public List<GameObject> goNextStars;
        public GameObject goNext;
        
        /// <summary>
        /// Each stat has a txtCur field and a matching txtNext field, six pairs in all: crit,
        /// Percision, crit resist, dodge, anger and troops.
        /// </summary>
        public Text txtCurCrit;
        public Text txtNextCrit;
        public Text txtCurPercision;
        public Text txtNextPercision;
        public Text txtCurCritResist;
        public Text txtNextCritResist;
        public Text txtCurDodge;
        public Text txtNextDodge;
        public Text txtCurAnger;
        public Text txtNextAnger;
        public Text txtCurTroops;
        public Text txtNextTroops;
		public GameObject btnLeft;
		public GameObject btnRight;
		public Text txtCurIndex;
		public Text txtTotalIndex;
	}
}
