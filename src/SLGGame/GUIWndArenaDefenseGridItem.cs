/*
 * Draws one hero slot of the arena defense window from a single hero record. _onWndInitDone wraps
 * six image components in sprite helpers. SetInfo then fills the level, star row, head icon and
 * quality frame, army and camp sprites, name and an optional soldier section. _onReset drops only
 * textures for reuse, and _onDiscard releases the wrappers.
 */
using GarvaFen;
using GC2GS;
using GC2GS.p026_ArenaOp;
using static SLGGame.HeroModule;
using SLGGame.RefData;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIWndArenaDefenseGridItem : _ATALBasicUISubWnd<GUIMonoArenaDefenseGridItem>
    {
        /// <summary>
        /// Wrappers created in _onWndInitDone; all stay null if the mono was missing.
        /// </summary>
        private WCGGuiWndSprite headIcon;          
        private WCGGuiWndSprite headFrame;          
        private WCGGuiWndSprite heroType;         
        private WCGGuiWndSprite heroCamp;        
        private WCGGuiWndSprite soldiersType;           
        private WCGGuiWndSprite soldiersFrame;      

        public GUIWndArenaDefenseGridItem(GUIMonoArenaDefenseGridItem _wnd) : base(_wnd) { }

        protected override void _onDiscard()
        {
            if (headIcon != null)
            {
                headIcon.discard();
                headIcon = null;
            }
            if (headFrame != null)
            {
                headFrame.discard();
                headFrame = null;
            }
            if (heroType != null)
            {
                heroType.discard();
                heroType = null;
            }
            if (heroCamp != null)
            {
                heroCamp.discard();
                heroCamp = null;
            }
            if (soldiersType != null)
            {
                soldiersType.discard();
                soldiersType = null;
            }
            if (soldiersFrame != null)
            {
                soldiersFrame.discard();
                soldiersFrame = null;
            }
        }

        /// <summary>
        /// Show and hide do nothing here; all content arrives through SetInfo, which the parent
        /// calls right after showWnd.
        /// </summary>
        protected override void _onHideWnd() { }

        protected override void _onReset()
        {
            if (headIcon != null)
            {
                headIcon.discardTexture();
            }
            if (headFrame != null)
            {
                headFrame.discardTexture();
            }
            if (heroType != null)
            {
                heroType.discardTexture();
            }
            if (heroCamp != null)
            {
                heroCamp.discardTexture();
            }
            if (soldiersType != null)
            {
                soldiersType.discardTexture();
            }
            if (soldiersFrame != null)
            {
                soldiersFrame.discardTexture();
            }
        }

        protected override void _onShowWnd() { }

        protected override void _onWndInitDone()
        {
            if (null == wnd) return;
            headIcon = new WCGGuiWndSprite(wnd.headIconImg);
            headFrame = new WCGGuiWndSprite(wnd.headFrameImg);
            heroType = new WCGGuiWndSprite(wnd.typeImg);
            heroCamp = new WCGGuiWndSprite(wnd.campImg);
            soldiersType = new WCGGuiWndSprite(wnd.soldiersTypeImg);
            soldiersFrame = new WCGGuiWndSprite(wnd.soldiersFrameImg);
        }

        /// <summary>
        /// Expects _onWndInitDone to have created the wrappers. The first getStar() star images are
        /// turned on and the rest off. With 5 star images and a star count of 3, images 0–2 show
        /// and 3–4 hide; a count above 5 shows all of them.
        /// </summary>
        public  void SetInfo(GC2GS_Arena1DefineHeroInfo _info)
        {
            ALUGUICommon.setLabelTxt(wnd.levelTxt, _info.getLevel());
            for (int i = 0; i < wnd.starsImgArray.Length; i++)
            {
                if (i < _info.getStar())
                {
                    ALUGUICommon.setGameObjEnable(wnd.starsImgArray[i], true);
                }                
                else
                {
                    ALUGUICommon.setGameObjEnable(wnd.starsImgArray[i], false);
                }
            }
            // The hero's actor row supplies the icon ids, the quality used for the frame, and the
            // army-kind and camp sprites.
            Actor tempActor = ActorTable.ActorsByKey(_info.getHeroId());
            headIcon.setTexture(tempActor.Icon.Value.MainId, tempActor.Icon.Value.SubId);
            StructGuildFlag tempSoldierInfo = StringUtil.GetHeroFrameTexture(tempActor.HeroQuality);
            RefIcon.SetSoliderQuality(headFrame, tempActor.HeroQuality);
            heroType.setTexture(BizHero.GetArmyTypeSprite(tempActor.ArmyKindtype));
            heroCamp.setTexture(BizHero.GetCampTypeSprite(tempActor.ActorCampType));
            // The name label is the localized hero name followed by " +" and the hero's rank.
            ALUGUICommon.setLabelTxt(wnd.nameTxt, TransitionUtil.GetQualityString(_info.getHeroId(), SLGLanguageSqlite.instance.GetLanguage(tempActor.Name) + " +" + _info.getRank()));
            // A soldier type of 0 means no troops, so the soldier group and soldier name label are
            // hidden. Otherwise the soldier actor row gives the icon and quality frame, the name
            // label comes from GetHeroQualityString with the soldier quality and " +" plus the
            // soldier level, and the troop count goes into soldiersNumTxt.
            if (_info.getSoldierType() != 0)
            {
                Actor tempActorSoldier = ActorTable.ActorsByKey(_info.getSoldierType());
                ALUGUICommon.setLabelTxt(wnd.soldiersNameTxt, TransitionUtil.GetHeroQualityString(tempActorSoldier.HeroQuality, " +" + _info.getSoldierLevel()));
                soldiersType.setTexture(tempActorSoldier.Icon.Value.MainId, tempActorSoldier.Icon.Value.SubId);
                RefIcon.SetSoliderQuality(soldiersFrame, tempActorSoldier.HeroQuality);
                ALUGUICommon.setLabelTxt(wnd.soldiersNumTxt, _info.getSoldierNum());
                ALUGUICommon.setGameObjEnable(wnd.soldiersGo, true);
                ALUGUICommon.setGameObjEnable(wnd.soldiersNameTxt, true);
            }
            else
            {
                ALUGUICommon.setGameObjEnable(wnd.soldiersGo, false); 
                ALUGUICommon.setGameObjEnable(wnd.soldiersNameTxt, false);
            }
        }
    }
}
