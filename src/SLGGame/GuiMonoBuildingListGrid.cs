/*
 * A grid of building list rows whose behavior all comes from the generic base.
 */
namespace SLGGame
{
	public class GuiMonoBuildingListGrid : GarvaFen._TALUGUIMonoGridWnd<GuiMonoBuildingListItem> {

	}
}
