using GarvaFen;

namespace SLGGame
{
    public partial class GUIMonoCityBuffContainer : _TALUGUIMonoContainerWnd<GUIMonoCityBuffItem>
    {
        
    }
}
