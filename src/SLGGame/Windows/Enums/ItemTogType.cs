/*
 * Item bag tabs, from None and ItemAll through equip, treasure, hero cards, runes and Material.
 */
namespace SLGGame
{
    public enum ItemTogType
    {
        None,
        ItemAll,
        Resource,
        Buff,
        Bundle,
        SpeedUp,
        Other,
        Equip,
        EquipFragment,
        Treasure,
        HeroCard,
        HeroCardShard,
        HeroRune,
        Material,
    }
}
