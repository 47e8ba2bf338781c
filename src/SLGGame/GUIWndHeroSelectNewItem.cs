/*
 * Drives one cell of the hero selection grid: it wraps the cell's sprites, fills them from a
 * hero's data and table record, and passes clicks to its owner. _onWndInitDone wraps each sprite
 * the mono exposes, skipping absent ones, and binds the select button. SetData then looks up the
 * hero's table record to set the icon, quality frame, level background, camp and army sprites,
 * level, stars, battle-team mark and name. _onDiscard releases each wrapped sprite's texture and
 * the wrapper itself, then drops the references.
 */
using GarvaFen;
using static SLGGame.HeroModule;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    public class GUIWndHeroSelectNewItem : _ATALUGUIBasicGridItemWnd<GUIMonoHeroSelectNewItem>
    {
        private WCGGuiWndSprite imgHeroIcon;
        private WCGGuiWndSprite imgFrame;
        private WCGGuiWndSprite imgBgLv;
        private WCGGuiWndSprite _m_wSptTeam;
        private WCGGuiWndSprite imgCamp;
        private WCGGuiWndSprite imgArmy;

        private DataHero heroData;  
        /// <summary>
        /// Set by the grid and invoked with this item when the select button is clicked; nothing
        /// happens if no handler is attached.
        /// </summary>
        public System.Action<GUIWndHeroSelectNewItem> _m_dClickItemDelegate;

        public GUIWndHeroSelectNewItem(GUIMonoHeroSelectNewItem _wnd) : base(_wnd)
        {
        }


        public DataHero HeroData
        {
            get { return heroData; }
        }

        protected override void _onWndInitDone()
        {
            // Each sprite is optional on the mono; a missing one leaves its field null, and every
            // later use checks for null.
            if (null != wnd.imgHeroIcon)
            {
                imgHeroIcon = new WCGGuiWndSprite(wnd.imgHeroIcon);
            }
            if (null != wnd.imgFrame)
            {
                imgFrame = new WCGGuiWndSprite(wnd.imgFrame);
            }
            if (null != wnd.imgBgLv)
            {
                imgBgLv = new WCGGuiWndSprite(wnd.imgBgLv);
            }
            if (null != wnd.imgTeam)
            {
                _m_wSptTeam = new WCGGuiWndSprite(wnd.imgTeam);
            }
            if (null != wnd.imgCamp)
            {
                imgCamp = new WCGGuiWndSprite(wnd.imgCamp);
            }
            if (null != wnd.imgArmy)
            {
                imgArmy = new WCGGuiWndSprite(wnd.imgArmy);
            }

            ALUGUICommon.combineBtnClick(wnd.btnSelected, OnClickSelected);
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            // Only the team badge texture is released on reset; the other sprites keep their
            // textures until discard.
            if (_m_wSptTeam != null)
            {
                _m_wSptTeam.discardTexture();
            }
        }

        protected override void _onDiscard()
        {
            if (imgHeroIcon != null)
            {
                imgHeroIcon.discardTexture();
                imgHeroIcon.discard();
            }

            if (imgFrame != null)
            {
                imgFrame.discardTexture();
                imgFrame.discard();
            }

            if (imgBgLv != null)
            {
                imgBgLv.discardTexture();
                imgBgLv.discard();
            }

            if (_m_wSptTeam != null)
            {
                _m_wSptTeam.discardTexture();
                _m_wSptTeam.discard();
            }

            if(imgArmy != null)
            {
                imgArmy.discardTexture();
                imgArmy.discard();
            }   

            if (imgCamp != null)
            {
                imgCamp.discardTexture();
                imgCamp.discard();
            }

            imgHeroIcon = null;
            imgFrame = null;
            imgBgLv = null;
            _m_wSptTeam = null;
            imgCamp = null;
            imgArmy = null;
        }

        private void OnClickSelected(GameObject _go)
        {
            if (_m_dClickItemDelegate != null)
                _m_dClickItemDelegate(this);
        }

        public void SetData(DataHero _hero)
        {
            // Null leaves the item and heroData as they were.
            if (_hero == null)
                return;

            heroData = _hero;

            // Art comes from the static actor table keyed by hero id, while level, stars, stage
            // and name come from the DataHero passed in.
            var ref_hero = ActorTable.ActorsByKey(_hero.hero_id);

            if (imgHeroIcon != null)
                imgHeroIcon.setTexture(ref_hero.Icon.Value.MainId, ref_hero.Icon.Value.SubId);

            //设置Frame

            var structGuildFlag = StringUtil.GetHeroFrameTexture(ref_hero.HeroQuality);

            if (imgFrame != null)
                imgFrame.setTexture(structGuildFlag.MainId, structGuildFlag.SubId);

            var structGuildFlag1 = TransitionUtil.GetHeroLvBgTexture(ref_hero.HeroQuality);
            if (imgBgLv != null)
            {
                imgBgLv.setTexture(structGuildFlag1.MainId, structGuildFlag1.SubId);
            }

            if (imgCamp != null)
            {
                imgCamp.setTexture(HeroModule.BizHero.GetCampTypeSprite(ref_hero.ActorCampType));
            }

            if (imgArmy != null)
            {
                imgArmy.setTexture(HeroModule.BizHero.GetArmyTypeSprite(ref_hero.ArmyKindtype));
            }

            ALUGUICommon.setLabelTxt(wnd.txtHeroLevel, _hero.Level);
            RefreshStarLevel(_hero.StarLevel);

            // IsHeroInBattleTeam gives -1 when the hero is in no team; otherwise the index offsets
            // the icon's sub id, e.g. index 2 uses TeamIcon's SubId + 2.
            int iTeamIndex = Singleton<BattleTeamMgr>.instance.IsHeroInBattleTeam(_hero.hero_id);
            if (_m_wSptTeam != null && iTeamIndex != -1)
            {
                _m_wSptTeam.setTexture(GeneralTable.Instance.TeamIcon.Value.MainId,
                    GeneralTable.Instance.TeamIcon.Value.SubId + iTeamIndex);
            }
            // The team badge object is shown only for an index of 0 or higher, whether or not the
            // sprite wrapper exists.
            ALUGUICommon.setGameObjEnable(wnd.goTeam, iTeamIndex >= 0);

            // A positive RundStage is appended after a plus sign, e.g. stage 3 builds from the
            // localized name, "+" and 3; the result is then passed with the hero id through
            // GetQualityString.
            string name = _hero.RundStage > 0 ? StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage(_hero.name), "+", _hero.RundStage) : SLGLanguageSqlite.instance.GetLanguage(_hero.name);
            ALUGUICommon.setLabelTxt(wnd.txtName, TransitionUtil.GetQualityString(_hero.hero_id, name));
        }

        private void RefreshStarLevel(int _level)
        {
            // Without a star list the stars are left untouched and an error is logged.
            if (wnd.goStarList == null)
            {
                Debug.LogError("星级未部署！");
                return;
            }

            // Stars below the level are turned on and the rest off, e.g. level 3 with five stars
            // enables indices 0 to 2 and disables 3 and 4. A level above the star count lights
            // every star.
            for (int i = 0; i < _level && i < wnd.goStarList.Count; i++)
            {
                ALUGUICommon.setGameObjEnable(wnd.goStarList[i], true);
            }

            for (int i = _level; i < wnd.goStarList.Count; i++)
            {
                ALUGUICommon.setGameObjEnable(wnd.goStarList[i], false);
            }
        }

        public void SetSelected(bool _select)
        {
            // The goSelected object doubles as the selection state that the grid's OnClick reads
            // back.
            ALUGUICommon.setGameObjEnable(wnd.goSelected, _select);
        }
    }
}
