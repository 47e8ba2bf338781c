/*
 * Shows a notice-layer popup listing attribute name/value rows and a power change figure. OpenWnd
 * stores the attribute dictionary and power, then shows the window, and the show hook runs
 * SetData, which fills pooled row sub-windows in dictionary order, hides spare rows and finishes
 * with SetPower. The callback passed to showWnd hides the window again, so the popup closes itself
 * when the base window invokes it.
 */
using System;
using System.Collections.Generic;
using Entitas;
using GarvaFen;
using static SLGGame.HeroModule;
using SLGGame.RefData;

namespace SLGGame
{
    public class GUIWndRuneAttributeView : SLGBasicUIWnd<GUIWndRuneAttributeView, GUIMonoRuneAttributeView>
    {
        /// <summary>
        /// Pool of row sub-windows; it grows on demand and spare rows are hidden, not removed, when
        /// fewer attributes are shown.
        /// </summary>
        private List<GUIWndAttribute> _m_lItemWndList;
        private Dictionary<EnumAttribute, float> itemInfoList;
        private int _m_vPower;

        public GUIWndRuneAttributeView() : base(EALUIWndLayer.NOTICE)
        {

        }

        protected override string _monoAssetPath
        {
            get
            {
                return GUIMonoRuneAttributeView.assetPath;
            }
        }

        protected override string _monoObjName
        {
            get
            {
                return GUIMonoRuneAttributeView.objName;
            }
        }

        protected override ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        protected override void _onWndInitDone()
        {
            if (wnd == null)
            {
                return;
            }
            // SetData indexes this list, so it has to exist before the first show.
            _m_lItemWndList = new List<GUIWndAttribute>();
        }

        protected override void _onShowWnd()
        {
            SetData();
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
        }

        void afterShowCallback()
        {
            hideWnd();
        }

        public void OpenWnd(Dictionary<EnumAttribute, float> _itemInfoList, int _power = 0)
        {
            // A null or empty dictionary leaves the window closed and the previously stored data
            // untouched.
            if (_itemInfoList == null || _itemInfoList.Count == 0)
            {
                return;
            }

            itemInfoList = _itemInfoList;
            _m_vPower = _power;
            showWnd(afterShowCallback);
        }

        void SetData()
        {
            GUIWndAttribute item = null;
            int index = 0;
            foreach (var v in itemInfoList)
            {
                // The pool grows only once every existing row is in use; if creation returns null
                // the entry is skipped without advancing index.
                if (index >= _m_lItemWndList.Count)
                {
                    item = addItemWnd();
                    if (item == null)
                    {
                        continue;
                    }
                    _m_lItemWndList.Add(item);
                }

                item = _m_lItemWndList[index];
                item.SetRuneAttr(v.Key, BizHero.GetStringAttrValue(v.Key, v.Value));    
                item.showWnd();
                index++;
            }

            // Hides rows left over from a longer earlier list, e.g. 5 pooled rows and 3 attributes
            // hide rows 3 and 4.
            for (int i = itemInfoList.Count; i < _m_lItemWndList.Count; i++)
            {
                _m_lItemWndList[i].hideWnd();
            }

            SetPower();
        }

        void SetPower()
        {
            // The sound plays only for a gain.
            if(_m_vPower > 0)
                Singleton<PlayAudioMgr>.instance.playOneShotClip(20094);

            // The sign picks the arrow: +12 shows goUp, -12 shows goDown, and 0 hides the whole
            // power group.
            ALUGUICommon.setGameObjEnable(wnd.goUp, _m_vPower > 0);
            ALUGUICommon.setGameObjEnable(wnd.goDown, _m_vPower < 0);
            ALUGUICommon.setGameObjEnable(wnd.goPower, !(_m_vPower == 0));
            ALUGUICommon.setLabelTxt(wnd.txtPower, _m_vPower);
        }

        GUIWndAttribute addItemWnd()
        {
            // Each row is a clone of the template attrMono, parented under goParent with local
            // position and scale reset so it lays out relative to that container.
            var mono = UnityEngine.Object.Instantiate<GUIMonoAttribute>(wnd.attrMono);

            GUIWndAttribute result = new GUIWndAttribute(mono);
            result.wnd.transform.SetParent(wnd.goParent.transform);
            result.wnd.transform.localPosition = UnityEngine.Vector3.zero;
            result.wnd.transform.localScale = UnityEngine.Vector3.one;
            result.showWnd();
            return result;
        }
    }
}
