/*
 * Shows the end-of-battle result window and routes the player onward from it. ShowWnd records the
 * outcome, level and stage type, then fills the stars and either the defeat panel or the victory
 * rewards. On victory, the reward panel is revealed later through the coroutine dealer. The click
 * handlers either build per-actor damage statistics from the battle's replay record, replay the
 * battle, or return to the main stage and open a chosen window once entry completes. Each method
 * first checks its static XLua DelegateBridge field; when a Lua replacement is registered, that
 * replacement runs instead of the C# body.
 */
namespace SLGGame
{
    using GarvaFen;
    using DG.Tweening;
    using GC2GS;
    using SLGBattle;
    using SLGGame.RefData;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;
    using XLua;

    public class DMGGUIWndBattleResult : SLGBasicUIWnd<DMGGUIWndBattleResult, DMGGUIMonoBattleResult>, _IALCoroutineDealer
    {
        /// <summary>
        /// Outcome passed to ShowWnd. It drives the result sound, the win/lose panels, the quit
        /// routing and the statistics window.
        /// </summary>
        private bool _m_isWin;
        /// <summary>
        /// Stage type captured when the window is shown. The quit and replay handlers read this
        /// stored value rather than the live stage type.
        /// </summary>
        private SLGStageType _m_OldType;
        private int _m_LevelID;
        private int _m_SoundID;
        /// <summary>
        /// Handle returned by playOneShotClip. _onHideWnd uses it to stop the result sound; it is
        /// only set when the sound ID exists in AudioTable.
        /// </summary>
        private long _m_SoundUniqueID;
        /// <summary>
        /// Last frame number for which the upgrade sound played. It keeps UpgradeSound from playing
        /// more than once per frame.
        /// </summary>
        private int _m_FrameCount;
        /// <summary>
        /// Both grids are created in _onWndInitDone and released in _onDiscard. ShowWnd's win
        /// branch dereferences them, so init must have run first.
        /// </summary>
        private GUIWndLevelRewardGrid _m_GUIWndItemReceiveGrid;
        private GUIWndHeroUpgradeGrid _m_MonoHeroUpgradeGrid;
        /// <summary>
        /// Scratch lists rebuilt on every statistics click. The defend list holds one inner list
        /// per defending monster team, indexed by battleground ID minus one.
        /// </summary>
        private List<HeroServerData> _m_AttackServerData;
        private List<List<HeroServerData>> _m_DefendServerData;
        static DelegateBridge _c__Hotfix0_ctor;
        static DelegateBridge __Hotfix0__onShowWnd;
        static DelegateBridge __Hotfix0__onHideWnd;
        static DelegateBridge __Hotfix0__onReset;
        static DelegateBridge __Hotfix0__onDiscard;
        static DelegateBridge __Hotfix0__onWndInitDone;
        static DelegateBridge __Hotfix0_ShowWnd;
        static DelegateBridge __Hotfix0_StarIntroduceHide;
        static DelegateBridge __Hotfix0_UpgradeSound;
        static DelegateBridge __Hotfix0_GetMonsterTeamData;
        static DelegateBridge __Hotfix0_BtnDataStatisticsOnClick;
        static DelegateBridge __Hotfix0_BtnIntroduceOnClick;
        static DelegateBridge __Hotfix0_BtnHeroOnClick;
        static DelegateBridge __Hotfix0_BtnOrdnanceOnClick;
        static DelegateBridge __Hotfix0_BtnCollegeOnClick;
        static DelegateBridge __Hotfix0_BtnAstrologyOnClick;
        static DelegateBridge __Hotfix0_BtnBarracksOnClick;
        static DelegateBridge __Hotfix0_QuitTestBattleStage;
        static DelegateBridge __Hotfix0_BtnReplayOnClick;
        static DelegateBridge __Hotfix0_dealCoroutine;

        public DMGGUIWndBattleResult() : base(EALUIWndLayer.NORMAL)
        {
            // The lists are created here rather than at first use, so BtnDataStatisticsOnClick can
            // always Clear them.
            this._m_AttackServerData = new List<HeroServerData>();
            this._m_DefendServerData = new List<List<HeroServerData>>();
            DelegateBridge bridge = _c__Hotfix0_ctor;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp6(this);
            }
        }

