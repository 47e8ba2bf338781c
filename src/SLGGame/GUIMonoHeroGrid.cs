/*
 * Grid window closed over GUIMonoHeroSelectIcon; it adds no members.
 */
using GarvaFen;

namespace SLGGame
{
    public class GUIMonoHeroGrid : _TALUGUIMonoGridWnd<GUIMonoHeroSelectIcon>
    {
    }

}
