/*
 * Pools the text rows of a tip message window. Each item clones a GUIMonoTipMessageTxtInfo, places
 * it under the parentGo of the GUIMonoTipMessage passed to the constructor, and wraps it in a
 * GUIWndTipMessageTxtInfo. The cache registers with SLGGameResModule on construction and forwards
 * that module's discard to the base discard.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using DG.Tweening;
using GarvaFen;
using SLGGame;

namespace SLGGame
{
    public class TipMessageCache: _AALUICacheController<GUIWndTipMessageTxtInfo, GUIMonoTipMessageTxtInfo>, SLGResCacheInterface
    {
        Transform _m_tParentTrans = null;
        public TipMessageCache(GUIMonoTipMessage _wnd, int _minCount, int _maxCount) :base(_minCount, _maxCount)
        {
            // If the window or its parentGo is null, the parent stays null, and SetParent(null)
            // then leaves new clones at the scene root rather than under the window.
            if (null != _wnd && null != _wnd.parentGo)
            {
                _m_tParentTrans = _wnd.parentGo.transform;
            }

            SLGGameResModule.instance.AddResCache(this);
        }

        protected override GUIWndTipMessageTxtInfo _createItem(GUIMonoTipMessageTxtInfo _template)
        {
            if (null == _template)
            {
                return null;
            }

            var instance = UnityEngine.Object.Instantiate(_template);
            if (null == instance)
            {
                return null;
            }

            // Local position and scale are reset because SetParent keeps world placement by
            // default.
            instance.transform.SetParent(_m_tParentTrans);
            instance.transform.localPosition = Vector3.zero;
            instance.transform.localScale = Vector3.one;
            
            var result = new GUIWndTipMessageTxtInfo(instance);
            if (null == result)
            {
                ALCommon.releaseGameObj(instance);
                return null;
            }
            return result;
        }

        protected override string _warningTxt
        {
            get { return "TipMessageCache"; }
        }

        protected override void _discardItem(GUIWndTipMessageTxtInfo _item)
        {
            if (null != _item)
            {
                _item.discard();
            }
        }

        protected override void _onInit(GUIMonoTipMessageTxtInfo _template)
        {

        }

        /// <summary>
        /// Hiding keeps the row alive; only _discardItem releases it, through discard.
        /// </summary>
        protected override void _resetItem(GUIWndTipMessageTxtInfo _item)
        {
            if (null != _item)
            {
                _item.hideWnd();
            }
        }

        void SLGResCacheInterface.discard()
        {
            discard();
        }
    }
}
