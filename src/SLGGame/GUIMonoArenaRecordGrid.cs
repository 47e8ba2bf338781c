using UnityEngine;
using GarvaFen;

namespace SLGGame
{
    //战报记录棋盘格
    public class GUIMonoArenaRecordGrid : _TALUGUIMonoGridWnd<GUIMonoArenaRecordGridItem>
    {
    }
}
