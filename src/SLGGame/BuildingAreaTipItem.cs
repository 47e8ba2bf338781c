/*
 * Wraps one pooled area-view tile so its owning tip object can recolour it and, on teardown, take
 * the view back to return it to the cache.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class BuildingAreaTipItem
    {

        private WCGBuildingAreaView _m_viViewItem;

        public BuildingAreaTipItem(float _deltaX, float _deltaY, WCGBuildingAreaView _item)
        {
            
            _m_viViewItem = _item;
        }

        public void refreshColor(SLGBuildingAreaColorType _type)
        {
            // A null view makes recolouring a no-op.
            if (null == _m_viViewItem)
            {
                return;
            }
            _m_viViewItem.changeViewColor(_type);
        }

        /// <summary>
        /// Returns the wrapped view without clearing the reference, so the caller can reparent it
        /// and push it back to the cache.
        /// </summary>
        public WCGBuildingAreaView discard()
        {
            return _m_viViewItem;
        }
    }
}
