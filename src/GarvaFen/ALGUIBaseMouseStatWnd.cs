/*
 * Window base that keeps its mouse state in a public field any code may set, and declares a
 * drag-item check callback type.
 */
namespace GarvaFen
{
    /// <summary>
    /// 记录鼠标状态的立即模式界面窗口
    /// </summary>
    public abstract class ALGUIBaseMouseStatWnd : ALGUIBaseWnd
    {
        public delegate bool JudgeDragItemEnable(ALGUIBaseWnd _wnd, _AALGUIDragItemInfo _dragItem);

        /// <summary>
        /// 当前鼠标状态
        /// </summary>
        public ALGUIBaseMouseStat mouseStat;
    }
}
