/*
 * Drives one hero slot of a team detail panel, identified by wnd.index, showing its hero, troop
 * type, troop count and locked state. The unlock levels for this slot and for a second slot chosen
 * by GetPrepositionIndex are read once in the constructor. InitInfo fills the view and stores the
 * team and hero it shows, and the click handlers and SetArmsData then act on those stored values,
 * so InitInfo must run first. The edit wiring (buttons, the slot selection message and the drag
 * component) is set up only when wnd.isCanEdit is true.
 */
using GarvaFen;
using static SLGGame.HeroModule;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIWndTeamDetailItem : _ATALBasicUISubWnd<GUIMonoTeamDetailItem>
    {
        /// <summary>
        /// Player level needed before this slot opens; it is compared against PlayerLevel each time
        /// InitInfo runs.
        /// </summary>
        private int limitLevel;
        /// <summary>
        /// Unlock level of the slot returned by GetPrepositionIndex; while the player is below
        /// limitLevel, the lock level text shows only once this level is reached.
        /// </summary>
        private int _m_PrepositionLvl;
        /// <summary>
        /// Set only on the unlocked path of InitInfo; zero means an empty slot, and SetArmsData
        /// does nothing then.
        /// </summary>
        private int heroID;
        private int oldHeroID;
        /// <summary>
        /// Team id from the last InitInfo, used by the click handlers to look up marching state.
        /// </summary>
        private int selectTeam;
        private WCGGuiWndSprite _m_ArmyIcon;
        private WCGGuiWndSprite _m_ArmyFrame;
        private GUIWndHeroIconItem gUIWndHeroIconItem;
        private GUITeamDetailMoveMono gUITeamDetailMoveMono;

        public GUIWndTeamDetailItem(GUIMonoTeamDetailItem _wnd) : base(_wnd)
        {
            gUIWndHeroIconItem = new GUIWndHeroIconItem(_wnd.heroIconItem);
            limitLevel = GeneralTable.Instance.HeroUnlockLevel(wnd.index);

            int preIndex = GetPrepositionIndex(wnd.index);
            _m_PrepositionLvl = GeneralTable.Instance.HeroUnlockLevel(preIndex);

            _m_ArmyIcon = new WCGGuiWndSprite(wnd.imgArmyIcon);
            _m_ArmyFrame = new WCGGuiWndSprite(wnd.imgArmyFrame);

            if (wnd.isCanEdit)
            {
                // The drag component is fetched only in edit mode, and InitInfo uses it only under
                // the same flag.
                gUITeamDetailMoveMono = wnd.goHeroInfo.GetComponent<GUITeamDetailMoveMono>();
            }
        }

        protected override void _onWndInitDone()
        {
            if (wnd.isCanEdit)
            {
                SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_TEAM_SELECTBATTLESLOT, new MsgCallBack(SelsetSlotChg));
                GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnLock, BtnLockOnClick);
                GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnAdd, BtnAddOnClick);
                GarvaFen.ALUGUICommon.combineBtnClick(wnd.goHeroInfo, BtnHeroInfoeOnClick);
            }
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onDiscard()
        {
            if (_m_ArmyIcon != null)
            {
                _m_ArmyIcon.discard();
            }
            if (_m_ArmyFrame != null)
            {
                _m_ArmyFrame.discard();
            }
            if (gUIWndHeroIconItem != null)
            {
                gUIWndHeroIconItem.discard();
                gUIWndHeroIconItem = null;
            }

            _m_ArmyFrame = null;
            _m_ArmyIcon = null;
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_TEAM_SELECTBATTLESLOT, new MsgCallBack(SelsetSlotChg));
        }

        protected override void _onReset()
        {
            // Reset releases only the sprites' textures and keeps the wrappers, which InitInfo
            // calls setTexture on again; discard releases the wrappers themselves.
            if (_m_ArmyIcon != null)
            {
                _m_ArmyIcon.discardTexture();
            }
            if (_m_ArmyFrame != null)
            {
                _m_ArmyFrame.discardTexture();
            }
        }

        private int GetPrepositionIndex(int _index)
        {
            // Fixed map from slot index to the index whose unlock level gates the lock text: for
            // example slot 2 maps to 3, so the constructor reads HeroUnlockLevel(3). Indexes
            // outside 0 to 5 map to 0.
            switch (_index)
            {
                case 0:
                    return 4;
                case 1:
                    return 1;
                case 2:
                    return 3;
                case 3:
                    return 0;
                case 4:
                    return 1;
                case 5:
                    return 2;
                default:
                    return 0;
            }
        }    

        private void SelsetSlotChg(object _objs)
        {
            if (wnd.goSelectFrame != null)
            {
                // The message payload must be a boxed int slot index; only the slot whose index
                // matches shows its selection frame.
                int selectIndex = (int)_objs;
                GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goSelectFrame, wnd.index == selectIndex);
            }
        }

        private void BtnHeroInfoeOnClick(GameObject _go)
        {
            BattleTeamInfo teamInfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(selectTeam);
            // Editing is refused, with the team's marching status tip, while the team is not free
            // to march.
            if (!teamInfo.IsMarchingFree())
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage(teamInfo.GetMarchingStatusTip()));
                return;
            }
            // The edit message carries this slot's index and the hero id it currently shows.
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_TEAM_SELECTOPENBATTLE, new SlgMsgTeamEdit(wnd.index, heroID));
        }

        private void BtnAddOnClick(GameObject _go)
        {
            // The cast yields null both when no barracks exists and when the building model is not
            // an ArmyBuildingModel; either way a failure tip is shown.
            ArmyBuildingModel model = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Barracks) as ArmyBuildingModel;
            if (model == null)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("SetTeamMemberFail_1"));
                return;
            }
            BattleTeamInfo teamInfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(selectTeam);
            if (!teamInfo.IsMarchingFree())
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage(teamInfo.GetMarchingStatusTip()));
                return;
            }
            // Passes 0 as the hero id, the same value InitInfo uses for an empty slot.
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_TEAM_SELECTOPENBATTLE, new SlgMsgTeamEdit(wnd.index, 0));
        }

        private void BtnLockOnClick(GameObject _go)
        {
            // The lock button only shows a tip, with limitLevel filled into the localized format
            // string; at or above that level it does nothing.
            if (Singleton<CharacterMgr>.instance.PlayerLevel < limitLevel)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(string.Format(SLGLanguageSqlite.instance.GetLanguage("ArrayUnlockTips"), limitLevel));
            }
        }

        public void InitInfo(TeamHeroInfo _info, int _selectTeam)
        {
            selectTeam = _selectTeam;

            // The selection frame starts hidden; SelsetSlotChg turns it on later.
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goSelectFrame, false);
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnLock, Singleton<CharacterMgr>.instance.PlayerLevel < limitLevel);
            // These first settings depend only on level; the unlocked branch below then hides
            // btnAdd again when the slot already holds a hero.
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnAdd, Singleton<CharacterMgr>.instance.PlayerLevel >= limitLevel && wnd.isCanEdit);
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.teamDropMeMono, Singleton<CharacterMgr>.instance.PlayerLevel >= limitLevel && wnd.isCanEdit);

            if (Singleton<CharacterMgr>.instance.PlayerLevel >= limitLevel)
            {
                heroID = _info.HeroID;
                GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goHeroInfo, !(heroID == 0));
                GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnAdd, heroID == 0 && wnd.isCanEdit);
                if (wnd.isCanEdit)
                {
                    wnd.teamDropMeMono.InitInfo(wnd.index, _selectTeam, gUITeamDetailMoveMono);
                }

                if (heroID != 0)
                {
                    Actor actorInfo = ActorTable.ActorsByKey(heroID);
                    DataHero heroInfo = BizHero.GetDataHero(heroID);

                    // A rank stage above zero is shown as "+N" formatted by GetHeroQualityString
                    // with the hero's quality, for example RundStage 2 gives "+2"; zero leaves the
                    // label empty.
                    string str = heroInfo.RundStage > 0 ? TransitionUtil.GetHeroQualityString(actorInfo.HeroQuality, "+" + heroInfo.RundStage) : string.Empty;
                    GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtHeroClass, str);

                    GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtHeroName, TransitionUtil.GetHeroQualityString(actorInfo.HeroQuality, SLGLanguageSqlite.instance.GetLanguage(actorInfo.Name)));
                    gUIWndHeroIconItem.SetItemInfo(heroInfo);

                    Actor soliderActor = ActorTable.ActorsByKey(_info.ArmyType);
                    SoliderDoc soliderInfo = SoliderDocTable.SoliderDocsByKey(_info.ArmyType);
                    var item = Singleton<ScienceModel>.instance.GetCurrentScienceItemModelBySciencId(soliderInfo.LevelScienceId);
                    // Troop level comes from the current science item for the soldier's
                    // LevelScienceId; a missing item or a science level of 0 leaves the label
                    // empty.
                    string skillLevel = (item != null && item.RefData.ScienceLv != 0) ? TransitionUtil.GetHeroQualityString(soliderActor.HeroQuality, "+" + item.RefData.ScienceLv) : string.Empty;
                    GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtArmyLevel, skillLevel);

                    GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtArmyNum, _info.ArmyQuanity);

                    _m_ArmyIcon.setTexture(soliderActor.Icon.Value.MainId, soliderActor.Icon.Value.SubId);
                    var localtion = StringUtil.GetArmyFrameTexture(soliderActor.HeroQuality);
                    _m_ArmyFrame.setTexture(localtion.MainId, localtion.SubId);

                    float maxTroopsNum = BizHero.GetMaxTroops(heroID);
                    // maxTroopsNum is a float, so the division is not truncated: 300 troops with a
                    // maximum of 1200 sets the slider to 0.25.
                    wnd.sldArmy.value = _info.ArmyQuanity / maxTroopsNum;

                    if (wnd.goTips != null)
                    {
                        // The tip shows only when the slot has no troops and GetCanUseArmy reports
                        // none available for this soldier type.
                        ALUGUICommon.setGameObjEnable(wnd.goTips, Singleton<BattleTeamMgr>.instance.GetCanUseArmy(soliderInfo) <= 0 && _info.ArmyQuanity == 0);
                    }
                    if (wnd.soilerExhibitionPlane != null)
                    {
                        wnd.soilerExhibitionPlane.ShowSoilerExhibitionItem(_info.ArmyType);
                    }
                    if (wnd.isCanEdit)
                    {
                        gUITeamDetailMoveMono.InitInfo(heroID, selectTeam);
                    }
                }
            }
            else if (Singleton<CharacterMgr>.instance.PlayerLevel >= _m_PrepositionLvl)
            {
                // Still locked: the level text appears once the player reaches the other slot's
                // unlock level, built from the Level1 text followed by limitLevel; below that
                // level it is hidden.
                ALUGUICommon.setGameObjEnable(wnd.txtLockLvl, true);
                ALUGUICommon.setLabelTxt(wnd.txtLockLvl, StringUtil.StringBuild(new object[] { SLGLanguageSqlite.instance.GetLanguage("Level1"), limitLevel }));
            }
            else
            {
                ALUGUICommon.setGameObjEnable(wnd.txtLockLvl, false);
            }
        }

        public void SetArmsActive(bool _active)
        {
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.armsGo, _active);
        }

        public void SetArmsData(GrandMapCity _refdata)
        {
            if (heroID == 0)
            {
                return;
            }

            // Attributes come from the stored heroID, so they reflect the hero from the last
            // InitInfo.
            BoHeroAttribute heroAttribute = BizHero.GetBoHeroAttribute(heroID);

            // Slots past VisitAbilityLength are hidden: with three slots and two abilities, slots
            // 0 and 1 show values and slot 2 is hidden.
            for (int i = 0; i < wnd.attributeGoArray.Length; i++)
            {
                if (i < _refdata.VisitAbilityLength)
                {
                    GarvaFen.ALUGUICommon.setGameObjEnable(wnd.attributeGoArray[i], true);

                    // Values are cast to int, dropping fractions; an ability outside these four
                    // cases leaves the slot visible with its previous labels.
                    switch (_refdata.VisitAbility(i))
                    {
                        case EnumAttribute.charm:
                            GarvaFen.ALUGUICommon.setLabelTxt(wnd.attributeValueTxtArray[i], (int)heroAttribute.Charm);
                            GarvaFen.ALUGUICommon.setLabelTxt(wnd.attributeNameTxtArray[i], SLGLanguageSqlite.instance.GetLanguage(EnumAttribute.charm.ToString()));
                            break;
                        case EnumAttribute.intellect:
                            GarvaFen.ALUGUICommon.setLabelTxt(wnd.attributeValueTxtArray[i], (int)heroAttribute.Intellect);
                            GarvaFen.ALUGUICommon.setLabelTxt(wnd.attributeNameTxtArray[i], SLGLanguageSqlite.instance.GetLanguage(EnumAttribute.intellect.ToString()));
                            break;
                        case EnumAttribute.physique:
                            GarvaFen.ALUGUICommon.setLabelTxt(wnd.attributeValueTxtArray[i], (int)heroAttribute.Physique);
                            GarvaFen.ALUGUICommon.setLabelTxt(wnd.attributeNameTxtArray[i], SLGLanguageSqlite.instance.GetLanguage(EnumAttribute.physique.ToString()));
                            break;
                        case EnumAttribute.strength:
                            GarvaFen.ALUGUICommon.setLabelTxt(wnd.attributeValueTxtArray[i], (int)heroAttribute.Strength);
                            GarvaFen.ALUGUICommon.setLabelTxt(wnd.attributeNameTxtArray[i], SLGLanguageSqlite.instance.GetLanguage(EnumAttribute.strength.ToString()));
                            break;
                    }
                }
                else
                {
                    GarvaFen.ALUGUICommon.setGameObjEnable(wnd.attributeGoArray[i], false);
                }
            }
        }
    }
}
