/*
 * Scroll bar window base with a public direction field and a callback type that receives the
 * scroll bar and its view rate.
 */
namespace GarvaFen
{
    /// <summary>
    /// 立即模式界面的滚动条
    /// </summary>
    public abstract class ALGUIBaseScrollBar : ALGUIBaseWnd
    {
        public delegate void ScrollBarViewChg(ALGUIBaseScrollBar _scrollBar, float _viewRate);

        /// <summary>
        /// 滚动条方向
        /// </summary>
        public EALGUIScrollBarDirection direction;
    }
}
