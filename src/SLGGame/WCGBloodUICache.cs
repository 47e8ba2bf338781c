/*
 * Pools blood-bar windows for the blood overlay, passing the minimum and maximum item counts to
 * the base cache controller. Each new item is cloned from the template under the blood window's
 * transform. Reset items are hidden rather than destroyed, and discarded items release their
 * window.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    public class WCGBloodUICache : _AALUICacheController<WCGGGUIWndBloodBar, WCGGGUIMonoBloodBar>, SLGResCacheInterface
    {
        private Transform _m_tParentTrans;

        public WCGBloodUICache(WCGGGUIMonoBlood _wnd,int _minCount,int _maxCount)
            : base(_minCount, _maxCount)
        {
            if(null != _wnd)
            {
                // With a null window the parent stays null, and SetParent(null) leaves spawned
                // bars at the scene root.
                _m_tParentTrans = _wnd.transform;
            }
        }

        protected override WCGGGUIWndBloodBar _createItem(WCGGGUIMonoBloodBar _template)
        {
            if (null == _template)
            {
                return null;
            }

            WCGGGUIMonoBloodBar goSpawn = GameObject.Instantiate(_template);
            if (null == goSpawn)
            {
                return null;
            }

            goSpawn.transform.SetParent(_m_tParentTrans);
            // SetParent keeps the world transform by default, so local position and scale are
            // reset to sit exactly on the parent.
            goSpawn.transform.localPosition = Vector3.zero;
            goSpawn.transform.localScale = Vector3.one;

            var ret = new WCGGGUIWndBloodBar(goSpawn);
            if (null == ret)
            {
                ALCommon.releaseGameObj(goSpawn);
                return null;
            }

            return ret;
        }

        #region overrides
        protected override string _warningTxt
        {
            get
            {
                return "WCGBloodUICache";
            }
        }

        protected override void _discardItem(WCGGGUIWndBloodBar _item)
        {
            if(null != _item)
            {
                _item.discard();
            }
        }

        protected override void _onInit(WCGGGUIMonoBloodBar _template)
        {
        }

        protected override void _resetItem(WCGGGUIWndBloodBar _item)
        {
            if (null != _item)
            {
                _item.hideWnd();
            }
        }

        /// <summary>
        /// The explicit implementation lets shared resource-cache code discard this pool through
        /// SLGResCacheInterface.
        /// </summary>
        void SLGResCacheInterface.discard()
        {
            discard();
        }
        #endregion
    }
}
