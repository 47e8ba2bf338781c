/*
 * Implementers give a button name and draw their own panel.
 */
namespace SLGGame
{
    /// <summary>
    /// 调试界面中的一个调试面板：按钮名与面板的绘制
    /// </summary>
    public interface IDebug
    {
        string debugName { get; }
        void OnGUI();
    }
}
