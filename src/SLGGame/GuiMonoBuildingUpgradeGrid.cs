/*
 * A container of upgrade items, built on the container base rather than the grid base.
 */
namespace SLGGame
{
	public class GuiMonoBuildingUpgradeGrid :
	GarvaFen._TALUGUIMonoContainerWnd<GuiMonoBuildingUpgradeItem> {

	}
}
