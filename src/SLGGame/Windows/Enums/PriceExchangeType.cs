/*
 * Which price table converts a cost to crystals; None is zero, then building, army, research, wall
 * and task exchanges.
 */
namespace SLGGame
{
    public enum PriceExchangeType
    {
        None,
        BuildingCreatePriceExchange,
        BuildingUpgradePriceExchange,
        ArmyCruitPriceExchange,
        ArmyCurePriceExchange,
        SciencePriceExchange,
        AstrologyPriceExchange,
        ApparatusPriceExchange,
        WallHpPriceExchange,
        PubTaskExchange,
    }
}
