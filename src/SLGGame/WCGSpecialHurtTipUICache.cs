/*
 * Keeps a pool of hurt tip items built from one template under a single parent transform. It
 * resets items by hiding them, discards them individually, and exposes its own discard through
 * SLGResCacheInterface.
 */
using GarvaFen;
using SLGGame;
using UnityEngine;

namespace SLGGame
{
    public class WCGSpecialHurtTipUICache : _AALUICacheController<WCGGGUIWndSpecialHurtTipItem, WCGGGUIMonoSpecialHurtTipInfo>, SLGResCacheInterface
    {
        private Transform _m_tParentTrans;
        public WCGSpecialHurtTipUICache(Transform _trans)
            : base(1, 20)
        {
            _m_tParentTrans = _trans;
        }

        protected override WCGGGUIWndSpecialHurtTipItem _createItem(WCGGGUIMonoSpecialHurtTipInfo _template)
        {
            // Returns null without a template. Otherwise it clones the template under the parent
            // at zero local position and unit scale, then wraps it.
            if (null == _template) return null;
            WCGGGUIMonoSpecialHurtTipInfo pInfo = WCGGGUIMonoSpecialHurtTipInfo.Instantiate(_template);
            pInfo.transform.SetParent(_m_tParentTrans);
            pInfo.transform.localPosition = Vector3.zero;
            pInfo.transform.localScale = Vector3.one;
            var ret = new WCGGGUIWndSpecialHurtTipItem(pInfo);
            return ret;
        }

        protected override string _warningTxt
        {
            get { return "WCGSpecialHurtTipUICache"; }
        }

        protected override void _discardItem(WCGGGUIWndSpecialHurtTipItem _item)
        {
            if (null != _item) _item.discard();
        }

        protected override void _onInit(WCGGGUIMonoSpecialHurtTipInfo _template)
        {
        }

        protected override void _resetItem(WCGGGUIWndSpecialHurtTipItem _item)
        {
            // Hiding also unregisters the item's UPDATE handler, so a pooled item stops counting
            // down.
            if (null != _item) _item.hideWnd();
        }

        void SLGResCacheInterface.discard()
        {
            // Forwards the interface call to the pool's own discard.
            this.discard();
        }
    }
}
