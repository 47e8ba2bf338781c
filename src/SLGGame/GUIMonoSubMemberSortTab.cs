/*
 * Holds one guild member sort tab: the sort type it stands for, plus selected, up and down arrow
 * markers and a button.
 */
namespace SLGGame
{
    using GarvaFen;
    using UnityEngine;

    public class GUIMonoSubMemberSortTab : _AALBasicUIWndMono
    {
        /// <summary>
        /// Serialized per tab, so each tab instance carries its own GuildMemberSortType value.
        /// </summary>
        public GuildMemberSortType armyType;
        public GameObject goSelected;
        public GameObject goUpArrow;
        public GameObject goDownArrow;
        public GameObject goBtn;
    }
}
