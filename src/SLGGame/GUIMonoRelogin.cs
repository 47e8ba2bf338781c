/*
 * Returns only a constant asset path and object name for the relogin window; the path is the same
 * "ui/ui_game" used by other windows here.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    public class GUIMonoRelogin : _AALBasicUIWndMono
    {
        #region static function and field
        public static string assetPath
        {
            get { return "ui/ui_game"; }
        }

        public static string objName
        {
            get { return "Win_Relogin"; }
        }

        #endregion
    }
}
