/*
 * Builds one client gift entry from a server gift message: it copies the sid, wraps the item id
 * and quantity in an ItemInfo, and casts the state to GuildGiftState.
 */
using GC2GS;

namespace SLGGame
{
    /// <summary>
    /// 公会礼物（购买礼物或普通礼物）的一个：sid、物品与数量、状态（可领取、已领取）
    /// </summary>
    public class GuildGift
    {
        public long sid;
        public ItemInfo item;
        public GuildGiftState state;

        public GuildGift(GC2GS_GuildGiftInfo _info)
        {
            sid = _info.getSid();
            item = new ItemInfo(_info.getItemId(), _info.getQuanity());
            state = (GuildGiftState)_info.getState();
        }
    }
}
