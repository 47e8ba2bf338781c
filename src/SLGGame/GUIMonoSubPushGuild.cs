/*
 * Holds inspector references to the guild push window's close and join buttons, flag image and
 * labels.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoSubPushGuild : _AALBasicUIWndMono
    {
        public GameObject btnClose;
        public GameObject btnJoin;
        public Image imgFlag;
        public Text txtLang;
        public Text txtGuildName;
    }
}
