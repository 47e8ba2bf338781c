/*
 * Drives the battle UI scene and the loading of the battle's engine scene. enterScene either
 * enters the UI scene or only switches its view. EnterScene makes sure the UI is entered and shows
 * the blood window. It then either reports completion at once, or releases the old bundle and
 * starts a two-stage load. A counter captured by every callback drops the results of loads
 * superseded by a newer one or by quitting the scene.
 */
using System;
using GarvaFen;
using SLGGame;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace SLGBattle.View
{
    /// <summary>
    /// 战斗的界面场景(战斗、竞技场、引导战斗阶段, 战斗面板与血条界面), 并加载战斗的引擎场景:
    /// 先下载场景所在的AssetBundle(进度的前一半), 再异步加载场景(后一半), 完成后通知调用者
    /// </summary>
    public class SLGBattleScene : _ATWCGBasicUIScene<SLGBattleScene>
    {
        private SLGUIViewType _m_eViewType;
        private ALAssetBundleObj _m_aboSceneAssetBundle;
        // 每次加载引擎场景递增, 用于丢弃之前尚未完成的加载
        private int _m_iLoadSerialize;

        public override SLGUISceneType sceneType
        {
            get { return SLGUISceneType.BATTLE; }
        }

        public override SLGUIViewType viewType
        {
            get { return _m_eViewType; }
        }

        /// <summary>
        /// 只有引导战斗检查新手引导
        /// </summary>
        public override bool needCheckTutorial
        {
            get { return _ATWCGBasicGameStage.curWCGGameStageType == SLGStageType.GUIDE; }
        }

        public void enterScene(SLGUIViewType _viewType, bool _hasEnter = false)
        {
            // Once entered, only the view type changes, through enterView.
            if (isEntered)
            {
                enterView(_viewType);
            }
            else
            {
                // Stored before base.enterScene so viewType already reports it during entry.
                _m_eViewType = _viewType;
                base.enterScene();
            }
        }

        /// <summary>
        /// 加载战斗的引擎场景, _processNotice收到0-1的进度, 完成后调用_loadedNotice
        /// </summary>
        public void EnterScene(WCGGSceneIndex _sceneIndex, Action _loadedNotice, Action<float> _processNotice)
        {
            // 战斗的界面场景在第一次加载战斗场景时进入; 血条界面每场战斗显示(离开战斗关卡时隐藏)
            if (!isEntered)
                enterScene(SLGUIViewType.NONE);
            // Runs on every call, including the early return below.
            WCGGGUIWndBlood.instance.showWnd();
            // 已在该战斗场景(回放刚结束的战斗)时不重新加载: 控制器保留的特效缓存挂在场景中
            if (null != _m_aboSceneAssetBundle && SceneManager.GetActiveScene().name == _sceneIndex.objName)
            {
                _processNotice?.Invoke(1f);
                _loadedNotice?.Invoke();
                return;
            }
            // The previous bundle is discarded before the new load starts, so at most one scene
            // bundle is held.
            _releaseSceneAssetBundle();
            // Token for this load; every callback compares it with the current counter.
            int _t_serialize = ++_m_iLoadSerialize;
            SLGGameResModule.instance.loadAssetBundle(_sceneIndex.assetPath, (_isSuc, _assetObj) =>
            {
                // A newer load or a quit happened meanwhile, so the late bundle is discarded
                // instead of kept.
                if (_t_serialize != _m_iLoadSerialize)
                {
                    if (null != _assetObj)
                        _assetObj.discard();
                    return;
                }
                // On failure only an error is logged; neither notice fires, so callers see no
                // completion.
                if (!_isSuc)
                {
                    Debug.LogErrorFormat("加载战斗场景资源失败 {0}", _sceneIndex.assetPath);
                    return;
                }
                // Held until the next load or quit, which is what lets a repeat visit skip
                // reloading.
                _m_aboSceneAssetBundle = _assetObj;
                string _t_sceneName = _sceneIndex.objName;
                // Single mode replaces all loaded scenes with this one.
                AsyncOperation _t_op = SceneManager.LoadSceneAsync(_t_sceneName, LoadSceneMode.Single);
                ALCoroutineDealerMgr.instance.addCoroutine(new ALCoroutineAsynLoadSceneMonitor(new ALSceneInfo(_t_sceneName), _t_op,
                    _progress =>
                    {
                        // Maps scene-load progress onto 0.5 to 1, so 0.4 reports 0.7.
                        if (_t_serialize == _m_iLoadSerialize && null != _processNotice)
                            _processNotice(0.5f + _progress * 0.5f);
                    },
                    _sceneInfo =>
                    {
                        if (_t_serialize == _m_iLoadSerialize && null != _loadedNotice)
                            _loadedNotice();
                    }));
            }, _progress =>
            {
                // Maps download progress onto 0 to 0.5, so 0.6 reports 0.3.
                if (_t_serialize == _m_iLoadSerialize && null != _processNotice)
                    _processNotice(_progress * 0.5f);
            });
        }

        private void _releaseSceneAssetBundle()
        {
            if (null != _m_aboSceneAssetBundle)
            {
                _m_aboSceneAssetBundle.discard();
                _m_aboSceneAssetBundle = null;
            }
        }

        /// <summary>
        /// 加载战斗面板(战斗开始时打开)后初始化完成
        /// </summary>
        protected override void _onEnterScene()
        {
            // setSceneInited runs once all registered UI objects have loaded, which completes
            // entry.
            SlgUIMgr.instance.AddInitUIObj(GUIWndBattle.instance);
            SlgUIMgr.instance.loadAllObj(setSceneInited);
        }

        protected override void _onSceneInited()
        {
        }

        protected override void _onQuitScene()
        {
            // Bumping the counter invalidates any load still in flight before the bundle is
            // released.
            _m_iLoadSerialize++;
            _releaseSceneAssetBundle();
        }

        protected override void _onEnterView(SLGUIViewType _viewType)
        {
            _m_eViewType = _viewType;
        }

        protected override void _onSceneCheckDone()
        {
        }
    }
}
