/*
 * Holds a close button, the economics and strategy skill panels as child references and one toggle
 * per panel, with static asset path and object name strings.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoPlayerSKill : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_PlayerSKill"; } }

        public GameObject closeBtn;
        public GUIMonoPlayerEconomicsSKill economicsSKill;
        public GUIMonoPlayerStrategySKill strategySKill;
        public Toggle economicsSKillTog;
        public Toggle strategySKillTog;
    }
}
