/*
 * Wraps each science entry from the reply in a new ScienceItemModel and adds it to the science
 * model. After the whole list is in, it broadcasts one refresh callback with a null payload.
 */
using ALBasicProtocolPack;
using GC2GS.p015_StudyOp;

namespace SLGGame
{
    /// <summary>
    /// 已研究的科技（学院的科技入口在还没有科技时请求）：登记各项科技的当前等级，通知科技入口打开科技树
    /// </summary>
    public class GSSubDealer_015_004_ScienceInfosRes : WCGSubDealer<GC2GS_015_004_ScienceInfosRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_015_004_ScienceInfosRes _msg)
        {
            // An empty list adds nothing, but the refresh message is still sent.
            for (int i = 0; i < _msg.getSciences().Count; i++)
                Singleton<ScienceModel>.instance.AddScienceItemInfo(new ScienceItemModel(_msg.getSciences()[i]));
            SlgMsgSend.SendMsg(SlgMsgType.REFRESH_SCIENCE_CALLBACK, null);
        }
    }
}
