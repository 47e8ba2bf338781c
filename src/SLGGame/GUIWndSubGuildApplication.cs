/*
 * Shows the guild application list: on show, the apply grid gets the guild manager's current list,
 * and the no-application object is enabled only when that list is empty.
 */
namespace SLGGame
{
  public class GUIWndSubGuildApplication : GarvaFen._ATALBasicUISubWnd<GUIMonoSubGuildApplication>
  {
    private GUIWndGuildApplyGrid wndApplyGrid;
        
    public GUIWndSubGuildApplication(GUIMonoSubGuildApplication _wnd)
    : base(_wnd)
    {
    }

    protected override void _onWndInitDone()
    {
      // The grid wrapper exists only when the view supplies its component, so later steps check it
      // for null.
      if (null != this.wnd.monoApplyGrid)
      {
        this.wndApplyGrid = new GUIWndGuildApplyGrid(this.wnd.monoApplyGrid);
      }
    }

    protected override void _onShowWnd()
    {
      if (this.wndApplyGrid != null)
      {
        this.wndApplyGrid.SetItemList(Singleton<GuildMgr>.instance.guildApplyList);
        this.wndApplyGrid.showWnd();
      }
      // This runs even when there is no grid, so the empty-list object still follows the list
      // count.
      GarvaFen.ALUGUICommon.setGameObjEnable(this.wnd.goNoApplication, Singleton<GuildMgr>.instance.guildApplyList.Count == 0);
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
    }

    protected override void _onDiscard()
    {
    }
  }
}
