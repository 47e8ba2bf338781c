/*
 * Specializes the generic grid window to GUIMonoCityContentionWarItem cells and adds no members.
 */
namespace SLGGame
{
    using GarvaFen;
    using UnityEngine;
    using UnityEngine.UI;
    using XLua;

    public class GUIMonoCityContentionWarGrid : _TALUGUIMonoGridWnd<GUIMonoCityContentionWarItem>
    {
    }
}
