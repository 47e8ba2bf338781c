/*
 * Field bag for a reward. Only the equipment paths set sid and level.
 */
using UnityEngine;

namespace SLGGame
{
    public partial class ItemReward
    {
        public long sid;
        public int refId;                //ItemId or HeroId
        public int count;
        public RefData.EnumItemType itemType;
        public RefData.EnumQuality itemQuality;
        public string name;
        public int level;
        public RefData.Item itemRef;
    }
}
