/*
 * Builds a display-ready reward record from a table id, an item definition, inventory or equipment
 * info, or a server message. Each path resolves the item definition and copies its id, type,
 * quality and localized name. The paths differ in where count comes from and in whether sid and
 * level are set. The SetData overloads refill an existing instance from server data.
 */
using UnityEngine;
using XLua;
using SLGGame.RefData;
using GC2GS;

namespace SLGGame
{
    public partial class ItemReward
    {
        /// <summary>
        /// Leaves every field at its default until a SetData call fills it.
        /// </summary>
        public ItemReward()
        {

        }

        /// <summary>
        /// The count here is the player's current holding: the currency total for currency types
        /// and the inventory count for everything else.
        /// </summary>
        public ItemReward(int _refItemId)
        {
            itemRef = ItemTable.ItemsByKey(_refItemId);
            if (CurrencyMgr.instance.IsCurrencyType(itemRef.ItemType)) {
                count = CurrencyMgr.instance.GetItemAllValue(itemRef.ItemType);
            } else {
                count = ItemMgr.instance.GetItemCount(_refItemId);
            }
            refId = itemRef.Id;
            itemType = itemRef.ItemType;
            itemQuality = itemRef.Quality;
            name = SLGLanguageSqlite.instance.GetLanguage(itemRef.NameKey);
        }

        public ItemReward(int _refId, int _count)
        {
            count = _count;
            itemRef = ItemTable.ItemsByKey(_refId);
            refId = itemRef.Id;
            itemType = itemRef.ItemType;
            itemQuality = itemRef.Quality;
            name = SLGLanguageSqlite.instance.GetLanguage(itemRef.NameKey);
        }

        public ItemReward(Item _itemRef, int _count)
        {
            count = _count;
            itemRef = _itemRef;
            refId = itemRef.Id;
            itemType = itemRef.ItemType;
            itemQuality = itemRef.Quality;
            name = SLGLanguageSqlite.instance.GetLanguage(itemRef.NameKey);
        }

        public ItemReward(ItemInfo _info)
        {
            count = _info.count;
            itemRef = _info.itemRef;
            refId = itemRef.Id;
            itemType = itemRef.ItemType;
            itemQuality = itemRef.Quality;
            name = SLGLanguageSqlite.instance.GetLanguage(itemRef.NameKey);
        }

        public ItemReward(GC2GS_ItemInfo _data)
        {
            itemRef = ItemTable.ItemsByKey(_data.getItemId());
            count = _data.getQuanity();
            refId = itemRef.Id;
            itemType = itemRef.ItemType;
            itemQuality = itemRef.Quality;
            name = SLGLanguageSqlite.instance.GetLanguage(itemRef.NameKey);
        }

        /// <summary>
        /// Equipment always counts as 1 and keeps its sid and level.
        /// </summary>
        public ItemReward(EquipmentInfo _info)
        {
            sid = _info.sid;

            count = 1;
            itemRef = _info.itemRef;
            refId = itemRef.Id;
            itemType = itemRef.ItemType;
            itemQuality = itemRef.Quality;
            name = SLGLanguageSqlite.instance.GetLanguage(itemRef.NameKey);
            level = _info.level;
        }

        /// <summary>
        /// Same as the GC2GS_ItemInfo constructor. It does not touch sid or level, so a reused
        /// instance keeps its old values.
        /// </summary>
        public void SetData(GC2GS_ItemInfo _data)
        {
            itemRef = ItemTable.ItemsByKey(_data.getItemId());
            count = _data.getQuanity();
            refId = itemRef.Id;
            itemType = itemRef.ItemType;
            itemQuality = itemRef.Quality;
            name = SLGLanguageSqlite.instance.GetLanguage(itemRef.NameKey);
        }

        /// <summary>
        /// refId comes from the message, not the definition. Level is the strengthen level for
        /// Equip and the star level for Artifact. For any other type, level keeps its previous
        /// value.
        /// </summary>
        public void SetData(GC2GS_EquipInfo _data)
        {
            sid = _data.getEquipSid();

            count = 1;
            itemRef = ItemTable.ItemsByKey(_data.getRefId());
            refId = _data.getRefId();
            itemType = itemRef.ItemType;
            itemQuality = itemRef.Quality;
            name = SLGLanguageSqlite.instance.GetLanguage(itemRef.NameKey);

            if (itemType == EnumItemType.Equip)
                level = _data.getStrengthenLv();
            else if (itemType == EnumItemType.Artifact)
                level = _data.getStarLv();
        }

        /// <summary>
        /// Answers from the definition's Frameable flag.
        /// </summary>
        public bool IsChip()
        {
            return itemRef.Frameable;
        }
    }
}
