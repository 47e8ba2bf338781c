/*
 * Generic bases give each concrete UI scene a static instance that is created on first use, for
 * both main UI scenes and addition scenes. Both kinds pass 1 to their base constructor, and the
 * static accessors also query ALSceneCore with 1. _AWCGBasicUIScene adds static lookups of the
 * current scene, a back-action delegate and tutorial checking. After scene init or a view switch,
 * _onNoticeCheckDone runs the subclass's _onSceneCheckDone and then CheckTutorial. CheckTutorial
 * queues a next-frame task that may request tutorial triggers from TutorialMgr.
 */
using GarvaFen;
using System;
using UnityEngine;

namespace SLGGame
{
    public abstract class _ATWCGBasicUIScene<T> : _AWCGBasicUIScene where T : _AWCGBasicUIScene, new()
    {
        protected _ATWCGBasicUIScene()
            :base()
        {

        }
        /// <summary>
        /// Each closed type such as _ATWCGBasicUIScene&lt;GUISceneTutorial&gt; has its own field.
        /// It is filled with new T() on first access and never reset here.
        /// </summary>
        private static T instance_;
        public static T instance
        {
            get
            {
                if (instance_ == null)
                {
                    instance_ = new T();
                }
                return instance_;
            }
        }
    }
    public abstract class _ATWCGBasicAdditionUIScene<T> : _AWCGBasicAdditionUIScene where T : _AWCGBasicAdditionUIScene, new()
    {
        protected _ATWCGBasicAdditionUIScene()
            : base()
        {
        }
        private static T instance_;
        public static T instance
        {
            get
            {
                if (instance_ == null)
                {
                    instance_ = new T();
                }
                return instance_;
            }
        }
    }
    public abstract class _AWCGBasicAdditionUIScene : _AALBasicAdditionScene
    {
        protected _AWCGBasicAdditionUIScene()
            : base(1)
        {
        }
    }

    public abstract class _AWCGBasicUIScene : _AALBasicScene
    {
        private Action _m_dOnBackAction;

        public abstract SLGUIViewType viewType { get; }
        public abstract SLGUISceneType sceneType { get; }
        public abstract bool needCheckTutorial { get; }
        protected _AWCGBasicUIScene()
            : base(1)
        {
        }
        public static void quitCurUIScene()
        {
            ALSceneCore.instance.quitCurScene(1);
        }
        public static _AWCGBasicUIScene curWCGUIScene
        {
            get
            {
                // The type test makes a current scene of another kind yield null rather than throw
                // on the cast. The two properties below return NONE for the same case.
                if (!(ALSceneCore.instance.getCurScene(1) is _AWCGBasicUIScene))
                {
                    return null;
                }
                return (_AWCGBasicUIScene)ALSceneCore.instance.getCurScene(1);
            }
        }

        public static SLGUISceneType curWCGUISceneType
        {
            get
            {
                if (!(ALSceneCore.instance.getCurScene(1) is _AWCGBasicUIScene))
                {
                    return SLGUISceneType.NONE;
                }
                return ((_AWCGBasicUIScene)ALSceneCore.instance.getCurScene(1)).sceneType;
            }
        }

        public static SLGUIViewType curWCGUIViewType
        {
            get
            {

                if (!(ALSceneCore.instance.getCurScene(1) is _AWCGBasicUIScene))
                {
                    return SLGUIViewType.NONE;
                }
                return ((_AWCGBasicUIScene)ALSceneCore.instance.getCurScene(1)).viewType;
            }
        }

        public Action onBackDelegate
        {
            get { return _m_dOnBackAction; }
        }
        /// <summary>
        /// The subclass's _onEnterView and the tutorial check are not called directly but handed to
        /// regInitDelegate after enterScene.
        /// </summary>
        public virtual void enterView(SLGUIViewType _viewType)
        {
            enterScene();
            regInitDelegate(() =>
            {
                _onEnterView(_viewType);
                _onNoticeCheckDone();
            });
        }
        /// <summary>
        /// Every scene runs the check-done and tutorial step right after the base marks it inited.
        /// </summary>
        public override void setSceneInited()
        {
            base.setSceneInited();
            _onNoticeCheckDone();
        }
        protected void _onNoticeCheckDone()
        {
            _onSceneCheckDone();
            CheckTutorial();
        }
        public void CheckTutorial()
        {
            // The check runs as a task on the next frame, not inside the init call.
            ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(() =>
            {
                bool trigger = false;
                // A first request needs all four conditions: this scene wants tutorial checks, the
                // current game stage is an _ATWCGBasicGameStage that also wants them, and the game
                // is not already in a tutorial.
                if (needCheckTutorial && ALGameStageCore.instance.curGameStage is _ATWCGBasicGameStage && ((_ATWCGBasicGameStage)ALGameStageCore.instance.curGameStage).needCheckTutorial && !Singleton<WCGGame>.instance.isInTutorial)
                {
                    trigger = true;
                    Singleton<TutorialMgr>.instance.ReqTriggerTutorial();
                }

                // When needTriggerTutorialAgain is false, this check only sets it to true, so the
                // next check takes the other branch. When it is true, needTriggerTutorial is set.
                // If the first request fired and the view is neither MAINCITY nor WORLDMAP, a
                // second ReqTriggerTutorial is sent in the same task.
                if (Singleton<TutorialMgr>.instance.needTriggerTutorialAgain)
                {
                    Singleton<TutorialMgr>.instance.needTriggerTutorial = true;
                    if (trigger)
                    {
                         if (viewType != SLGUIViewType.MAINCITY && viewType != SLGUIViewType.WORLDMAP)
                        {
                            Singleton<TutorialMgr>.instance.ReqTriggerTutorial();
                        }
                    }
                }
                else
                {
                    Singleton<TutorialMgr>.instance.needTriggerTutorialAgain = true;
                }
            }));
        }

        protected abstract void _onSceneCheckDone();
        protected abstract void _onEnterView(SLGUIViewType _viewType);

        //back
        public void executeBackAction()
        {
            // With no back action registered, an error is logged and the main scene is entered
            // instead. A registered enter delegate then re-enters that scene on the MAINCITY view.
            if (_m_dOnBackAction != null)
            {
                _m_dOnBackAction();
            }
            else
            {
                UnityEngine.Debug.LogError("Error, onBackActor == null");
                _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterScene();
                _ATWCGBasicUIScene<WCGGUISceneMain>.instance.regEnterDelegate(() =>
                {
                    _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterScene(SLGUIViewType.MAINCITY, false);
                });
            }
        }

        public void regBackAction(Action _action)
        {
            if (_action == null)
            {
                return;
            }
            // += combines the delegates, so repeated registrations all run in order, and
            // registering the same action twice runs it twice. Only unRegBackAction clears them.
            _m_dOnBackAction += _action;
        }

        public void unRegBackAction()
        {
            _m_dOnBackAction = null;
        }
    }
}
