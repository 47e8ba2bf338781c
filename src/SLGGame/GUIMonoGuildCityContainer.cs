using GarvaFen;

namespace SLGGame
{
    public partial class GUIMonoGuildCityContainer : _TALUGUIMonoContainerWnd<GUIMonoGuildCityItem>
    {
        
    }
}
