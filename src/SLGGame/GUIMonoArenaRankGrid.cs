using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    //排行棋盘格子
    public class GUIMonoArenaRankGrid : _TALUGUIMonoGridWnd<GUIMonoArenaRankGridItem>
    {
    }
}
