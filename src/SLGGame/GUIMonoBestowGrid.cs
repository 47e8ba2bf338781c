/*
 * Specializes the generic grid window to GUIMonoBestowItem cells and adds no members.
 */
namespace SLGGame
{
    using GarvaFen;
    using XLua;

    public class GUIMonoBestowGrid : _TALUGUIMonoGridWnd<GUIMonoBestowItem>
    {
    }
}
