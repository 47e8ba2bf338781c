/*
 * Fixes the grid base's item type to GUIMonoHeroSelectItem and adds no members.
 */
using GarvaFen;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoHeroSelectGrid : _TALUGUIMonoGridWnd<GUIMonoHeroSelectItem>
    {

    }
}
