/*
 * Base for 3D scenes that load on layer 2, beside the UI scene. enterScene leaves any current
 * scene, then stores the scene index, the loaded callback and the load mode before entering.
 * Entering leads to _onEnterScene, which loads the scene's AssetBundle through _resourceCore and
 * then loads the scene by name with SceneManager. Only when both steps finish for the latest entry
 * is the scene marked initialised and the callback called once. _onQuitScene releases the bundle.
 */
using System;
using GarvaFen;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace SLGGame
{
    /// <summary>
    /// 引擎场景(3D场景)基类: 从资源中加载场景所在的AssetBundle, 再异步加载场景,
    /// 场景加载完成后设置初始化完成并调用进入时传入的回调
    /// 引擎场景在自己的场景层级, 不替换界面场景
    /// </summary>
    public abstract class _AWCGBasicTDScene : _AALBasicScene
    {
        /// <summary>
        /// 引擎场景的场景层级, 界面场景在层级1
        /// </summary>
        public const int TD_SCENE_LAYER = 2;

        private WCGBasicResIndexInfo _m_riSceneIndex;
        private Action _m_dSceneLoadedDelegate;
        private bool _m_bIsAdditive;
        private ALAssetBundleObj _m_aboSceneAssetBundle;
        // 每次进入场景递增, 用于丢弃之前进入时尚未完成的加载
        private int _m_iLoadSerialize;

        protected _AWCGBasicTDScene()
            : base(TD_SCENE_LAYER)
        {
        }

        /// <summary>
        /// 场景所在的资源
        /// </summary>
        protected abstract ALResourceCore _resourceCore { get; }

        /// <summary>
        /// 当前场景索引
        /// </summary>
        public WCGBasicResIndexInfo sceneIndex
        {
            get { return _m_riSceneIndex; }
        }

        /// <summary>
        /// 进入场景: 已在其他场景时先退出, 加载完成后调用_loadedDelegate
        /// </summary>
        /// <param name="_sceneIndex">场景索引</param>
        /// <param name="_loadedDelegate">场景加载完成回调</param>
        /// <param name="_isAdditive">是否叠加到当前的引擎场景上加载</param>
        public void enterScene(WCGBasicResIndexInfo _sceneIndex, Action _loadedDelegate, bool _isAdditive)
        {
            if (isEntered)
            {
                // Quitting first bumps the serial and releases the old bundle, before the new
                // fields are set.
                quitScene();
            }
            _m_riSceneIndex = _sceneIndex;
            _m_dSceneLoadedDelegate = _loadedDelegate;
            _m_bIsAdditive = _isAdditive;
            enterScene();
        }

        protected override void _onEnterScene()
        {
            // Incremented even when the index is missing, so any load started by an earlier entry
            // is still dropped.
            _m_iLoadSerialize++;
            if (null == _m_riSceneIndex)
            {
                Debug.LogError(GetType().Name + " 没有场景索引");
                return;
            }

            // E.g. enter (serial 1), quit (2), enter again (3): the first bundle returns tagged 1,
            // does not match 3, and is discarded.
            int _t_serialize = _m_iLoadSerialize;
            _resourceCore.loadAssetBundle(_m_riSceneIndex.assetPath, (_isSuc, _assetObj) =>
            {
                if (_t_serialize != _m_iLoadSerialize || !isEntered)
                {
                    if (null != _assetObj)
                        _assetObj.discard();
                    return;
                }
                // On failure nothing else happens: the scene stays uninitialised and the callback
                // is never called.
                if (!_isSuc)
                {
                    Debug.LogErrorFormat("加载场景资源失败 {0}", _m_riSceneIndex.assetPath);
                    return;
                }
                _m_aboSceneAssetBundle = _assetObj;
                string _t_sceneName = _m_riSceneIndex.objName;
                AsyncOperation _t_op = SceneManager.LoadSceneAsync(_t_sceneName, _m_bIsAdditive ? LoadSceneMode.Additive : LoadSceneMode.Single);
                ALCoroutineDealerMgr.instance.addCoroutine(new ALCoroutineAsynLoadSceneMonitor(new ALSceneInfo(_t_sceneName), _t_op, _sceneInfo =>
                {
                    // A scene that finishes loading after a quit or a re-entry does not mark the
                    // newer entry as initialised.
                    if (_t_serialize != _m_iLoadSerialize || !isEntered)
                        return;
                    _onSceneLoaded();
                }));
            });
        }

        private void _onSceneLoaded()
        {
            setSceneInited();

            // Cleared before the call so it runs only once, even if the callback enters a scene
            // again.
            Action _t_delegate = _m_dSceneLoadedDelegate;
            _m_dSceneLoadedDelegate = null;
            if (null != _t_delegate)
                _t_delegate();
        }

        protected override void _onQuitScene()
        {
            _m_iLoadSerialize++;
            _m_dSceneLoadedDelegate = null;
            if (null != _m_aboSceneAssetBundle)
            {
                _m_aboSceneAssetBundle.discard();
                _m_aboSceneAssetBundle = null;
            }
        }

        protected override void _onSceneInited()
        {
        }
    }
}
