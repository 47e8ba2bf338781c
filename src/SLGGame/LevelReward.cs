/*
 * Pairs one reward item with a flag that marks it as a first-clear reward.
 */
namespace SLGGame
{
    public class LevelReward
    {
        public ItemReward Item;
        public bool IsFirstGet;

        public LevelReward(GC2GS.GC2GS_ItemInfo _item, bool _isFirstGet)
        {
            IsFirstGet = _isFirstGet;
            Item = new ItemReward(_item);
        }
    }
}
