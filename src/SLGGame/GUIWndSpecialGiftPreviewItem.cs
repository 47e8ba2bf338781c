/*
 * Sub-window that wraps one backpack item view for a gift preview entry. The view is created at
 * init only when monoItem is present. It is reset or discarded along with this window, and
 * InitItem sets the item to display.
 */
namespace SLGGame {
  using RefData;
  using UnityEngine;

  public class GUIWndSpecialGiftPreviewItem : GarvaFen._ATALBasicUISubWnd<GUIMonoSpecialGiftPreviewItem>
  {
    //物品窗口对象
    private GUIWndBackpackItem _m_wItem;

    public GUIWndSpecialGiftPreviewItem(GUIMonoSpecialGiftPreviewItem _wnd) : base(_wnd)
    {
    }

    /// 该函数会在wnd走完_onLoadWndResource开始时立即调用最早调用
    protected override void _onWndInitDone()
    {
      if(null == wnd)
        return;

      if(null != wnd.monoItem) {
        _m_wItem = new GUIWndBackpackItem(wnd.monoItem);
      }
    }

    /// 该函数会在wnd走完启动动画后调用
    protected override void _onShowWnd()
    {
    }

    /// 该函数会在隐藏完成wnd启动动画后马上被立即调用
    protected override void _onHideWnd()
    {
    }

    /// 该函数会在reset之前left走完copy动画之后调用，主要是用于重置wnd，以应对下次wnd的显示
    protected override void _onReset()
    {
      if(null != _m_wItem)
        _m_wItem.resetWnd();
    }

    protected override void _onDiscard()
    {
      if(null != _m_wItem)
        _m_wItem.discard();

      _m_wItem = null;
    }

    /// <summary>
    /// Expects init to have created _m_wItem; it has no null check of its own.
    /// </summary>
    public void InitItem(ItemInfo _info)
    {
      _m_wItem.SetItemData(_info, true, true);
    }
  }
}
