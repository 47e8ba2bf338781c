/*
 * Requests the march list and keeps the marches of other players as incoming threats. Only one
 * callback is held, so a second request made before the reply replaces the first callback.
 */
using System;
using System.Collections.Generic;
using GC2GS;

namespace SLGGame
{
    /// <summary>
    /// 来袭的行军：向服务器要行军列表（005_038），其中别的玩家的行军是向我来的；
    /// 收到后存进 playerInvadeList，调用请求带的回调一次，再发出 GET_MARCH_INVADE。
    /// </summary>
    public class PlayerInvadeMgr : Singleton<PlayerInvadeMgr>
    {
        /// <summary>向我来的行军</summary>
        public List<PlayerInvadeInfo> playerInvadeList = new List<PlayerInvadeInfo>();

        private Action _m_dMarchFutureCallBack;

        /// <summary>
        /// 要来袭的行军列表，收到后调用 _callBack
        /// </summary>
        public void ReqMarchFutureList(Action _callBack)
        {
            _m_dMarchFutureCallBack = _callBack;
            WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_005_038_GetMarchedFutureList());
        }

        /// <summary>
        /// 行军列表（005_038 的返回）：别的玩家的行军为来袭的行军
        /// </summary>
        public void SetMarchFutureList(List<GC2GS_MyWorldMarchInfo> _list)
        {
            // The old list is cleared even when _list is null, so a null reply leaves it empty but
            // still runs the callback and sends the message.
            playerInvadeList.Clear();
            if (null != _list)
            {
                long _t_myId = CharacterMgr.instance.PlayerId;
                for (int i = 0; i < _list.Count; i++)
                {
                    if (_list[i].getUid() == _t_myId)
                        continue;
                    PlayerInvadeInfo _t_info = new PlayerInvadeInfo();
                    _t_info.SetData(_list[i]);
                    playerInvadeList.Add(_t_info);
                }
            }
            Action _t_callBack = _m_dMarchFutureCallBack;
            // The field is cleared before the call, so the callback runs once, and a new request
            // made inside the callback keeps its own callback.
            _m_dMarchFutureCallBack = null;
            if (null != _t_callBack)
                _t_callBack();
            SlgMsgSend.SendMsg(SlgMsgType.GET_MARCH_INVADE, null);
        }
    }
}
