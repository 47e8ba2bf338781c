/*
 * One cell of the hero picker grid. It shows a hero's icon, army and camp sprites and fight power,
 * plus an in-action marker and a selected marker. Clicking it adds or removes the hero id in the
 * shared selectHeroList owned by the GUIWndPubTaskConditions window, which the grid reads back
 * when it refreshes cells. Heroes in GuildPubMgr's in-action list cannot be picked, and
 * IsCanSelect on the conditions window gates every click; a refused click shows a tip message
 * instead. The sprite wrappers follow a reset-textures and discard-wrappers lifecycle.
 */
using GarvaFen;
using UnityEngine;
using static SLGGame.HeroModule;
using SLGGame.RefData;

namespace SLGGame
{
    public class GUIWndHeroListItem : _ATALUGUIBasicGridItemWnd<GUIMonoHeroListItem>
    {
        #region 成员变量
        private GUIWndHeroIconItem wndHeroIconItem;
        private WCGGuiWndSprite _m_wSptStyle;
        private WCGGuiWndSprite _m_wSptTeam;
        private WCGGuiWndSprite _m_wSptCamp;

        /// <summary>
        /// 武将信息
        /// </summary>
        public DataHero boHero;
        /// <summary>
        /// 是否为选定状态
        /// </summary>
        private bool isSelect = false;

        #endregion

        public GUIWndHeroListItem(GUIMonoHeroListItem _wnd) : base(_wnd)
        {

        }

        protected override void _onWndInitDone()
        {
            wndHeroIconItem = new GUIWndHeroIconItem(wnd.monoHeroIconItem);
            if (null != wnd.imgStyle)
            {
                _m_wSptStyle = new WCGGuiWndSprite(wnd.imgStyle);
            }
            if (null != wnd.imgCamp)
            {
                _m_wSptCamp = new WCGGuiWndSprite(wnd.imgCamp);
            }

            // Clicks on the whole cell go through btnSelect.
            ALUGUICommon.combineBtnClick(wnd.btnSelect, OnClickItem);
        }

        protected override void _onShowWnd()
        {
            
        }

        protected override void _onHideWnd()
        {

        }

        protected override void _onReset()
        {
            // Only the textures are released; the wrappers stay for the next SetData on this
            // reused cell.
            if (_m_wSptStyle != null)
            {
                _m_wSptStyle.discardTexture();
            }
            if(_m_wSptCamp != null)
            {
                _m_wSptCamp.discardTexture();
            }
            if (_m_wSptTeam != null)
            {
                _m_wSptTeam.discardTexture();
            }
        }

        protected override void _onDiscard()
        {
            if (_m_wSptStyle != null)
            {
                _m_wSptStyle.discard();
            }
            _m_wSptStyle = null;

            if(_m_wSptCamp != null)
            {
                _m_wSptCamp.discard();
            }
            _m_wSptCamp = null;

            if (_m_wSptTeam != null)
            {
                _m_wSptTeam.discard();
            }
            _m_wSptTeam = null;

            // The icon sub-window is discarded along with the sprites and then nulled.
            if (wndHeroIconItem != null)
            {
                wndHeroIconItem.discard();
                wndHeroIconItem = null;
            }
        }

        #region 按钮

        private void OnClickItem(GameObject _go)
        {
            #region 设置战俘状态
            // A hero already in action is refused with a tip, and the selection stays untouched.
            if (Singleton<GuildPubMgr>.instance.inActionHeroList.Contains(boHero.hero_id))
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("PubHeroExecution"));
                return;
            }
            // This check runs before the toggle, so its answer also applies when the click would
            // deselect.
            if (!SLGBasicUIWnd<GUIWndPubTaskConditions, GUIMonoPubTaskConditions>.instance.IsCanSelect(boHero.hero_id))
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("PubHeroMax"));
                return;
            }

            // The marker flips first, and then the shared list is updated to match.
            isSelect = !isSelect;
            SetSelected(isSelect);
            if (isSelect)
            {
                // The Contains guards keep the shared list free of duplicates when adding, and
                // skip removal when the id is absent.
                if(!SLGBasicUIWnd<GUIWndPubTaskConditions, GUIMonoPubTaskConditions>.instance.selectHeroList.Contains(boHero.hero_id))
                {
                    SLGBasicUIWnd<GUIWndPubTaskConditions, GUIMonoPubTaskConditions>.instance.selectHeroList.Add(boHero.hero_id);
                }
            } else
            {
                if (SLGBasicUIWnd<GUIWndPubTaskConditions, GUIMonoPubTaskConditions>.instance.selectHeroList.Contains(boHero.hero_id))
                {
                    SLGBasicUIWnd<GUIWndPubTaskConditions, GUIMonoPubTaskConditions>.instance.selectHeroList.Remove(boHero.hero_id);
                }
            }
            #endregion
        }
        #endregion

        #region 公共方法

        public void SetData(DataHero _boHero)
        {
            // A null hero leaves every field and widget as it was.
            if(_boHero == null)
            {
                return;
            }
            boHero = _boHero;
            if (wndHeroIconItem != null)
            {
                wndHeroIconItem.SetItemInfo(_boHero);
            }
            if (_m_wSptStyle != null)
            {
                _m_wSptStyle.setTexture(BizHero.GetArmyTypeSprite(_boHero.ArmyType));
            }
            if (_m_wSptCamp != null)
            {
                // The army sprite comes from DataHero.ArmyType, while the camp sprite comes from
                // the hero's actor reference data.
                _m_wSptCamp.setTexture(BizHero.GetCampTypeSprite(_boHero.ActorRefdata.ActorCampType));
            }
            wnd.txtPower.setLabelTxt(_boHero.FightPower);

        }

        public void SetInAction(bool _isInAction)
        {
            // Shows the status marker used for heroes in GuildPubMgr's in-action list.
            wnd.goStatus.setGameObjEnable(_isInAction);
        }

        public void SetSelected(bool _isSelect)
        {
            isSelect = _isSelect;
            wnd.goSelect.setGameObjEnable(_isSelect);
        }
        #endregion
    }
}
