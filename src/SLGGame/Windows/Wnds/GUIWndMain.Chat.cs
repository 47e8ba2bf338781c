/*
 * Gives the main screen its chat strip, rebuilt each time the main view initializes, with the
 * previous strip discarded first.
 */
namespace SLGGame
{
    /// <summary>
    /// 主界面的聊天条：显示最近的聊天(随聊天管理更新)，点击打开聊天界面
    /// </summary>
    public partial class GUIWndMain
    {
        private GUIWndMainChat _m_wMainChat;

        partial void _initMainChat()
        {
            //界面重新加载时先释放上一个界面对象的聊天条
            if (null != _m_wMainChat)
                _m_wMainChat.discard();
            // Stays null when the prefab has no chat strip.
            _m_wMainChat = null == wnd.monoMainChat ? null : new GUIWndMainChat(wnd.monoMainChat);
            if (null != _m_wMainChat)
                _m_wMainChat.showWnd();
        }
    }
}
