/*
 * Shows the result panel after a battle or a battle replay ends, and drives its three buttons.
 * ShowWnd records the win flag and the current stage type before opening the window. _onShowWnd
 * then plays the result sound and toggles the win, lose and tip objects, and _onHideWnd stops that
 * sound. The playback button restarts a fast-loaded replay from either the mail record or the live
 * battle's replay data. The quit button hides the panel, queues a leave-scene action and re-enters
 * the main stage. The statistics button builds attacker and defender hero lists and hands them to
 * the arena details window.
 */
using GarvaFen;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    public class GUIWndReplaySettlement : SLGBasicUIWnd<GUIWndReplaySettlement, GUIMonoReplaySettlement>
    {
        /// <summary>
        /// Captured in ShowWnd. Playback, quit and the tip visibility all branch on this copy, not
        /// on the live stage type.
        /// </summary>
        private SLGStageType _m_OldStageType; //上一场战斗类型
        //播放音乐相关
        private int _m_SoundID;
        /// <summary>
        /// Handle returned by playOneShotClip, kept so _onHideWnd can stop that same clip.
        /// </summary>
        private long _m_SoundUniqueID;

        private bool _m_IsVictory;
        /// <summary>
        /// Reused buffers filled by the statistics button in the seigneur case: the attack list
        /// holds the local team and the defend list holds the city's monster team.
        /// </summary>
        private List<SLGBattle.HeroServerData> _m_AttackServerData = new List<SLGBattle.HeroServerData>();
        private List<SLGBattle.HeroServerData> _m_DefendServerData = new List<SLGBattle.HeroServerData>();

        public GUIWndReplaySettlement()
            : base(EALUIWndLayer.NORMAL)
        {
        }
        #region overrides

        protected override string _monoAssetPath
        {
            get
            {
                return GUIMonoReplaySettlement.assetPath;
            }
        }

        protected override string _monoObjName
        {
            get
            {
                return GUIMonoReplaySettlement.objName;
            }
        }

        protected override ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        protected override void _onShowWnd()
        {
            _m_SoundID = TransitionUtil.GetBattleResultSound(_m_IsVictory);
            // The sound plays only when the result sound ID has an AudioTable entry; otherwise no
            // clip starts and the stored handle is not updated.
            if (SLGGame.RefData.AudioTable.ContainsKey(_m_SoundID))
            {
                _m_SoundUniqueID = PlayAudioMgr.instance.playOneShotClip(_m_SoundID, null, Vector3.zero);
            }

            this.ShowInfo();
        }

        protected override void _onHideWnd()
        {
            PlayAudioMgr.instance.stopClip(_m_SoundUniqueID, false);
        }

        protected override void _onReset()
        {

        }

        protected override void _onDiscard()
        {
          
        }

        /// <summary>
        /// Runs after the view is loaded, so the wnd button references are valid here; none of the
        /// handlers use the GameObject they receive.
        /// </summary>
        protected override void _onWndInitDone()
        {
            //统计查看
            ALUGUICommon.combineBtnClick(wnd.btnStatistics, BtnStatisticsOnClick);
            //回放
            ALUGUICommon.combineBtnClick(wnd.btnPlayback, BtnPlaybackOnClick);
            //退出
            ALUGUICommon.combineBtnClick(wnd.btnQuit, BtnQuitOnClick);
        }

        #endregion

        private void ShowInfo()
        {
            ALUGUICommon.setGameObjEnable(wnd.goLose, !_m_IsVictory);
            ALUGUICommon.setGameObjEnable(wnd.goWin, _m_IsVictory);
            // The extra tip shows only for a won seigneur battle; a replay win or a seigneur loss
            // both hide it.
            bool tipEnable = (_m_OldStageType == SLGStageType.SEIGNIOR) && _m_IsVictory;
            ALUGUICommon.setGameObjEnable(wnd.goTip, tipEnable);
        }

        public void ShowWnd(bool _isVictory)
        {
            _m_IsVictory = _isVictory;
            // Both fields must be set before showWnd, because _onShowWnd reads _m_IsVictory for
            // the sound and ShowInfo reads both fields.
            this._m_OldStageType = _ATWCGBasicGameStage.curWCGGameStageType;
            showWnd();
        }

        private void BtnPlaybackOnClick(GameObject go)
        {
            // Makes the playback button ignore raycasts for 0.5 before the replay is created.
            UGUITool.IgnoreRaycast(wnd.btnPlayback, 0.5f);
            // Stage types other than the two handled cases do nothing.
            switch (_m_OldStageType)
            {
                case SLGStageType.BATTLEREPLAY:
                    // A mail replay restarts from the battle record MailMgr holds.
                    BattleControllerMono.Instance.CreateFastLoadBattleRecord(MailMgr.instance.MailBattleRecord);
                    break;
                case SLGStageType.SEIGNIOR:
                    // For a live seigneur battle, leaves silently when no battle controller or
                    // current battle exists, and logs an error when the battle has no replay data.
                    if (!BattleControllerMono.IsValid())
                    {
                        return;
                    }

                    var mBattle = BattleControllerMono.Instance.CurrentBattle;
                    if (mBattle == null)
                    {
                        return;
                    }

                    if (!mBattle.Contexts.meta.hasReplayData)
                    {
                        UnityEngine.Debug.LogError("战报数据不存在, 无法回放！");
                        return;
                    }

                    BattleControllerMono.Instance.CreateFastLoadBattleRecord(Contexts.sharedInstance.meta.replayData.RecordData);
                    break;

            }
        }

        private void BtnQuitOnClick(GameObject go)
        {
            // The panel hides first, and the lambda is attached to enterOverDelegate before
            // enterScene and enterStage run, so it is already registered when the stage signals
            // that entering is over.
            hideWnd();

            Action leaveScene = null;
            leaveScene = () =>
            {
                //退出场景时重置到主界面
                _ATWCGBasicAdditionUIScene<WCGGUISceneLoading>.instance.quitScene();

                // Reads _m_OldStageType when the lambda runs. Only a mail replay reopens the mail
                // battle record window; any other type just quits the loading scene.
                switch (_m_OldStageType)
                {
                    case SLGStageType.BATTLEREPLAY:
                        //退出场景回到战报界面
                        GUIWndMailBattleRecord.instance.BattleBackOpenWnd();
                        break;
                }
            };

            WCGGStageMain.instance.enterOverDelegate += leaveScene;

            _ATWCGBasicAdditionUIScene<WCGGUISceneLoading>.instance.enterScene();

            WCGGStageMain.instance.enterStage();
        }

        //查看统计
        private void BtnStatisticsOnClick(GameObject go)
        {
            // Contexts is read before the switch, so both cases need a current battle to exist.
            var contexts = BattleControllerMono.Instance.CurrentBattle.Contexts;
            // Branches on the stage type at click time, unlike playback and quit, which use the
            // type captured in ShowWnd.
            switch (_ATWCGBasicGameStage.curWCGGameStageType)
            {
                case SLGStageType.SEIGNIOR:
                    // Cleared first so that repeated clicks rebuild the lists instead of appending
                    // to them.
                    _m_AttackServerData.Clear();
                    _m_DefendServerData.Clear();
                    // The current stage is expected to be a SeigniorBattleStage; its team ID
                    // selects the attacker's team info.
                    var stage = ALGameStageCore.instance.curGameStage as SeigniorBattleStage;

                    //填充攻击方数据
                    BattleTeamInfo teamInfoRef = BattleTeamMgr.instance.GetBattleTeamInfo(stage.GetTeamID());
                    //先添加英雄
                    for (int i = 0; i < teamInfoRef.HeroList.Count; i++)
                    {
                        // Empty slots with ID 0 are skipped but still advance the index, so
                        // TeamSlot keeps the real slot. For example, a hero list of 0, 12, 15
                        // gives heroes 12 and 15 in slots 1 and 2.
                        if (teamInfoRef.HeroList[i].HeroID == 0)
                        {
                            continue;
                        }
                        SLGBattle.HeroServerData heroData = new SLGBattle.HeroServerData();
                        heroData.HeroId = teamInfoRef.HeroList[i].HeroID;
                        // Attacker levels come from the player's hero module, not from the battle
                        // record.
                        heroData.Level = HeroModule.BizHero.GetDataHero(heroData.HeroId).Level;
                        heroData.TeamSlot = i;
                        _m_AttackServerData.Add(heroData);
                    }

                    //再添加器械
                    if (teamInfoRef.OrdnanceID != 0)
                    {
                        // The ordnance is added as one more entry, with its actor ID and apparatus
                        // level and no TeamSlot set.
                        ApparatusItemModel ordnanceModelRef = ApparatusModel.instance.GetApparatusByType(teamInfoRef.OrdnanceID);
                        SLGBattle.HeroServerData heroData = new SLGBattle.HeroServerData();
                        heroData.HeroId = ordnanceModelRef.RefData.ActorId;
                        heroData.Level = ordnanceModelRef.RefData.AppLv;
                        _m_AttackServerData.Add(heroData);
                    }

                    //填充防守方数据
                    var cityMap = SLGGame.RefData.CityMapTable.CityMapsByKey(contexts.logic.battle.AdditionInfo);
                    // The battle's AdditionInfo keys the city map, and the city map's RankId keys
                    // the defending monster team.
                    var teamRef = SLGGame.RefData.MonsterTeamTable.MonsterTeamsByKey(cityMap.RankId);
                    //先添加英雄
                    for (int i = 0; i < teamRef.MonsterIdLength; i++)
                    {
                        // Each nonzero monster ID is looked up in the monster table, and the entry
                        // stores the monster's actor ID so it can be matched against the record's
                        // actors.
                        int actorId = teamRef.MonsterId(i);
                        if (actorId == 0)
                            continue;
                        var monsterRef = SLGGame.RefData.MonsterTable.MonstersByKey(teamRef.MonsterId(i));
                        SLGBattle.HeroServerData heroData = new SLGBattle.HeroServerData();
                        heroData.HeroId = monsterRef.ActorId;
                        heroData.Level = monsterRef.Level;
                        heroData.TeamSlot = i;

                        _m_DefendServerData.Add(heroData);
                    }

                    //再添加器械
                    if (teamRef.Ordnance != 0)
                    {
                        // The army apparatus key packs type and level: ordnance 3 at level 5 gives
                        // key 305, which stays unambiguous only while the level is below 100.
                        var apparatus = SLGGame.RefData.ArmyApparatusTable.ArmyApparatussByKey(teamRef.Ordnance * 100 + teamRef.OrdnanceLevel);
                        SLGBattle.HeroServerData heroData = new SLGBattle.HeroServerData();
                        heroData.HeroId = apparatus.ActorId;
                        heroData.Level = apparatus.AppLv;
                        _m_DefendServerData.Add(heroData);
                    }

                    //填充伤害/治疗数据
                    for (int i = 0; i < contexts.meta.replayData.RecordData.FinalActors.Count; i++)
                    {
                        // Each final actor from the replay record is matched by ActorRefId against
                        // HeroId on its own side: LEFT goes to the attackers, and any other camp
                        // goes to the defenders.
                        var actorData = contexts.meta.replayData.RecordData.FinalActors[i];
                        if (actorData.Comp == SLGGame.RefData.ECampType.LEFT)
                        {
                            //左方数据
                            for (int j = 0; j < _m_AttackServerData.Count; j++)
                            {
                                if (actorData.ActorRefId == _m_AttackServerData[j].HeroId)
                                {
                                    _m_AttackServerData[j].BearDamage = actorData.BearDamage;
                                    _m_AttackServerData[j].ExportDamage = actorData.ExportDamage;
                                    _m_AttackServerData[j].SkillExportDamage = actorData.SkillExportDamage;
                                    _m_AttackServerData[j].TotalHealShield = actorData.TotalHealShield;
                                    _m_AttackServerData[j].TotalHeal = actorData.TotalHeal;
                                    _m_AttackServerData[j].TotalMagicBeHurt = actorData.TotalMagicBeHurt;
                                    // Stops at the first entry with that ID, so if two entries
                                    // share an ID, only the first one ever receives stats.
                                    break;
                                }
                            }
                        }
                        else
                        {
                            //右方数据 
                            for (int j = 0; j < _m_DefendServerData.Count; j++)
                            {
                                if (actorData.ActorRefId == _m_DefendServerData[j].HeroId)
                                {
                                    _m_DefendServerData[j].BearDamage = actorData.BearDamage;
                                    _m_DefendServerData[j].ExportDamage = actorData.ExportDamage;
                                    _m_DefendServerData[j].TotalHealShield = actorData.TotalHealShield;
                                    _m_DefendServerData[j].SkillExportDamage = actorData.SkillExportDamage;
                                    _m_DefendServerData[j].TotalHeal = actorData.TotalHeal;
                                    _m_DefendServerData[j].TotalMagicBeHurt = actorData.TotalMagicBeHurt;
                                    break;
                                }
                            }
                        }
                    }
                    // The defending list and the city defender's player name are passed before the
                    // attacking list.
                    GUIWndArenaDetails.instance.ShowWin(_m_IsVictory, contexts.logic.battle.DefenceInfo.PlayerName, _m_DefendServerData, _m_AttackServerData, true, null);
                    break;
                case SLGStageType.BATTLEREPLAY:
                    // A mail replay needs the mail currently being played; without one the click
                    // does nothing.
                    var playMailInfo = MailMgr.instance.CurPlayMailInfo;
                    if (playMailInfo == null)
                    {
                        return;
                    }

                    string mailName = string.Empty;
                    // A monsterID of -1 marks a battle against another player, named from the
                    // enemy's base info, or left empty when that info is null.
                    if (playMailInfo.monsterID == -1)
                    {
                        if (playMailInfo.enemyPlayerBaseInfo != null)
                        {
                            mailName = playMailInfo.enemyPlayerBaseInfo.Name;
                        }
                        
                    }
                    else
                    {
                        // Other monsters get their localized name joined with "Lv" and their
                        // level; the city defending troops use the fixed WorldCityArmy text.
                        if (playMailInfo.monsterID != DmConstant.CityDefendingTroopsId)
                        {
                            var monsterRefData =
                                RefData.GrandMapMonsterTable.GrandMapMonstersByKey(playMailInfo.monsterID);
                            //野怪的名字 野怪名字+野怪等级
                            mailName = StringUtil.StringBuild(new object[]
                            {          
                                SLGLanguageSqlite.instance.GetLanguage(monsterRefData.NameKey),
                                "Lv", monsterRefData.Level
                            });
                        }
                        else
                        {
                            mailName = SLGLanguageSqlite.instance.GetLanguage("WorldCityArmy");
                        }

                    }

                    // Both team lists come straight from the stored mail record, enemy before own,
                    // in the same order as the seigneur case.
                    GUIWndArenaDetails.instance.ShowWin(_m_IsVictory, mailName,  playMailInfo.mailDataRecord.EnemyTeamData.HeroList, playMailInfo.mailDataRecord.MyTeamData.HeroList, true, null);
                    break;
            }
        }
    }
}
