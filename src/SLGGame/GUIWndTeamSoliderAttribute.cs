/*
 * Shows one attribute row: an icon for the attribute type and a row of star images filled in
 * half-star steps. Initialize must run after _onWndInitDone, because that is where the icon
 * wrapper is created. GetIcon writes the icon's table ids into the shared _m_Index, and Initialize
 * then passes that same object to setTexture. _onReset releases only the texture, while _onDiscard
 * releases the icon wrapper and drops it.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
    public class GUIWndTeamSoliderAttribute: _ATALBasicUISubWnd<GUIMonoTeamSoliderAttribute>
    {
        private WCGGuiWndSprite _m_ImgIcon;
        /// <summary>
        /// Reused across calls and filled in place by GetIcon, so each Initialize overwrites the
        /// previous ids.
        /// </summary>
        private WCGGSpriteIndex _m_Index;

        public GUIWndTeamSoliderAttribute(GUIMonoTeamSoliderAttribute _wnd) : base(_wnd)
        {
            _m_Index = new WCGGSpriteIndex();
        }

        protected override void _onWndInitDone()
        {
            _m_ImgIcon = new WCGGuiWndSprite(wnd.imgIcon);
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onDiscard()
        {
            if (_m_ImgIcon != null) _m_ImgIcon.discard();
            _m_ImgIcon = null;
        }

        protected override void _onReset()
        {
            // Keeps the wrapper so a later Initialize can set a new texture on it; only _onDiscard
            // drops it.
            if (_m_ImgIcon != null) _m_ImgIcon.discardTexture();
        }

        /// <summary>
        /// _start counts half stars, so each star image stands for two units.
        /// </summary>
        public void Initialize(EnumAttribute _attributeType, int _start)
        {
            GetIcon(_attributeType);
            _m_ImgIcon.setTexture(_m_Index);

            // An odd value is rounded up to whole stars and the last one is drawn half filled. For
            // example, 5 becomes 6, giving 3 stars: stars 0 and 1 full, star 2 half, the rest
            // hidden. A value of 0 hides every star.
            int iReminder = _start % 2;
            if (iReminder != 0) _start++;
            int iCount = _start / 2;
            for (int i = 0; i < wnd.startList.Count; i++)
            {
                if (i < iCount)
                {
                    ALUGUICommon.setGameObjEnable(wnd.startList[i], true);
                    // Only the last shown star of an odd count gets the half fill.
                    if (iReminder != 0 && iCount - 1 == i)
                    {
                        wnd.startList[i].fillAmount = 0.5f;
                    }
                    else
                    {
                        wnd.startList[i].fillAmount = 1.0f;
                    }
                }
                else
                {
                    ALUGUICommon.setGameObjEnable(wnd.startList[i], false);
                }
            }
        }

        /// <summary>
        /// Sets _m_Index in place. The return value is not used by Initialize, which reads _m_Index
        /// directly.
        /// </summary>
        private WCGGSpriteIndex GetIcon(EnumAttribute soliderType)
        {
            switch (soliderType)
            {
                // Hero and soldier variants of a stat share the soldier icon from the general
                // table.
                case EnumAttribute.soldierHp:
                case EnumAttribute.hp:
                    _m_Index.mainId = GeneralTable.Instance.SoldierHPIcon.Value.MainId;
                    _m_Index.subId = GeneralTable.Instance.SoldierHPIcon.Value.SubId;
                    break;
                case EnumAttribute.soldierPhyAtk:
                case EnumAttribute.heroPhyAtk:
                    _m_Index.mainId = GeneralTable.Instance.SoldierPhyAtkIcon.Value.MainId;
                    _m_Index.subId = GeneralTable.Instance.SoldierPhyAtkIcon.Value.SubId;
                    break;
                case EnumAttribute.soldierMagAtk:
                case EnumAttribute.heroMagAtk:
                    _m_Index.mainId = GeneralTable.Instance.SoldierMagAtkIcon.Value.MainId;
                    _m_Index.subId = GeneralTable.Instance.SoldierMagAtkIcon.Value.SubId;
                    break;
                case EnumAttribute.soldierPhyDef:
                case EnumAttribute.heroPhyDef:
                    _m_Index.mainId = GeneralTable.Instance.SoldierPhyDefIcon.Value.MainId;
                    _m_Index.subId = GeneralTable.Instance.SoldierPhyDefIcon.Value.SubId;
                    break;
                case EnumAttribute.soldierMagDef:
                case EnumAttribute.heroMagDef:
                    _m_Index.mainId = GeneralTable.Instance.SoldierMagDefIcon.Value.MainId;
                    _m_Index.subId = GeneralTable.Instance.SoldierMagDefIcon.Value.SubId;
                    break;
                case EnumAttribute.soldierWeight:
                    _m_Index.mainId = GeneralTable.Instance.SoldierWeightIcon.Value.MainId;
                    _m_Index.subId = GeneralTable.Instance.SoldierWeightIcon.Value.SubId;
                    // Any attribute not listed leaves _m_Index with whatever ids it held before.
                    break;
            }
            return _m_Index;
        }
    }



}
