/*
 * Holds the widgets of one chest entry in a visit team list: the chest image, hero icon, visit
 * time text, current and previous rate texts, and two slider arrays.
 */
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 拜访队伍的宝箱项：宝箱、武将与概率
    /// </summary>
    public class GuiMonoVisitTeamGridItem : _AALBasicUIWndMono
    {
        public Image boxImg;
        public GUIMonoHeroIconItem heroIcon;
        [TransManually]
        public Text visitTimeTxt;
        [TransManually]
        public Text curRateTxt;
        [TransManually]
        public Text preRateTxt;
        [TransManually]
        public Text boxNameTxt;
        public Slider[] rateSldArray2;
        public Slider[] rateSldArray;
    }
}
