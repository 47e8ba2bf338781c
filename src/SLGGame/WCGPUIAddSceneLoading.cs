/*
 * An addition scene that shows a loading background with a smoothed progress bar. Entry resets the
 * progress state and arms a one-step counter whose completion marks the scene inited when the
 * window finishes loading. Entry also registers the scene as a mono task, and deal re-queues
 * itself for the next frame to keep running. Callers raise the goal with setProcess. deal moves
 * the displayed value toward the goal and, after SetProcessDone, reports completion and quits once
 * the bar sits at 1.
 */
using GarvaFen;
using DG.Tweening;
using SLGBattle;
using UnityEngine;
namespace SLGGame
{
    public class WCGPUIAddSceneLoading : _ATWCGBasicAdditionUIScene<WCGPUIAddSceneLoading>, _IALBaseMonoTask
    {
        private ALStepCounter _m_scStepCounter;
        private bool _m_isDone;
        private float _m_goal_process;
        private float _m_current_process;
        private float _m_speed = 0.5f;
        private bool _m_ProgessComplete;
        private bool _m_autoIncrease = true;

        public WCGPUIAddSceneLoading() : base()
        {
            _m_scStepCounter = new ALStepCounter();
        }
        public float CurrentProcess { get { return _m_current_process; } }
        protected override void _onEnterScene()
        {
            _m_isDone = false;
            _m_goal_process = 0f;

            _m_current_process = 0f;
            _m_ProgessComplete = false;
            _m_scStepCounter.resetStepInfo();
            // With a total of one step, addDoneStepCount passed as the load callback completes the
            // counter, which fires setSceneInited.
            _m_scStepCounter.chgTotalStepCount(1);
            _m_scStepCounter.regAllDoneDelegate(setSceneInited);

            SLGBasicUIWnd<WCGPGUIWndLoadingBk, WCGPGUIMonoLoadingBk>.instance.load(_m_scStepCounter.addDoneStepCount);

            ALMonoTaskMgr.instance.addMonoTask(this);
        }
        protected override void _onQuitScene()
        {
            _m_goal_process = 0f;
            SLGBasicUIWnd<WCGPGUIWndLoadingBk, WCGPGUIMonoLoadingBk>.instance.discard();
        }

        protected override void _onSceneInited()
        {
            SLGBasicUIWnd<WCGPGUIWndLoadingBk, WCGPGUIMonoLoadingBk>.instance.setProcess(0f, string.Empty);
        }
        public void ResetProgress()
        {
            _m_autoIncrease = true;
            _m_goal_process = 0f;
            _m_current_process = 0f;
            SLGBasicUIWnd<WCGPGUIWndLoadingBk, WCGPGUIMonoLoadingBk>.instance.setProcess(0f, string.Empty);
        }
        public void setProcess(float _process, string _txt)
        {
            if (!SLGBasicUIWnd<WCGPGUIWndLoadingBk, WCGPGUIMonoLoadingBk>.instance.isShow)
            {
                SLGBasicUIWnd<WCGPGUIWndLoadingBk, WCGPGUIMonoLoadingBk>.instance.showWnd();
            }
            _m_goal_process = _process;
            // A goal below 1 clears the done flag, so calling setProcess(0.8, ...) after
            // SetProcessDone cancels the pending finish.
            if (_m_goal_process < 1f)
            {
                _m_isDone = false;
            }

        }

        public void SetProcessDone()
        {
            // This call is ignored unless the scene is entered.
            if (!isEntered) return;
            _m_isDone = true;
            setProcess(1f, "100%");
        }
        public bool ProgressComplete
        {
            get
            {
                // When the scene is not entered, this reports complete so that anything waiting on
                // it does not stall.
                if (!isEntered) return true;
                return _m_ProgessComplete;
            }
        }
        public void DisableIncrease()
        {
            _m_autoIncrease = false;
        }

        private int _m_countTag;
        public void deal()
        {
            if (!isEntered) return;
            // A goal at or below 0.001 means no progress has been set yet, so the frame only
            // re-queues the task.
            if (_m_goal_process > 0.001f)
            {
                float speed = _m_speed;
                if (_m_isDone)
                {
                    speed = _m_speed;
                    // The bar counts as full once it is within 0.01 of 1.
                    if (FloatUtil.Equal(_m_current_process, 1f, 0.01f))
                    {
                        _m_ProgessComplete = true;
                        SLGBasicUIWnd<WCGPGUIWndLoadingBk, WCGPGUIMonoLoadingBk>.instance.setProcess(1, "100%");

                        // This counts consecutive full frames. The first re-queues the task, and
                        // the second clears progress and quits without re-queuing, which ends the
                        // loop.
                        _m_countTag++;
                        if (_m_countTag >= 2)
                        {
                            _m_current_process = 0f;
                            _m_goal_process = 0f;
                            if (isEntered)
                            {
                                quitScene();
                            }
                        }
                        else
                        {
                            ALMonoTaskMgr.instance.addNextFrameTask(this);
                        }
                        return;
                    }
                }
                if (!FloatUtil.GreaterThanOrEqual(_m_current_process, _m_goal_process))
                {
                    // With speed 0.5 and a frame time of 0.02 s, each frame adds 0.01, so going
                    // from 0 to a goal of 0.6 takes about 60 frames. The clamp stops it from
                    // overshooting the goal.
                    _m_current_process += speed * Time.deltaTime;
                    _m_current_process = Mathf.Clamp(_m_current_process, 0, _m_goal_process);
                }
                else
                {
                    if (_m_autoIncrease && FloatUtil.LessThan(_m_current_process, 1f))
                        _m_current_process += speed * 0.01f * Time.deltaTime;
                }
                // P2 prints a percentage with two decimals, so 0.5 shows as about 50.00%, with
                // spacing set by the current culture.
                SLGBasicUIWnd<WCGPGUIWndLoadingBk, WCGPGUIMonoLoadingBk>.instance.setProcess(_m_current_process, _m_current_process.ToString("P2"));
                _m_ProgessComplete = false;
                // Any frame that is not at the finish resets the full-frame count, so the two
                // frames needed to quit must be consecutive.
                _m_countTag = 0;
            }
            ALMonoTaskMgr.instance.addNextFrameTask(this);
        }
    }

}
