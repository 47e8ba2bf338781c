/*
 * Widget references for a fate panel: a list of GUIMonoBackpackItem hero views, name, condition
 * and buff texts, five separate image lists (left, right, center, center-left, center-right) and
 * three single common images.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoSubHeroFate: _AALBasicUIWndMono
	{
        //-- 该组件所属 ui 的属性
		public List<GUIMonoBackpackItem> monoFateHeroList;
		public Text txtFateName;
        public Text txtFateCondition;
        public Text txtFateBuff;
		public List<Image> imgListLeft;
        public List<Image> imgListRight;
        public List<Image> imgListCenter;
        public List<Image> imgListCenterLeft;
        public List<Image> imgListCenterRight;
        public Image imgCommon;
        public Image imgLeftCommon;
        public Image imgRightCommon;
    }
}
