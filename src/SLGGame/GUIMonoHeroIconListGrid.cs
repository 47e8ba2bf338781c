/*
 * Fixes the grid base's item type to GUIMonoHeroIconListItem and adds no members.
 */
using GarvaFen;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoHeroIconListGrid : _TALUGUIMonoGridWnd<GUIMonoHeroIconListItem>
    {
    }
}
