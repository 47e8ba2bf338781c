/*
 * Loads the battle scene and maps its progress onto the first half of the loading bar. Before the
 * battle starts, and once a LoadLevel component exists, the first Execute creates the
 * LoadLevelProgressView entity. It then asks SLGBattleScene to enter the scene chosen by battle
 * type, passing two callbacks: processNotice stores halved progress and levelLoadedNotice marks
 * the view done. Later frames re-publish that state with a Replace, and on completion they turn
 * off the stage's own main cameras once. LoadActorsViewSystem waits for this done flag.
 */
using System;
using Entitas;
using GarvaFen;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;

namespace SLGBattle.View
{
    public class LoadLevelViewSystem : IExecuteSystem
    {
        private LogicContext _logic;
        private ViewContext _view;

        public LoadLevelViewSystem(Contexts _contexts)
        {
            _logic = _contexts.logic;
            _view = _contexts.view;
            _sceneCamera_flag = false;
        }
        void levelLoadedNotice()
        {
            // The callback writes the component in place; the next frame's Replace publishes the
            // change. If the view entity is gone, nothing happens.
            if (_view.hasLoadLevelProgressView)
            {
                _view.loadLevelProgressView.IsDone = true;
            }
        }

        void processNotice(float progress)
        {
            if (_view.hasLoadLevelProgressView)
            {
                // Progress is halved so that scene loading fills 0 to 0.5 of the bar.
                _view.loadLevelProgressView.Progress = progress * 0.5f;
            }
        }

        public void LoadScene(int levelId)
        {
            //加载场景
            if (!_view.hasLoadLevelProgressView)
            {
                WCGGSceneIndex _sceneIndex = new WCGGSceneIndex();
                switch ((EnumBattleType)_logic.battle.BattleType)
                {
                    case EnumBattleType.LevelStageFight:
                        {
                            // A level id of 0 falls back to the same fixed indices the normal
                            // fights use.
                            if (levelId != 0)
                            {
                                var _levelDoc = LevelDocTable.LevelDocsByKey(levelId);
                                var _chapterDoc = ChapterDocTable.ChapterDocsByKey(_levelDoc.SceneChapterId);
                                // Only the first SceneFight entry of the chapter is used.
                                _sceneIndex.mainId = _chapterDoc.SceneFight(0).Value.MainId;
                                _sceneIndex.subId = _chapterDoc.SceneFight(0).Value.SubId;
                            }
                            else
                            {
                                _sceneIndex.mainId = 4;
                                _sceneIndex.subId = 2;
                            }
                        }
                        break;
                    case EnumBattleType.None:
                    case EnumBattleType.NormalFight:
                    case EnumBattleType.WildFight:
                    case EnumBattleType.PlayerResourceFight:
                    case EnumBattleType.ArenaFight:
                        {

                            _sceneIndex.mainId = 4;
                            _sceneIndex.subId = 2;
                        }
                        break;
                    // Battle types not listed in this switch keep the scene index exactly as it
                    // was constructed.
                    case EnumBattleType.PlayerCastleFight:
                    case EnumBattleType.MapCityFight:
                        {

                            _sceneIndex.mainId = 4;
                            _sceneIndex.subId = 1;
                        }
                        break;
                }
                // The entity is created before EnterScene so the callbacks find the component even
                // if they fire during that call.
                ViewEntity _llpackEntity = _view.CreateEntity();
                _llpackEntity.AddLoadLevelProgressView(0.0f,false);
                
               
                SLGBattleScene.instance.EnterScene(_sceneIndex, levelLoadedNotice, processNotice);


            }
            else
            {
                Services.Debug.LogWarning("场景正在加载中");
            }
        }

        private bool _sceneCamera_flag;
        public void UpdateLoadLevelViewProgress()
        {
            if (_view.hasLoadLevelProgressView)
            {
                // Scene progress comes in halved (processNotice), half the bar; once the load is
                // done it is set to 1.
                var _process = _view.loadLevelProgressView.Progress;

                if (_view.loadLevelProgressView.IsDone)
                {
                    // 场景加载完成
                    // 把战斗场景摄像机关掉
                    if (!_sceneCamera_flag)
                    {
                        // Only MainCamera-tagged objects whose direct parent's name contains
                        // "DungeonStage" are turned off. The flag limits this scan to one run per
                        // system instance.
                        var cameraArray = GameObject.FindGameObjectsWithTag("MainCamera");
                        foreach (var cameraObj in cameraArray)
                        {
                            if (cameraObj.transform.parent != null
                                    && cameraObj.transform.parent.gameObject.name.Contains("DungeonStage"))
                            {
                                cameraObj.SetActive(false);
                            }
                        }

                        _sceneCamera_flag = true;
                    }

                    _process = 1.0f;
                }
                // Replace runs every frame so that listeners and reactive systems see the changes
                // the callbacks made in place.
                _view.ReplaceLoadLevelProgressView(_process, _view.loadLevelProgressView.IsDone);

            }
        }

        public void Execute()
        {
            // Loading stops being driven once the battle is Doing or Over.
            if (_logic.battleState.BattleState == BattleState.Doing || _logic.battleState.BattleState == BattleState.Over)                return;

            if (!_logic.hasLoadLevel)
                return;
            if (!_view.hasLoadLevelProgressView)
            {
                LoadScene(_logic.loadLevel.LevelId);
            }
            else
            {
                UpdateLoadLevelViewProgress();
            }
        }


    }
}
