/*
 * Tutorial game stage. Entering starts the tutorial map manager and the tutorial UI scene. The
 * stage counts as inited only when that scene calls back through the registered delegate, and the
 * one-shot enterOverDelegate runs then. Quitting shuts down both.
 */
using System;
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 新手教程关卡: 教程地图与教程场景
    /// </summary>
    public class GStageTutorial : _ATWCGBasicGameStage
    {
        private static GStageTutorial _g_instance = new GStageTutorial();

        public static GStageTutorial instance
        {
            get
            {
                if (null == _g_instance)
                    _g_instance = new GStageTutorial();
                return _g_instance;
            }
        }

        /// <summary>
        /// 进入完成(教程场景初始化完成)时调用一次, 调用后清空
        /// </summary>
        public Action enterOverDelegate;

        protected GStageTutorial()
        {
        }

        public override SLGStageType stageType
        {
            get { return SLGStageType.TUTORIAL; }
        }

        public override bool needCheckTutorial
        {
            get { return true; }
        }

        protected override void _onEnterStage()
        {
            PlayAudioMgr.instance.SetBackgroundAudioSnapShpts("Main");
            Singleton<TutorialMapMgr>.instance.OnEnter();
            // The callback is registered before enterScene so it is in place however soon the
            // scene finishes.
            GUISceneTutorial.instance.regInitDelegate(_onTutorialSceneInited);
            GUISceneTutorial.instance.enterScene(SLGUIViewType.TUTORIAL);
        }

        private void _onTutorialSceneInited()
        {
            // A callback that arrives after another stage has become current is ignored, so a late
            // scene init cannot mark this stage inited.
            if (ALGameStageCore.instance.curGameStage != this)
                return;

            setStageInited();
            Singleton<TutorialMapMgr>.instance.AfterStageDone();

            // The delegate is cleared before it runs, so it fires once, and a delegate set from
            // inside it waits for the next entry.
            Action _t_delegate = enterOverDelegate;
            enterOverDelegate = null;
            if (null != _t_delegate)
                _t_delegate();
        }

        protected override void _onQuitStage()
        {
            Singleton<TutorialMapMgr>.instance.OnQuit();
            GUISceneTutorial.instance.quitScene();
        }
    }
}
