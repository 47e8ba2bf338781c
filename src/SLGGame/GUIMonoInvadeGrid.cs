/*
 * Specializes the generic grid window to GUIMonoInvadeItem cells and adds no members.
 */
namespace SLGGame
{
    using GarvaFen;
    using UnityEngine;
    using UnityEngine.UI;
    using XLua;

    public class GUIMonoInvadeGrid : _TALUGUIMonoGridWnd<GUIMonoInvadeItem>
    {
    }
}
