/*
 * Handles the RECEIVE_PROTOCOL tutorial effect by waiting for one specific protocol message.
 * DealTutorialEffect stores the expected main and sub ids and subscribes RecProtocol. The
 * manager's recAction later unsubscribes it.
 */
namespace SLGGame
{
    public class ReceiveProtocol : WCGTutorialEffectDealer
    {
        private byte mainId;
        private byte subId;

        public override SLGTutorialEffectType effectType
        {
            get
            {
                return SLGTutorialEffectType.RECEIVE_PROTOCOL;
            }
        }

        public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
        {
            var tutorial_info = _effectInfo as WCGTutorialEffectRecProtocol;
            this.mainId = tutorial_info.MainId;
            this.subId = tutorial_info.SubId;
            SlgMsgSend.RegisterMsg(SlgMsgType.RECEIVE_PROTOCOL, new MsgCallBack(RecProtocol));
            WCGTutorialEffectDealMgr.instance.recAction = () => { SlgMsgSend.UnregisterMsg(SlgMsgType.RECEIVE_PROTOCOL, new MsgCallBack(RecProtocol)); };
        }

        private void RecProtocol(object _obj)
        {
            SlgMsgProtocol msgProtocol = (SlgMsgProtocol)_obj;
            // Only an exact match on both ids advances the tutorial with a PROTOCOL trigger. Other
            // protocol messages are ignored and the listener stays subscribed.
            if(msgProtocol.mainId == this.mainId && msgProtocol.subId == this.subId)
            {
                SlgMsgSend.SendMsg(
                    SlgMsgType.CONTROL_TUROTIAL_SETP,
                    new SlgMsgTutorialTriggerType(SLGTutorialTriggerType.PROTOCOL));
            }
        }
    }

}
