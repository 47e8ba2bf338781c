/*
 * Closes the generic grid base over GUIMonoPlayerIconSelectItem entries and adds no members of its
 * own.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;
using Entitas;

namespace SLGGame
{
    public class GUIMonoPlayerIconSelectGird : _TALUGUIMonoGridWnd<GUIMonoPlayerIconSelectItem>
    {
    }
}
