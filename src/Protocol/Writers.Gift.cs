// The gift requests the monthly card sends: the card's hero and the card's daily items.
namespace SLGGame
{
    public static partial class Writer_030_GiftOp
    {
        /// <summary>
        /// Builds a new request on each call and sets only the hero card id, as given. Sending the
        /// message is left to the caller.
        /// </summary>
        public static global::GC2GS.p030_GiftOp.GC2GS_030_003_SelectHeroCard make_003_SelectHeroCard(int _heroCardId)
        {
            global::GC2GS.p030_GiftOp.GC2GS_030_003_SelectHeroCard _t_mes = new global::GC2GS.p030_GiftOp.GC2GS_030_003_SelectHeroCard();
            _t_mes.setHeroCardId(_heroCardId);
            return _t_mes;
        }

        /// <summary>
        /// Same pattern: a fresh message that holds only the gift id, returned unsent and with no
        /// check on the id.
        /// </summary>
        public static global::GC2GS.p030_GiftOp.GC2GS_030_004_GainMonthGiftItems make_004_GainMonthGiftItems(int _giftId)
        {
            global::GC2GS.p030_GiftOp.GC2GS_030_004_GainMonthGiftItems _t_mes = new global::GC2GS.p030_GiftOp.GC2GS_030_004_GainMonthGiftItems();
            _t_mes.setGiftId(_giftId);
            return _t_mes;
        }
    }
}
