/*
 * Keeps one current scene per layer number, and the enum overload casts its layer to int. Setting
 * a scene quits the one it replaces on the same layer. Removal only clears a layer that still
 * holds the given scene.
 */
using System.Collections.Generic;

namespace GarvaFen
{
    /// <summary>
    /// 场景核心，记录每个层级的当前场景
    /// </summary>
    public class ALSceneCore
    {
        private static ALSceneCore _g_instance = new ALSceneCore();

        public static ALSceneCore instance
        {
            get
            {
                if (null == _g_instance)
                {
                    _g_instance = new ALSceneCore();
                }
                return _g_instance;
            }
        }

        private Dictionary<int, _AALBasicScene> _m_dCurSceneDic;

        protected ALSceneCore()
        {
            _m_dCurSceneDic = new Dictionary<int, _AALBasicScene>();
        }

        /// <summary>
        /// 层级的当前场景，没有时为空
        /// </summary>
        public _AALBasicScene getCurScene(int _sceneLayer)
        {
            _AALBasicScene _t_scene = null;
            // A layer with no entry gives null.
            _m_dCurSceneDic.TryGetValue(_sceneLayer, out _t_scene);
            return _t_scene;
        }

        public _AALBasicScene getCurScene(EALSceneLayer _sceneLayer)
        {
            return getCurScene((int)_sceneLayer);
        }

        /// <summary>
        /// 退出层级的当前场景
        /// </summary>
        public void quitCurScene(int _sceneLayer)
        {
            // Only asks the scene to quit; the table is not changed here.
            _AALBasicScene _t_scene = getCurScene(_sceneLayer);
            if (null != _t_scene)
                _t_scene.quitScene();
        }

        /// <summary>
        /// 设置层级的当前场景，同层原有场景退出
        /// </summary>
        internal void _setCurScene(_AALBasicScene _scene)
        {
            // This reads _scene.sceneLayer, so _scene must not be null. Setting the current scene
            // again returns early, so that scene is not quit and added back.
            _AALBasicScene _t_oldScene = getCurScene(_scene.sceneLayer);
            if (_t_oldScene == _scene)
                return;
            // The old scene quits before the new one is stored, so during its quitScene the layer
            // still reports the old scene.
            if (null != _t_oldScene)
                _t_oldScene.quitScene();
            _m_dCurSceneDic[_scene.sceneLayer] = _scene;
        }

        internal void _removeCurScene(_AALBasicScene _scene)
        {
            // A scene that has already been replaced cannot remove the scene that replaced it.
            if (getCurScene(_scene.sceneLayer) == _scene)
                _m_dCurSceneDic.Remove(_scene.sceneLayer);
        }
    }
}
