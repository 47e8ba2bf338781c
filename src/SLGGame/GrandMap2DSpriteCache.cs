/*
 * Pools instantiated copies of a map sprite template for reuse. The pool logic lives in the base
 * cache class; this subclass supplies its hooks: creating a copy, resetting a returned item,
 * preparing the template and releasing an item. Each instance registers itself with
 * SLGGameResModule when it is built, and `discard` is reachable through SLGResCacheInterface.
 */
namespace SLGGame
{
    using GarvaFen;
    using UnityEngine;
    public class GrandMap2DSpriteCache : _AALCacheController<GameObject, GameObject>, SLGResCacheInterface
    {
        /// <summary>
        /// The minimum and maximum counts go straight to the base cache, and registration happens
        /// at once, so every cache built this way is tracked by the resource module.
        /// </summary>
        public GrandMap2DSpriteCache(int _minCount, int _maxCount) : base(_minCount, _maxCount)
        {
            SLGGameResModule.instance.AddResCache(this);
        }
        protected override string _warningTxt
        {
            get
            {
                return "MapGrandSpriteCache";
            }
        }
        protected override GameObject _createItem(GameObject _template)
        {
            // A missing template yields a null item rather than throwing.
            if (_template == null)
                return null;
            return GameObject.Instantiate(_template);
        }
        protected override void _discardItem(GameObject _item)
        {
            if (null == _item || null == _item.transform)
                return;
            ALCommon.releaseGameObj(_item);
        }
        protected override void _onInit(GameObject _template)
        {
            if (null == _template || null == _template.transform)
                return;
            // The template itself is switched on, so each copy made from it starts active.
            ALUGUICommon.setGameObjEnable(_template, true);
        }
        protected override void _resetItem(GameObject _item)
        {
            if (null == _item || null == _item.transform)
                return;
            // Items are switched off so that a pooled item does not stay visible.
            ALUGUICommon.setGameObjEnable(_item, false);
        }
        void SLGResCacheInterface.discard()
        {
            discard();
        }
    }
}
