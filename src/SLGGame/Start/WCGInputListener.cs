using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 每帧监听键盘输入并转为游戏消息; 新手引导移动镜头时关闭
    /// </summary>
    public class WCGInputListener : Singleton<WCGInputListener>
    {
        public bool enable = true;

        public void Update()
        {
            if (!enable)
                return;

            if (Input.GetKeyDown(KeyCode.Return))
                SlgMsgSend.SendMsg(SlgMsgType.GET_KEY_DOWN_ENTER);
        }
    }
}