        protected override void _onShowWnd()
        {
            DelegateBridge bridge = __Hotfix0__onShowWnd;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp6(this);
            }
            else
            {
                // The sound is chosen from _m_isWin, so ShowWnd must set the outcome before this
                // runs.
                this._m_SoundID = TransitionUtil.GetBattleResultSound(this._m_isWin);
                // Playback is skipped when the sound ID has no AudioTable entry, which leaves
                // _m_SoundUniqueID at its previous value.
                if (RefData.AudioTable.ContainsKey(this._m_SoundID))
                {
                    this._m_SoundUniqueID = Singleton<PlayAudioMgr>.instance.playOneShotClip(this._m_SoundID, null, Vector3.zero);
                }
                // Subscribes to upgrade-sound messages only while the window is visible;
                // _onHideWnd removes the subscription.
                SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_FIGHT_OVERUPGRADESOUND, new MsgCallBack(this.UpgradeSound));
            }
        }

        protected override void _onHideWnd()
        {
            DelegateBridge bridge = __Hotfix0__onHideWnd;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp6(this);
            }
            else
            {
                Singleton<PlayAudioMgr>.instance.stopClip(this._m_SoundUniqueID, false);
                // A fresh delegate on the same instance method is passed to unregister the handler
                // added in _onShowWnd.
                SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_FIGHT_OVERUPGRADESOUND, new MsgCallBack(this.UpgradeSound));
            }
        }

        protected override void _onReset()
        {
            DelegateBridge bridge = __Hotfix0__onReset;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp6(this);
            }
        }

        protected override void _onDiscard()
        {
            DelegateBridge bridge = __Hotfix0__onDiscard;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp6(this);
            }
            else
            {
                // Each grid is discarded and then nulled, so a second discard finds null and skips
                // it.
                if (this._m_GUIWndItemReceiveGrid != null)
                {
                    this._m_GUIWndItemReceiveGrid.discard();
                    this._m_GUIWndItemReceiveGrid = null;
                }
                if (this._m_MonoHeroUpgradeGrid != null)
                {
                    this._m_MonoHeroUpgradeGrid.discard();
                    this._m_MonoHeroUpgradeGrid = null;
                }
            }
        }

        protected override void _onWndInitDone()
        {
            DelegateBridge bridge = __Hotfix0__onWndInitDone;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp6(this);
            }
            else
            {
                ALUGUICommon.combineBtnClick(base.wnd.btnDataStatistics, new Action<GameObject>(this.BtnDataStatisticsOnClick));
                ALUGUICommon.combineBtnClick(base.wnd.battleQuitBtn.gameObject, new Action<GameObject>(this.QuitTestBattleStage));
                ALUGUICommon.combineBtnClick(base.wnd.btnIntroduce, new Action<GameObject>(this.BtnIntroduceOnClick));
                ALUGUICommon.combineBtnClick(base.wnd.btnHero, new Action<GameObject>(this.BtnHeroOnClick));
                ALUGUICommon.combineBtnClick(base.wnd.btnOrdnance, new Action<GameObject>(this.BtnOrdnanceOnClick));
                ALUGUICommon.combineBtnClick(base.wnd.btnCollege, new Action<GameObject>(this.BtnCollegeOnClick));
                ALUGUICommon.combineBtnClick(base.wnd.btnAstrology, new Action<GameObject>(this.BtnAstrologyOnClick));
                ALUGUICommon.combineBtnClick(base.wnd.btnBarracks, new Action<GameObject>(this.BtnBarracksOnClick));
                ALUGUICommon.combineBtnClick(base.wnd.btnReplay, new Action<GameObject>(this.BtnReplayOnClick));
                this._m_GUIWndItemReceiveGrid = new GUIWndLevelRewardGrid(base.wnd.gUIMonoItemReceiveGrid);
                this._m_MonoHeroUpgradeGrid = new GUIWndHeroUpgradeGrid(base.wnd.monoHeroUpgradeGrid);
                // A ScreenClickActionProcessor is attached to the star explanation panel, so a
                // screen click while it is open hides it again through StarIntroduceHide.
                base.wnd.goStarIntroduce.AddComponent<ScreenClickActionProcessor>().SetCallBack(new Action(this.StarIntroduceHide));
            }
        }

        public void ShowWnd(bool _isWin, int _levelID, int _stars)
        {
            DelegateBridge bridge = __Hotfix0_ShowWnd;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp1746(this, _isWin, _levelID, _stars);
            }
            else
            {
                // The outcome and level are stored before showWnd() so that the show hook and
                // later handlers see this battle's values.
                this._m_isWin = _isWin;
                this._m_OldType = _ATWCGBasicGameStage.curWCGGameStageType;
                this._m_LevelID = _levelID;
                this.showWnd();
                // Enables the first _stars star objects and disables the rest. For example, with 3
                // stars and _stars = 2, indices 0 and 1 show and index 2 hides. A value of 0 hides
                // all of them, and a value at or above the count shows all of them.
                for (int i = 0; i < base.wnd.goStartList.Count; i++)
                {
                    ALUGUICommon.setGameObjEnable(base.wnd.goStartList[i], i < _stars);
                }
                ALUGUICommon.setGameObjEnable(base.wnd.imagewin, this._m_isWin);
                ALUGUICommon.setGameObjEnable(base.wnd.imagefaild, !this._m_isWin);
                ALUGUICommon.setGameObjEnable(base.wnd.goStarIntroduce, false);
                // On defeat, each improvement shortcut is shown only if the city already has that
                // building. A null building lookup hides the matching button.
                if (!this._m_isWin)
                {
                    BaseBuildingModel ordnance = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Ordnance);
                    ALUGUICommon.setGameObjEnable(base.wnd.btnOrdnance, ordnance != null);
                    BaseBuildingModel petSchool = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.PetSchool);
                    ALUGUICommon.setGameObjEnable(base.wnd.btnAstrology, petSchool != null);
                    BaseBuildingModel institute = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Institute);
                    ALUGUICommon.setGameObjEnable(base.wnd.btnCollege, institute != null);
                    // The defeat suggestions start at zero scale and grow to full size over 0.5
                    // seconds with DOTween.
                    base.wnd.goLoseApproach.transform.localScale = Vector3.zero;
                    base.wnd.goLoseApproach.transform.DOScale(Vector3.one, 0.5f);
                }
                else
                {
                    if (base.wnd.AnimatorCrown != null)
                    {
                        base.wnd.AnimatorCrown.Play("ui_shengli_huangguan", 0);
                    }
                    // On victory, the hero experience list and the level rewards are fetched from
                    // LevelMgr and pushed into the two grids.
                    List<GC2GS_ActorExp> expList = Singleton<LevelMgr>.instance.GetActorExpList();
                    this._m_MonoHeroUpgradeGrid.SetItemList(expList);
                    List<LevelReward> rewardList = Singleton<LevelMgr>.instance.GetLevelCommitPrize();
                    this._m_GUIWndItemReceiveGrid.SetItemList(rewardList);
                    // The reward scroll starts hidden. addCoroutine hands this object to the
                    // coroutine dealer, and dealCoroutine then runs ShowScrollItemRoutine to
                    // reveal it.
                    ALUGUICommon.setGameObjEnable(base.wnd.goScrollItem, false);
                    ALCoroutineDealerMgr.instance.addCoroutine(this);
                }
            }
        }

        private void StarIntroduceHide()
        {
            DelegateBridge bridge = __Hotfix0_StarIntroduceHide;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp6(this);
            }
            else
            {
                ALUGUICommon.setGameObjEnable(base.wnd.goStarIntroduce, false);
            }
        }

        private void UpgradeSound(object _objs)
        {
            DelegateBridge bridge = __Hotfix0_UpgradeSound;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp325(this, _objs);
            }
            else
            {
                // The message payload must be a boxed int frame count, or the cast throws.
                int frameCount = (int) _objs;
                // Several upgrade messages arriving with the same frame count produce only one
                // sound. A different count plays the clip and records the new count.
                if (frameCount != this._m_FrameCount)
                {
                    this._m_FrameCount = frameCount;
                    Singleton<PlayAudioMgr>.instance.playOneShotClip(20040, null, Vector3.zero);
                }
            }
        }

        /// <summary>
        /// Converts a monster team record into HeroServerData entries for the statistics window.
        /// Each monster is looked up by ID and stamped with its slot index, and the team's
        /// ordnance, if any, is appended at the end.
        /// </summary>
        private List<HeroServerData> GetMonsterTeamData(MonsterTeam _team)
        {
            DelegateBridge bridge = __Hotfix0_GetMonsterTeamData;
            if (bridge != null)
            {
                return bridge.__Gen_Delegate_Imp1747(this, _team);
            }
            List<HeroServerData> list = new List<HeroServerData>();
            for (int i = 0; i < _team.MonsterIdLength; i++)
            {
                int monsterId = _team.MonsterId(i);
                // A zero monster ID marks an empty slot. It is skipped, but later entries still
                // get their true slot index, so gaps are kept.
                if (monsterId == 0)
                {
                    continue;
                }
                Monster monster = MonsterTable.MonstersByKey(monsterId);
                HeroServerData item = new HeroServerData();
                item.HeroId = monster.ActorId;
                item.Level = monster.Level;
                item.TeamSlot = i;
                list.Add(item);
            }
            if (_team.Ordnance != 0)
            {
                // The apparatus key combines type and level. For example, Ordnance 12 at
                // OrdnanceLevel 3 gives key 1203. The appended entry has no TeamSlot set.
                ArmyApparatus apparatus = ArmyApparatusTable.ArmyApparatussByKey(_team.Ordnance * 100 + _team.OrdnanceLevel);
                HeroServerData data = new HeroServerData();
                data.HeroId = apparatus.ActorId;
                data.Level = apparatus.AppLv;
                list.Add(data);
            }
            return list;
        }

        private void BtnDataStatisticsOnClick(GameObject go)
        {
            DelegateBridge bridge = __Hotfix0_BtnDataStatisticsOnClick;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp325(this, go);
            }
            else
            {
                // Both lists are cleared on every click, so repeated clicks rebuild them instead
                // of adding to them.
                this._m_AttackServerData.Clear();
                this._m_DefendServerData.Clear();
                Contexts contexts = SingletonMonoBehaviour<BattleControllerMono>.Instance.CurrentBattle.Contexts;
                // The team index stays 0 for stage types other than SEIGNIOR and BATTLE.
                int teamIdx = 0;
                SLGStageType curWCGGameStageType = _ATWCGBasicGameStage.curWCGGameStageType;
                switch (curWCGGameStageType)
                {
                    case SLGStageType.SEIGNIOR:
                        teamIdx = (ALGameStageCore.instance.curGameStage as SeigniorBattleStage).GetTeamID();
                        break;

                    case SLGStageType.BATTLE:
                        teamIdx = (ALGameStageCore.instance.curGameStage as SLGGame.NewBattleStage).GetTeamID();
                        break;
                }
                BattleTeamInfo battleTeamInfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(teamIdx);
                // The player's side is built from the chosen battle team. Heroes with ID 0 are
                // skipped, and each kept hero records its slot index and current level.
                for (int i = 0; i < battleTeamInfo.HeroList.Count; i++)
                {
                    if (battleTeamInfo.HeroList[i].HeroID != 0)
                    {
                        HeroServerData item = new HeroServerData();
                        item.HeroId = battleTeamInfo.HeroList[i].HeroID;
                        item.Level = HeroModule.BizHero.GetDataHero(item.HeroId).Level;
                        item.TeamSlot = i;
                        this._m_AttackServerData.Add(item);
                    }
                }
                // An equipped ordnance is appended after the heroes, using the actor ID and level
                // of the player's apparatus of that type.
                if (battleTeamInfo.OrdnanceID != 0)
                {
                    ApparatusItemModel apparatusByType = Singleton<ApparatusModel>.instance.GetApparatusByType(battleTeamInfo.OrdnanceID);
                    HeroServerData data = new HeroServerData();
                    data.HeroId = apparatusByType.RefData.ActorId;
                    data.Level = apparatusByType.RefData.AppLv;
                    this._m_AttackServerData.Add(data);
                }
                curWCGGameStageType = _ATWCGBasicGameStage.curWCGGameStageType;
                // Defenders outside SEIGNIOR stages come from every monster team listed by the
                // battle's level document, one inner list each. In SEIGNIOR stages they come from
                // the single team named by the city map's RankId.
                if (curWCGGameStageType != SLGStageType.SEIGNIOR)
                {
                    LevelDoc refLevelDoc = LevelDocTable.LevelDocsByKey(contexts.logic.battle.LevleId);
                    for (int k = 0; k < refLevelDoc.MonsterIdsListLength; k++)
                    {
                        this._m_DefendServerData.Add(this.GetMonsterTeamData(MonsterTeamTable.MonsterTeamsByKey(refLevelDoc.MonsterIdsList(k))));
                    }
                }
                else
                {
                    CityMap refMap = CityMapTable.CityMapsByKey(contexts.logic.battle.AdditionInfo);
                    this._m_DefendServerData.Add(this.GetMonsterTeamData(MonsterTeamTable.MonsterTeamsByKey(refMap.RankId)));
                }
                // Copies the final damage and heal figures from the replay record onto the
                // matching entries. Only the first entry with a matching actor ID receives the
                // figures.
                for (int j = 0; j < contexts.meta.replayData.RecordData.FinalActors.Count; j++)
                {
                    ActorFinalInfo info = contexts.meta.replayData.RecordData.FinalActors[j];
                    if (info.Comp == BattleGroundEnum.BATTLEGROUND_SELF)
                    {
                        for (int m = 0; m < this._m_AttackServerData.Count; m++)
                        {
                            if (info.ActorRefId == this._m_AttackServerData[m].HeroId)
                            {
                                this._m_AttackServerData[m].BearDamage = info.BearDamage;
                                this._m_AttackServerData[m].ExportDamage = info.ExportDamage;
                                this._m_AttackServerData[m].SkillExportDamage = info.SkillExportDamage;
                                this._m_AttackServerData[m].TotalHealShield = info.TotalHealShield;
                                this._m_AttackServerData[m].TotalHeal = info.TotalHeal;
                                this._m_AttackServerData[m].TotalMagicBeHurt = info.TotalMagicBeHurt;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Enemy actors are matched within the inner list for their battleground,
                        // which is 1-based. For example, BattlegroundID 2 reads
                        // _m_DefendServerData[1], the second monster team.
                        for (int n = 0; n < this._m_DefendServerData[info.BattlegroundID - 1].Count; n++)
                        {
                            if (info.ActorRefId == this._m_DefendServerData[info.BattlegroundID - 1][n].HeroId)
                            {
                                this._m_DefendServerData[info.BattlegroundID - 1][n].BearDamage = info.BearDamage;
                                this._m_DefendServerData[info.BattlegroundID - 1][n].ExportDamage = info.ExportDamage;
                                this._m_DefendServerData[info.BattlegroundID - 1][n].TotalHealShield = info.TotalHealShield;
                                this._m_DefendServerData[info.BattlegroundID - 1][n].SkillExportDamage = info.SkillExportDamage;
                                this._m_DefendServerData[info.BattlegroundID - 1][n].TotalHeal = info.TotalHeal;
                                this._m_DefendServerData[info.BattlegroundID - 1][n].TotalMagicBeHurt = info.TotalMagicBeHurt;
                                break;
                            }
                        }
                    }
                }
                // Opens the statistics window with the outcome, the defender's name, the attacker
                // data, and the per-team defender data.
                SLGBasicUIWnd<GUIWndArenaDetails, GUIMonoArenaDetails>.instance.ShowWin(this._m_isWin, contexts.logic.battle.DefenceInfo.PlayerName, null, this._m_AttackServerData, true, this._m_DefendServerData);
            }
        }

        private void BtnIntroduceOnClick(GameObject go)
        {
            DelegateBridge bridge = __Hotfix0_BtnIntroduceOnClick;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp325(this, go);
            }
            else
            {
                ALUGUICommon.setGameObjEnable(base.wnd.goStarIntroduce, true);
            }
        }

        private void BtnHeroOnClick(GameObject go)
        {
            DelegateBridge bridge = __Hotfix0_BtnHeroOnClick;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp325(this, go);
            }
            else
            {
                WCGGStageMain instance = WCGGStageMain.instance;
                // The queued action closes the loading scene and opens the hero list. It is
                // attached before enterStage() so it is already present when stage entry invokes
                // enterOverDelegate.
                instance.enterOverDelegate = (Action) Delegate.Combine(instance.enterOverDelegate, new Action(() => {
                    _ATWCGBasicAdditionUIScene<WCGGUISceneLoading>.instance.quitScene();
                    SLGBasicUIWnd<GUIWndHeroListNew, GUIMonoHeroListNew>.instance.OpenWnd();
                }));
                // All UI objects are discarded, the loading scene is shown, and then the main
                // stage is entered. The building shortcuts below follow the same sequence.
                SlgUIMgr.instance.discardAllObj();
                _ATWCGBasicAdditionUIScene<WCGGUISceneLoading>.instance.enterScene();
                WCGGStageMain.instance.enterStage();
            }
        }

        private void BtnOrdnanceOnClick(GameObject go)
        {
            DelegateBridge bridge = __Hotfix0_BtnOrdnanceOnClick;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp325(this, go);
            }
            else
            {
                WCGGStageMain instance = WCGGStageMain.instance;
                instance.enterOverDelegate = (Action) Delegate.Combine(instance.enterOverDelegate, new Action(() => {
                    _ATWCGBasicAdditionUIScene<WCGGUISceneLoading>.instance.quitScene();
                    // Building placement is cancelled before the building window opens. The
                    // College, Astrology and Barracks handlers do the same.
                    CityBuildMgr.instance.CancleBuilding(false);
                    SLGBasicUIWnd<GUIWndBuildingApparatus, GUIMonoBuildingApparatus>.instance.showWnd(null);
                }));
                SlgUIMgr.instance.discardAllObj();
                _ATWCGBasicAdditionUIScene<WCGGUISceneLoading>.instance.enterScene();
                WCGGStageMain.instance.enterStage();
            }
        }

        private void BtnCollegeOnClick(GameObject go)
        {
            DelegateBridge bridge = __Hotfix0_BtnCollegeOnClick;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp325(this, go);
            }
            else
            {
                WCGGStageMain instance = WCGGStageMain.instance;
                instance.enterOverDelegate = (Action) Delegate.Combine(instance.enterOverDelegate, new Action(() => {
                    _ATWCGBasicAdditionUIScene<WCGGUISceneLoading>.instance.quitScene();
                    CityBuildMgr.instance.CancleBuilding(false);
                    SLGBasicUIWnd<GUIWndScience, GUIMonoScience>.instance.showWnd(null);
                }));
                SlgUIMgr.instance.discardAllObj();
                _ATWCGBasicAdditionUIScene<WCGGUISceneLoading>.instance.enterScene();
                WCGGStageMain.instance.enterStage();
            }
        }

        private void BtnAstrologyOnClick(GameObject go)
        {
            DelegateBridge bridge = __Hotfix0_BtnAstrologyOnClick;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp325(this, go);
            }
            else
            {
                WCGGStageMain instance = WCGGStageMain.instance;
                instance.enterOverDelegate = (Action) Delegate.Combine(instance.enterOverDelegate, new Action(() => {
                    _ATWCGBasicAdditionUIScene<WCGGUISceneLoading>.instance.quitScene();
                    CityBuildMgr.instance.CancleBuilding(false);
                    SLGBasicUIWnd<GUIWndAstrologyTree, GUIMonoAstrologyTree>.instance.showWnd(null);
                }));
                SlgUIMgr.instance.discardAllObj();
                _ATWCGBasicAdditionUIScene<WCGGUISceneLoading>.instance.enterScene();
                WCGGStageMain.instance.enterStage();
            }
        }

        private void BtnBarracksOnClick(GameObject go)
        {
            DelegateBridge bridge = __Hotfix0_BtnBarracksOnClick;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp325(this, go);
            }
            else
            {
                WCGGStageMain instance = WCGGStageMain.instance;
                instance.enterOverDelegate = (Action) Delegate.Combine(instance.enterOverDelegate, new Action(() => {
                    _ATWCGBasicAdditionUIScene<WCGGUISceneLoading>.instance.quitScene();
                    CityBuildMgr.instance.CancleBuilding(false);
                    SLGBasicUIWnd<GUIWndBarracks, GUIMonoBarracks>.instance.showWnd(null);
                }));
                SlgUIMgr.instance.discardAllObj();
                _ATWCGBasicAdditionUIScene<WCGGUISceneLoading>.instance.enterScene();
                WCGGStageMain.instance.enterStage();
            }
        }

        private void QuitTestBattleStage(GameObject go)
        {
            DelegateBridge bridge = __Hotfix0_QuitTestBattleStage;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp325(this, go);
            }
            else
            {
                WCGGStageMain instance = WCGGStageMain.instance;
                instance.enterOverDelegate = (Action) Delegate.Combine(instance.enterOverDelegate, new Action(() => {
                    _ATWCGBasicAdditionUIScene<WCGGUISceneLoading>.instance.quitScene();
                    // Routing uses the stage type saved at ShowWnd, because by the time this
                    // action runs the main stage has been entered.
                    switch (this._m_OldType)
                    {
                        case SLGStageType.SEIGNIOR:
                            // After a SEIGNIOR battle, the territory challenge window for the
                            // current seignior map reopens only on a loss. A win, or any other
                            // stage type, just returns to the main stage.
                            if (!this._m_isWin)
                            {
                                CityMap refwitchCityId = CityMapTable.CityMapsByKey(Singleton<LevelMgr>.instance.CurSeigniorMapID);
                                SLGBasicUIWnd<GuiWndTerritoryLockChallenge, GuiMonoTerritoryLockChallenge>.instance.OpenWnd(refwitchCityId);
                            }
                            break;

                        case SLGStageType.BATTLE:
                        {
                            LevelDoc refLevelDoc = LevelDocTable.LevelDocsByKey(this._m_LevelID);
                            // After a level battle, the chapter window opens at the level that was
                            // just played.
                            SLGBasicUIWnd<GUIWndChapter, GUIMonoChapter>.instance.OpenWndByLevelID(this._m_LevelID);
                            break;
                        }
                    }
                }));
                SlgUIMgr.instance.discardAllObj();
                _ATWCGBasicAdditionUIScene<WCGGUISceneLoading>.instance.enterScene();
                WCGGStageMain.instance.enterStage();
            }
        }

        private void BtnReplayOnClick(GameObject go)
        {
            DelegateBridge bridge = __Hotfix0_BtnReplayOnClick;
            if (bridge != null)
            {
                bridge.__Gen_Delegate_Imp325(this, go);
            }
            else
            {
                // The replay button ignores raycasts for 0.5 seconds, so rapid repeat clicks
                // during that time are not received.
                UGUITool.IgnoreRaycast(base.wnd.btnReplay, 0.5f);
                switch (this._m_OldType)
                {
                    case SLGStageType.BATTLE:
                    case SLGStageType.SEIGNIOR:
                        // A replay starts only if the battle controller is valid, a current battle
                        // exists, and it holds replay data. Missing data is logged as an error,
                        // and other stage types do nothing.
                        if (SingletonMonoBehaviour<BattleControllerMono>.IsValid())
                        {
                            BattleController currentBattle = SingletonMonoBehaviour<BattleControllerMono>.Instance.CurrentBattle;
                            if (currentBattle != null)
                            {
                                if (!currentBattle.Contexts.meta.hasReplayData)
                                {
                                    Debug.LogError("战报数据不存在, 无法回放！");
                                }
                                else
                                {
                                    SingletonMonoBehaviour<BattleControllerMono>.Instance.CreateFastLoadBattleRecord(Contexts.sharedInstance.meta.replayData.RecordData);
                                }
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Entry point called by the coroutine dealer after ShowWnd's victory branch registers this
        /// window.
        /// </summary>
        public IEnumerator dealCoroutine()
        {
            DelegateBridge bridge = __Hotfix0_dealCoroutine;
            if (bridge != null)
            {
                return (IEnumerator) bridge.__Gen_Delegate_Imp328(this);
            }
            return this.ShowScrollItemRoutine();
        }

        private IEnumerator ShowScrollItemRoutine()
        {
            // Waits 0.2 seconds, then enables the reward scroll and scales it from zero to full
            // size over 0.5 seconds.
            yield return Yielders.GetWaitForSeconds(0.2f);
            ALUGUICommon.setGameObjEnable(base.wnd.goScrollItem, true);
            base.wnd.goScrollItem.transform.localScale = Vector3.zero;
            base.wnd.goScrollItem.transform.DOScale(Vector3.one, 0.5f);
        }

        /// <summary>
        /// These overrides tell the base window which prefab path, object name and resource module
        /// to load its view from.
        /// </summary>
        protected override string _monoAssetPath
        {
            get
            {
                return DMGGUIMonoBattleResult.assetPath;
            }
        }

        protected override string _monoObjName
        {
            get
            {
                return DMGGUIMonoBattleResult.objName;
            }
        }

        protected override GarvaFen.ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        /// <summary>
        /// Read-only view of the outcome recorded by the last ShowWnd call.
        /// </summary>
        public bool IsWin
        {
            get
            {
                return this._m_isWin;
            }
        }
    }
}
