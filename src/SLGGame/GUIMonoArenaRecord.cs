/*
 * Holds the Inspector references for the arena battle record window. It has only a close button
 * and the grid that lists the record rows; it carries no logic.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public class GUIMonoArenaRecord : _AALBasicUIWndMono
    {
        public GameObject closeBtn;

        [TransManually]
        public GUIMonoArenaRecordGrid recordGrid;     //战报记录表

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
                return "Win_ArenaRecord";
            }
        }
    }
}
