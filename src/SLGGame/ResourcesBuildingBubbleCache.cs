/*
 * Pools building bubble GameObjects made from a template and registers itself with
 * SLGGameResModule on construction. The resource module discards the pool through
 * SLGResCacheInterface. New items are instantiated under BuildingBubbleMgr.buildingRoot with an
 * identity local transform. Reset items are only disabled, and discarded items are released
 * through ALCommon.releaseGameObj.
 */
using UnityEngine;

namespace SLGGame
{
    public class ResourcesBuildingBubbleCache : GarvaFen._AALCacheController<GameObject, GameObject>, SLGResCacheInterface
    {
        public ResourcesBuildingBubbleCache() : base(1, 20)
        {
            SLGGameResModule.instance.AddResCache(this);
        }
        /// <summary>
        /// 创建组装
        /// </summary>
        /// <returns>The item.</returns>
        protected override GameObject _createItem(GameObject _template)
        {
            // A null template yields a null item and nothing is instantiated.
            if (null == _template)
            {
                return null;
            }
            var tmpItem = GameObject.Instantiate(_template) as GameObject;
            // BuildingBubbleMgr.buildingRoot must already exist, which means
            // BuildingBubbleMgr.Init has run, or this line throws.
            tmpItem.transform.SetParent(BuildingBubbleMgr.buildingRoot.transform);
            tmpItem.transform.localPosition = Vector3.zero;
            tmpItem.transform.localScale = Vector3.one;
            // A zero position, unit scale and no rotation give a neutral starting point under the
            // root before the item is positioned.
            tmpItem.transform.localRotation = Quaternion.identity;
            return tmpItem;
        }
        /// <summary>
        /// 释放组装
        /// </summary>
        /// <param name="_item">Item.</param>
        protected override void _discardItem(GameObject _item)
        {
            if (null == _item || null == _item.transform)
            {
                return;
            }
            GarvaFen.ALCommon.releaseGameObj(_item);
        }
        protected override string _warningTxt
        {
            get
            {
                return "bubbleModel";
            }
        }

         protected override void _onInit(GameObject _template)
        {

        }
        /// <summary>
        /// 重置组装
        /// </summary>
        /// <param name="_item">Item.</param>
        protected override void _resetItem(GameObject _item)
        {
            if (null == _item || null == _item.transform)
            {
                return;
            }
            // The object is disabled, not destroyed, and stays under the root.
            GarvaFen.ALUGUICommon.setGameObjEnable(_item, false);
        }


        /// <summary>
        /// The explicit interface member forwards the resource module's discard to the base
        /// controller's discard.
        /// </summary>
        void SLGResCacheInterface.discard()
        {
            discard();
        }
    }
}
