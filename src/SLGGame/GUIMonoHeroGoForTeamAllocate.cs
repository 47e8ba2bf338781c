/*
 * Grid item that holds two GUIMonoTeamAllocateItem references, one per hero field, and nothing
 * else.
 */
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIMonoHeroGoForTeamAllocate : _TALUGUIMonoGridItem
    {
        public GUIMonoTeamAllocateItem gUIMonoTeamAllocateItemHero1;
        public GUIMonoTeamAllocateItem gUIMonoTeamAllocateItemHero2;
    }

}
