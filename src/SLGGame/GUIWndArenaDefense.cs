/*
 * Shows a read-only view of the arena defense team cached in ArenaMgr.DefineTeamInfo: player
 * labels, head icon, heroes split into front and back rows, halo icons, two astrology skill slots
 * and an instrument slot. _onWndInitDone wraps the mono's image components in sprite helpers and
 * row items and binds the button clicks. _onShowWnd calls RefreshUi on each show, so the view is
 * rebuilt from the cached team data every time it opens. _onReset frees only textures and keeps
 * the wrappers for the next show, while _onDiscard releases the wrappers and empties the lists.
 * RefreshUi uses the wrappers, so it depends on _onWndInitDone having run first.
 */
using GarvaFen;
using GC2GS;
using GC2GS.p026_ArenaOp;
using static SLGGame.HeroModule;
using SLGGame.RefData;
using System.Collections.Generic;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIWndArenaDefense : SLGBasicUIWnd<GUIWndArenaDefense, GUIMonoArenaDefense>
    {
        private WCGGuiWndSprite headIcon;
        /// <summary>
        /// Sprite wrappers for the halo images. RefreshUi reaches entries by the same index it uses
        /// for wnd.haloImgArray.
        /// </summary>
        private List<WCGGuiWndSprite> haloIconList = new List<WCGGuiWndSprite>();
        private WCGGuiWndSprite skill1Icon;
        private WCGGuiWndSprite skill2Icon;
        private WCGGuiWndSprite instrumentIcon;
        private WCGGuiWndSprite instrumentFrame;
        /// <summary>
        /// Row items wrapping wnd.frontRowHeroList slots; RefreshUi fills them with melee heroes in
        /// the order the server sent them.
        /// </summary>
        private List<GUIWndArenaDefenseGridItem> frontRowHeroList = new List<GUIWndArenaDefenseGridItem>();
        /// <summary>
        /// Row items wrapping wnd.backHeroList slots; RefreshUi fills them with ranged heroes.
        /// </summary>
        private List<GUIWndArenaDefenseGridItem> backHeroList = new List<GUIWndArenaDefenseGridItem>();

        public GUIWndArenaDefense() : base(EALUIWndLayer.ADDITION) { }

        protected override string _monoAssetPath { get { return GUIMonoArenaDefense.assetPath; } }

        protected override string _monoObjName { get { return GUIMonoArenaDefense.objName; } }

        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

        /// <summary>
        /// Releases every sprite wrapper and row item, then nulls the fields or clears the lists so
        /// that a later _onReset skips what is already gone.
        /// </summary>
        protected override void _onDiscard()
        {
            if (headIcon != null)
            {
                headIcon.discard();
                headIcon = null;
            }
            if (skill1Icon != null)
            {
                skill1Icon.discard();
                skill1Icon = null;
            }
            if (skill2Icon != null)
            {
                skill2Icon.discard();
                skill2Icon = null;
            }
            if (instrumentIcon != null)
            {
                instrumentIcon.discard();
                instrumentIcon = null;
            }
            if (instrumentFrame != null)
            {
                instrumentFrame.discard();
                instrumentFrame = null;
            }
            // Halo entries are discarded without a per-item null check, unlike the row items
            // below.
            if (haloIconList != null)
            {
                for (int i = 0; i < haloIconList.Count; i++)
                {
                    haloIconList[i].discard(); 
                    haloIconList[i] = null;
                }
                haloIconList.Clear();
            }
            for (int i = 0; i < frontRowHeroList.Count; i++)
            {
                if (frontRowHeroList[i] != null)
                {
                    frontRowHeroList[i].discard();
                }
            }
            frontRowHeroList.Clear();
            for (int i = 0; i < backHeroList.Count; i++)
            {
                if (backHeroList[i] != null)
                {
                    backHeroList[i].discard();
                }
            }
            backHeroList.Clear();
        }

        protected override void _onHideWnd() { }

        /// <summary>
        /// Frees textures only and keeps the wrappers and row items, so the next RefreshUi can set
        /// textures on the same objects without building them again.
        /// </summary>
        protected override void _onReset()
        {
            if (headIcon != null)
            {
                headIcon.discardTexture();
            }
            if (skill1Icon != null)
            {
                skill1Icon.discardTexture();
            }
            if (skill2Icon != null)
            {
                skill2Icon.discardTexture();
            }
            if (instrumentIcon != null)
            {
                instrumentIcon.discardTexture();
            }
            if (instrumentFrame != null)
            {
                instrumentFrame.discardTexture();
            }
            for (int i = 0; i < frontRowHeroList.Count; i++)
            {
                if (frontRowHeroList[i] != null)
                {
                    frontRowHeroList[i].resetWnd();
                }
            }
            for (int i = 0; i < backHeroList.Count; i++)
            {
                if (backHeroList[i] != null)
                {
                    backHeroList[i].resetWnd();
                }
            }
            if (haloIconList != null)
            {
                for (int i = 0; i < haloIconList.Count; i++)
                {
                    haloIconList[i].discardTexture();
                }
            }
        }

        /// <summary>
        /// Rebuilding on every show picks up any change to the cached team info since the window
        /// was last open.
        /// </summary>
        protected override void _onShowWnd()
        {
            RefreshUi();
        }

        protected override void _onWndInitDone()
        {
            // Without the mono there are no components to wrap, so every wrapper field stays null.
            if (null == wnd) return;
            headIcon = new WCGGuiWndSprite(wnd.headIconImg);
            skill1Icon = new WCGGuiWndSprite(wnd.zhanxingImg);
            skill2Icon = new WCGGuiWndSprite(wnd.zhanxing2Img);
            instrumentIcon = new WCGGuiWndSprite(wnd.instrumentIconImg);
            instrumentFrame = new WCGGuiWndSprite(wnd.instrumentFrameImg); 
            // One row item per slot in the mono's arrays; the slot counts cap how many heroes each
            // row can show.
            for (int i = 0; i < wnd.frontRowHeroList.Length; i++)
            {
                frontRowHeroList.Add(new GUIWndArenaDefenseGridItem(wnd.frontRowHeroList[i]));
            }
            for (int i = 0; i < wnd.backHeroList.Length; i++)
            {
                backHeroList.Add(new GUIWndArenaDefenseGridItem(wnd.backHeroList[i]));
            }
            for (int i = 0; i < wnd.haloImgArray.Length; i++)
            {
                haloIconList.Add(new WCGGuiWndSprite(wnd.haloImgArray[i]));
            }
            for (int i = 0; i < wnd.haloImgArray.Length; i++)
            {
                haloIconList.Add(new WCGGuiWndSprite(wnd.haloImgArray[i]));
            }
            // The close button only hides the window, and every halo object shares the same click
            // handler.
            ALUGUICommon.combineBtnClick(wnd.closeBtn, OnClickCloseBtn);
            for (int i = 0; i < wnd.haleGoArray.Length; i++)
            {
                ALUGUICommon.combineBtnClick(wnd.haleGoArray[i], OnClickHaloBtn);
            }
        }

        private void OnClickCloseBtn(UnityEngine.GameObject _go)
        {
            hideWnd();
        }

        private void RefreshUi()
        {
            // Null means no team answer is cached yet; the window then keeps whatever it showed
            // last.
            GC2GS_026_002_QueryDefineTeamRes info = Singleton<ArenaMgr>.instance.DefineTeamInfo;
            if (info == null)
            {
                return;
            }
            ALUGUICommon.setLabelTxt(wnd.levelTxt, info.getLevel());
            ALUGUICommon.setLabelTxt(wnd.playerNameTxt, info.getName());
            ALUGUICommon.setLabelTxt(wnd.guildNameTxt, info.getGuildName());
            ALUGUICommon.setLabelTxt(wnd.uidTxt, info.getUid());
            ALUGUICommon.setLabelTxt(wnd.powerTxt, info.getPower());
            ALUGUICommon.setLabelTxt(wnd.forcesTxt, info.getTroops());

            // The icon key gives a master icon doc whose MainId and SubId pick the head texture.
            MasterIconDoc tempIconDoc = MasterIconDocTable.MasterIconDocsByKey(info.getIcon());
            headIcon.setTexture(tempIconDoc.MasterIcon.Value.MainId, tempIconDoc.MasterIcon.Value.SubId);

            // Melee heroes go to the front row and ranged heroes to the back row; a hero of any
            // other attack type lands in neither. Example: heroes [melee A, ranged B, melee C]
            // give forefront [A, C] and backUp [B].
            List<GC2GS_Arena1DefineHeroInfo> forefront = new List<GC2GS_Arena1DefineHeroInfo>();
            List<GC2GS_Arena1DefineHeroInfo> backUp = new List<GC2GS_Arena1DefineHeroInfo>();
            for (int i = 0; i < info.getHeroInfo().Count; i++)
            {
                Actor tempActorInfo = ActorTable.ActorsByKey(info.getHeroInfo()[i].getHeroId());
                if (tempActorInfo.HeroAttackType == EnumHeroAttackType.Melee)
                {
                    forefront.Add(info.getHeroInfo()[i]);
                }

                if (tempActorInfo.HeroAttackType == EnumHeroAttackType.Ranged)
                {
                    backUp.Add(info.getHeroInfo()[i]);
                }
            }

            // Slot i shows forefront[i] when it exists and is hidden otherwise. With 3 front slots
            // and 2 melee heroes, slots 0 and 1 are shown and slot 2 is hidden; with 4 melee
            // heroes the fourth is not shown.
            for (int i = 0; i < frontRowHeroList.Count; i++)
            {
                if (i < forefront.Count)
                {
                    frontRowHeroList[i].showWnd();
                    frontRowHeroList[i].SetInfo(forefront[i]);
                }
                else
                {
                    frontRowHeroList[i].hideWnd();
                }
            }

            for (int i = 0; i < backHeroList.Count; i++)
            {
                if (i < backUp.Count)
                {
                    backHeroList[i].showWnd();
                    backHeroList[i].SetInfo(backUp[i]);
                }
                else
                {
                    backHeroList[i].hideWnd();
                }
            }

            // Halo i is shown only when the team has an i-th halo; its object is toggled and its
            // icon comes from the halo doc.
            for (int i = 0; i < wnd.haloImgArray.Length; i++)
            {
                if (i < info.getHalos().Count)
                {
                    HaloDoc tempHaloDoc = HaloDocTable.HaloDocsByKey(info.getHalos()[i]);
                    haloIconList[i].setTexture(tempHaloDoc.HaloIcon.Value.MainId, tempHaloDoc.HaloIcon.Value.SubId);
                    ALUGUICommon.setGameObjEnable(wnd.haleGoArray[i], true);
                }
                else
                {
                    ALUGUICommon.setGameObjEnable(wnd.haleGoArray[i], false);
                }
            }

            // A skill id of 0 means the slot is empty, so its object is hidden. Otherwise the
            // skill's AstrologyDoc gives a PassiveType, whose AstrologyTypeDoc supplies the name
            // and the LevelB3 score icon.
            if (info.getSkillOne() != 0)
            {
                AstrologyDoc tempAstrologyDoc = AstrologyDocTable.AstrologyDocsByKey(info.getSkillOne());
                AstrologyTypeDoc tempAstrologyType = AstrologyTypeDocTable.AstrologyTypeDocsByKey(tempAstrologyDoc.PassiveType);
                skill1Icon.setTexture(tempAstrologyType.AstrologyIcon((int)EnumStarScoreType.LevelB3).Value.MainId, tempAstrologyType.AstrologyIcon((int)EnumStarScoreType.LevelB3).Value.SubId);
                ALUGUICommon.setLabelTxt(wnd.zhanxingNameTxt, SLGLanguageSqlite.instance.GetLanguage(tempAstrologyType.AstrologyName));
                ALUGUICommon.setGameObjEnable(wnd.zhanxing1Go, true);
            }
            else
            {
                ALUGUICommon.setGameObjEnable(wnd.zhanxing1Go, false);
            }

            if (info.getSkillTwo() != 0)
            {
                AstrologyDoc tempAstrologyDoc = AstrologyDocTable.AstrologyDocsByKey(info.getSkillTwo());
                AstrologyTypeDoc tempAstrologyType = AstrologyTypeDocTable.AstrologyTypeDocsByKey(tempAstrologyDoc.PassiveType);
                skill2Icon.setTexture(tempAstrologyType.AstrologyIcon((int)EnumStarScoreType.LevelB3).Value.MainId, tempAstrologyType.AstrologyIcon((int)EnumStarScoreType.LevelB3).Value.SubId);
                ALUGUICommon.setLabelTxt(wnd.zhanxing2NameTxt, SLGLanguageSqlite.instance.GetLanguage(tempAstrologyType.AstrologyName));
                ALUGUICommon.setGameObjEnable(wnd.zhanxing2Go, true);
            }
            else
            {
                ALUGUICommon.setGameObjEnable(wnd.zhanxing2Go, false);
            }

            // An ordnance type of 0 means no instrument. Otherwise the apparatus row gives the
            // actor for the icon, the quality for the frame and name colour, and the name label
            // reads as the localized name plus " +" and the apparatus level.
            if (info.getOrdnanceType() != 0)
            {
                ArmyApparatus armyApparatus = ArmyApparatusTable.ArmyApparatussByKey(info.getOrdnanceType());
                Actor apparatusActor = ActorTable.ActorsByKey(armyApparatus.ActorId);
                RefIcon.SetIcon(instrumentIcon, apparatusActor.Icon.Value.MainId, apparatusActor.Icon.Value.SubId);
                RefIcon.SetIconQuality(instrumentFrame, armyApparatus.AppQuality);
                ALUGUICommon.setLabelTxt(wnd.instrumentNameTxt, TransitionUtil.GetQualityString((EnumQuality)armyApparatus.AppQuality, SLGLanguageSqlite.instance.getLanguage(armyApparatus.Appname) + " +" + armyApparatus.AppLv));
                ALUGUICommon.setGameObjEnable(wnd.instrumentGo, true);
            }
            else
            {
                ALUGUICommon.setGameObjEnable(wnd.instrumentGo, false);
            }
        }

        /// <summary>
        /// Matches the clicked object against the halo objects by Unity instance ID and returns at
        /// the first match; with no cached team info it returns at once.
        /// </summary>
        private void OnClickHaloBtn(UnityEngine.GameObject _go)
        {
            GC2GS_026_002_QueryDefineTeamRes info = Singleton<ArenaMgr>.instance.DefineTeamInfo;
            if (info == null)
            {
                return;
            }
            for (int i = 0; i < wnd.haleGoArray.Length; i++)
            {
                if (wnd.haleGoArray[i].GetInstanceID() == _go.GetInstanceID())
                {
                    return;
                }
            }
        }
    }
}
