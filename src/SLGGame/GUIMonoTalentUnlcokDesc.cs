/*
 * Holds a list of unlock-description text labels and a single root GameObject, bootGo.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoTalentUnlcokDesc : _AALBasicUIWndMono
    {
        public List<Text> unlockDescTxt;
        public GameObject bootGo;
    }
}
