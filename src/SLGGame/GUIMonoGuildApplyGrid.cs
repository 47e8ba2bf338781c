using GarvaFen;

namespace SLGGame
{
    public partial class GUIMonoGuildApplyGrid : _TALUGUIMonoContainerWnd<GUIMonoGuildListItem>
    {
    }
}
