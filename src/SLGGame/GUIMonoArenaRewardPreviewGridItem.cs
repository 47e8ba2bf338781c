/*
 * Holds the Inspector references for one reward preview row: a rank text, a reward count text and
 * two background images.
 */
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    //排名奖励预览格
    public class GUIMonoArenaRewardPreviewGridItem : _TALUGUIMonoGridItem
    {
        [TransManually]
        public Text rankTxt;            //xx名

        [TransManually]
        public Text rewardNumTxt;       //诏书数量

        /// <summary>
        /// Two backgrounds are kept, so a row can use either one.
        /// </summary>
        public Image bg1;
        public Image bg2;
    }
}
