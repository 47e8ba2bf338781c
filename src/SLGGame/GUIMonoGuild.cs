/*
 * Binds the guild window: four tab toggles for info, members, cities and applications, and three
 * red-dot markers. It also holds one sub-panel component per view, plus a separate view-info
 * panel.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public partial class GUIMonoGuild : _AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_Guild"; } }

        public GameObject btnClose;
        public Toggle togInfo;
        public Toggle togMember;
        public Toggle togCity;
        public Toggle togApply;
        public GameObject goRedIconGuildInfo;
        public GameObject goRedIconGuildApply;
        public GameObject goRedIconNewCity;
        public GUIMonoSubGuildViewInfo monoViewInfo;
        public GUIMonoSubGuildInfo monoGuildInfo;
        public GUIMonoSubGuildMember monoGuildMember;
        public GUIMonoSubApplyGuildMember monoApplyMember;
        public GUIMonoSubGuildCity monoGuildCity;
    }
}
