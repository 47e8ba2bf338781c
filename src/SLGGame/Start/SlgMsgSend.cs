/*
 * A static message bus keyed by SlgMsgType. Each type maps to an ordered list of callbacks:
 * RegisterMsg appends to it, UnregisterMsg removes from it, and SendMsg passes one object to each
 * callback in turn. The table lives for the whole process, and registrations stay until they are
 * removed.
 */
using System.Collections.Generic;

namespace SLGGame
{
    /// <summary>
    /// 消息回调
    /// </summary>
    public delegate void MsgCallBack(object _obj);

    /// <summary>
    /// 游戏内消息总线: 按SlgMsgType注册回调, SendMsg按注册顺序调用该类型的所有回调
    /// </summary>
    public static class SlgMsgSend
    {
        private static readonly Dictionary<SlgMsgType, List<MsgCallBack>> _g_dMsgDic = new Dictionary<SlgMsgType, List<MsgCallBack>>();

        /// <summary>
        /// 注册消息回调, 同一回调重复注册只保留一次
        /// </summary>
        public static void RegisterMsg(SlgMsgType _type, MsgCallBack _callBack)
        {
            if (null == _callBack)
                return;

            List<MsgCallBack> _t_list;
            if (!_g_dMsgDic.TryGetValue(_type, out _t_list))
            {
                _t_list = new List<MsgCallBack>();
                _g_dMsgDic.Add(_type, _t_list);
            }
            // Delegate equality compares both target and method, so registering the same method of
            // the same object twice adds it only once.
            if (!_t_list.Contains(_callBack))
                _t_list.Add(_callBack);
        }

        /// <summary>
        /// 取消注册
        /// </summary>
        public static void UnregisterMsg(SlgMsgType _type, MsgCallBack _callBack)
        {
            List<MsgCallBack> _t_list;
            if (_g_dMsgDic.TryGetValue(_type, out _t_list))
                _t_list.Remove(_callBack);
        }

        public static void SendMsg(SlgMsgType _type)
        {
            SendMsg(_type, null);
        }

        /// <summary>
        /// 发送消息; 回调中注册或取消注册的回调从下一次发送起生效
        /// </summary>
        public static void SendMsg(SlgMsgType _type, object _obj)
        {
            List<MsgCallBack> _t_list;
            if (!_g_dMsgDic.TryGetValue(_type, out _t_list) || _t_list.Count == 0)
                return;

            // Calling a copy keeps the loop stable when callbacks change registrations during a
            // send. An exception thrown by one callback stops the remaining ones.
            MsgCallBack[] _t_callBacks = _t_list.ToArray();
            for (int i = 0; i < _t_callBacks.Length; i++)
            {
                _t_callBacks[i](_obj);
            }
        }
    }
}
