using UnityEngine;
using GarvaFen;

namespace SLGGame
{
    //排名奖励预览棋盘格
    public class GUIMonoArenaRewardPreviewGrid : _TALUGUIMonoGridWnd<GUIMonoArenaRewardPreviewGridItem>
    {
    }
}
