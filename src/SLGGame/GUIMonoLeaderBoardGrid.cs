/*
 * Specialises the generic grid window for GUIMonoLeaderBoardItem rows and adds no members.
 */
namespace SLGGame
{
    using GarvaFen;

    public class GUIMonoLeaderBoardGrid : _TALUGUIMonoGridWnd<GUIMonoLeaderBoardItem>
    {
    }
}
