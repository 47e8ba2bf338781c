/*
 * Gathers the widgets of a mini map window into one holder with no methods. It covers buttons, the
 * map image, a city info panel with name, level, owner and three position texts, flags, a grouped
 * detail panel, item and skill lists, and a report area. The two static properties return constant
 * strings. They can be read before any instance exists.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;


namespace SLGGame
{
	public class GUIMonoMiniMap:GarvaFen._AALBasicUIWndMono
	{
        /// <summary>
        /// Each get returns the same constant, so the value never depends on instance state.
        /// </summary>
        public static string objName
        {
            get { return "Win_MiniMap"; }
        }
        public static string assetPath
        {
            get { return "ui/ui_game"; }
        }
        public GameObject btnClose;
        public GameObject btnGoto;
        public GameObject btnInput;
        public GameObject miniMapImg;
        public GameObject topCityInfo;
        public Text lblCityName;
        public Text lblCityLv;
        public Text lblCityOwner;
        public Text lblPosK;
        public Text lblPosX;
        public Text lblPosY;
        public GameObject goCity;
        public GameObject goHomeFlag;
        public GameObject goPointFlag;

        public MiniMapDetailInfo detailInfo;
        public SpriteRenderer sptArea;
        public List<GUIMonoBackpackItem> itemList;
        public List<GUIMonoSubSkillIcon> citySkillList;
        public GameObject goReport;

        /// <summary>
        /// The report area's parent, single entry, up and down buttons, animation and scroll view
        /// are kept together so code can toggle them as a unit.
        /// </summary>
        public GameObject goMiniReportParent;
        public GUIMonoSubMiniReport monoMiniReport;
        public GameObject btnReportDown;
        public GameObject btnReportUp;
        public Animation animReport;
        public ScrollRect scrollReport;

        /// <summary>
        /// The attribute lets serializers such as Unity's store this plain class inline as the
        /// value of detailInfo, rather than as a separate object.
        /// </summary>
        [Serializable]
        public class MiniMapDetailInfo
        {
            public GameObject goDetail;
            public Text txtLevel;
            public Text txtName;
            public GameObject goGuild;
            public Image imgGuild;
            public Text txtGulidCode;
            public Image imgSkill;
            public Text txtSkill;
            public GameObject goMainTip;
            public Text txtMainTip;
            public GameObject goSubTip;
            public Text txtSubTip;
            public GameObject goState;
            public Text txtState;
        }
    }
}
