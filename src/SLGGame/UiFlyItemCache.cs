/*
 * Pools fly-item objects under one parent transform. PopItem reuses the most recently returned
 * idle item, or instantiates a new one from the prefab. PushBackItem moves an item to the idle
 * list. Discard destroys idle and in-use items alike and empties both lists.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    public class UiFlyItemCache
    {
        private List<UiFlyItem> unUseItemList = new List<UiFlyItem>();
        private List<UiFlyItem> useItemList = new List<UiFlyItem>();
        private Transform parent;

        public UiFlyItemCache(Transform _parent)
        {
            parent = _parent;
        }

        public UiFlyItem PopItem()
        {
            if (unUseItemList.Count > 0)
            {
                UiFlyItem item = unUseItemList[unUseItemList.Count - 1];
                unUseItemList.Remove(item);
                useItemList.Add(item);
                return item;
            }
            // Scale is reset to one after parenting, because SetParent keeps the world scale by
            // default.
            GameObject obj = Object.Instantiate<GameObject>(SLGGameCommonInfo.instance.obj.FlyItemPrefab);
            obj.transform.SetParent(parent);
            obj.transform.localScale = Vector3.one;
            UiFlyItem flyItem = obj.GetComponent<UiFlyItem>();
            useItemList.Add(flyItem);
            return flyItem;
        }

        public void PushBackItem(UiFlyItem _item)
        {
            // The item joins the idle list whether or not it was found in the in-use list.
            if (useItemList.Contains(_item))
            {
                useItemList.Remove(_item);
            }
            // Moves the item to the world origin while it waits to be reused.
            _item.transform.position = Vector3.zero;
            unUseItemList.Add(_item);
        }

        /// <summary>
        /// Calls each item's own Discard before destroying its GameObject. The cache can still be
        /// used afterwards, starting with empty lists.
        /// </summary>
        public void Discard()
        {
            for (int i = 0; i < unUseItemList.Count; i++)
            {
                unUseItemList[i].Discard();
                Object.Destroy(unUseItemList[i].gameObject);
                unUseItemList[i] = null;
            }
            unUseItemList.Clear();
            for (int i = 0; i < useItemList.Count; i++)
            {
                useItemList[i].Discard();
                Object.Destroy(useItemList[i].gameObject);
                useItemList[i] = null;
            }
            useItemList.Clear();
        }
    }
}
