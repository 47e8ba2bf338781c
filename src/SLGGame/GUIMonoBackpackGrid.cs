/*
 * Grid of GUIMonoBackpackItem cells with a selection marker and an Animation.
 */
using GarvaFen;
using UnityEngine.UI;
using UnityEngine;

namespace SLGGame
{
    public class GUIMonoBackpackGrid : _TALUGUIMonoGridWnd<GUIMonoBackpackItem>
    {
        public GameObject goSelect;
        public Animation animation;
    }
}
