/*
 * A single level text entry, the element type of GuiMonoBuildingLevelGrid.
 */
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    public class GuiMonoBuildingLevelItem : _AALBasicUIWndMono
    {
        public Text levelTxt;
    }
}
