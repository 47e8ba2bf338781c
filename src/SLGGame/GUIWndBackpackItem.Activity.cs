namespace SLGGame
{
    public partial class GUIWndBackpackItem
    {
        /// <summary>
        /// 隐藏物品格；_reset 为真时同时清掉格子显示的内容(图标、数量)，下次显示前要重新设置
        /// </summary>
        public void hideWnd(bool _reset)
        {
            hideWnd();
            if (_reset)
            {
                resetWnd();
            }
        }
    }
}
