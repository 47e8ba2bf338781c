/*
 * Drives a unit's overhead bar. Health, shield and overflow shield fills are drawn by scaling
 * their transforms on x, SP goes through a slider scale, and a fixed row of buff icon slots sits
 * beside them. The constructor wraps each buff image in a sprite helper at the same index as
 * wnd.imgBuffIcon, and RefreshBuffIcon depends on that pairing. Init sets the default scale of
 * 0.6, and discard releases the helpers.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    public class WCGGGUIWndBloodBar : _ATALBasicUISubWnd<WCGGGUIMonoBloodBar>
    {
        private BRIDAVEXRelationType _m_eRelation;
        private List<WCGGuiWndSprite> _m_BuffIcon;
        /// <summary>
        /// Zeroed in the constructor and public for callers.
        /// </summary>
        public Vector2 vOffset;

        public WCGGGUIWndBloodBar(WCGGGUIMonoBloodBar _wnd) : base(_wnd)
        {
            vOffset = Vector2.zero;
            _m_BuffIcon = new List<WCGGuiWndSprite>();
            for (int i = 0; i < wnd.imgBuffIcon.Count; ++i)
            {
                var buffIcon = new WCGGuiWndSprite(wnd.imgBuffIcon[i]);
                _m_BuffIcon.Add(buffIcon);
            }
        }

        public BRIDAVEXRelationType relation
        {
            get { return _m_eRelation; }
            set { _m_eRelation = value; }
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            for (int i = 0; i < _m_BuffIcon.Count; ++i)
            {
                _m_BuffIcon[i].discard();
            }

            _m_BuffIcon.Clear();
        }

        protected override void _onWndInitDone()
        {
            setScale();
        }

        public void SetBarValue(Actor _actorRef)
        {
            // Returns without effect before the mono window exists. Otherwise it hides every buff
            // slot.
            if (null == wnd) return;

            for (int i = 0; i < wnd.imgBuffIcon.Count; ++i)
            {
                wnd.imgBuffIcon[i].gameObject.SetActive(false);
            }
        }

        public void RefreshBuffIcon(List<BuffIcon> _buffIconList)
        {
            // Slots beyond the list are hidden, and entries beyond the slot count are dropped. For
            // example, with 5 slots and 3 buffs, slots 0 to 2 show textures and slots 3 and 4 are
            // hidden.
            for (int i = 0; i < wnd.imgBuffIcon.Count; ++i)
            {
                if (_buffIconList.Count > i)
                {
                    wnd.imgBuffIcon[i].gameObject.SetActive(true);
                    _m_BuffIcon[i].setTexture(_buffIconList[i].BuffIconIndex.Value.MainId, _buffIconList[i].BuffIconIndex.Value.SubId);
                }
                else
                {
                    wnd.imgBuffIcon[i].gameObject.SetActive(false);
                }
            }
        }

        public void RefreshHpBarValue(float _vale, int _totalShield = 0, float _shieldHpRate = 0f, float _overShielRate = 0f)
        {
            setSliderTransScale(wnd.sldBlood, _vale);

            // Both shield layers are touched only when the shield slider exists.
            if (wnd.sldBlood_shield != null)
            {
                // A zero or negative shield total hides the shield layer whatever its rate is.
                if (_totalShield <= 0)
                    ALUGUICommon.setUIObjScale(wnd.sldBlood_shield, 0f);
                else
                {
                    ALUGUICommon.setUIObjScale(wnd.sldBlood_shield, 1f);
                    setSliderTransScale(wnd.sldBlood_shield, _shieldHpRate);
                }

                // The overflow layer is shown only for a rate above zero; otherwise it is scaled
                // to 0.
                if (_overShielRate > 0f)
                {
                    ALUGUICommon.setUIObjScale(wnd.sldOverFlowShield, 1f);
                    setSliderTransScale(wnd.sldOverFlowShield, _overShielRate);
                }
                else
                {
                    ALUGUICommon.setUIObjScale(wnd.sldOverFlowShield, 0f);
                }
            }
        }

        // 血量改变时执行这行
        public bool setSliderTransScale(Transform _trans, float _scale)
        {
            // Returns false only for a null transform. A skipped update still returns true.
            if (null == _trans) return false;

            // 比较一下，差不多的话就不赋值了，节省计算
            Vector3 vScale = _trans.localScale;
            // Changes under 0.01 are skipped. For example, a current x of 0.505 and a new value of
            // 0.5 leave the scale as it is. The y and z scales are reset to 1 only when x is
            // written.
            if (Mathf.Abs(vScale.x - _scale) < 0.01f) return true;

            _trans.localScale = new Vector3(_scale, 1, 1); // 设置血条的长度比例
            return true;
        }

        public void RefreshSpBarValue(float _vale)
        {
            ALUGUICommon.setSliderScale(wnd.sldSP, _vale);
        }

        public void SetBarValueGrayscale(bool _isGrays)
        {
            // Both images turn gray together, or both go back to white.
            wnd.sldBloodBgImage.color = _isGrays ? Color.gray : Color.white;
            wnd.sldBloodFillImage.color = _isGrays ? Color.gray : Color.white;
        }

        public void setScale(float _scale = 0.6f)
        {
            if (wnd == null)
                return;
            ALUGUICommon.setUIObjScale(wnd.transform, _scale);
        }
    }
}
