/*
 * Routes guild-operation response messages from the GC2GS.p010_GuildOp protocol to the GuildMgr
 * singleton. Each class ties one message type to WCGSubDealer through its generic parameter and
 * overrides _dealProtocolByLog, which receives the decoded message together with the dealer; no
 * handler here reads the dealer argument. Most handlers pass the whole message unchanged to the
 * Recv_ method on GuildMgr whose number matches, so any guild state they change lives in GuildMgr
 * and not in these classes. The goal-fetch handler is the exception: it converts the message's
 * items into ItemReward objects, opens a reward scene when there are any, and then forwards only
 * the goal infos.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// 公会信息更新
    /// </summary>
    public class GSSubDealer_010_040_GuildInfoUpdateRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_040_GuildInfoUpdateRes>
    {
        /// <summary>
        /// Hands the complete update message to GuildMgr; nothing is checked or filtered at this
        /// layer, so changes to how guild info is applied belong in
        /// Recv_010_040_GuildInfoUpdateRes.
        /// </summary>
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_040_GuildInfoUpdateRes _msg)
        {
            Singleton<GuildMgr>.instance.Recv_010_040_GuildInfoUpdateRes(_msg);
        }
    }
    /// <summary>
    /// Forwards the owned-city list response unchanged to GuildMgr.Recv_010_041_GuildOwnCityListRes
    /// and adds no behaviour of its own.
    /// </summary>
    public class GSSubDealer_010_041_GuildOwnCityListRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_041_GuildOwnCityListRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_041_GuildOwnCityListRes _msg)
        {
            Singleton<GuildMgr>.instance.Recv_010_041_GuildOwnCityListRes(_msg);
        }
    }
    /// <summary>
    /// Passes the abandon-owned-city response straight to GuildMgr; any reaction to the abandonment
    /// happens in Recv_010_042_GuildAbandonOwnCityRes.
    /// </summary>
    public class GSSubDealer_010_042_GuildAbandonOwnCityRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_042_GuildAbandonOwnCityRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_042_GuildAbandonOwnCityRes _msg)
        {
            Singleton<GuildMgr>.instance.Recv_010_042_GuildAbandonOwnCityRes(_msg);
        }
    }
    /// <summary>
    /// Forwards the response that adds an owned city; it pairs with the deletion handler for 048
    /// below, and both hand their messages to GuildMgr.
    /// </summary>
    public class GSSubDealer_010_046_GuildOwnCityAddRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_046_GuildOwnCityAddRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_046_GuildOwnCityAddRes _msg)
        {
            Singleton<GuildMgr>.instance.Recv_010_046_GuildOwnCityAddRes(_msg);
        }
    }
    /// <summary>
    /// Passes the owned-city deletion response to GuildMgr unchanged.
    /// </summary>
    public class GSSubDealer_010_048_GuildOwnCityDelRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_048_GuildOwnCityDelRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_048_GuildOwnCityDelRes _msg)
        {
            Singleton<GuildMgr>.instance.Recv_010_048_GuildOwnCityDelRes(_msg);
        }
    }
    /// <summary>
    /// Forwards the city level-up response to GuildMgr.Recv_010_049_GuildCityLevelUpRes without
    /// reading any of its fields.
    /// </summary>
    public class GSSubDealer_010_049_GuildCityLevelUpRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_049_GuildCityLevelUpRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_049_GuildCityLevelUpRes _msg)
        {
            Singleton<GuildMgr>.instance.Recv_010_049_GuildCityLevelUpRes(_msg);
        }
    }
    /// <summary>
    /// Hands the prosperity update message to GuildMgr as it arrives.
    /// </summary>
    public class GSSubDealer_010_051_GuildProsperityUpdateRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_051_GuildProsperityUpdateRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_051_GuildProsperityUpdateRes _msg)
        {
            Singleton<GuildMgr>.instance.Recv_010_051_GuildProsperityUpdateRes(_msg);
        }
    }
    /// <summary>
    /// Forwards the city science response to GuildMgr unchanged.
    /// </summary>
    public class GSSubDealer_010_053_GuildCityScienceRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_053_GuildCityScienceRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_053_GuildCityScienceRes _msg)
        {
            Singleton<GuildMgr>.instance.Recv_010_053_GuildCityScienceRes(_msg);
        }
    }
    /// <summary>
    /// Passes the donation response to GuildMgr.Recv_010_054_GuildDonateRes; this handler shows no
    /// reward scene of its own, unlike the goal-fetch handler.
    /// </summary>
    public class GSSubDealer_010_054_GuildDonateRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_054_GuildDonateRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_054_GuildDonateRes _msg)
        {
            Singleton<GuildMgr>.instance.Recv_010_054_GuildDonateRes(_msg);
        }
    }
    /// <summary>
    /// Forwards the whole goal-info message to GuildMgr. The goal-fetch handler below passes only
    /// the goal-info part of its message, to Recv_010_062_GuildGoalInfoRes.
    /// </summary>
    public class GSSubDealer_010_061_GuildGoalInfoRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_061_GuildGoalInfoRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_061_GuildGoalInfoRes _msg)
        {
            Singleton<GuildMgr>.instance.Recv_010_061_GuildGoalInfoRes(_msg);
        }
    }
    /// <summary>
    /// Handles a goal reward fetch in two steps: it displays the received items if there are any,
    /// then hands the updated goal infos to GuildMgr.
    /// </summary>
    public class GSSubDealer_010_062_GuildGoalFetchRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_062_GuildGoalFetchRes>
    {
        /// <summary>
        /// Held by the dealer instance and reused for every fetch message instead of being created
        /// per call; the same list object goes to EnterScene each time the scene opens.
        /// </summary>
        List<ItemReward> Itemlist = new List<ItemReward>();
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_062_GuildGoalFetchRes _msg)
        {
            // With an empty item list, no reward scene opens and Itemlist keeps its previous
            // contents; the goal infos are still forwarded below.
            if (_msg.getItems().Count != 0)
            {
                // Cleared before filling so rewards from an earlier fetch don't carry over.
                // Example: after a fetch with 2 items, a later fetch with 3 items leaves exactly
                // those 3 in the list, not 5.
                this.Itemlist.Clear();
                // Builds one ItemReward per received item, in message order; getItems() is called
                // again on each pass instead of being cached in a local.
                for (int i = 0; i < _msg.getItems().Count; i++)
                {
                    Itemlist.Add(new ItemReward(_msg.getItems()[i]));
                }
                // Opens the item-receive addition scene with the list just built and null as its
                // second argument; this runs before GuildMgr gets the goal infos.
                _ATWCGBasicAdditionUIScene<GUIAddSceneItemReceive>.instance.EnterScene(Itemlist, null);
            }

            // Runs whether or not any items came, so the goal state is updated even for a fetch
            // that returns no rewards.
            Singleton<GuildMgr>.instance.Recv_010_062_GuildGoalInfoRes(_msg.getGoalInfos());
        }
    }
    /// <summary>
    /// Forwards the abandon-cancel response; the GuildMgr method it calls,
    /// Recv__010_064_GuildAbandonCancelRes, has a double underscore after Recv.
    /// </summary>
    public class GSSubDealer_010_064_GuildAbandonCancelRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_064_GuildAbandonCancelRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_064_GuildAbandonCancelRes _msg)
        {
            Singleton<GuildMgr>.instance.Recv__010_064_GuildAbandonCancelRes(_msg);
        }
    }
    /// <summary>
    /// Passes the guild query-info response to GuildMgr unchanged.
    /// </summary>
    public class GSSubDealer_010_069_GuildQueryInfoRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_069_GuildQueryInfoRes>
    {

        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_069_GuildQueryInfoRes _msg)
        {
            Singleton<GuildMgr>.instance.Recv_010_069_GuildQueryInfoRes(_msg);
        }
    }
    /// <summary>
    /// Messages 070 to 075 cover buy-item gifts: query the list, get one, remove one, get all with
    /// one key, remove all with one key, and judge the red point. Each has its own handler that
    /// forwards to the Recv_ method with the same number.
    /// </summary>
    public class GSSubDealer_010_070_QueryGuildBuyItemGiftListRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_070_QueryGuildBuyItemGiftListRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_070_QueryGuildBuyItemGiftListRes _msg)
        {
            Singleton<GuildMgr>.instance.Recv_010_070_QueryGuildBuyItemGiftListRes(_msg);
        }
    }
    /// <summary>
    /// Forwards the response for getting a single buy-item gift.
    /// </summary>
    public class GSSubDealer_010_071_GetGuildBuyItemGiftRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_071_GetGuildBuyItemGiftRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_071_GetGuildBuyItemGiftRes _msg)
        {
            Singleton<GuildMgr>.instance.Recv_010_071_GetGuildBuyItemGiftRes(_msg);
        }
    }
    /// <summary>
    /// Forwards the response for removing a single buy-item gift.
    /// </summary>
    public class GSSubDealer_010_072_RemoveGuildBuyItemGiftRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_072_RemoveGuildBuyItemGiftRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_072_RemoveGuildBuyItemGiftRes _msg)
        {
            Singleton<GuildMgr>.instance.Recv_010_072_RemoveGuildBuyItemGiftRes(_msg);
        }
    }
    /// <summary>
    /// Forwards the one-key get response for buy-item gifts, the bulk counterpart of 071.
    /// </summary>
    public class GSSubDealer_010_073_GetGuildBuyItemGiftOneKeyRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_073_GetGuildBuyItemGiftOneKeyRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_073_GetGuildBuyItemGiftOneKeyRes _msg)
        {
            Singleton<GuildMgr>.instance.Recv_010_073_GetGuildBuyItemGiftOneKeyRes(_msg);
        }
    }
    /// <summary>
    /// Forwards the one-key remove response for buy-item gifts, the bulk counterpart of 072.
    /// </summary>
    public class GSSubDealer_010_074_RemoveGuildBuyItemGiftOneKeyRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_074_RemoveGuildBuyItemGiftOneKeyRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_074_RemoveGuildBuyItemGiftOneKeyRes _msg)
        {
            Singleton<GuildMgr>.instance.Recv_010_074_RemoveGuildBuyItemGiftOneKeyRes(_msg);
        }
    }
    /// <summary>
    /// Passes the buy-item gift red-point judgement to GuildMgr; this handler does no red-point
    /// logic of its own.
    /// </summary>
    public class GSSubDealer_010_075_JudgeGuildBuyItemGiftRedPointRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_075_JudgeGuildBuyItemGiftRedPointRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_075_JudgeGuildBuyItemGiftRedPointRes _msg)
        {
            Singleton<GuildMgr>.instance.Recv_010_075_JudgeGuildBuyItemGiftRedPointRes(_msg);
        }
    }
    /// <summary>
    /// Forwards the guild push message to GuildMgr.Recv_010_076_GuildPushRes unchanged.
    /// </summary>
    public class GSSubDealer_010_076_GuildPushRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_076_GuildPushRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_076_GuildPushRes _msg)
        {
            Singleton<GuildMgr>.instance.Recv_010_076_GuildPushRes(_msg);
        }
    }
    /// <summary>
    /// Messages 077 to 082 mirror the buy-item gift set for normal gifts, in the same order: query
    /// list, get one, remove one, one-key get, one-key remove, red point.
    /// </summary>
    public class GSSubDealer_010_077_QueryGuildNormalGiftListRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_077_QueryGuildNormalGiftListRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_077_QueryGuildNormalGiftListRes _msg)
        {
            Singleton<GuildMgr>.instance.Recv_010_077_QueryGuildNormalGiftListRes(_msg);
        }
    }
    /// <summary>
    /// Forwards the response for getting a single normal gift.
    /// </summary>
    public class GSSubDealer_010_078_GetGuildNormalGiftRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_078_GetGuildNormalGiftRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_078_GetGuildNormalGiftRes _msg)
        {
            Singleton<GuildMgr>.instance.Recv_010_078_GetGuildNormalGiftRes(_msg);
        }
    }
    /// <summary>
    /// Forwards the response for removing a single normal gift.
    /// </summary>
    public class GSSubDealer_010_079_RemoveGuildNormalGiftRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_079_RemoveGuildNormalGiftRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_079_RemoveGuildNormalGiftRes _msg)
        {
            Singleton<GuildMgr>.instance.Recv_010_079_RemoveGuildNormalGiftRes(_msg);
        }
    }
    /// <summary>
    /// Forwards the one-key get response for normal gifts.
    /// </summary>
    public class GSSubDealer_010_080_GetGuildNormalGiftOneKeyRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_080_GetGuildNormalGiftOneKeyRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_080_GetGuildNormalGiftOneKeyRes _msg)
        {
            Singleton<GuildMgr>.instance.Recv_010_080_GetGuildNormalGiftOneKeyRes(_msg);
        }
    }
    /// <summary>
    /// Forwards the one-key remove response for normal gifts.
    /// </summary>
    public class GSSubDealer_010_081_RemoveGuildNormalGiftOneKeyRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_081_RemoveGuildNormalGiftOneKeyRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_081_RemoveGuildNormalGiftOneKeyRes _msg)
        {
            Singleton<GuildMgr>.instance.Recv_010_081_RemoveGuildNormalGiftOneKeyRes(_msg);
        }
    }
    /// <summary>
    /// Passes the normal-gift red-point judgement to GuildMgr.
    /// </summary>
    public class GSSubDealer_010_082_JudgeGuildNormalGiftRedPointRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_082_JudgeGuildNormalGiftRedPointRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_082_JudgeGuildNormalGiftRedPointRes _msg)
        {
            Singleton<GuildMgr>.instance.Recv_010_082_JudgeGuildNormalGiftRedPointRes(_msg);
        }
    }
    /// <summary>
    /// Forwards the overall guild gift info response, kept separate from both gift lists above.
    /// </summary>
    public class GSSubDealer_010_083_QueryGuildGiftInfoRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_083_QueryGuildGiftInfoRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_083_QueryGuildGiftInfoRes _msg)
        {
            Singleton<GuildMgr>.instance.Recv_010_083_QueryGuildGiftInfoRes(_msg);
        }
    }
    /// <summary>
    /// Passes the daily gift reward response to GuildMgr; unlike the goal-fetch handler, it opens
    /// no reward scene here.
    /// </summary>
    public class GSSubDealer_010_084_GetGuildGiftDailyRewardRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_084_GetGuildGiftDailyRewardRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_084_GetGuildGiftDailyRewardRes _msg)
        {
            Singleton<GuildMgr>.instance.Recv_010_084_GetGuildGiftDailyRewardRes(_msg);
        }
    }
    /// <summary>
    /// Forwards the guild list response unchanged; it is declared after the 0xx gift handlers, but
    /// each class stands alone.
    /// </summary>
    public class GSSubDealer_010_002_GuildListRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_002_GuildListRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_002_GuildListRes _msg)
        {
            Singleton<GuildMgr>.instance.Recv_010_002_GuildListRes(_msg);
        }
    }
    /// <summary>
    /// Passes the member apply list response to GuildMgr.Recv_010_004_GuildMemberApplyListRes.
    /// </summary>
    public class GSSubDealer_010_004_GuildMemberApplyListRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_004_GuildMemberApplyListRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_004_GuildMemberApplyListRes _msg)
        {
            Singleton<GuildMgr>.instance.Recv_010_004_GuildMemberApplyListRes(_msg);
        }
    }
    /// <summary>
    /// Passes the member invite list response to GuildMgr, like the apply list handler above.
    /// </summary>
    public class GSSubDealer_010_006_GuildMemberInviteListRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_006_GuildMemberInviteListRes>
    {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_006_GuildMemberInviteListRes _msg)
        {
            Singleton<GuildMgr>.instance.Recv_010_006_GuildMemberInviteListRes(_msg);
        }
    }
}
