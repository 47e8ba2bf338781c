/*
 * Drives one rune slot in a hero's rune group: SetRuneInfo binds a RuneGroupData, loads the rune's
 * first icon and styles the slot by activation status, while SetRuneMax switches it to a
 * full-colour locked look. Clicks on goSelect are forwarded to _m_dClickItemDelegate with the rune
 * row and slot index unless the slot is in max state. The icon sprite wrapper exists only when the
 * prefab has iconBg.
 */
using System;
using Entitas;
using GarvaFen;
using SLGGame.RefData;
using static SLGGame.HeroModule;
using UnityEngine;

namespace SLGGame
{
    public class GUIWndRuneItem : _ATALBasicUISubWnd<GUIMonoRuneItem>
    {
        WCGGuiWndSprite _m_wIconBg;
        RuneGroupData runeInfo;
        /// <summary>
        /// Set by SetRuneMax and cleared by SetRuneInfo; while true, clicks are ignored.
        /// </summary>
        bool isRuneMax;

        /// <summary>
        /// Assigned by the owner; receives the rune table row and the slot index of the clicked
        /// slot.
        /// </summary>
        public Action<HeroRune, int> _m_dClickItemDelegate;

        public RuneGroupData RuneInfo
        {
            get { return runeInfo; }
        }

        public GUIWndRuneItem(GUIMonoRuneItem _wnd) : base(_wnd)
        {

        }

        protected override void _onWndInitDone()
        {
            if (null != wnd.iconBg)
            {
                _m_wIconBg = new WCGGuiWndSprite(wnd.iconBg);
            }

            ALUGUICommon.combineBtnClick(wnd.goSelect, this._onClickSelectButton);
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            if (_m_wIconBg != null)
            {
                // Reset only releases the loaded texture and keeps the wrapper for reuse, whereas
                // discard drops the wrapper itself.
                _m_wIconBg.discardTexture();
            }
        }

        protected override void _onDiscard()
        {
            if (_m_wIconBg != null)
            {
                _m_wIconBg.discard();
            }
            _m_wIconBg = null;
            _m_dClickItemDelegate = null;
            runeInfo = null;
        }

        void _onClickSelectButton(GameObject _go)
        {
            if (isRuneMax)
            {
                return;
            }
            if (_m_dClickItemDelegate != null)
            {
                // Reports the data bound by the most recent SetRuneInfo call.
                _m_dClickItemDelegate(runeInfo.refRuneObj, runeInfo.index);
            }
        }

        public void SetRuneInfo(RuneGroupData _runeGroup)
        {
            // Rebinding always leaves max state, so a reused slot becomes clickable again.
            isRuneMax = false;
            runeInfo = _runeGroup;
            HeroRune rune = _runeGroup.refRuneObj;
            if (_m_wIconBg != null)
            {
                _m_wIconBg.showWnd();
                // Only the first icon entry of the rune row is used.
                _m_wIconBg.setTexture(rune.Icon(0).Value.MainId, rune.Icon(0).Value.SubId);
            }
            switch (_runeGroup.status)
            {
                // NotActivated is grayed with the plus marker, BeActiviated is grayed with the
                // activated marker, and Activiated is full colour with the effect object on and
                // both markers off.
                case ActivationStatus.NotActivated:
                    SLGGameCommonInfo.grayImage(wnd.iconFrame);
                    SLGGameCommonInfo.grayImage(_m_wIconBg.image);
                    ALUGUICommon.setGameObjEnable(wnd.iconActivated, false);
                    ALUGUICommon.setGameObjEnable(wnd.iconPlus, true);
                    ALUGUICommon.setGameObjDisable(wnd.goActivatedEffect);
                    break;
                case ActivationStatus.BeActiviated:
                    SLGGameCommonInfo.grayImage(wnd.iconFrame);
                    SLGGameCommonInfo.grayImage(_m_wIconBg.image);
                    ALUGUICommon.setGameObjEnable(wnd.iconActivated, true);
                    ALUGUICommon.setGameObjEnable(wnd.iconPlus, false);
                    ALUGUICommon.setGameObjDisable(wnd.goActivatedEffect);
                    break;
                case ActivationStatus.Activiated:
                    SLGGameCommonInfo.disgrayImage(wnd.iconFrame);
                    SLGGameCommonInfo.disgrayImage(_m_wIconBg.image);
                    ALUGUICommon.setGameObjEnable(wnd.iconActivated, false);
                    ALUGUICommon.setGameObjEnable(wnd.iconPlus, false);
                    ALUGUICommon.setGameObjEnable(wnd.goActivatedEffect);
                    break;
                default:
                    break;
            }
            // goActivatedImg is shown only for Activiated and hidden for every other status,
            // including values the switch does not handle.
            ALUGUICommon.setGameObjEnable(wnd.goActivatedImg, _runeGroup.status == ActivationStatus.Activiated);
        }

        public void SetRuneMax()
        {
            // Full colour with markers hidden and the effect on, matching the Activiated look, but
            // clicks are blocked.
            isRuneMax = true;
            if (_m_wIconBg != null)
            {
                SLGGameCommonInfo.disgrayImage(wnd.iconFrame);
                SLGGameCommonInfo.disgrayImage(_m_wIconBg.image);
            }
            ALUGUICommon.setGameObjEnable(wnd.iconActivated, false);
            ALUGUICommon.setGameObjEnable(wnd.iconPlus, false);
            ALUGUICommon.setGameObjEnable(wnd.goActivatedEffect);
        }

        public void PlayActivateEffect()
        {
            // Plays the activation effect at goActivateEffect's world position on the normal
            // layer, attached to that object.
            Singleton<ManekiMgr>.instance.PlaySfxByMS(wnd.goActivateEffect.transform.position, 6000, 1062, null,
                EALUIWndLayer.NORMAL, wnd.goActivateEffect, 0f, 1f, 0f, null);
        }

    }
}
