/*
 * Holds the Inspector references for the arena rank reward preview window. The window shows the
 * player's own rank and reward count above a grid of reward rows, with a close button. It has no
 * logic of its own.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public class GUIMonoArenaRewardPreview : _AALBasicUIWndMono
    {
        public GameObject closeBtn;
        //我的排名奖励
        [TransManually]
        public Text myRankTxt;
        [TransManually]
        public Text myRewardNumTxt;

        [TransManually]
        public GUIMonoArenaRewardPreviewGrid rewardGrid;         //排名奖励表

        public static string assetPath
        {
            get
            {
                return "ui/ui_game";
            }
        }

        public static string objName
        {
            get
            {
                return "Win_ArenaRewardPreview";
            }
        }
    }
}
