/*
 * Closes the generic grid base over GUIMonoPlayerTalentBonusItem rows and adds no members of its
 * own.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    public class GUIMonoPlayerTalentBonusGird : _TALUGUIMonoGridWnd<GUIMonoPlayerTalentBonusItem>
    {
    }
}
