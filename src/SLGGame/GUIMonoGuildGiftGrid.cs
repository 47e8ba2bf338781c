using GarvaFen;

namespace SLGGame
{
    public partial class GUIMonoGuildGiftGrid : _TALUGUIMonoGridWnd<GUIMonoGuildGiftItem>
    {
    }
}
