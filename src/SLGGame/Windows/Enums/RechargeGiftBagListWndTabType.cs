/*
 * Recharge gift tabs; None is zero, FirstPay comes next.
 */
namespace SLGGame
{
    public enum RechargeGiftBagListWndTabType
    {
        None,
        FirstPay,
        LimitTimeSale,
        MonthCard,
        WeekGift,
        MonthGift,
        DiamondGift,
    }
}
