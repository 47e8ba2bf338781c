using GarvaFen;

namespace SLGGame
{
    public partial class GUIMonoGuildApplyMemberGrid : _TALUGUIMonoContainerWnd<GUIMonoGuildMemberItem>
    {
    }
}
